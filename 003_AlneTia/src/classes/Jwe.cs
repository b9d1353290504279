/*
 * Wraps a reference-counted native object exposing a recipient count and two output-form
 * preference flags. Each constructor takes one reference on the native pointer. Every property
 * forwards to a Bridge call, returning 0 or false and ignoring assignments when no native object
 * is held.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
	/// <summary>
	/// CLASS: Jwe
	/// </summary>
	public partial class Jwe : IDisposable
	{
	 private Object m_lockImpl;
	 unsafe private ClsJwe *m_impl;

	 /// <summary>
	 /// Adds this wrapper's own reference to the given pointer; a null pointer is stored and makes
	 /// every property return its default.
	 /// </summary>
	 unsafe public Jwe(void *impl)
	 {
	  m_impl = (ClsJwe *)impl;
	  m_lockImpl = new Object();
	  if (m_impl != null) {
	   Bridge.CkObj_addRef((RefCountedObject*)m_impl);
	  }
	  Bridge.so = 71;
	 }
	  
	 unsafe public Jwe()
	 {
	  m_lockImpl = new Object();
	  m_impl = Bridge.CkJwe_Create();
	  if (m_impl != null) {
	   Bridge.CkObj_addRef((RefCountedObject*)m_impl);
	  }
	  Bridge.so = 71;
	 }
	  
	 // This returns impl, not interface...
	 unsafe public void *getImpl()
	 {
	  return (void *)m_impl;
	 }

	 // PROPERTY: LastMethodSuccess
	 unsafe public bool LastMethodSuccess {
	  get {
	   ClsJwe *impl = m_impl;
	   if (impl == null) { return false; }
	   return Bridge.CkBase_getLastMethodSuccess((ClsBase *)impl);
	  }
	  set {
	   ClsJwe *impl = m_impl;
	   if (impl != null) {
	    Bridge.CkBase_putLastMethodSuccess((ClsBase *)impl, value);
	   }
	  }
	 }
	  
	 // PROPERTY: NumRecipients
	 unsafe public int NumRecipients {
	  get {
	   ClsJwe *impl = m_impl;
	   if (impl == null) { return 0; }
	   return Bridge.CkJwe_getNumRecipients(impl);
	  }
	 }
	  
	 // PROPERTY: PreferCompact
	 unsafe public bool PreferCompact {
	  get {
	   ClsJwe *impl = m_impl;
	   if (impl == null) { return false; }
	   return Bridge.CkJwe_getPreferCompact(impl);
	  }
	  set {
	   ClsJwe *impl = m_impl;
	   if (impl != null) {
	    Bridge.CkJwe_putPreferCompact(impl, value);
	   }
	  }
	 }
	  
	 // PROPERTY: PreferFlattened
	 unsafe public bool PreferFlattened {
	  get {
	   ClsJwe *impl = m_impl;
	   if (impl == null) { return false; }
	   return Bridge.CkJwe_getPreferFlattened(impl);
	  }
	  set {
	   ClsJwe *impl = m_impl;
	   if (impl != null) {
	    Bridge.CkJwe_putPreferFlattened(impl, value);
	   }
	  }
	 }
	  

	 /// <summary>
	 /// Explicit disposal calls DestroyImpl; the finalizer path (disposing false) calls
	 /// FinalizeImpl.
	 /// </summary>
	 [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	 protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	 {
	  if (disposing) {
	   DestroyImpl();
	  } else {
	   FinalizeImpl();
	  }
	 }

	 public void Dispose()
	 {
	  Dispose(true);
	  System.GC.SuppressFinalize(this);
	 }
	}
}
