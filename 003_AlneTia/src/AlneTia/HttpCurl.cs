#pragma warning disable 1591

namespace Chilkat {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;
	using System.Security;

/// <summary>
/// An HTTP client component in the style of cURL.
/// </summary>
	public partial class HttpCurl : IDisposable {

		/// <summary>
		/// Created in both constructors, so it is non-null once construction finishes, even when
		/// there is no native handle.
		/// </summary>
		private Object m_lockImpl;
		/// <summary>
		/// May be null if the default constructor got no handle from duw. Every property below
		/// checks it and returns false or 0 instead of throwing, and setters then silently do
		/// nothing.
		/// </summary>
		private unsafe ClsHttpCurl *m_impl;

		/// <summary>
		/// Wraps a pointer supplied by the caller. A non-null pointer is passed to atq as a
		/// RefCountedObject, the same call LoadTaskResult in HttpResponse makes before keeping a
		/// handle.
		/// </summary>
		public unsafe HttpCurl(void *impl) {
			m_impl = (ClsHttpCurl *)impl;
			m_lockImpl = new Object();
			if (m_impl != null) Chilkatmono.atq((RefCountedObject *)m_impl);
			// Every constructor sets the static Chilkatmono.so to 71 as its last step. The field
			// is shared by all instances, so a later assignment affects every wrapper.
			Chilkatmono.so = 71;
		}

		/// <summary>
		/// Takes its handle from duw. A null result still yields a usable wrapper whose properties
		/// report defaults.
		/// </summary>
		public unsafe HttpCurl() {
			m_lockImpl = new Object();
			m_impl = Chilkatmono.duw();
			if (m_impl != null) Chilkatmono.atq((RefCountedObject *)m_impl);
			Chilkatmono.so = 71;
		}

		/// <summary>
		/// Returns the stored pointer as is, without calling atq for the caller, so the caller gets
		/// no handle of its own.
		/// </summary>
		public unsafe void *getImpl() {
			return m_impl;
		}

		/// <summary>
		/// Always true; setting this property has no effect.
		/// </summary>
		public bool EnableEvents {
			// U1 marshals the bool as a single byte. The getter always returns true, and the
			// setter discards its value.
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				return true;
			 }
			[param:MarshalAs(UnmanagedType.U1)]
			set {
			}
		}

		#region OnAbortCheck event support

