/*
 * Wraps a reference-counted native key store object in a managed class. Both constructors take one
 * reference on the native pointer. The properties forward straight to Bridge calls and fall back
 * to 0 or false when no native object is held. The entry methods do more: they hold m_lockImpl,
 * check the object's magic field, and clear inUse before the native call, setting it again only on
 * success. Any returned native pointer is wrapped in a new managed object. Dispose routes to
 * DestroyImpl or FinalizeImpl depending on whether disposal is explicit.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
	/// <summary>
	/// CLASS: JavaKeyStore
	/// </summary>
	public partial class JavaKeyStore : IDisposable
	{
	 /// <summary>
	 /// Per-instance monitor taken by the entry methods below; the property accessors read m_impl
	 /// without it.
	 /// </summary>
	 private Object m_lockImpl;
	 /// <summary>
	 /// Native object pointer; it can be null, and every member checks for null before
	 /// dereferencing it.
	 /// </summary>
	 unsafe private ClsJavaKeyStore *m_impl;

	 /// <summary>
	 /// Adopts an existing native pointer and calls CkObj_addRef so this wrapper holds its own
	 /// reference; a null pointer is stored as is and sends every member down its empty-default
	 /// path.
	 /// </summary>
	 unsafe public JavaKeyStore(void *impl)
	 {
	  m_impl = (ClsJavaKeyStore *)impl;
	  m_lockImpl = new Object();
	  if (m_impl != null) {
	   Bridge.CkObj_addRef((RefCountedObject*)m_impl);
	  }
	  Bridge.so = 71;
	 }
	  
	 /// <summary>
	 /// Creates a fresh native object through the bridge and takes one reference on it; if creation
	 /// yields null the wrapper stays inert rather than throwing.
	 /// </summary>
	 unsafe public JavaKeyStore()
	 {
	  m_lockImpl = new Object();
	  m_impl = Bridge.CkJavaKeyStore_Create();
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
	   ClsJavaKeyStore *impl = m_impl;
	   if (impl == null) { return false; }
	   return Bridge.CkBase_getLastMethodSuccess((ClsBase *)impl);
	  }
	  set {
	   ClsJavaKeyStore *impl = m_impl;
	   if (impl != null) {
	    Bridge.CkBase_putLastMethodSuccess((ClsBase *)impl, value);
	   }
	  }
	 }
	  
	 // PROPERTY: NumPrivateKeys
	 unsafe public int NumPrivateKeys {
	  get {
	   ClsJavaKeyStore *impl = m_impl;
	   if (impl == null) { return 0; }
	   return Bridge.CkJavaKeyStore_getNumPrivateKeys(impl);
	  }
	 }
	  
	 // PROPERTY: NumSecretKeys
	 unsafe public int NumSecretKeys {
	  get {
	   ClsJavaKeyStore *impl = m_impl;
	   if (impl == null) { return 0; }
	   return Bridge.CkJavaKeyStore_getNumSecretKeys(impl);
	  }
	 }
	  
	 // PROPERTY: NumTrustedCerts
	 unsafe public int NumTrustedCerts {
	  get {
	   ClsJavaKeyStore *impl = m_impl;
	   if (impl == null) { return 0; }
	   return Bridge.CkJavaKeyStore_getNumTrustedCerts(impl);
	  }
	 }
	  
	 // PROPERTY: RequireCompleteChain
	 unsafe public bool RequireCompleteChain {
	  get {
	   ClsJavaKeyStore *impl = m_impl;
	   if (impl == null) { return false; }
	   return Bridge.CkJavaKeyStore_getRequireCompleteChain(impl);
	  }
	  set {
	   ClsJavaKeyStore *impl = m_impl;
	   if (impl != null) {
	    Bridge.CkJavaKeyStore_putRequireCompleteChain(impl, value);
	   }
	  }
	 }
	  
	 // PROPERTY: VerifyKeyedDigest
	 unsafe public bool VerifyKeyedDigest {
	  get {
	   ClsJavaKeyStore *impl = m_impl;
	   if (impl == null) { return false; }
	   return Bridge.CkJavaKeyStore_getVerifyKeyedDigest(impl);
	  }
	  set {
	   ClsJavaKeyStore *impl = m_impl;
	   if (impl != null) {
	    Bridge.CkJavaKeyStore_putVerifyKeyedDigest(impl, value);
	   }
	  }
	 }
	  
	 // METHOD: GetCertChain
	 unsafe public CertChain GetCertChain(int index)
	 {
	  System.Threading.Monitor.Enter(m_lockImpl);
	  ClsJavaKeyStore *impl = m_impl;
	  ClsCertChain *retval = null;
	  if (impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
	  // The magic field must equal this fixed constant; otherwise the pointer is not treated as a
	  // live object of this kind and is left untouched.
	  if (impl->magic != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
	  // inUse is cleared before the call and set back to 1 only when a chain comes back, so a
	  // failed lookup leaves it at 0.
	  impl->inUse = 0;
	  retval = Bridge.CkJavaKeyStore_GetCertChain(impl,index);
	  if (retval != null) { impl->inUse = 1; }
	  CertChain __rc = null;
	  if (retval != null) { __rc = new CertChain((void *)retval); }
	  System.Threading.Monitor.Exit(m_lockImpl);
	  return __rc;
	 }
	  
	 // METHOD: GetTrustedCert
	 unsafe public Cert GetTrustedCert(int index)
	 {
	  System.Threading.Monitor.Enter(m_lockImpl);
	  ClsJavaKeyStore *impl = m_impl;
	  ClsCert *retval = null;
	  if (impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
	  if (impl->magic != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
	  impl->inUse = 0;
	  retval = Bridge.CkJavaKeyStore_GetTrustedCert(impl,index);
	  if (retval != null) { impl->inUse = 1; }
	  Cert __rc = null;
	  if (retval != null) { __rc = new Cert((void *)retval); }
	  System.Threading.Monitor.Exit(m_lockImpl);
	  return __rc;
	 }
	  
	 // METHOD: RemoveEntry
	 unsafe public bool RemoveEntry(int entryType, int index)
	 {
	  System.Threading.Monitor.Enter(m_lockImpl);
	  ClsJavaKeyStore *impl = m_impl;
	  if (impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
	  if (impl->magic != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
	  impl->inUse = 0;
	  bool retval = Bridge.CkJavaKeyStore_RemoveEntry(impl,entryType,index);
	  if (retval) { m_impl->inUse = 1; }
	  System.Threading.Monitor.Exit(m_lockImpl);
	  return retval;
	 }
	  

	 /// <summary>
	 /// The attribute lets corrupted-state exceptions reach this method; disposing true takes the
	 /// DestroyImpl path, false the FinalizeImpl path.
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

	 /// <summary>
	 /// Runs the explicit path first, then suppresses finalization so the FinalizeImpl branch is
	 /// not also taken later for this instance.
	 /// </summary>
	 public void Dispose()
	 {
	  Dispose(true);
	  System.GC.SuppressFinalize(this);
	 }
	}
}
