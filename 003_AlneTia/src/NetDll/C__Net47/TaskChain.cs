namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.ExceptionServices;
	

	/// <summary>
	/// Represents a chain of tasks that are executed sequentially, in the order they were added.
	/// </summary>
	public class TaskChain : IDisposable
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
		/// Guards the native calls in the methods below. The property accessors read m_impl without
		/// taking it.
		/// </summary>
		private object m_lockImpl;
		/// <summary>
		/// Null after Dispose or when constructed from a null pointer. Every member then returns
		/// false, 0 or null instead of calling native code.
		/// </summary>
		private unsafe ClsTaskChain* m_impl;

		/// <summary>
		/// Internal method intended for use by Chilkat programming languages like Ruby, PHP, etc.
		/// which can only pass an interger value as the constructor parameter.
		/// </summary>
		public unsafe TaskChain(void* impl)
		{
			// The pointer is stored as given. Passing null yields an object whose members all
			// return their defaults.
			m_impl = (ClsTaskChain*)impl;
			m_lockImpl = new Object();
			// Only done for a non-null pointer, which matches the axi call Dispose makes on the
			// same baseObject.
			if (m_impl != null) { Module1.atq(&m_impl->baseObject); }
			Module1.so = 71;
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public unsafe TaskChain()
		{
			m_lockImpl = new Object();
			// If hov returns null, the object is still constructed but every member returns its
			// default.
			m_impl = Module1.hov();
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
			// Marshalled as a single byte. The getter always returns true and the setter discards
			// the value, so events cannot be switched off here.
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
			// Copying the delegate to a local means an unsubscribe on another thread between the
			// null check and the call cannot leave it null.
			delHandler = OnAbortCheck;
			if (delHandler != null) { delHandler(value0,value1); }
		}

		/// <summary>
		/// Causes the OnAbortCheck event to fire.
		/// </summary>
		public void FireAbortCheck(object sender, AbortCheckEventArgs args)
		{
			AbortCheckEventHandler delHandler;
			// Behaves the same as raise_OnAbortCheck, but is public so callers can fire the event
			// themselves.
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
		/// True if all tasks are finished either succesfully or not. False if tasks are waiting to execute or still executing.
		/// </summary>
		public unsafe bool Finished {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				// Read once into a local so the null check and the native call use the same
				// pointer even if Dispose clears the field meanwhile.
				ClsTaskChain *impl = m_impl;
				// Reports false rather than failing once disposed, so false cannot tell a disposed
				// chain from an unfinished one.
				if (impl == null) { return false; }
				return Module1.hou(impl);
			}
		}

		/// <summary>
		/// Specifies the heartbeat interval in millisec. If a positive integer value is set, then events 
		/// will fire every (at most) heartbeatMs milliseconds.
		/// </summary>
		public unsafe int HeartbeatMs {
			get {
				ClsTaskChain *impl = m_impl;
				if (impl == null) { return 0; }
				return Module1.atb(&impl->baseObject);
			}
			set {
				ClsTaskChain *impl = m_impl;
				// Assignments made after Dispose are silently dropped.
				if (impl != null) { Module1.ata(&impl->baseObject, value); }
			}
		}

		/// <summary>
		/// True if the chain is in the inert state. Becomes false after it is run.
		/// </summary>
		public unsafe bool Inert {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsTaskChain *impl = m_impl;
				if (impl == null) { return false; }
				return Module1.hot(impl);
			}
		}

		/// <summary>
		/// After a method is called, returns true for success, false for failure.<br />
		/// This is the same value that was last returned by a Chilkat method.
		/// </summary>
		public unsafe bool LastMethodSuccess {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsTaskChain *impl = m_impl;
				if (impl == null) { return false; }
				return Module1.asq(&impl->baseObject);
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set {
				ClsTaskChain *impl = m_impl;
				if (impl != null) { Module1.asp(&impl->baseObject, value); }
			}
		}

		/// <summary>
		/// True if the chain has been started and at least one of the tasks has not finished executing. 
		/// </summary>
		public unsafe bool Live {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsTaskChain *impl = m_impl;
				if (impl == null) { return false; }
				return Module1.hos(impl);
			}
		}

		/// <summary>
		/// The number of tasks owned by the chain.
		/// </summary>
		public unsafe int NumTasks {
			get {
				ClsTaskChain *impl = m_impl;
				if (impl == null) { return 0; }
				return Module1.hor(impl);
			}
		}

		/// <summary>
		/// An integer value that indicates the current state of the chain.
		/// </summary>
		public unsafe int StatusInt {
			get {
				ClsTaskChain *impl = m_impl;
				// A disposed chain also reports 0, so 0 alone cannot tell it apart from a native
				// status of 0.
				if (impl == null) { return 0; }
				return Module1.hop(impl);
			}
		}

		/// <summary>
		/// Automatically stop if any task fails. When true, a failed task causes the chain to stop
		/// before the next task executes.
		/// </summary>
		public unsafe bool StopOnFailedTask {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsTaskChain *impl = m_impl;
				if (impl == null) { return false; }
				return Module1.hoo(impl);
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set {
				ClsTaskChain *impl = m_impl;
				if (impl != null) { Module1.hon(impl, value); }
			}
		}

		/// <summary>
		/// Cancels the chain if it is currently running.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Cancel()
		{
			// Every return path below calls Monitor.Exit before leaving. Any new early return must
			// do the same or the lock stays held.
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsTaskChain *impl = m_impl;
			if (impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
			// A pointer whose m_magic does not match this constant is rejected before any native
			// call is made.
			if (impl->m_magic != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
			// Cleared before the call so that LastMethodSuccess only becomes true through the
			// result written afterwards.
			impl->m_lastMethodSuccess = false;
			bool retval = Module1.hol(m_impl);
			m_impl->m_lastMethodSuccess = retval;
			System.Threading.Monitor.Exit(m_lockImpl);
			return retval;

		}

		/// <summary>
		/// Returns the task at the given index. The index is zero-based.
		/// </summary>
		public unsafe Task GetTask(int index)
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsTask *retval0;
			ClsTaskChain *impl = m_impl;
			if (impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
			if (impl->m_magic != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
			impl->m_lastMethodSuccess = false;
			retval0 = Module1.hok(m_impl,index);
			// Success means a non-null native task. For any other result LastMethodSuccess stays
			// false.
			if (retval0 != null) { m_impl->m_lastMethodSuccess = true; }
			Task retval = null;
			// A new Task wrapper is created on every call, even for the same index.
			if (retval0 != null) { retval = new Task((void*)retval0); }
			System.Threading.Monitor.Exit(m_lockImpl);
			return retval;

		}

		/// <summary>
		/// Asynchronously executes the tasks owned by the chain. The tasks are executed sequentially in the order they were added.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Run()
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsTaskChain *impl = m_impl;
			if (impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
			if (impl->m_magic != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
			impl->m_lastMethodSuccess = false;
			bool retval = Module1.hoj(m_impl);
			m_impl->m_lastMethodSuccess = retval;
			System.Threading.Monitor.Exit(m_lockImpl);
			return retval;

		}

		/// <summary>
		/// Executes the chain synchronously. Note that this can take a potentially long amount of time to
		/// complete depending on the number of tasks in the chain and their execution times.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool RunSynchronously()
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsTaskChain *impl = m_impl;
			if (impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
			if (impl->m_magic != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
			impl->m_lastMethodSuccess = false;
			// The lock is released before the blocking native run, so Cancel and the other locked
			// methods can enter while the chain executes.
			System.Threading.Monitor.Exit(m_lockImpl);
			bool retval = Module1.hoi(impl);
			// Written through the local copy taken under the lock, not through m_impl.
			impl->m_lastMethodSuccess = retval;
			return retval;

		}

		/// <summary>
		/// Causes the current thread to sleep for numMs milliseconds.
		/// </summary>
		public unsafe void SleepMs(int numMs)
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsTaskChain *impl = m_impl;
			if (impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			if (impl->m_magic != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			impl->m_lastMethodSuccess = false;
			// The chain pointer is passed as _clsTaskBase*. LastMethodSuccess is always set to
			// true once the call returns.
			Module1.hnf((_clsTaskBase*)m_impl, numMs);
			m_impl->m_lastMethodSuccess = true;
			System.Threading.Monitor.Exit(m_lockImpl);

		}

		/// <summary>
		/// Waits for the chain to complete. Max wait time is in milliseconds.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Wait(int maxWaitMs)
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsTaskChain *impl = m_impl;
			if (impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
			if (impl->m_magic != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
			impl->m_lastMethodSuccess = false;
			// Released before waiting, as in RunSynchronously, because the wait can last up to
			// maxWaitMs and must not block Cancel.
			System.Threading.Monitor.Exit(m_lockImpl);
			bool retval = Module1.hoh(impl,maxWaitMs);
			impl->m_lastMethodSuccess = retval;
			return retval;

		}
		/// <summary>
		/// Calls dispose. Objects using native resource should implement IDisposable properly.
		/// </summary>
		~TaskChain()
		{
			// Runs only if Dispose() was never called, because Dispose suppresses finalization.
			Dispose(false);
		}
		
		/// <summary>
		/// Provides the ability to explictly and deterministically dispose an object rather than relying on the garbage collector.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			unsafe {
				// Both branches release the native object in the same way. The flag only tells
				// whether the call came from Dispose() or from the finalizer.
				if (disposing) {
					ClsTaskChain *impl = m_impl;
					if (impl != null) { Module1.axi(&impl->baseObject); }
					// Clearing the field makes a second Dispose, or a later finalizer run, a
					// no-op.
					m_impl = null;
				}
				else {
					ClsTaskChain *impl = m_impl;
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
			// Removes the object from finalization, since the native object has already been
			// released.
			GC.SuppressFinalize(this);
		}
	}
}
