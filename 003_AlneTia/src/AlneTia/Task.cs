/*
 * Wraps a pointer to a native task object so that managed code can use it. The constructors either
 * adopt an existing pointer or get a new one from Module1.asa, and pass any non-null pointer to
 * Module1.atq. Properties read or write native state directly and fall back to false or 0 when the
 * pointer is null. Methods take a private lock, check the pointer and its magic field, clear
 * inUseCount around the native call and then set it again. RunSynchronously and Wait release the
 * lock before their native call, so other methods can run while they block. Six events each keep a
 * multicast delegate, which is changed under synchronized accessors and invoked through raise_ and
 * Fire methods.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

namespace Chilkat {
	/// <summary>
	/// Encapsulates a task that can be run in the background or synchronously.
	/// </summary>
	public partial class Task : IDisposable {

		/// <summary>
		/// Private lock used by the methods below. The synchronized event accessors lock on the
		/// instance itself instead, so these two kinds of locking never contend with each other.
		/// </summary>
		private object m_lockImpl;

		/// <summary>
		/// Native task pointer. When it is null, every property returns its default and every
		/// method returns early without calling native code.
		/// </summary>
		private unsafe ClsTask * m_impl;


		// Constructor used internally by Chilkat.
		public unsafe Task(void *impl)
		{
			// Adopts the caller's pointer as it is. It may be null, and the wrapper then behaves
			// as empty.
			m_impl = (ClsTask *)impl;
			m_lockImpl = new Object();
		
			// Only a non-null pointer is passed to Module1.atq, viewed as a RefCountedObject.
			if (m_impl != null)
			    Module1.atq((RefCountedObject *)m_impl);

		
			// Both constructors assign this same value to Module1.so once setup is done.
			Module1.so = 71;
		}

		// Public constructor.
		public unsafe Task()

		{
			m_lockImpl = new Object();
			// Here the pointer comes from Module1.asa. A null result leaves a wrapper whose
			// properties return defaults and whose methods return early.
			m_impl = Module1.asa();
		
			if (m_impl != null) 
			    Module1.atq((RefCountedObject *)m_impl);

		
			Module1.so = 71;
		}

		// Only used internally by Chilkat API methods...
		public unsafe void * getImpl()
		{
		    // Returns the raw pointer without taking the lock or checking the magic field, so it
		    // can be null.
		    return (void *)m_impl;
		}

		
		/// <summary>
		/// The getter reports true in every case, and assigning this property changes no state held
		/// by this class.
		/// </summary>
		public bool EnableEvents {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				return true;
			}

			[param: MarshalAs(UnmanagedType.U1)] 
			set {
			}
		}

		public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);

		private AbortCheckEventHandler abortCheckHandler;

		public event AbortCheckEventHandler OnAbortCheck {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				// Delegate.Combine appends to the invocation list. The Synchronized attribute
				// locks this instance, so concurrent subscribes and unsubscribes cannot overwrite
				// each other's result. The five other events below follow the same pattern.
				abortCheckHandler = (AbortCheckEventHandler) Delegate.Combine(abortCheckHandler, value);
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				// Delegate.Remove drops the last matching occurrence. Removing a handler that was
				// never added leaves the list unchanged, and removing the only one leaves the
				// field null.
				abortCheckHandler = (AbortCheckEventHandler) Delegate.Remove(abortCheckHandler, value);
			}

		}

		[SpecialName]
		protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1)
		{
			// The field is copied to a local before the null check. A handler removed on another
			// thread between the check and the call therefore cannot cause a null dereference.
			AbortCheckEventHandler handler = abortCheckHandler;
			if (handler != null) { 
				handler(value0, value1);
			}
		}

		/// <summary>
		/// Public and otherwise identical to raise_OnAbortCheck; with no subscribers it does
		/// nothing.
		/// </summary>
		public void FireAbortCheck(object sender, AbortCheckEventArgs args)
		{
			AbortCheckEventHandler handler = abortCheckHandler;
			if (handler != null) { 
				handler(sender, args);
			}
		}


		public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);

		private PercentDoneEventHandler percentDoneHandler;

		public event PercentDoneEventHandler OnPercentDone {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				percentDoneHandler = (PercentDoneEventHandler) Delegate.Combine(percentDoneHandler, value);
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				percentDoneHandler = (PercentDoneEventHandler) Delegate.Remove(percentDoneHandler, value);
			}

		}

		[SpecialName]
		protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1)
		{
			PercentDoneEventHandler handler = percentDoneHandler;
			if (handler != null) { 
				handler(value0, value1);
			}
		}

		/// <summary>
		/// Same shape as FireAbortCheck: the handler is copied to a local, and nothing happens when
		/// no handler is subscribed.
		/// </summary>
		public void FirePercentDone(object sender, PercentDoneEventArgs args)
		{
			PercentDoneEventHandler handler = percentDoneHandler;
			if (handler != null) { 
				handler(sender, args);
			}
		}


		public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);

		private ProgressInfoEventHandler progressInfoHandler;

		public event ProgressInfoEventHandler OnProgressInfo {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				progressInfoHandler = (ProgressInfoEventHandler) Delegate.Combine(progressInfoHandler, value);
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				progressInfoHandler = (ProgressInfoEventHandler) Delegate.Remove(progressInfoHandler, value);
			}

		}

		[SpecialName]
		protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1)
		{
			ProgressInfoEventHandler handler = progressInfoHandler;
			if (handler != null) { 
				handler(value0, value1);
			}
		}

		public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
		{
			ProgressInfoEventHandler handler = progressInfoHandler;
			if (handler != null) { 
				handler(sender, args);
			}
		}


		public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);

		private TextDataEventHandler textDataHandler;

		public event TextDataEventHandler OnTextData {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				textDataHandler = (TextDataEventHandler) Delegate.Combine(textDataHandler, value);
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				textDataHandler = (TextDataEventHandler) Delegate.Remove(textDataHandler, value);
			}

		}

		[SpecialName]
		protected void raise_OnTextData(object value0, TextDataEventArgs value1)
		{
			TextDataEventHandler handler = textDataHandler;
			if (handler != null) { 
				handler(value0, value1);
			}
		}

		public void FireTextData(object sender, TextDataEventArgs args)
		{
			TextDataEventHandler handler = textDataHandler;
			if (handler != null) { 
				handler(sender, args);
			}
		}


		public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);

		private BinaryDataEventHandler binaryDataHandler;

		public event BinaryDataEventHandler OnBinaryData {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				binaryDataHandler = (BinaryDataEventHandler) Delegate.Combine(binaryDataHandler, value);
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				binaryDataHandler = (BinaryDataEventHandler) Delegate.Remove(binaryDataHandler, value);
			}

		}

		[SpecialName]
		protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1)
		{
			BinaryDataEventHandler handler = binaryDataHandler;
			if (handler != null) { 
				handler(value0, value1);
			}
		}

		public void FireBinaryData(object sender, BinaryDataEventArgs args)
		{
			BinaryDataEventHandler handler = binaryDataHandler;
			if (handler != null) { 
				handler(sender, args);
			}
		}


		public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

		private TaskCompletedEventHandler taskCompletedHandler;

		public event TaskCompletedEventHandler OnTaskCompleted {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				taskCompletedHandler = (TaskCompletedEventHandler) Delegate.Combine(taskCompletedHandler, value);
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				taskCompletedHandler = (TaskCompletedEventHandler) Delegate.Remove(taskCompletedHandler, value);
			}

		}

		[SpecialName]
		protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1)
		{
			TaskCompletedEventHandler handler = taskCompletedHandler;
			if (handler != null) { 
				handler(value0, value1);
			}
		}

		public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
		{
			TaskCompletedEventHandler handler = taskCompletedHandler;
			if (handler != null) { 
				handler(sender, args);
			}
		}



		
		/// <summary>
		/// Indicates whether the task was finished or cancelled.
		/// </summary>
		public unsafe bool Finished {
			[return:MarshalAs(UnmanagedType.U1)]
			get {
			// Properties neither take m_lockImpl nor check the magic field; a null pointer is
			// their only guard.
			if (m_impl == null)
			{
			   return false;
			}

			return Module1.hog(m_impl);
			}
		}

		
		/// <summary>
		/// The number of milliseconds between heartbeat callbacks.
		/// </summary>
		public unsafe int HeartbeatMs {
			get {
			if (m_impl == null)
			{
			   return 0;
			}

			// HeartbeatMs and LastMethodSuccess pass the pointer as ClsBase*, while the other
			// properties pass the ClsTask pointer directly.
			return Module1.atb((ClsBase*)m_impl);
			}
			// With a null pointer the assigned value is silently discarded.
			set {
			if (m_impl != null)
			{
			Module1.ata((ClsBase*)m_impl, value);
			}
			}
		}

		
		/// <summary>
		/// Indicates whether the task is inert, i.e. has not yet been started by calling Run.
		/// </summary>
		public unsafe bool Inert {
			[return:MarshalAs(UnmanagedType.U1)]
			get {
			if (m_impl == null)
			{
			   return false;
			}

			return Module1.hof(m_impl);
			}
		}

		
		/// <summary>
		/// If true, causes the task to keep a log of progress information.
		/// </summary>
		public unsafe bool KeepProgressLog {
			[return:MarshalAs(UnmanagedType.U1)]
			get {
			if (m_impl == null)
			{
			   return false;
			}

			return Module1.hoe(m_impl);
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set {
			if (m_impl != null)
			{
			Module1.hod(m_impl,value);
			}
			}
		}

		
		/// <summary>
		/// Indicates the success or failure of the most recent method call.
		/// </summary>
		public unsafe bool LastMethodSuccess {
			[return:MarshalAs(UnmanagedType.U1)]
			get {
			if (m_impl == null)
			{
			   return false;
			}

			return Module1.asq((ClsBase*)m_impl);
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set {
			if (m_impl != null)
			{
			Module1.asp((ClsBase*)m_impl,value);
			}
			}
		}

		
		/// <summary>
		/// Indicates whether or not a task is running.
		/// </summary>
		public unsafe bool Live {
			[return:MarshalAs(UnmanagedType.U1)]
			get {
			if (m_impl == null)
			{
			   return false;
			}

			return Module1.hoc(m_impl);
			}
		}

		
		/// <summary>
		/// The percent complete of the task.
		/// </summary>
		public unsafe int PercentDone {
			get {
			if (m_impl == null)
			{
			   return 0;
			}

			return Module1.hob(m_impl);
			}
		}

		
		/// <summary>
		/// The number of entries in the progress info log. See the KeepProgressLog property.
		/// </summary>
		public unsafe int ProgressLogSize {
			get {
			if (m_impl == null)
			{
			   return 0;
			}

			return Module1.hoa(m_impl);
			}
		}

		
		/// <summary>
		/// The integer status of the task.
		/// </summary>
		public unsafe int StatusInt {
			get {
			if (m_impl == null)
			{
			   return 0;
			}

			return Module1.hnw(m_impl);
			}
		}

		
		/// <summary>
		/// Gets the integer ID of the task.
		/// </summary>
		public unsafe int TaskId {
			get {
			if (m_impl == null)
			{
			   return 0;
			}

			return Module1.hnv(m_impl);
			}
		}

		
		/// <summary>
		/// Indicates whether the task was successful. Should be checked only when the task is complete.
		/// </summary>
		public unsafe bool TaskSuccess {
			[return:MarshalAs(UnmanagedType.U1)]
			get {
			if (m_impl == null)
			{
			   return false;
			}

			return Module1.hnu(m_impl);
			}
		}


		/// <summary>
		/// Cancels a task and causes it to end.
		/// </summary>
		[return:MarshalAs(UnmanagedType.U1)]
		public unsafe bool Cancel()
		{
			// Every method below follows this order: lock, null check, magic check, clear
			// inUseCount, native call, set inUseCount, unlock. Each early exit releases the lock
			// itself before returning.
			Monitor.Enter(this.m_lockImpl);


			if (this.m_impl == null) {
				Monitor.Exit(this.m_lockImpl);
				return false;
			}
			// A pointer whose magic field differs from this constant is treated like a null one,
			// so the method returns false without calling native code.
			if (this.m_impl->magic != -1726921558) {
				Monitor.Exit(this.m_lockImpl);
				return false;
			}
			// inUseCount stays 0 during the native call and is set back to 1 afterward, whatever
			// the call returned.
			this.m_impl->inUseCount = (int)((byte)0);
			
			bool retVal = Module1.hnr(this.m_impl);
			this.m_impl->inUseCount = (int)((byte)1);

			Monitor.Exit(this.m_lockImpl);
			return retVal;
		}


		/// <summary>
		/// Clears the progress logs.
		/// </summary>
		public unsafe void ClearProgressLog()
		{
			Monitor.Enter(this.m_lockImpl);


			if (this.m_impl == null) {
				Monitor.Exit(this.m_lockImpl);
				return;
			}
			if (this.m_impl->magic != -1726921558) {
				Monitor.Exit(this.m_lockImpl);
				return;
			}
			this.m_impl->inUseCount = (int)((byte)0);
			
			Module1.hnq(this.m_impl);
			this.m_impl->inUseCount = (int)((byte)1);

			Monitor.Exit(this.m_lockImpl);
			return;
		}


		/// <summary>
		/// Returns the boolean result of the task.
		/// </summary>
		[return:MarshalAs(UnmanagedType.U1)]
		public unsafe bool GetResultBool()
		{
			Monitor.Enter(this.m_lockImpl);


			if (this.m_impl == null) {
				Monitor.Exit(this.m_lockImpl);
				return false;
			}
			if (this.m_impl->magic != -1726921558) {
				Monitor.Exit(this.m_lockImpl);
				return false;
			}
			this.m_impl->inUseCount = (int)((byte)0);
			
			bool retVal = Module1.hno(this.m_impl);
			this.m_impl->inUseCount = (int)((byte)1);

			Monitor.Exit(this.m_lockImpl);
			return retVal;
		}


		/// <summary>
		/// Returns the integer result of the task, or -1 if there is no task.
		/// </summary>
		public unsafe int GetResultInt()
		{
			// Both early exits return -1, whereas the properties return 0 for a null pointer.
			Monitor.Enter(this.m_lockImpl);


			if (this.m_impl == null) {
				Monitor.Exit(this.m_lockImpl);
				return -1;
			}
			if (this.m_impl->magic != -1726921558) {
				Monitor.Exit(this.m_lockImpl);
				return -1;
			}
			this.m_impl->inUseCount = (int)((byte)0);
			
			int retVal = Module1.hnm(this.m_impl);
			this.m_impl->inUseCount = (int)((byte)1);

			Monitor.Exit(this.m_lockImpl);
			return retVal;
		}


		/// <summary>
		/// Removes a single set of progress information from the progress info log. The index
		/// ranges from 0 to n-1, where n is the value of the ProgressLogSize property.
		/// </summary>
		public unsafe void RemoveProgressInfo(int index)
		{
			Monitor.Enter(this.m_lockImpl);


			if (this.m_impl == null) {
				Monitor.Exit(this.m_lockImpl);
				return;
			}
			if (this.m_impl->magic != -1726921558) {
				Monitor.Exit(this.m_lockImpl);
				return;
			}
			this.m_impl->inUseCount = (int)((byte)0);
			
			// The index is passed on without a range check here; this method does not compare it
			// with ProgressLogSize.
			Module1.hni(this.m_impl,index);
			this.m_impl->inUseCount = (int)((byte)1);

			Monitor.Exit(this.m_lockImpl);
			return;
		}


		/// <summary>
		/// Begins running the task.
		/// </summary>
		[return:MarshalAs(UnmanagedType.U1)]
		public unsafe bool Run()
		{
			Monitor.Enter(this.m_lockImpl);


			if (this.m_impl == null) {
				Monitor.Exit(this.m_lockImpl);
				return false;
			}
			if (this.m_impl->magic != -1726921558) {
				Monitor.Exit(this.m_lockImpl);
				return false;
			}
			this.m_impl->inUseCount = (int)((byte)0);
			
			bool retVal = Module1.hnh(this.m_impl);
			// Unlike Cancel, inUseCount here follows the result: it is 1 after a successful native
			// call and 0 after a failed one.
			this.m_impl->inUseCount = retVal ? 1 : 0;

			Monitor.Exit(this.m_lockImpl);
			return retVal;
		}


		/// <summary>
		/// Runs the task synchronously on the calling thread.
		/// </summary>
		[return:MarshalAs(UnmanagedType.U1)]
		public unsafe bool RunSynchronously()
		{
			Monitor.Enter(this.m_lockImpl);


			if (this.m_impl == null) {
				Monitor.Exit(this.m_lockImpl);
				return false;
			}
			if (this.m_impl->magic != -1726921558) {
				Monitor.Exit(this.m_lockImpl);
				return false;
			}
			// The pointer is copied to a local and the lock is released before the native call.
			// Cancel, the property reads and the other locked methods can therefore proceed while
			// this call blocks the calling thread.
			this.m_impl->inUseCount = (int)((byte)0);
			ClsTask *impl = this.m_impl;
			Monitor.Exit(this.m_lockImpl);
			bool retVal = Module1.hng(impl);
			// Written through the local copy after the lock has been released: 1 if the native
			// call succeeded, 0 otherwise.
			impl->inUseCount = retVal ? 1 : 0;
			return retVal;
		}


		/// <summary>
		/// Sleeps for the given number of milliseconds.
		/// </summary>
		public unsafe void SleepMs(int numMs)
		{
			Monitor.Enter(this.m_lockImpl);


			if (this.m_impl == null) {
				Monitor.Exit(this.m_lockImpl);
				return;
			}
			if (this.m_impl->magic != -1726921558) {
				Monitor.Exit(this.m_lockImpl);
				return;
			}
			this.m_impl->inUseCount = (int)((byte)0);
			
			// The pointer is passed as _clsTaskBase*, and the lock is held for the whole sleep.
			// Other locked methods on this instance therefore wait until it returns.
			Module1.hnf((_clsTaskBase*)this.m_impl,numMs);
			this.m_impl->inUseCount = (int)((byte)1);

			Monitor.Exit(this.m_lockImpl);
			return;
		}


		/// <summary>
		/// Waits up to the given number of milliseconds for an asynchronous task to complete.
		/// </summary>
		[return:MarshalAs(UnmanagedType.U1)]
		public unsafe bool Wait(int maxWaitMs)
		{
			Monitor.Enter(this.m_lockImpl);


			if (this.m_impl == null) {
				Monitor.Exit(this.m_lockImpl);
				return false;
			}
			if (this.m_impl->magic != -1726921558) {
				Monitor.Exit(this.m_lockImpl);
				return false;
			}
			this.m_impl->inUseCount = (int)((byte)0);
			ClsTask *impl = this.m_impl;
			// The lock is released before waiting, as in RunSynchronously. For example, while one
			// thread is inside Wait(5000), another can call Cancel and get the lock at once.
			Monitor.Exit(this.m_lockImpl);
			bool retVal = Module1.hne(impl,maxWaitMs);
			// inUseCount follows the native result in the same way as in RunSynchronously.
			impl->inUseCount = retVal ? 1 : 0;
			return retVal;
		}

		/// <summary>
		/// HandleProcessCorruptedStateExceptions lets corrupted-state exceptions, such as access
		/// violations, reach handlers in this method on .NET Framework. The disposing flag picks
		/// DestroyImpl when true and FinalizeImpl when false.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DestroyImpl();
			}
			else
			{
				FinalizeImpl();
			}
		}
		
		/// <summary>
		/// Calls Dispose(true) first, then GC.SuppressFinalize, so the garbage collector does not
		/// run a finalizer for this instance afterward.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