		/// <summary>
		/// The OnAbortCheck callback function.
		/// </summary>
		public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);

		/// <summary>
		/// Handlers are kept as one combined delegate. Combine and Remove build a new delegate each
		/// time, so a reader always sees a complete list.
		/// </summary>
		private AbortCheckEventHandler _OnAbortCheck;

		/// <summary>
		/// Fired to give the application the opportunity to abort an operation.
		/// </summary>
		public event AbortCheckEventHandler OnAbortCheck {
			// Synchronized on an instance accessor locks this object, so concurrent add and remove
			// calls cannot lose each other's changes. The other events use the same pattern.
			[MethodImpl(MethodImplOptions.Synchronized)] add { _OnAbortCheck = (AbortCheckEventHandler)Delegate.Combine(_OnAbortCheck, value); }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { _OnAbortCheck = (AbortCheckEventHandler)Delegate.Remove(_OnAbortCheck, value); }
		}

		/// <summary>
		/// Reads the field twice, once for the null check and once for the call.
		/// </summary>
		[SpecialName]
		protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1) {
			if (_OnAbortCheck != null) _OnAbortCheck(value0, value1);
		}

		/// <summary>
		/// This method is available to trigger the OnAbortCheck event.
		/// </summary>
		/// <param name="sender">An object for event callback state.</param>
		/// <param name="args">An object holding the event args.</param>
		public void FireAbortCheck(object sender, AbortCheckEventArgs args)
		{
			// Copies the handler into a local before the null check. A remove on another thread
			// between the check and the call then cannot leave a null to invoke.
			AbortCheckEventHandler delegate_OnAbortCheck;
			delegate_OnAbortCheck = _OnAbortCheck;
			if (delegate_OnAbortCheck != null) delegate_OnAbortCheck(sender, args);
		}

		#endregion

		#region OnPercentDone event support

		/// <summary>
		/// The OnPercentDone callback function.
		/// </summary>
		public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);

		private PercentDoneEventHandler _OnPercentDone;

		/// <summary>
		/// Fired to indicate the progress of a method in percent.
		/// </summary>
		public event PercentDoneEventHandler OnPercentDone {
			[MethodImpl(MethodImplOptions.Synchronized)] add { _OnPercentDone = (PercentDoneEventHandler)Delegate.Combine(_OnPercentDone, value); }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { _OnPercentDone = (PercentDoneEventHandler)Delegate.Remove(_OnPercentDone, value); }
		}

		[SpecialName]
		protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1) {
			if (_OnPercentDone != null) _OnPercentDone(value0, value1);
		}

		/// <summary>
		/// This method is available to trigger the OnPercentDone event.
		/// </summary>
		/// <param name="sender">An object for event callback state.</param>
		/// <param name="args">An object holding the event args.</param>
		public void FirePercentDone(object sender, PercentDoneEventArgs args)
		{
			// Same local-copy pattern as FireAbortCheck.
			PercentDoneEventHandler delegate_OnPercentDone;
			delegate_OnPercentDone = _OnPercentDone;
			if (delegate_OnPercentDone != null) delegate_OnPercentDone(sender, args);
		}

		#endregion

		#region OnProgressInfo event support

		/// <summary>
		/// The OnProgressInfo callback function.
		/// </summary>
		public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);

		private ProgressInfoEventHandler _OnProgressInfo;

		/// <summary>
		/// Fired to provide additional progress information.
		/// </summary>
		public event ProgressInfoEventHandler OnProgressInfo {
			[MethodImpl(MethodImplOptions.Synchronized)] add { _OnProgressInfo = (ProgressInfoEventHandler)Delegate.Combine(_OnProgressInfo, value); }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { _OnProgressInfo = (ProgressInfoEventHandler)Delegate.Remove(_OnProgressInfo, value); }
		}

		[SpecialName]
		protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1) {
			if (_OnProgressInfo != null) _OnProgressInfo(value0, value1);
		}

		/// <summary>
		/// This method is available to trigger the OnProgressInfo event.
		/// </summary>
		/// <param name="sender">An object for event callback state.</param>
		/// <param name="args">An object holding the event args.</param>
		public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
		{
			ProgressInfoEventHandler delegate_OnProgressInfo;
			delegate_OnProgressInfo = _OnProgressInfo;
			if (delegate_OnProgressInfo != null) delegate_OnProgressInfo(sender, args);
		}

		#endregion

		#region OnTextData event support

		/// <summary>
		/// The OnTextData callback function.
		/// </summary>
		public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);

		private TextDataEventHandler _OnTextData;

		/// <summary>
		/// Fired when text data is delivered.
		/// </summary>
		public event TextDataEventHandler OnTextData {
			[MethodImpl(MethodImplOptions.Synchronized)] add { _OnTextData = (TextDataEventHandler)Delegate.Combine(_OnTextData, value); }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { _OnTextData = (TextDataEventHandler)Delegate.Remove(_OnTextData, value); }
		}

		[SpecialName]
		protected void raise_OnTextData(object value0, TextDataEventArgs value1) {
			if (_OnTextData != null) _OnTextData(value0, value1);
		}

		/// <summary>
		/// This method is available to trigger the OnTextData event.
		/// </summary>
		/// <param name="sender">An object for event callback state.</param>
		/// <param name="args">An object holding the event args.</param>
		public void FireTextData(object sender, TextDataEventArgs args)
		{
			TextDataEventHandler delegate_OnTextData;
			delegate_OnTextData = _OnTextData;
			if (delegate_OnTextData != null) delegate_OnTextData(sender, args);
		}

		#endregion

		#region OnBinaryData event support

		/// <summary>
		/// The OnBinaryData callback function.
		/// </summary>
		public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);

		private BinaryDataEventHandler _OnBinaryData;

		/// <summary>
		/// Fired when binary data is delivered.
		/// </summary>
		public event BinaryDataEventHandler OnBinaryData {
			[MethodImpl(MethodImplOptions.Synchronized)] add { _OnBinaryData = (BinaryDataEventHandler)Delegate.Combine(_OnBinaryData, value); }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { _OnBinaryData = (BinaryDataEventHandler)Delegate.Remove(_OnBinaryData, value); }
		}

		[SpecialName]
		protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1) {
			if (_OnBinaryData != null) _OnBinaryData(value0, value1);
		}

		/// <summary>
		/// This method is available to trigger the OnBinaryData event.
		/// </summary>
		/// <param name="sender">An object for event callback state.</param>
		/// <param name="args">An object holding the event args.</param>
		public void FireBinaryData(object sender, BinaryDataEventArgs args)
		{
			BinaryDataEventHandler delegate_OnBinaryData;
			delegate_OnBinaryData = _OnBinaryData;
			if (delegate_OnBinaryData != null) delegate_OnBinaryData(sender, args);
		}

		#endregion

		#region OnTaskCompleted event support

		/// <summary>
		/// The OnTaskCompleted callback function.
		/// </summary>
		public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

		private TaskCompletedEventHandler _OnTaskCompleted;

		/// <summary>
		/// Fired after an asynchronous task has completed, failed or been cancelled.
		/// </summary>
		public event TaskCompletedEventHandler OnTaskCompleted {
			[MethodImpl(MethodImplOptions.Synchronized)] add { _OnTaskCompleted = (TaskCompletedEventHandler)Delegate.Combine(_OnTaskCompleted, value); }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { _OnTaskCompleted = (TaskCompletedEventHandler)Delegate.Remove(_OnTaskCompleted, value); }
		}

		[SpecialName]
		protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1) {
			if (_OnTaskCompleted != null) _OnTaskCompleted(value0, value1);
		}

		/// <summary>
		/// This method is available to trigger the OnTaskCompleted event.
		/// </summary>
		/// <param name="sender">An object for event callback state.</param>
		/// <param name="args">An object holding the event args.</param>
		public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
		{
			TaskCompletedEventHandler delegate_OnTaskCompleted;
			delegate_OnTaskCompleted = _OnTaskCompleted;
			if (delegate_OnTaskCompleted != null) delegate_OnTaskCompleted(sender, args);
		}

		#endregion

		/// <summary>
		/// When sending POST methods, if true the params will be sent as body vars. If false,
		/// the params will be sent by encoding the data in the URL.
		/// </summary>
		public unsafe Boolean EnableBodyVars {
			// Returns false when there is no handle, so false alone does not tell a disabled
			// setting from a missing object.
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsHttpCurl *t_impl = (ClsHttpCurl *)m_impl;
				if (t_impl == null) { 
				    return false;
				}
				return Chilkatmono.duv(t_impl);
			 }
			[param:MarshalAs(UnmanagedType.U1)]
			set {
				ClsHttpCurl *t_impl = (ClsHttpCurl *)m_impl;
				if (t_impl != null) Chilkatmono.duu(t_impl,value);
			}
		}

		/// <summary>
		/// A value that indicates the reason for failure if a method returns "false".
		/// </summary>
		public unsafe int FailReason {
			// Read-only. It is 0 when there is no handle.
			get {
				ClsHttpCurl *t_impl = (ClsHttpCurl *)m_impl;
				if (t_impl == null) { 
				    return 0;
				}
				return Chilkatmono.dus(t_impl);
			 }
		}

		/// <summary>
		/// The frequency of heartbeat events in milliseconds.
		/// </summary>
		public unsafe int HeartbeatMs {
			get {
				ClsHttpCurl *t_impl = (ClsHttpCurl *)m_impl;
				if (t_impl == null) { 
				    return 0;
				}
				// Goes through the shared ClsBase accessors atb and ata, as LastMethodSuccess does
				// with asq and asp. The others use HttpCurl-specific calls.
				return Chilkatmono.atb((ClsBase *)t_impl);
			 }
			set {
				ClsHttpCurl *t_impl = (ClsHttpCurl *)m_impl;
				// With no handle the value is dropped, and a later get returns 0.
				if (t_impl != null) Chilkatmono.ata((ClsBase *)t_impl,value);
			}
		}

		/// <summary>
		/// Indicates whether the Chilkat sync method succeeded.
		/// </summary>
		public unsafe Boolean LastMethodSuccess {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsHttpCurl *t_impl = (ClsHttpCurl *)m_impl;
				if (t_impl == null) { 
				    return false;
				}
				return Chilkatmono.asq((ClsBase *)t_impl);
			 }
			[param:MarshalAs(UnmanagedType.U1)]
			set {
				ClsHttpCurl *t_impl = (ClsHttpCurl *)m_impl;
				if (t_impl != null) Chilkatmono.asp((ClsBase *)t_impl,value);
			}
		}

		/// <summary>
		/// The HTTP response status code (such as 200, 404, etc.)
		/// </summary>
		public unsafe int StatusCode {
			get {
				ClsHttpCurl *t_impl = (ClsHttpCurl *)m_impl;
				if (t_impl == null) { 
				    return 0;
				}
				// 0 without a handle. That is never a real HTTP status, so it marks that no
				// response was read.
				return Chilkatmono.dun(t_impl);
			 }
		}

		/// <summary>
		/// Dispose() passes true, which runs DisposeImpl. Any other caller passing false runs
		/// FinalizeImpl instead.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing) {
			if (disposing) {
				DisposeImpl();
			} else {
				FinalizeImpl();
			}
		}
		

		/// <summary>
		/// Provides an explicit way for the application to immediately release resources held by this object.
		/// </summary>
		public void Dispose() {
			// call Dispose with true -> This is not a finalizer call.
			Dispose(true);
			// Runs only if Dispose(true) returned normally. If it throws, the finalizer stays
			// registered.
			GC.SuppressFinalize(this); // Let the GC know we've already disposed (see http://msdn.microsoft.com/en-us/library/b1yfkh5e).
		}
	}
}
