/*
 * Wraps a reference-counted native object that exposes a timeout and the last-call status. Both
 * constructors take one reference on the native pointer. The properties forward to Bridge calls
 * and fall back to 0 or false when no native object is held. The class also declares six
 * progress-style events. Each event has a protected raise_ method and a public Fire method, and
 * both invoke the event only when it has subscribers. The events run only when one of those
 * methods is called. Dispose routes to DestroyImpl or FinalizeImpl depending on whether disposal
 * is explicit.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
	/// <summary>
	/// CLASS: Js
	/// </summary>
	public partial class Js : IDisposable
	{
	 /// <summary>
	 /// Created per instance; no member of this class takes it.
	 /// </summary>
	 private Object m_lockImpl;
	 unsafe private ClsJs *m_impl;

	 /// <summary>
	 /// Adopts an existing native pointer and adds this wrapper's own reference to it; null is kept
	 /// and leaves the properties returning defaults.
	 /// </summary>
	 unsafe public Js(void *impl)
	 {
	  m_impl = (ClsJs *)impl;
	  m_lockImpl = new Object();
	  if (m_impl != null) {
	   Bridge.CkObj_addRef((RefCountedObject*)m_impl);
	  }
	  Bridge.so = 71;
	 }
	  
	 /// <summary>
	 /// Creates a new native object through the bridge and takes one reference on it; a null result
	 /// leaves the wrapper inert.
	 /// </summary>
	 unsafe public Js()
	 {
	  m_lockImpl = new Object();
	  m_impl = Bridge.CkJs_Create();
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

	 /// <summary>
	 /// Always reports true and discards assignments, so events cannot be switched off through this
	 /// property.
	 /// </summary>
	 public bool EnableEvents {
	  get { return true; }
	  set { }
	 }

	// **** Define AbortCheckEventHandler delegate
	 public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
	 public event AbortCheckEventHandler OnAbortCheck;

	 /// <summary>
	 /// raise_ and Fire methods behave the same way. With no subscribers nothing happens. Otherwise
	 /// every handler runs synchronously on the caller's thread in subscription order, and an
	 /// exception from any handler propagates to the caller.
	 /// </summary>
	 protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1)
	 {
	  if (OnAbortCheck != null) {
	   OnAbortCheck(value0,value1);
	  }
	 }
	 /// <summary>
	 /// Public counterpart of raise_OnAbortCheck, letting code outside this class or its subclasses
	 /// dispatch the event with any sender.
	 /// </summary>
	 public void FireAbortCheck(object sender, AbortCheckEventArgs args)
	 {
	  if (OnAbortCheck != null) {
	   OnAbortCheck(sender, args);
	  }
	 }
 
	// **** Define PercentDoneEventHandler delegate
	 public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
	 public event PercentDoneEventHandler OnPercentDone;

	 protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1)
	 {
	  if (OnPercentDone != null) {
	   OnPercentDone(value0,value1);
	  }
	 }
	 public void FirePercentDone(object sender, PercentDoneEventArgs args)
	 {
	  if (OnPercentDone != null) {
	   OnPercentDone(sender, args);
	  }
	 }
 
	// **** Define ProgressInfoEventHandler delegate
	 public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
	 public event ProgressInfoEventHandler OnProgressInfo;

	 protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1)
	 {
	  if (OnProgressInfo != null) {
	   OnProgressInfo(value0,value1);
	  }
	 }
	 public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
	 {
	  if (OnProgressInfo != null) {
	   OnProgressInfo(sender, args);
	  }
	 }
 
	// **** Define TextDataEventHandler delegate
	 public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
	 public event TextDataEventHandler OnTextData;

	 protected void raise_OnTextData(object value0, TextDataEventArgs value1)
	 {
	  if (OnTextData != null) {
	   OnTextData(value0,value1);
	  }
	 }
	 public void FireTextData(object sender, TextDataEventArgs args)
	 {
	  if (OnTextData != null) {
	   OnTextData(sender, args);
	  }
	 }
 
	// **** Define BinaryDataEventHandler delegate
	 public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
	 public event BinaryDataEventHandler OnBinaryData;

	 protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1)
	 {
	  if (OnBinaryData != null) {
	   OnBinaryData(value0,value1);
	  }
	 }
	 public void FireBinaryData(object sender, BinaryDataEventArgs args)
	 {
	  if (OnBinaryData != null) {
	   OnBinaryData(sender, args);
	  }
	 }
 
	// **** Define TaskCompletedEventHandler delegate
	 public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
	 public event TaskCompletedEventHandler OnTaskCompleted;

	 protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1)
	 {
	  if (OnTaskCompleted != null) {
	   OnTaskCompleted(value0,value1);
	  }
	 }
	 public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
	 {
	  if (OnTaskCompleted != null) {
	   OnTaskCompleted(sender, args);
	  }
	 }
 
	 // PROPERTY: LastMethodSuccess
	 unsafe public bool LastMethodSuccess {
	  get {
	   ClsJs *impl = m_impl;
	   if (impl == null) { return false; }
	   return Bridge.CkBase_getLastMethodSuccess((ClsBase *)impl);
	  }
	  set {
	   ClsJs *impl = m_impl;
	   if (impl != null) {
	    Bridge.CkBase_putLastMethodSuccess((ClsBase *)impl, value);
	   }
	  }
	 }
	  
	 // PROPERTY: TimeoutSeconds
	 unsafe public int TimeoutSeconds {
	  // Value is passed through unchanged with no range check here; with no native object the
	  // getter returns 0 and the setter does nothing.
	  get {
	   ClsJs *impl = m_impl;
	   if (impl == null) { return 0; }
	   return Bridge.CkJs_getTimeoutSeconds(impl);
	  }
	  set {
	   ClsJs *impl = m_impl;
	   if (impl != null) {
	    Bridge.CkJs_putTimeoutSeconds(impl, value);
	   }
	  }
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
	 /// Takes the explicit path and then suppresses finalization so the finalizer branch is not
	 /// also taken for this instance.
	 /// </summary>
	 public void Dispose()
	 {
	  Dispose(true);
	  System.GC.SuppressFinalize(this);
	 }
	}
}
