using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// <p>An object to support File Transfer Protocol (FTP).</p>
	///
	/// <p>An FTPS server is an FTP server with explicit TLS support. (FTP with explicit TLS is also known as “FTP over TLS” or “FTPS/TLS”)</p>
	/// </summary>
	public partial class Ftp2 : IDisposable
	{
		/// <summary>
		/// This is the lock object for the native-calling methods below. Both constructors create
		/// it before anything else can use it. Properties, event accessors and LoadTaskCaller do
		/// not take it.
		/// </summary>
		private object m_lockImpl;

		/// <summary>
		/// This points to the native object, or null. Every member checks it before use.
		/// LoadTaskCaller can replace it after construction.
		/// </summary>
		unsafe private ClsFtp2 *m_impl;

		/// <summary>
		/// Delegate of AbortCheck
		/// </summary>
		public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);

		/// <summary>
		/// These backing delegates are null until a handler is added. The add and remove accessors
		/// rebuild them with Delegate.Combine and Delegate.Remove, so a remove that matches nothing
		/// leaves the list unchanged.
		/// </summary>
		private AbortCheckEventHandler AbortCheckEvent;

		/// <summary>
		/// Delegate of ProgressInfo
		/// </summary>
		public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);

		private ProgressInfoEventHandler ProgressInfoEvent;

		/// <summary>
		/// Delegate of PercentDone
		/// </summary>
		public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);

		private PercentDoneEventHandler PercentDoneEvent;

		/// <summary>
		/// Delegate of TaskCompleted
		/// </summary>
		public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

		private TaskCompletedEventHandler TaskCompletedEvent;

		/// <summary>
		/// Delegate of UploadRate
		/// </summary>
		public delegate void UploadRateEventHandler(object sender, DataRateEventArgs args);

		private UploadRateEventHandler UploadRateEvent;

		/// <summary>
		/// Delegate of DownloadRate
		/// </summary>
		public delegate void DownloadRateEventHandler(object sender, DataRateEventArgs args);

		private DownloadRateEventHandler DownloadRateEvent;

		/// <summary>
		/// Delegate of BeginDownloadFile
		/// </summary>
		public delegate void BeginDownloadFileEventHandler(object sender, FtpTreeEventArgs args);

		private BeginDownloadFileEventHandler BeginDownloadFileEvent;

		/// <summary>
		/// Delegate of EndDownloadFile
		/// </summary>
		public delegate void EndDownloadFileEventHandler(object sender, FtpTreeEventArgs args);

		private EndDownloadFileEventHandler EndDownloadFileEvent;

		/// <summary>
		/// Delegate of VerifyDownloadDir
		/// </summary>
		public delegate void VerifyDownloadDirEventHandler(object sender, FtpTreeEventArgs args);

		private VerifyDownloadDirEventHandler VerifyDownloadDirEvent;

		/// <summary>
		/// Delegate of BeginUploadFile
		/// </summary>
		public delegate void BeginUploadFileEventHandler(object sender, FtpTreeEventArgs args);

		private BeginUploadFileEventHandler BeginUploadFileEvent;

		/// <summary>
		/// Delegate of EndUploadFile
		/// </summary>
		public delegate void EndUploadFileEventHandler(object sender, FtpTreeEventArgs args);

		private EndUploadFileEventHandler EndUploadFileEvent;

		/// <summary>
		/// Delegate of VerifyUploadDir
		/// </summary>
		public delegate void VerifyUploadDirEventHandler(object sender, FtpTreeEventArgs args);

		private VerifyUploadDirEventHandler VerifyUploadDirEvent;

		/// <summary>
		/// Delegate of VerifyDeleteFile
		/// </summary>
		public delegate void VerifyDeleteFileEventHandler(object sender, FtpTreeEventArgs args);

		private VerifyDeleteFileEventHandler VerifyDeleteFileEvent;

		/// <summary>
		/// Delegate of VerifyDeleteDir
		/// </summary>
		public delegate void VerifyDeleteDirEventHandler(object sender, FtpTreeEventArgs args);

		private VerifyDeleteDirEventHandler VerifyDeleteDirEvent;

		/// <summary>
		/// For internal use. Wraps an existing native object.
		/// </summary>
		/// <param name="impl">Pointer to the native object.</param>
		unsafe public Ftp2(void *impl)
		{
			// The given pointer may be null. Then no reference is taken, and the members fall back
			// to their defaults.
			m_impl = (ClsFtp2 *)impl;

			m_lockImpl = new object();

			if (m_impl != (ClsFtp2 *)0) {
				// The reference-counted part of the native object sits 2280 bytes into it. Taking
				// a reference here is balanced by the release in LoadTaskCaller when the wrapper
				// moves to another object.
				Module1.chilkatPrivateInternalAddRef((RefCountedObject *)((byte *)m_impl + 2280));
			}

			// This is a shared value, set on every construction whether or not a native object was
			// obtained.
			Module1.classTypeCode = 71;
		}
		
		/// <summary>
		/// Default constructor
		/// </summary>
		unsafe public Ftp2()
		{
			m_lockImpl = new object();

			void *impl;
			// Creation may return null. That case is handled below, not by throwing.
			impl = (void *)Module1.CkFtp2_Create();

			m_impl = (ClsFtp2 *)impl;

			if (m_impl != (ClsFtp2 *)0) {
				// The reference is added only when creation succeeded. A null m_impl is kept
				// as-is, and every member then returns its default.
				Module1.chilkatPrivateInternalAddRef((RefCountedObject *)((byte *)m_impl + 2280));
			}

			// This is the same shared value as in the wrapping constructor. It is set after the
			// reference is taken, and even when creation returned null.
			Module1.classTypeCode = 71;
		}

		// ---------------------------------------------------------------------------
		// Returns the pointer to the native object.
		// ---------------------------------------------------------------------------
		unsafe public void *getImpl()
		{
			// This returns the raw pointer with no reference added. It is null when there is no
			// native object.
			return (void *)m_impl;
		}

		/// <summary>
		/// Always returns true; setting it has no effect.
		/// </summary>
		public bool EnableEvents
		{
		    // Booleans cross the native boundary as one byte. The U1 attributes on the accessors
		    // keep the managed and native sizes in agreement.
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// The value is fixed. It does not reflect whether any handler is attached.
				return true;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
			}
		
		}


		/// <summary>
		/// The AbortCheck event.
		/// </summary>
		public event AbortCheckEventHandler OnAbortCheck
		{
			// With Synchronized, add and remove lock on this instance, so concurrent subscriptions
			// do not lose each other's handlers.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				AbortCheckEvent = (AbortCheckEventHandler)Delegate.Combine(AbortCheckEvent, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				AbortCheckEvent = (AbortCheckEventHandler)Delegate.Remove(AbortCheckEvent, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1)
		{
			// This raises the event exactly as FireAbortCheck does. With no handler attached the
			// call does nothing.
			if (AbortCheckEvent != null)
				AbortCheckEvent(value0, value1);
		}

		/// <summary>
		/// DLL can call this method to dispatch the event
		/// </summary>
		public void FireAbortCheck(object sender, AbortCheckEventArgs args)
		{

			// With no subscriber the event is dropped silently. The sender and args are passed
			// through as given.
			if (AbortCheckEvent != null)
				AbortCheckEvent(sender, args);
		}




		/// <summary>
		/// The ProgressInfo event.
		/// </summary>
		public event ProgressInfoEventHandler OnProgressInfo
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				ProgressInfoEvent = (ProgressInfoEventHandler)Delegate.Combine(ProgressInfoEvent, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				ProgressInfoEvent = (ProgressInfoEventHandler)Delegate.Remove(ProgressInfoEvent, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1)
		{
			if (ProgressInfoEvent != null)
				ProgressInfoEvent(value0, value1);
		}

		/// <summary>
		/// DLL can call this method to dispatch the event
		/// </summary>
		public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
		{

			if (ProgressInfoEvent != null)
				ProgressInfoEvent(sender, args);
		}


		/// <summary>
		/// The PercentDone event.
		/// </summary>
		public event PercentDoneEventHandler OnPercentDone
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				PercentDoneEvent = (PercentDoneEventHandler)Delegate.Combine(PercentDoneEvent, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				PercentDoneEvent = (PercentDoneEventHandler)Delegate.Remove(PercentDoneEvent, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1)
		{
			if (PercentDoneEvent != null)
				PercentDoneEvent(value0, value1);
		}

		/// <summary>
		/// DLL can call this method to dispatch the event
		/// </summary>
		public void FirePercentDone(object sender, PercentDoneEventArgs args)
		{

			if (PercentDoneEvent != null)
				PercentDoneEvent(sender, args);
		}


		/// <summary>
		/// The TaskCompleted event.
		/// </summary>
		public event TaskCompletedEventHandler OnTaskCompleted
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				TaskCompletedEvent = (TaskCompletedEventHandler)Delegate.Combine(TaskCompletedEvent, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				TaskCompletedEvent = (TaskCompletedEventHandler)Delegate.Remove(TaskCompletedEvent, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1)
		{
			if (TaskCompletedEvent != null)
				TaskCompletedEvent(value0, value1);
		}

		/// <summary>
		/// DLL can call this method to dispatch the event
		/// </summary>
		public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
		{

			if (TaskCompletedEvent != null)
				TaskCompletedEvent(sender, args);
		}


		/// <summary>
		/// The UploadRate event.
		/// </summary>
		public event UploadRateEventHandler OnUploadRate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				UploadRateEvent = (UploadRateEventHandler)Delegate.Combine(UploadRateEvent, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				UploadRateEvent = (UploadRateEventHandler)Delegate.Remove(UploadRateEvent, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnUploadRate(object value0, DataRateEventArgs value1)
		{
			if (UploadRateEvent != null)
				UploadRateEvent(value0, value1);
		}

		/// <summary>
		/// DLL can call this method to dispatch the event
		/// </summary>
		public void FireUploadRate(object sender, DataRateEventArgs args)
		{

			if (UploadRateEvent != null)
				UploadRateEvent(sender, args);
		}


		/// <summary>
		/// The DownloadRate event.
		/// </summary>
		public event DownloadRateEventHandler OnDownloadRate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				DownloadRateEvent = (DownloadRateEventHandler)Delegate.Combine(DownloadRateEvent, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				DownloadRateEvent = (DownloadRateEventHandler)Delegate.Remove(DownloadRateEvent, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnDownloadRate(object value0, DataRateEventArgs value1)
		{
			if (DownloadRateEvent != null)
				DownloadRateEvent(value0, value1);
		}

		/// <summary>
		/// DLL can call this method to dispatch the event
		/// </summary>
		public void FireDownloadRate(object sender, DataRateEventArgs args)
		{

			if (DownloadRateEvent != null)
				DownloadRateEvent(sender, args);
		}


		/// <summary>
		/// The BeginDownloadFile event.
		/// </summary>
		public event BeginDownloadFileEventHandler OnBeginDownloadFile
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				BeginDownloadFileEvent = (BeginDownloadFileEventHandler)Delegate.Combine(BeginDownloadFileEvent, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				BeginDownloadFileEvent = (BeginDownloadFileEventHandler)Delegate.Remove(BeginDownloadFileEvent, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnBeginDownloadFile(object value0, FtpTreeEventArgs value1)
		{
			if (BeginDownloadFileEvent != null)
				BeginDownloadFileEvent(value0, value1);
		}

		/// <summary>
		/// DLL can call this method to dispatch the event
		/// </summary>
		public void FireBeginDownloadFile(object sender, FtpTreeEventArgs args)
		{

			if (BeginDownloadFileEvent != null)
				BeginDownloadFileEvent(sender, args);
		}


		/// <summary>
		/// The EndDownloadFile event.
		/// </summary>
		public event EndDownloadFileEventHandler OnEndDownloadFile
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				EndDownloadFileEvent = (EndDownloadFileEventHandler)Delegate.Combine(EndDownloadFileEvent, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				EndDownloadFileEvent = (EndDownloadFileEventHandler)Delegate.Remove(EndDownloadFileEvent, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnEndDownloadFile(object value0, FtpTreeEventArgs value1)
		{
			if (EndDownloadFileEvent != null)
				EndDownloadFileEvent(value0, value1);
		}

		/// <summary>
		/// DLL can call this method to dispatch the event
		/// </summary>
		public void FireEndDownloadFile(object sender, FtpTreeEventArgs args)
		{

			if (EndDownloadFileEvent != null)
				EndDownloadFileEvent(sender, args);
		}


		/// <summary>
		/// The VerifyDownloadDir event.
		/// </summary>
		public event VerifyDownloadDirEventHandler OnVerifyDownloadDir
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				VerifyDownloadDirEvent = (VerifyDownloadDirEventHandler)Delegate.Combine(VerifyDownloadDirEvent, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				VerifyDownloadDirEvent = (VerifyDownloadDirEventHandler)Delegate.Remove(VerifyDownloadDirEvent, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnVerifyDownloadDir(object value0, FtpTreeEventArgs value1)
		{
			if (VerifyDownloadDirEvent != null)
				VerifyDownloadDirEvent(value0, value1);
		}

		/// <summary>
		/// DLL can call this method to dispatch the event
		/// </summary>
		public void FireVerifyDownloadDir(object sender, FtpTreeEventArgs args)
		{

			if (VerifyDownloadDirEvent != null)
				VerifyDownloadDirEvent(sender, args);
		}


		/// <summary>
		/// The BeginUploadFile event.
		/// </summary>
		public event BeginUploadFileEventHandler OnBeginUploadFile
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				BeginUploadFileEvent = (BeginUploadFileEventHandler)Delegate.Combine(BeginUploadFileEvent, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				BeginUploadFileEvent = (BeginUploadFileEventHandler)Delegate.Remove(BeginUploadFileEvent, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnBeginUploadFile(object value0, FtpTreeEventArgs value1)
		{
			if (BeginUploadFileEvent != null)
				BeginUploadFileEvent(value0, value1);
		}

		/// <summary>
		/// DLL can call this method to dispatch the event
		/// </summary>
		public void FireBeginUploadFile(object sender, FtpTreeEventArgs args)
		{

			if (BeginUploadFileEvent != null)
				BeginUploadFileEvent(sender, args);
		}


		/// <summary>
		/// The EndUploadFile event.
		/// </summary>
		public event EndUploadFileEventHandler OnEndUploadFile
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				EndUploadFileEvent = (EndUploadFileEventHandler)Delegate.Combine(EndUploadFileEvent, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				EndUploadFileEvent = (EndUploadFileEventHandler)Delegate.Remove(EndUploadFileEvent, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnEndUploadFile(object value0, FtpTreeEventArgs value1)
		{
			if (EndUploadFileEvent != null)
				EndUploadFileEvent(value0, value1);
		}

		/// <summary>
		/// DLL can call this method to dispatch the event
		/// </summary>
		public void FireEndUploadFile(object sender, FtpTreeEventArgs args)
		{

			if (EndUploadFileEvent != null)
				EndUploadFileEvent(sender, args);
		}


		/// <summary>
		/// The VerifyUploadDir event.
		/// </summary>
		public event VerifyUploadDirEventHandler OnVerifyUploadDir
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				VerifyUploadDirEvent = (VerifyUploadDirEventHandler)Delegate.Combine(VerifyUploadDirEvent, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				VerifyUploadDirEvent = (VerifyUploadDirEventHandler)Delegate.Remove(VerifyUploadDirEvent, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnVerifyUploadDir(object value0, FtpTreeEventArgs value1)
		{
			if (VerifyUploadDirEvent != null)
				VerifyUploadDirEvent(value0, value1);
		}

		/// <summary>
		/// DLL can call this method to dispatch the event
		/// </summary>
		public void FireVerifyUploadDir(object sender, FtpTreeEventArgs args)
		{

			if (VerifyUploadDirEvent != null)
				VerifyUploadDirEvent(sender, args);
		}


		/// <summary>
		/// The VerifyDeleteFile event.
		/// </summary>
		public event VerifyDeleteFileEventHandler OnVerifyDeleteFile
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				VerifyDeleteFileEvent = (VerifyDeleteFileEventHandler)Delegate.Combine(VerifyDeleteFileEvent, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				VerifyDeleteFileEvent = (VerifyDeleteFileEventHandler)Delegate.Remove(VerifyDeleteFileEvent, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnVerifyDeleteFile(object value0, FtpTreeEventArgs value1)
		{
			if (VerifyDeleteFileEvent != null)
				VerifyDeleteFileEvent(value0, value1);
		}

		/// <summary>
		/// DLL can call this method to dispatch the event
		/// </summary>
		public void FireVerifyDeleteFile(object sender, FtpTreeEventArgs args)
		{

			if (VerifyDeleteFileEvent != null)
				VerifyDeleteFileEvent(sender, args);
		}


		/// <summary>
		/// The VerifyDeleteDir event.
		/// </summary>
		public event VerifyDeleteDirEventHandler OnVerifyDeleteDir
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				VerifyDeleteDirEvent = (VerifyDeleteDirEventHandler)Delegate.Combine(VerifyDeleteDirEvent, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				VerifyDeleteDirEvent = (VerifyDeleteDirEventHandler)Delegate.Remove(VerifyDeleteDirEvent, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnVerifyDeleteDir(object value0, FtpTreeEventArgs value1)
		{
			if (VerifyDeleteDirEvent != null)
				VerifyDeleteDirEvent(value0, value1);
		}

		/// <summary>
		/// DLL can call this method to dispatch the event
		/// </summary>
		public void FireVerifyDeleteDir(object sender, FtpTreeEventArgs args)
		{

			if (VerifyDeleteDirEvent != null)
				VerifyDeleteDirEvent(sender, args);
		}


		/// <summary>
		/// When set to true, requests that the currently running method be aborted.
		/// </summary>
		public bool AbortCurrent
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						// With no native object the getter reports false rather than throwing.
						// Callers cannot tell this apart from a real false.
						return false;
					}
			
					// Property accessors take no lock and skip the check at offset 2968. Only the
					// null pointer stops them.
					return Module1.CkFtp2_getAbortCurrent((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					// Setting a value with no native object is silently ignored. A later read
					// returns the default, not the value written.
					Module1.CkFtp2_putAbortCurrent((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// The highest port number used for active-mode data connections.
		/// </summary>
		public int ActivePortRangeEnd
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					// No check ties this end value to ActivePortRangeStart. Both values are passed
					// to the native side unchanged.
					return Module1.CkFtp2_getActivePortRangeEnd((HCkFtp2)m_impl);
				}
			}
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
		
					Module1.CkFtp2_putActivePortRangeEnd((HCkFtp2)m_impl,value);
				}
			}
		}


		/// <summary>
		/// The lowest port number used for active-mode data connections.
		/// </summary>
		public int ActivePortRangeStart
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					return Module1.CkFtp2_getActivePortRangeStart((HCkFtp2)m_impl);
				}
			}
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
		
					Module1.CkFtp2_putActivePortRangeStart((HCkFtp2)m_impl,value);
				}
			}
		}


		/// <summary>
		/// Specifies the number of bytes to pre-allocate when uploading files.
		/// </summary>
		public uint AllocateSize
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					// This is an unsigned 32-bit count, so it cannot express a size above
					// 4,294,967,295 bytes.
					return Module1.CkFtp2_getAllocateSize((HCkFtp2)m_impl);
				}
			}
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
		
					Module1.CkFtp2_putAllocateSize((HCkFtp2)m_impl,value);
				}
			}
		}


		/// <summary>
		/// If set to true, allow MLSD to be used for directory listings.
		/// </summary>
		public bool AllowMlsd
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getAllowMlsd((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putAllowMlsd((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// The cumulative number of bytes received during a call to an asynchronous method.
		/// </summary>
		public uint AsyncBytesReceived
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					// A uint holds at most 4,294,967,295. For transfers past about 4 GiB, read
					// AsyncBytesReceived64 instead.
					return Module1.CkFtp2_getAsyncBytesReceived((HCkFtp2)m_impl);
				}
			}
			
		}


		/// <summary>
		/// The cumulative number of bytes received during a call to an asynchronous method.
		/// </summary>
		public long AsyncBytesReceived64
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					// This is the 64-bit counterpart of AsyncBytesReceived. It also returns 0 when
					// there is no native object.
					return Module1.CkFtp2_getAsyncBytesReceived64((HCkFtp2)m_impl);
				}
			}
			
		}


		/// <summary>
		/// The cumulative number of bytes sent during a call to an asynchronous method.
		/// </summary>
		public uint AsyncBytesSent
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					// The same 4,294,967,295 ceiling applies here. AsyncBytesSent64 carries larger
					// counts.
					return Module1.CkFtp2_getAsyncBytesSent((HCkFtp2)m_impl);
				}
			}
			
		}


		/// <summary>
		/// The cumulative number of bytes sent during a call to an asynchronous method.
		/// </summary>
		public long AsyncBytesSent64
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					return Module1.CkFtp2_getAsyncBytesSent64((HCkFtp2)m_impl);
				}
			}
			
		}


		/// <summary>
		/// Determines whether the AUTH SSL command is used when making an SSL/TLS connection to an FTP server.
		/// </summary>
		public bool AuthSsl
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getAuthSsl((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putAuthSsl((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// Determines whether the AUTH TLS command is used when making an SSL/TLS connection to an FTP server.
		/// </summary>
		public bool AuthTls
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getAuthTls((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putAuthTls((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// Determines whether the FEAT command is automatically sent upon an FTP connection and after a successful authentication.
		/// </summary>
		public bool AutoFeat
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getAutoFeat((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putAutoFeat((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// Determines whether certain settings are automatically adjusted to suit the connection.
		/// </summary>
		public bool AutoFix
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getAutoFix((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putAutoFix((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// Determines whether the file size is obtained prior to uploading and downloading files, so that percent-done progress can be reported.
		/// </summary>
		public bool AutoGetSizeForProgress
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getAutoGetSizeForProgress((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putAutoGetSizeForProgress((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// Determines whether the "OPTS UTF8 ON" command is automatically sent after a successful login.
		/// </summary>
		public bool AutoOptsUtf8
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getAutoOptsUtf8((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putAutoOptsUtf8((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// Determines whether the UseEpsv setting is chosen automatically.
		/// </summary>
		public bool AutoSetUseEpsv
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getAutoSetUseEpsv((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putAutoSetUseEpsv((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// Determines whether the SYST command is automatically sent after connecting.
		/// </summary>
		public bool AutoSyst
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getAutoSyst((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putAutoSyst((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// Determines whether transferred files are automatically verified with the XCRC command.
		/// </summary>
		public bool AutoXcrc
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getAutoXcrc((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putAutoXcrc((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// The upper limit for receiving data, in bytes per second. 0 means no limit.
		/// </summary>
		public int BandwidthThrottleDown
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					// This wrapper exposes no setter for the throttle. It reads 0 with no native
					// object, which is the same value the summary gives for no limit.
					return Module1.CkFtp2_getBandwidthThrottleDown((HCkFtp2)m_impl);
				}
			}
			
		}


		/// <summary>
		/// The upper limit for sending data, in bytes per second. 0 means no limit.
		/// </summary>
		public int BandwidthThrottleUp
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					// This getter is read-only, like BandwidthThrottleDown. A value of 0 reads as
					// no limit even when it comes from the missing native object.
					return Module1.CkFtp2_getBandwidthThrottleUp((HCkFtp2)m_impl);
				}
			}
			
		}


		/// <summary>
		/// When a connection or connect attempt fails, this property indicates the reason it failed.
		/// </summary>
		public int ConnectFailReason
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					// When there is no native object this returns 0. That value is not separated
					// from a reason code the native side may report.
					return Module1.CkFtp2_getConnectFailReason((HCkFtp2)m_impl);
				}
			}
			
		}


		/// <summary>
		/// Amount of time in seconds to wait when connecting before giving up.
		/// </summary>
		public int ConnectTimeout
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					return Module1.CkFtp2_getConnectTimeout((HCkFtp2)m_impl);
				}
			}
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
		
					Module1.CkFtp2_putConnectTimeout((HCkFtp2)m_impl,value);
				}
			}
		}


		/// <summary>
		/// If true, indicates the connection to the remote server has been successfully established.
		/// </summary>
		public bool ConnectVerified
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					// This reads false both before connecting and when no native object exists.
					return Module1.CkFtp2_getConnectVerified((HCkFtp2)m_impl);
				}
			}
			
		}


		/// <summary>
		/// Controls line-ending handling when transferring ASCII files.
		/// </summary>
		public int CrlfMode
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					return Module1.CkFtp2_getCrlfMode((HCkFtp2)m_impl);
				}
			}
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
		
					Module1.CkFtp2_putCrlfMode((HCkFtp2)m_impl,value);
				}
			}
		}


		/// <summary>
		/// The cumulative number of bytes received while a method is executing.
		/// </summary>
		public uint CurBytesReceived
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					// The same 32-bit ceiling applies here. For example, a 5,000,000,000-byte
					// download cannot be shown in a uint, but it fits in CurBytesReceived64.
					return Module1.CkFtp2_getCurBytesReceived((HCkFtp2)m_impl);
				}
			}
			
		}


		/// <summary>
		/// The cumulative number of bytes received while a method is executing.
		/// </summary>
		public long CurBytesReceived64
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					return Module1.CkFtp2_getCurBytesReceived64((HCkFtp2)m_impl);
				}
			}
			
		}


		/// <summary>
		/// The cumulative number of bytes sent while a method is executing.
		/// </summary>
		public uint CurBytesSent
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					// This is the 32-bit form, limited to 4,294,967,295. CurBytesSent64 covers
					// larger counts.
					return Module1.CkFtp2_getCurBytesSent((HCkFtp2)m_impl);
				}
			}
			
		}


		/// <summary>
		/// The cumulative number of bytes sent while a method is executing.
		/// </summary>
		public long CurBytesSent64
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					return Module1.CkFtp2_getCurBytesSent64((HCkFtp2)m_impl);
				}
			}
			
		}


		/// <summary>
		/// The average transfer rate of the last (or in-progress) download in units of bytes per second.
		/// </summary>
		public int DownloadTransferRate
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					// This is in bytes per second. A rate of 1,048,576 means about 1 MiB each
					// second.
					return Module1.CkFtp2_getDownloadTransferRate((HCkFtp2)m_impl);
				}
			}
			
		}


		/// <summary>
		/// Determines if sensitive data, such as credentials, will be captured in the log.
		/// </summary>
		public bool EnableSecrets
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getEnableSecrets((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putEnableSecrets((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// Indicates whether the server supports Mode Z (compressed) transfers.
		/// </summary>
		public bool HasModeZ
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getHasModeZ((HCkFtp2)m_impl);
				}
			}
			
		}


		/// <summary>
		/// The approximate number of milliseconds between heartbeat callbacks. 0 means no heartbeats.
		/// </summary>
		public int HeartbeatMs
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					return Module1.CkFtp2_getHeartbeatMs((HCkFtp2)m_impl);
				}
			}
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
		
					Module1.CkFtp2_putHeartbeatMs((HCkFtp2)m_impl,value);
				}
			}
		}


		/// <summary>
		/// The port to connect to when using an HTTP proxy.
		/// </summary>
		public int HttpProxyPort
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					return Module1.CkFtp2_getHttpProxyPort((HCkFtp2)m_impl);
				}
			}
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
		
					Module1.CkFtp2_putHttpProxyPort((HCkFtp2)m_impl,value);
				}
			}
		}


		/// <summary>
		/// Number of milliseconds of no activity allowed during a synchronous method. 0 means no timeout.
		/// </summary>
		public int IdleTimeoutMs
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					return Module1.CkFtp2_getIdleTimeoutMs((HCkFtp2)m_impl);
				}
			}
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
		
					Module1.CkFtp2_putIdleTimeoutMs((HCkFtp2)m_impl,value);
				}
			}
		}


		/// <summary>
		/// Indicates whether or not the connection to the FTP server is still present.
		/// </summary>
		public bool IsConnected
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getIsConnected((HCkFtp2)m_impl);
				}
			}
			
		}


		/// <summary>
		/// Determines if the complete FTP session log is kept.
		/// </summary>
		public bool KeepSessionLog
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getKeepSessionLog((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putKeepSessionLog((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// Determines whether special handling for very large files is enabled.
		/// </summary>
		public bool LargeFileMeasures
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getLargeFileMeasures((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putLargeFileMeasures((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// Indicates whether the last method call succeeded.
		/// </summary>
		public bool LastMethodSuccess
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					// The setter lets the flag be overwritten from managed code. With no native
					// object the getter reports false.
					return Module1.CkFtp2_getLastMethodSuccess((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putLastMethodSuccess((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// If true, indicates the login has been successful.
		/// </summary>
		public bool LoginVerified
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getLoginVerified((HCkFtp2)m_impl);
				}
			}
			
		}


		/// <summary>
		/// Indicates whether the last transfer was an incomplete, partial transfer.
		/// </summary>
		public bool PartialTransfer
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getPartialTransfer((HCkFtp2)m_impl);
				}
			}
			
		}


		/// <summary>
		/// To use passive FTP, set this to true.
		/// </summary>
		public bool Passive
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getPassive((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putPassive((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// When true, the original FTP server address is used for passive data connections instead of the address in the 227 response.
		/// </summary>
		public bool PassiveUseHostAddr
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getPassiveUseHostAddr((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putPassiveUseHostAddr((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// The scale used for PercentDone events.
		/// </summary>
		public int PercentDoneScale
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					return Module1.CkFtp2_getPercentDoneScale((HCkFtp2)m_impl);
				}
			}
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
		
					// The scale is passed through without range checks at this layer.
					Module1.CkFtp2_putPercentDoneScale((HCkFtp2)m_impl,value);
				}
			}
		}


		/// <summary>
		/// The FTP port.
		/// </summary>
		public int Port
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					return Module1.CkFtp2_getPort((HCkFtp2)m_impl);
				}
			}
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
		
					// The port is passed through unchecked. Values outside 0–65535 are not caught
					// at this layer.
					Module1.CkFtp2_putPort((HCkFtp2)m_impl,value);
				}
			}
		}


		/// <summary>
		/// If true, IPv6 addresses are preferred when a host has both IPv6 and IPv4 addresses.
		/// </summary>
		public bool PreferIpv6
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getPreferIpv6((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putPreferIpv6((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// If true, NLST is used for directory listings instead of MLSD or LIST.
		/// </summary>
		public bool PreferNlst
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getPreferNlst((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putPreferNlst((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// The progress monitoring increment, which determines how often progress is reported during a send or receive.
		/// </summary>
		public int ProgressMonSize
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					// This is the 32-bit form. ProgressMonSize64 carries the same setting with a
					// 64-bit range.
					return Module1.CkFtp2_getProgressMonSize((HCkFtp2)m_impl);
				}
			}
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
		
					Module1.CkFtp2_putProgressMonSize((HCkFtp2)m_impl,value);
				}
			}
		}


		/// <summary>
		/// The progress monitoring increment, which determines how often progress is reported during a send or receive.
		/// </summary>
		public long ProgressMonSize64
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					return Module1.CkFtp2_getProgressMonSize64((HCkFtp2)m_impl);
				}
			}
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
		
					// Values go to the native side unchanged, and negative values are not rejected
					// here.
					Module1.CkFtp2_putProgressMonSize64((HCkFtp2)m_impl,value);
				}
			}
		}


		/// <summary>
		/// The type of FTP proxy used.
		/// </summary>
		public int ProxyMethod
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					return Module1.CkFtp2_getProxyMethod((HCkFtp2)m_impl);
				}
			}
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
		
					Module1.CkFtp2_putProxyMethod((HCkFtp2)m_impl,value);
				}
			}
		}


		/// <summary>
		/// The FTP proxy port.
		/// </summary>
		public int ProxyPort
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					return Module1.CkFtp2_getProxyPort((HCkFtp2)m_impl);
				}
			}
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
		
					Module1.CkFtp2_putProxyPort((HCkFtp2)m_impl,value);
				}
			}
		}


		/// <summary>
		/// The time to wait while receiving data before giving up.
		/// </summary>
		public int ReadTimeout
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					return Module1.CkFtp2_getReadTimeout((HCkFtp2)m_impl);
				}
			}
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
		
					Module1.CkFtp2_putReadTimeout((HCkFtp2)m_impl,value);
				}
			}
		}


		/// <summary>
		/// If true, the server's SSL/TLS certificate must be verified for the connection to succeed.
		/// </summary>
		public bool RequireSslCertVerify
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getRequireSslCertVerify((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putRequireSslCertVerify((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// If true, the next transfer is restarted where the previous one stopped.
		/// </summary>
		public bool RestartNext
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getRestartNext((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putRestartNext((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// The SOCKS port number.
		/// </summary>
		public int SocksPort
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					return Module1.CkFtp2_getSocksPort((HCkFtp2)m_impl);
				}
			}
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
		
					Module1.CkFtp2_putSocksPort((HCkFtp2)m_impl,value);
				}
			}
		}


		/// <summary>
		/// May be set to 4 or 5, indicates whether to use SOCKS4 or SOCKS5.
		/// </summary>
		public int SocksVersion
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					return Module1.CkFtp2_getSocksVersion((HCkFtp2)m_impl);
				}
			}
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
		
					// Only 4 and 5 are described, but any int is forwarded. Any checking of the
					// value is left to the native side.
					Module1.CkFtp2_putSocksVersion((HCkFtp2)m_impl,value);
				}
			}
		}


		/// <summary>
		/// The socket receive buffer size, in bytes.
		/// </summary>
		public int SoRcvBuf
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					// The socket buffer sizes are read-only through this wrapper.
					return Module1.CkFtp2_getSoRcvBuf((HCkFtp2)m_impl);
				}
			}
			
		}


		/// <summary>
		/// The socket send buffer size, in bytes.
		/// </summary>
		public int SoSndBuf
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					return Module1.CkFtp2_getSoSndBuf((HCkFtp2)m_impl);
				}
			}
			
		}


		/// <summary>
		/// Determines whether the connection is made directly over SSL/TLS.
		/// </summary>
		public bool Ssl
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getSsl((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putSsl((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// Indicates whether the server's SSL/TLS certificate was able to be verified.
		/// </summary>
		public bool SslServerCertVerified
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getSslServerCertVerified((HCkFtp2)m_impl);
				}
			}
			
		}


		/// <summary>
		/// If true, local directories matching those found on the remote FTP site are created automatically.
		/// </summary>
		public bool SyncCreateAllLocalDirs
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return false;
					}
			
					return Module1.CkFtp2_getSyncCreateAllLocalDirs((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putSyncCreateAllLocalDirs((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// The average transfer rate of the last (or in-progress) upload in units of bytes per second.
		/// </summary>
		public int UploadTransferRate
		{
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return 0;
					}
		
					return Module1.CkFtp2_getUploadTransferRate((HCkFtp2)m_impl);
				}
			}
			
		}


		/// <summary>
		/// Determines whether EPSV is used instead of PASV for passive data connections.
		/// </summary>
		public bool UseEpsv
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						// When there is no native object this reads false, the same as PASV being
						// chosen.
						return false;
					}
			
					return Module1.CkFtp2_getUseEpsv((HCkFtp2)m_impl);
				}

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe {
					if (m_impl == (ClsFtp2 *)0) {
						return;
					}
			
					Module1.CkFtp2_putUseEpsv((HCkFtp2)m_impl,value);
				}
			}
		
		}


		/// <summary>
		/// Clears the cached directory listings.
		/// </summary>
		public void ClearDirCache()
		{
			unsafe {
				lock (m_lockImpl) {
					// The method runs only when a native object is present and the int at byte
					// offset 2968 of it equals the value compared here. In any other case it
					// returns without touching native state. The other locked methods repeat the
					// same guard.
					if ((m_impl == (ClsFtp2 *)0) || (*(int *)((byte *)m_impl + 2968) != -1726921558)) {
						return;
					}
					*(sbyte *)((byte *)m_impl + 2972) = 0;
					// The byte at offset 2972 is 0 while this native call runs and is set back to
					// 1 after it returns.
					Module1.CkFtp2_ClearDirCache((HCkFtp2)m_impl);
					*(sbyte *)((byte *)m_impl + 2972) = 1;
				}
			}
		}


		/// <summary>
		/// Causes the complete FTP session log to be cleared.
		/// </summary>
		public void ClearSessionLog()
		{
			unsafe {
				lock (m_lockImpl) {
					if ((m_impl == (ClsFtp2 *)0) || (*(int *)((byte *)m_impl + 2968) != -1726921558)) {
						return;
					}
					*(sbyte *)((byte *)m_impl + 2972) = 0;
					Module1.CkFtp2_ClearSessionLog((HCkFtp2)m_impl);
					*(sbyte *)((byte *)m_impl + 2972) = 1;
				}
			}
		}


		/// <summary>
		/// Returns the SSL/TLS certificate provided by the FTP server, or null if none is available.
		/// </summary>
		public unsafe Cert GetSslServerCert()
		{
			lock (m_lockImpl) {

				// This uses the same guard as the other locked methods. A failed guard returns
				// null, the same result as having no server certificate.
				if ((m_impl == (ClsFtp2 *)0) || (*(int *)((byte *)m_impl + 2968) != -1726921558)) {
					return null;
				}
				*(sbyte *)((byte *)m_impl + 2972) = 0;
				ClsCert *retObj = null;
				retObj = Module1.CkFtp2_GetSslServerCert((HCkFtp2)m_impl);

				Cert __outObj = null;
				if (retObj != null) {
					*(sbyte *)((byte *)m_impl + 2972) = 1;
					// The new Cert wraps the returned native pointer, and its constructor handles
					// its own reference to it.
					__outObj = new Cert((void *)retObj);
				}

				return __outObj;
			}

		}

		/// <summary>
		/// Takes over the native object of the given task's caller, so that this instance refers to it.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool LoadTaskCaller(Chilkat.Task task)
		{
			// A null task, or a task with no native object, gives false and leaves m_impl
			// unchanged.
			if (task == null) {
				return false;
			}
			if ((ClsTask *)task.getImpl() == (ClsTask *)0) {
				return false;
			}
			// The task's callback data under key 48 points into the caller's native object. It is
			// null when the task carries no such caller, and then false is returned.
			ClsBase *cbImpl = Module1.CkTask_getCallbackData((ClsTask *)task.getImpl(),48);
			if (cbImpl != (ClsBase *)0) {
				ClsFtp2* impl;
				// This subtracts the same 2280-byte offset that the constructors add. It turns the
				// embedded reference-counted part back into the start of the object.
				impl = (ClsFtp2* )(void *)((byte *)cbImpl - 2280);
				if (impl != (ClsFtp2 *)0) {
					if (m_impl != (ClsFtp2 *)0) {
						// This wrapper's reference to its current native object is dropped before
						// it switches over. This keeps every Ftp2 instance holding exactly one
						// reference.
						Module1.chilkatPrivateInternalRelease((RefCountedObject *)((byte *)m_impl + 2280));
					}
					// The reference is taken before the assignment, so m_impl never names an
					// object this wrapper does not hold a reference to.
					Module1.chilkatPrivateInternalAddRef((RefCountedObject *)((byte *)impl + 2280));
					// From here on, every property and method of this instance works on the task
					// caller's native object. No lock is taken around the switch.
					m_impl = impl;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Pauses for millisec milliseconds.
		/// </summary>
		public void SleepMs(int millisec)
		{
			unsafe {
				lock (m_lockImpl) {
					if ((m_impl == (ClsFtp2 *)0) || (*(int *)((byte *)m_impl + 2968) != -1726921558)) {
						return;
					}
					*(sbyte *)((byte *)m_impl + 2972) = 0;
					// millisec is forwarded unchecked. The call holds m_lockImpl for the whole
					// pause, so other locked methods on this instance wait until it ends.
					Module1.CkFtp2_SleepMs((HCkFtp2)m_impl,millisec);
					*(sbyte *)((byte *)m_impl + 2972) = 1;
				}
			}
		}


		// IDisposable
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// A true value comes from the public Dispose. A false value sends the cleanup down the
			// unmanaged-only path.
			if (disposing) {
			    CleanupManaged();
			}
			else {
				CleanupUnmanaged();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// This runs after Dispose(true), so the garbage collector does not also run
			// finalization for this instance.
			System.GC.SuppressFinalize(this);
		}

	}
}
