using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// A class used for computing hashes of zipped data. It is an internal class used internally
	/// by Zip. Normally, it is not necessary for Chilkat Zip users to explicitly use this
	/// class, unless for some reason you want to compute your own hashes of zip archives, or
	/// hash files/streams using the Zip CRC algorithm.
	/// </summary>
	public partial class ZipCrc : IDisposable
	{
	/// <summary>
	/// One lock per wrapper guards the native calls in BeginStream and EndStream. Event add and
	/// remove are Synchronized, which locks on this instance instead, so the two never contend.
	/// </summary>
	private object m_lockImpl;
	private unsafe ClsZipCrc *m_impl;
	private AbortCheckEventHandler m_onAbortCheck;
	private PercentDoneEventHandler m_onPercentDone;
	private ProgressInfoEventHandler m_onProgressInfo;
	private TextDataEventHandler m_onTextData;
	private BinaryDataEventHandler m_onBinaryData;
	private TaskCompletedEventHandler m_onTaskCompleted;

	// The PInvoke layer calls this constructor to create a Chilkat object reference.
	public unsafe ZipCrc(void *impl)
	  {
	    // Wraps a handle made elsewhere and takes a reference of its own. With a null handle,
	    // every member returns its default and does nothing.
	    m_impl = (ClsZipCrc *)impl;
	    m_lockImpl = new System.Object();

	    if (m_impl != null) {
		ckIntChilkatNative.RefCountedObject_incRefCount((RefCountedObject *)m_impl); 
	      }
	
	    // Every constructor writes this same value to the shared field.
	    ckIntChilkatNative.g_wrapperCode = 71; 
	  }

	// The default constructor creates a Chilkat object reference
	// as if by calling new chilkat++::ClsZipCrc().
	public unsafe ZipCrc()
	  {
	    m_lockImpl = new System.Object();
	    // If creation yields null, no reference is taken and the wrapper behaves like the
	    // null-handle case above.
	    m_impl = cki100ChilkatNative.ZipCrc_deprecatedCreate();
	    if (m_impl != null) {
		ckIntChilkatNative.RefCountedObject_incRefCount((RefCountedObject *)m_impl); 
	      }

	    ckIntChilkatNative.g_wrapperCode = 71; 
	  }

	/// <summary>
	/// Returns the raw handle, possibly null, without changing its reference count.
	/// </summary>
	public unsafe void *getImpl()
	  {
	    return (void *)m_impl;
	  }

	/// <summary>
	/// The callback proc returns true to enable events, false to disable events.
	///</summary>
	public bool EnableEvents {
	  [return: MarshalAs(UnmanagedType.U1)]
	  get {
	    return true;
	  }
	  [param: MarshalAs(UnmanagedType.U1)]
	  set {
	  }
	}

	/// <summary>
	/// Occurs zero or more times during method calls to allow the
	/// application to prematurely abort an method call.
	/// </summary>
	public event AbortCheckEventHandler OnAbortCheck {
	  [MethodImpl(MethodImplOptions.Synchronized)]
	  add {
	    // Combine with a null field yields just the new handler. Removing the last handler sets
	    // the field back to null, which the raise and Fire methods test for.
	    m_onAbortCheck = (AbortCheckEventHandler)Delegate.Combine(m_onAbortCheck, value);
	  }
	  [MethodImpl(MethodImplOptions.Synchronized)]
	  remove {
	    m_onAbortCheck = (AbortCheckEventHandler)Delegate.Remove(m_onAbortCheck, value);
	  }
	}

	public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
	protected void raise_OnAbortCheck(System.Object value0, AbortCheckEventArgs value1) {
	  // The field is read once into a local so that a concurrent remove between the null test and
	  // the call cannot leave a null delegate to invoke.
	  AbortCheckEventHandler handler = m_onAbortCheck;
	  if (handler != null) {
	    handler(value0,value1);
	  }
	}

	/// <summary>
	/// Public counterpart of raise_OnAbortCheck, so code outside the class can raise the event with
	/// any sender. The other Fire methods follow the same pattern.
	/// </summary>
	public void FireAbortCheck(object sender, AbortCheckEventArgs args) {
	  AbortCheckEventHandler handler = m_onAbortCheck;
	  if (handler != null) {
	    handler(sender,args);
	  }
	}

	/// <summary>
	/// Occurs one or more times during method calls to indicate how
	/// much time will be or has been consumed.
	/// </summary>
	public event PercentDoneEventHandler OnPercentDone {
	  [MethodImpl(MethodImplOptions.Synchronized)]
	  add {
	    m_onPercentDone = (PercentDoneEventHandler)Delegate.Combine(m_onPercentDone, value);
	  }
	  [MethodImpl(MethodImplOptions.Synchronized)]
	  remove {
	    m_onPercentDone = (PercentDoneEventHandler)Delegate.Remove(m_onPercentDone, value);
	  }
	}

	public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
	protected void raise_OnPercentDone(System.Object value0, PercentDoneEventArgs value1) {
	  PercentDoneEventHandler handler = m_onPercentDone;
	  if (handler != null) {
	    handler(value0,value1);
	  }
	}

	public void FirePercentDone(object sender, PercentDoneEventArgs args) {
	  PercentDoneEventHandler handler = m_onPercentDone;
	  if (handler != null) {
	    handler(sender,args);
	  }
	}

	/// <summary>
	/// Occurs zero or more times during method calls to provide methodl
	/// sub-progress information that can't otherwise be monitored via
	/// AbortCheck or PercentDone.
	/// </summary>
	public event ProgressInfoEventHandler OnProgressInfo {
	  [MethodImpl(MethodImplOptions.Synchronized)]
	  add {
	    m_onProgressInfo = (ProgressInfoEventHandler)Delegate.Combine(m_onProgressInfo, value);
	  }
	  [MethodImpl(MethodImplOptions.Synchronized)]
	  remove {
	    m_onProgressInfo = (ProgressInfoEventHandler)Delegate.Remove(m_onProgressInfo, value);
	  }
	}

	public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
	protected void raise_OnProgressInfo(System.Object value0, ProgressInfoEventArgs value1) {
	  ProgressInfoEventHandler handler = m_onProgressInfo;
	  if (handler != null) {
	    handler(value0,value1);
	  }
	}

	public void FireProgressInfo(object sender, ProgressInfoEventArgs args) {
	  ProgressInfoEventHandler handler = m_onProgressInfo;
	  if (handler != null) {
	    handler(sender,args);
	  }
	}

	/// <summary>
	/// Occurs for zero or more chunks of text data received.
	/// </summary>
	public event TextDataEventHandler OnTextData {
	  [MethodImpl(MethodImplOptions.Synchronized)]
	  add {
	    m_onTextData = (TextDataEventHandler)Delegate.Combine(m_onTextData, value);
	  }
	  [MethodImpl(MethodImplOptions.Synchronized)]
	  remove {
	    m_onTextData = (TextDataEventHandler)Delegate.Remove(m_onTextData, value);
	  }
	}

	public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
	protected void raise_OnTextData(System.Object value0, TextDataEventArgs value1) {
	  TextDataEventHandler handler = m_onTextData;
	  if (handler != null) {
	    handler(value0,value1);
	  }
	}

	public void FireTextData(object sender, TextDataEventArgs args) {
	  TextDataEventHandler handler = m_onTextData;
	  if (handler != null) {
	    handler(sender,args);
	  }
	}

	/// <summary>
	/// Occurs for zero or more chunks of binary data received.
	/// </summary>
	public event BinaryDataEventHandler OnBinaryData {
	  [MethodImpl(MethodImplOptions.Synchronized)]
	  add {
	    m_onBinaryData = (BinaryDataEventHandler)Delegate.Combine(m_onBinaryData, value);
	  }
	  [MethodImpl(MethodImplOptions.Synchronized)]
	  remove {
	    m_onBinaryData = (BinaryDataEventHandler)Delegate.Remove(m_onBinaryData, value);
	  }
	}

	public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
	protected void raise_OnBinaryData(System.Object value0, BinaryDataEventArgs value1) {
	  BinaryDataEventHandler handler = m_onBinaryData;
	  if (handler != null) {
	    handler(value0,value1);
	  }
	}

	public void FireBinaryData(object sender, BinaryDataEventArgs args) {
	  BinaryDataEventHandler handler = m_onBinaryData;
	  if (handler != null) {
	    handler(sender,args);
	  }
	}

	/// <summary>
	/// Occurs when a task has completed in a background thread.
	/// This applies to method calls ending in Async and
	/// methods that return a Task.
	///
	/// When OnTaskCompleted occurs, call the Get* methods to obtain
	/// the result from the task.
	///
	/// </summary>
	public event TaskCompletedEventHandler OnTaskCompleted {
	  [MethodImpl(MethodImplOptions.Synchronized)]
	  add {
	    m_onTaskCompleted = (TaskCompletedEventHandler)Delegate.Combine(m_onTaskCompleted, value);
	  }
	  [MethodImpl(MethodImplOptions.Synchronized)]
	  remove {
	    m_onTaskCompleted = (TaskCompletedEventHandler)Delegate.Remove(m_onTaskCompleted, value);
	  }
	}

	public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
	protected void raise_OnTaskCompleted(System.Object value0, TaskCompletedEventArgs value1) {
	  TaskCompletedEventHandler handler = m_onTaskCompleted;
	  if (handler != null) {
	    handler(value0,value1);
	  }
	}

	public void FireTaskCompleted(object sender, TaskCompletedEventArgs args) {
	  TaskCompletedEventHandler handler = m_onTaskCompleted;
	  if (handler != null) {
	    handler(sender,args);
	  }
	}

	/// <summary>
	/// Indicates the success or failure of the most recent method called.
	/// If a method returns a boolean, then the return value is the success/failure indicator
	/// and LastMethodSuccess is redundant. (Note: Methods that return other types such
	/// as integers, floats, date/time values, strings, XML, or binary data have no way
	/// to indicate success or failure. For such methods, LastMethodSuccess should be checked
	/// after the method returns to determine if the method succeeded or failed.)
	///</summary>
	public unsafe bool LastMethodSuccess {
	  [return: MarshalAs(UnmanagedType.U1)]
	  get {
	    // With no handle, the getter reads false and the setter is ignored.
	    if (m_impl == null) {
		return false;
	      }
	    return ckIntChilkatNative.ClsBase_get_LastMethodSuccess((ClsBase *)m_impl);
	  }
	  [param: MarshalAs(UnmanagedType.U1)]
	  set {
	    if (m_impl != null) {
		ckIntChilkatNative.ClsBase_put_LastMethodSuccess((ClsBase *)m_impl,value);
	      }
	  }
	}

	/// <summary>
	/// Prepares to stream data. Hash all of the data following the call to BeginStream.
	/// </summary>
	public unsafe void BeginStream()
	  {
	    // Every return after this point must Exit the lock first, and each early return below does
	    // so.
	    System.Threading.Monitor.Enter(m_lockImpl);

	    if (m_impl == null) {
		System.Threading.Monitor.Exit(m_lockImpl);
		return;
	      }
	    // A handle whose m_magic differs from this value is skipped in the same way as a null one.
	    if (m_impl->m_magic != -1726921558) {
		System.Threading.Monitor.Exit(m_lockImpl);
		return;
	      }

	    // m_inUseFlag is 0 only while the native call runs and is set to 1 once it returns.
	    m_impl->m_inUseFlag = 0;  

	    cki100ChilkatNative.ZipCrc_BeginStream(m_impl); 
	    m_impl->m_inUseFlag = 1;

	    System.Threading.Monitor.Exit(m_lockImpl);
	  }

	/// <summary>
	/// Ends the streaming session and returns the CRC (i.e. hash) of the byte stream.
	/// </summary>
	public unsafe uint EndStream()
	  {
	    System.Threading.Monitor.Enter(m_lockImpl);

	    if (m_impl == null) {
		System.Threading.Monitor.Exit(m_lockImpl);
		// 0 is returned for a null or mismatched handle, so a result of 0 alone does not show that
		// the stream was hashed.
		return (uint) 0;
	      }
	    if (m_impl->m_magic != -1726921558) {
		System.Threading.Monitor.Exit(m_lockImpl);
		return (uint) 0;
	      }

	    m_impl->m_inUseFlag = 0;  

	    uint retval = cki100ChilkatNative.ZipCrc_EndStream(m_impl); 
	    m_impl->m_inUseFlag = 1;

	    System.Threading.Monitor.Exit(m_lockImpl);

	    return retval;
	  }

	/// <summary>
	/// Loads a task object with a method call in order to call the task asynchronously.
	/// See Using a Task to Run a Method Asynchronously for more information.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool LoadTaskCaller(Task task)
	  {
	    // Both failure checks return before m_impl is touched, so a failed call leaves the wrapper
	    // on its old handle.
	    if (task == null)  {
		return false;
	      }

	    ClsTask *tkImpl = (ClsTask *)task.getImpl();
	    if (tkImpl == null) {
		return false;
	      }

	    // 29U selects the operation for the task object. On a null result, nothing is changed.
	    ClsZipCrc *impl_out = (ClsZipCrc *)ckIntChilkatNative.Internal_ClsAsynchOpCreate(tkImpl,29U);
	    if (impl_out == null) {
		return false;
	      }
	    
	    // On success, the wrapper drops its reference to the old handle and holds one on the new
	    // object. Later calls therefore act on the task's object, not the previous one.
	    if (m_impl != null) {
		ckIntChilkatNative.RefCountedObject_decRefCount((RefCountedObject *)m_impl);
	      }
	    ckIntChilkatNative.RefCountedObject_incRefCount((RefCountedObject *)impl_out); 

	    m_impl = impl_out;

	    return true;
	  }

	#region IDisposable Members

	~ZipCrc()
	  {
	    // Passing false routes to OnFinalize. Only an explicit Dispose() reaches OnDestroy.
	    Dispose(false);
	  }

	/// <summary>
	/// Explicitly disposes of the underlying Chilkat Library C++ resources.
	/// When Dispose is called, the underlying C++ resources owned 
	/// by the Chilkat object are freed.  Additional calls to Dispose 
	/// have no meaning -- as all resources have already been freed.
	/// The Dispose method 
	/// can also be called by the CLR if the garbage collector determines the
	/// object is no longer needed.  In this context, Dispose is implicitly called 
	/// by the garbage collector's finalizer thread.  Note that the unpredictable
	/// timing of when the garbage collector calls an object's finalizer is 
	/// the reason why applications should always call the Dispose method when 
	/// finished with the object. See 
	/// http://msdn2.microsoft.com/en-us/library/system.idisposable.dispose.aspx 
	/// for more information.
	/// </summary>
        [HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	  {
	    if (disposing) {
		OnDestroy();
	      }
	    else {
		OnFinalize();
	      }
	  }


	public void Dispose()
	  {
	    Dispose(true);
	    // Stops the finalizer from running Dispose(false) again after an explicit dispose.
	    GC.SuppressFinalize(this);
	  }

	#endregion
      }
	
}
