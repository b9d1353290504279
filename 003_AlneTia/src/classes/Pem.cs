/*
 * Wraps a reference-counted native container of certificates, keys, CRLs and CSRs. Count
 * properties and flags forward to Bridge calls and return 0 or false when no native object is
 * held. Fetch, remove, clear and conversion methods share one pattern: hold m_lockImpl, check the
 * magic field, clear inUse, call the bridge, and set inUse only on success. Returned pointers are
 * wrapped in new managed objects. LoadTaskCaller can replace the wrapped native object with a
 * task's result, after which every member works on that object. Dispose routes to DestroyImpl or
 * FinalizeImpl.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
	/// <summary>
	/// CLASS: Pem
	/// </summary>
	public partial class Pem : IDisposable
	{
	 /// <summary>
	 /// Monitor held by the locked methods; property accessors and LoadTaskCaller run without it.
	 /// </summary>
	 private Object m_lockImpl;
	 /// <summary>
	 /// Native object pointer, reassigned only by LoadTaskCaller; may be null, and every member
	 /// checks for that.
	 /// </summary>
	 unsafe private ClsPem *m_impl;

	 /// <summary>
	 /// Adopts an existing pointer and adds this wrapper's own reference; null leaves all members
	 /// on their default paths.
	 /// </summary>
	 unsafe public Pem(void *impl)
	 {
	  m_impl = (ClsPem *)impl;
	  m_lockImpl = new Object();
	  if (m_impl != null) {
	   Bridge.CkObj_addRef((RefCountedObject*)m_impl);
	  }
	  Bridge.so = 71;
	 }
	  
	 unsafe public Pem()
	 {
	  m_lockImpl = new Object();
	  m_impl = Bridge.CkPem_Create();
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

	 // PROPERTY: AppendMode
	 unsafe public bool AppendMode {
	  get {
	   ClsPem *impl = m_impl;
	   if (impl == null) { return false; }
	   return Bridge.CkPem_getAppendMode(impl);
	  }
	  set {
	   ClsPem *impl = m_impl;
	   if (impl != null) {
	    Bridge.CkPem_putAppendMode(impl, value);
	   }
	  }
	 }
	  
	 // PROPERTY: HeartbeatMs
	 unsafe public int HeartbeatMs {
	  get {
	   ClsPem *impl = m_impl;
	   if (impl == null) { return 0; }
	   return Bridge.CkBase_getHeartbeatMs((ClsBase *)impl);
	  }
	  set {
	   ClsPem *impl = m_impl;
	   if (impl != null) {
	    Bridge.CkBase_putHeartbeatMs((ClsBase *)impl, value);
	   }
	  }
	 }
	  
	 // PROPERTY: LastMethodSuccess
	 unsafe public bool LastMethodSuccess {
	  get {
	   ClsPem *impl = m_impl;
	   if (impl == null) { return false; }
	   return Bridge.CkBase_getLastMethodSuccess((ClsBase *)impl);
	  }
	  set {
	   ClsPem *impl = m_impl;
	   if (impl != null) {
	    Bridge.CkBase_putLastMethodSuccess((ClsBase *)impl, value);
	   }
	  }
	 }
	  
	 // PROPERTY: NumCerts
	 unsafe public int NumCerts {
	  get {
	   ClsPem *impl = m_impl;
	   if (impl == null) { return 0; }
	   return Bridge.CkPem_getNumCerts(impl);
	  }
	 }
	  
	 // PROPERTY: NumCrls
	 unsafe public int NumCrls {
	  get {
	   ClsPem *impl = m_impl;
	   if (impl == null) { return 0; }
	   return Bridge.CkPem_getNumCrls(impl);
	  }
	 }
	  
	 // PROPERTY: NumCsrs
	 unsafe public int NumCsrs {
	  get {
	   ClsPem *impl = m_impl;
	   if (impl == null) { return 0; }
	   return Bridge.CkPem_getNumCsrs(impl);
	  }
	 }
	  
	 // PROPERTY: NumPrivateKeys
	 unsafe public int NumPrivateKeys {
	  get {
	   ClsPem *impl = m_impl;
	   if (impl == null) { return 0; }
	   return Bridge.CkPem_getNumPrivateKeys(impl);
	  }
	 }
	  
	 // PROPERTY: NumPublicKeys
	 unsafe public int NumPublicKeys {
	  get {
	   ClsPem *impl = m_impl;
	   if (impl == null) { return 0; }
	   return Bridge.CkPem_getNumPublicKeys(impl);
	  }
	 }
	  
	 // METHOD: Clear
	 unsafe public bool Clear()
	 {
	  System.Threading.Monitor.Enter(m_lockImpl);
	  ClsPem *impl = m_impl;
	  if (impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
	  // The magic field must equal this fixed constant, otherwise the pointer is not used and the
	  // method returns its failure value.
	  if (impl->magic != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
	  impl->inUse = 0;
	  bool retval = Bridge.CkPem_Clear(impl);
	  if (retval) { m_impl->inUse = 1; }
	  System.Threading.Monitor.Exit(m_lockImpl);
	  return retval;
	 }
	  
	 // METHOD: GetCert
	 unsafe public Cert GetCert(int index)
	 {
	  System.Threading.Monitor.Enter(m_lockImpl);
	  ClsPem *impl = m_impl;
	  ClsCert *retval = null;
	  if (impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
	  if (impl->magic != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
	  impl->inUse = 0;
	  retval = Bridge.CkPem_GetCert(impl,index);
	  if (retval != null) { impl->inUse = 1; }
	  Cert __rc = null;
	  if (retval != null) { __rc = new Cert((void *)retval); }
	  System.Threading.Monitor.Exit(m_lockImpl);
	  return __rc;
	 }
	  
	 // METHOD: GetPrivateKey
	 unsafe public PrivateKey GetPrivateKey(int index)
	 {
	  System.Threading.Monitor.Enter(m_lockImpl);
	  ClsPem *impl = m_impl;
	  ClsPrivateKey *retval = null;
	  if (impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
	  if (impl->magic != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
	  impl->inUse = 0;
	  retval = Bridge.CkPem_GetPrivateKey(impl,index);
	  if (retval != null) { impl->inUse = 1; }
	  PrivateKey __rc = null;
	  if (retval != null) { __rc = new PrivateKey((void *)retval); }
	  System.Threading.Monitor.Exit(m_lockImpl);
	  return __rc;
	 }
	  
	 // METHOD: GetPublicKey
	 unsafe public PublicKey GetPublicKey(int index)
	 {
	  System.Threading.Monitor.Enter(m_lockImpl);
	  ClsPem *impl = m_impl;
	  ClsPublicKey *retval = null;
	  if (impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
	  if (impl->magic != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
	  impl->inUse = 0;
	  retval = Bridge.CkPem_GetPublicKey(impl,index);
	  if (retval != null) { impl->inUse = 1; }
	  PublicKey __rc = null;
	  if (retval != null) { __rc = new PublicKey((void *)retval); }
	  System.Threading.Monitor.Exit(m_lockImpl);
	  return __rc;
	 }
	  
	 // METHOD: LoadTaskCaller
	 unsafe public bool LoadTaskCaller(Chilkat.Task task)
	 {
	  if (task == null) { return false; }
	  ClsTask *impl = (ClsTask *)task.getImpl();
	  if (impl == null) { return false; }
	  ClsPem *baseObj = (ClsPem *)Bridge.CkTask_taskResult(impl,14);
	  if (baseObj == null) { return false; }
	  ClsPem *currentBase = m_impl;
	  if (currentBase != null) {
	   // Releases this wrapper's reference on the object it held, then takes one on the task's
	   // result before switching m_impl to it.
	   Bridge.CkObj_delRef((RefCountedObject*)currentBase);
	  }
	  Bridge.CkObj_addRef((RefCountedObject*)baseObj);
	  m_impl = baseObj;
	  return true;
	 }
	  
	 // METHOD: RemoveCert
	 unsafe public bool RemoveCert(int index)
	 {
	  System.Threading.Monitor.Enter(m_lockImpl);
	  ClsPem *impl = m_impl;
	  if (impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
	  if (impl->magic != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
	  impl->inUse = 0;
	  bool retval = Bridge.CkPem_RemoveCert(impl,index);
	  if (retval) { m_impl->inUse = 1; }
	  System.Threading.Monitor.Exit(m_lockImpl);
	  return retval;
	 }
	  
	 // METHOD: RemovePrivateKey
	 unsafe public bool RemovePrivateKey(int index)
	 {
	  System.Threading.Monitor.Enter(m_lockImpl);
	  ClsPem *impl = m_impl;
	  if (impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
	  if (impl->magic != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
	  impl->inUse = 0;
	  bool retval = Bridge.CkPem_RemovePrivateKey(impl,index);
	  if (retval) { m_impl->inUse = 1; }
	  System.Threading.Monitor.Exit(m_lockImpl);
	  return retval;
	 }
	  
	 // METHOD: ToPfx
	 unsafe public Pfx ToPfx()
	 {
	  System.Threading.Monitor.Enter(m_lockImpl);
	  ClsPem *impl = m_impl;
	  ClsPfx *retval = null;
	  if (impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
	  if (impl->magic != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
	  impl->inUse = 0;
	  retval = Bridge.CkPem_ToPfx(impl);
	  if (retval != null) { impl->inUse = 1; }
	  Pfx __rc = null;
	  if (retval != null) { __rc = new Pfx((void *)retval); }
	  System.Threading.Monitor.Exit(m_lockImpl);
	  return __rc;
	 }
	  

	 /// <summary>
	 /// The attribute lets corrupted-state exceptions reach this method; disposing true calls
	 /// DestroyImpl, false calls FinalizeImpl.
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
	 /// Runs the explicit path and then suppresses finalization so the finalizer branch is not also
	 /// taken for this instance.
	 /// </summary>
	 public void Dispose()
	 {
	  Dispose(true);
	  System.GC.SuppressFinalize(this);
	 }
	}
}
