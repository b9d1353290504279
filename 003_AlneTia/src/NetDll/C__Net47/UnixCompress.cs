namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.ExceptionServices;
	

	/// <summary>
	/// Encapsulates Unix .Z file compression and decompression algorithms.
	/// </summary>
	public class UnixCompress : IDisposable
	{
		/// <summary>
		/// Delegate type used when subscribing to the OnAbortCheck event.
		/// </summary>
		public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
		/// <summary>
		/// Delegate type used when subscribing to the OnBinaryData event.
		/// </summary>
		public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
		/// <summary>
		/// Delegate type used when subscribing to the OnPercentDone event.
		/// </summary>
		public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
		/// <summary>
		/// Delegate type used when subscribing to the OnProgressInfo event.
		/// </summary>
		public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
		/// <summary>
		/// Delegate type used when subscribing to the OnTaskCompleted event.
		/// </summary>
		public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
		/// <summary>
		/// Delegate type used when subscribing to the OnTextData event.
		/// </summary>
		public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);

		/// <summary>
		/// LoadTaskCaller replaces m_impl without taking this lock.
		/// </summary>
		private object m_lockImpl;
		/// <summary>
		/// Null after Dispose, after construction from a null pointer, or when hpw returns null.
		/// Members then return false or 0.
		/// </summary>
		private unsafe ClsUnixCompress* m_impl;

		/// <summary>
		/// Internal method intended for use by Chilkat programming languages like Ruby, PHP, etc.
		/// which can only pass an interger value as the constructor parameter.
		/// </summary>
		public unsafe UnixCompress(void* impl)
		{
			// The pointer is stored as given. Null leaves every member returning its default.
			m_impl = (ClsUnixCompress*)impl;
			m_lockImpl = new Object();
			if (m_impl != null) { Module1.atq(&m_impl->baseObject); }
			Module1.so = 71;
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public unsafe UnixCompress()
		{
			m_lockImpl = new Object();
			m_impl = Module1.hpw();
			if (m_impl != null) { Module1.atq(&m_impl->baseObject); }
			Module1.so = 71;
		}

		/// <summary>
		/// Internal method. For C, C++, Objective-C, and Delphi only.
		/// </summary>
		public unsafe void *getImpl()
		{
			return (void *)m_impl;
		}
		/// <summary>
		/// Controls whether events are enabled or disabled.
		/// </summary>
		public bool EnableEvents {
			// Marshalled as a single byte. The getter always returns true and the setter ignores
			// the value assigned.
			[return: MarshalAs(UnmanagedType.U1)]
			get { return true; }
			[param:MarshalAs(UnmanagedType.U1)]
			set { ; }
		}

		/// <summary>
		/// Event triggered for Abort Check.
		/// </summary>
		public event AbortCheckEventHandler OnAbortCheck;
		/// <summary>
		/// Raises the OnAbortCheck event
		/// </summary>
		protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1)
		{
			AbortCheckEventHandler delHandler;
			// The local copy keeps a concurrent unsubscribe from nulling the delegate between the
			// check and the invoke.
			delHandler = OnAbortCheck;
			if (delHandler != null) { delHandler(value0,value1); }
		}

		/// <summary>
		/// Causes the OnAbortCheck event to fire.
		/// </summary>
		public void FireAbortCheck(object sender, AbortCheckEventArgs args)
		{
			AbortCheckEventHandler delHandler;
			delHandler = OnAbortCheck;
			if (delHandler != null) { delHandler(sender,args); }
		}


		/// <summary>
		/// Event triggered when some percentage of the task is done.
		/// </summary>
		public event PercentDoneEventHandler OnPercentDone;
		/// <summary>
		/// Raises the OnPercentDone event
		/// </summary>
		protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1)
		{
			PercentDoneEventHandler delHandler;
			delHandler = OnPercentDone;
			if (delHandler != null) { delHandler(value0,value1); }
		}

		/// <summary>
		/// Causes the OnPercentDone event to fire.
		/// </summary>
		public void FirePercentDone(object sender, PercentDoneEventArgs args)
		{
			PercentDoneEventHandler delHandler;
			delHandler = OnPercentDone;
			if (delHandler != null) { delHandler(sender,args); }
		}


		/// <summary>
		/// Event triggered when information about the progress is available.
		/// </summary>
		public event ProgressInfoEventHandler OnProgressInfo;
		/// <summary>
		/// Raises the OnProgressInfo event
		/// </summary>
		protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1)
		{
			ProgressInfoEventHandler delHandler;
			delHandler = OnProgressInfo;
			if (delHandler != null) { delHandler(value0,value1); }
		}

		/// <summary>
		/// Causes the OnProgressInfo event to fire.
		/// </summary>
		public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
		{
			ProgressInfoEventHandler delHandler;
			delHandler = OnProgressInfo;
			if (delHandler != null) { delHandler(sender,args); }
		}


		/// <summary>
		/// Event triggered when some text data is available.
		/// </summary>
		public event TextDataEventHandler OnTextData;
		/// <summary>
		/// Raises the OnTextData event
		/// </summary>
		protected void raise_OnTextData(object value0, TextDataEventArgs value1)
		{
			TextDataEventHandler delHandler;
			delHandler = OnTextData;
			if (delHandler != null) { delHandler(value0,value1); }
		}

		/// <summary>
		/// Causes the OnTextData event to fire.
		/// </summary>
		public void FireTextData(object sender, TextDataEventArgs args)
		{
			TextDataEventHandler delHandler;
			delHandler = OnTextData;
			if (delHandler != null) { delHandler(sender,args); }
		}


		/// <summary>
		/// Event triggered for Binary Data.
		/// </summary>
		public event BinaryDataEventHandler OnBinaryData;
		/// <summary>
		/// Raises the OnBinaryData event
		/// </summary>
		protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1)
		{
			BinaryDataEventHandler delHandler;
			delHandler = OnBinaryData;
			if (delHandler != null) { delHandler(value0,value1); }
		}

		/// <summary>
		/// Causes the OnBinaryData event to fire.
		/// </summary>
		public void FireBinaryData(object sender, BinaryDataEventArgs args)
		{
			BinaryDataEventHandler delHandler;
			delHandler = OnBinaryData;
			if (delHandler != null) { delHandler(sender,args); }
		}


		/// <summary>
		/// Event triggered when a task completes.
		/// </summary>
		public event TaskCompletedEventHandler OnTaskCompleted;
		/// <summary>
		/// Raises the OnTaskCompleted event
		/// </summary>
		protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1)
		{
			TaskCompletedEventHandler delHandler;
			delHandler = OnTaskCompleted;
			if (delHandler != null) { delHandler(value0,value1); }
		}

		/// <summary>
		/// Causes the OnTaskCompleted event to fire.
		/// </summary>
		public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
		{
			TaskCompletedEventHandler delHandler;
			delHandler = OnTaskCompleted;
			if (delHandler != null) { delHandler(sender,args); }
		}


		/// <summary>
		/// Set to true to abort the current operation in which this object is periodically checking 
		/// the AbortCheck event.
		/// </summary>
		public unsafe bool AbortCurrent {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				// Read once into a local so the check and the native call see the same pointer.
				ClsUnixCompress *impl = m_impl;
				if (impl == null) { return false; }
				return Module1.bah(&impl->baseObject);
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set {
				ClsUnixCompress *impl = m_impl;
				// Setting this after Dispose has no effect.
				if (impl != null) { Module1.bag(&impl->baseObject, value); }
			}
		}

		/// <summary>
		/// Specifies the heartbeat interval in millisec. If a positive integer value is set, then events 
		/// will fire every (at most) heartbeatMs milliseconds.
		/// </summary>
		public unsafe int HeartbeatMs {
			get {
				ClsUnixCompress *impl = m_impl;
				if (impl == null) { return 0; }
				return Module1.atb(&impl->baseObject);
			}
			set {
				ClsUnixCompress *impl = m_impl;
				if (impl != null) { Module1.ata(&impl->baseObject, value); }
			}
		}

		/// <summary>
		/// After a method is called, returns true for success, false for failure.<br />
		/// This is the same value that was last returned by a Chilkat method.
		/// </summary>
		public unsafe bool LastMethodSuccess {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsUnixCompress *impl = m_impl;
				if (impl == null) { return false; }
				return Module1.asq(&impl->baseObject);
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set {
				ClsUnixCompress *impl = m_impl;
				if (impl != null) { Module1.asp(&impl->baseObject, value); }
			}
		}


		/// <summary>
		/// Loads this UnixCompress object from the caller of a task. Returns false if the task
		/// does not hold a UnixCompress object.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool LoadTaskCaller(Task task)
		{
			// A null task, or a task whose native pointer is null, returns false and leaves this
			// object unchanged.
			if (task == null) {
				return false;
			}
			ClsUnixCompress *retval0;
			ClsTask *impl0 = (ClsTask *)task.getImpl();
			if (impl0 == null) { return false; }
			// Null means the task holds no UnixCompress caller. In that case m_impl is kept as it
			// is.
			retval0 = (ClsUnixCompress *)Module1.axj(impl0,32);
			if (retval0 == null) { return false; }
			// The new pointer is obtained before the old one is released, so any failure above
			// leaves the current native object in place.
			ClsUnixCompress *oldObj = m_impl;
			if (oldObj != null) { Module1.axi(&oldObj->baseObject); }
			// The replacement gets the same atq call as in the constructors, and the old object
			// got the same axi call as in Dispose. Each held pointer is therefore paired with
			// exactly one release.
			Module1.atq(&retval0->baseObject);
			this.m_impl = retval0;
			// LastMethodSuccess is not updated by this method.
			return true;
		}
		/// <summary>
		/// Calls dispose. Objects using native resource should implement IDisposable properly.
		/// </summary>
		~UnixCompress()
		{
			// Only reached when Dispose() was not called, because Dispose suppresses finalization.
			Dispose(false);
		}
		
		/// <summary>
		/// Provides the ability to explictly and deterministically dispose an object rather than relying on the garbage collector.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			unsafe {
				// Both branches release the native object the same way, whether called from
				// Dispose() or from the finalizer.
				if (disposing) {
					ClsUnixCompress *impl = m_impl;
					if (impl != null) { Module1.axi(&impl->baseObject); }
					// Clearing the field makes repeated disposal a no-op.
					m_impl = null;
				}
				else {
					ClsUnixCompress *impl = m_impl;
					if (impl != null) { Module1.axi(&impl->baseObject); }
					m_impl = null;
				}
			}
		}

		/// <summary>
		/// Provides a way to clean up resources in a deterministic manner.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// Skips finalization, since the native object has already been released.
			GC.SuppressFinalize(this);
		}
	}
}
