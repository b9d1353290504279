/*
 * Wraps a native REST client behind a managed class: each member reads m_impl, answers false, 0 or
 * null when it is null, and otherwise forwards to a ChilkatNative call. Properties call straight
 * through without a lock. The operation methods hold m_lockImpl, check an int at a fixed offset
 * against a constant, clear a status byte, make the native call and store its outcome in that
 * byte. Both constructors add one reference to the native object, and LoadTaskCaller trades it for
 * the object a Task was started from. Events are managed delegates raised through paired raise_
 * and Fire methods.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Chilkat {
	public partial class Rest : IDisposable {
		/// <summary>
		/// Serializes the operation methods below; each takes it with Monitor.Enter and releases it
		/// on every return path. The property accessors do not use it.
		/// </summary>
		private object m_lockImpl;
		/// <summary>
		/// Native object this wrapper holds a reference to; when it is null every member falls back
		/// to its default result. The address 2280 bytes past it is what the reference counter and
		/// the ClsBase calls receive.
		/// </summary>
		private unsafe ClsRest* m_impl;
		/// <summary>
		/// Adopts an existing native object passed as a raw pointer and adds one reference to it; a
		/// null pointer is accepted and leaves the wrapper returning defaults.
		/// </summary>
		public unsafe Rest(void* impl)
		{
			m_impl = (ClsRest*)impl;
			m_lockImpl = new object();

			ClsRest* tempImpl = m_impl;
			if (tempImpl != null) {
				// The count is reached 2280 bytes into the object, the same address later passed
				// as ClsBase, so this offset must match the one used by every other member.
				ChilkatNative._ck_refCounterAddRef((RefCountedObject*)((long)tempImpl + 2280));
			}

			// Both constructors write 71 to the shared static ModuleState once setup is done.
			ChilkatNative.ModuleState = 71;
		}

		/// <summary>
		/// Creates a fresh native object; if ck_Rest_Create returns null, no reference is added and
		/// the instance returns defaults everywhere.
		/// </summary>
		public unsafe Rest()
		{
			m_lockImpl = new object();
			ClsRest* tempImpl = ChilkatNative.ck_Rest_Create();
			m_impl = tempImpl;
			ClsRest* tempImpl2 = m_impl;
			if (tempImpl2 != null) {
				ChilkatNative._ck_refCounterAddRef((RefCountedObject*)((long)tempImpl2 + 2280));
			}
			ChilkatNative.ModuleState = 71;
		}

		/// <summary>
		/// Returns the raw pointer as stored, without touching its reference count; it is null when
		/// creation failed.
		/// </summary>
		public unsafe void* getImpl() {
	      return (void*)m_impl;
		}

        /// <summary>
        /// The getter always reports true and the setter discards its value, so events cannot be
        /// switched off through this property.
        /// </summary>
        public bool EnableEvents {
			[return: MarshalAs(UnmanagedType.I1)]
			get { return true; }
			[param: MarshalAs(UnmanagedType.I1)]
				set {
					// Do nothing.
			}
		}

		#region Chilkat Events

		// Delegate and associated event for OnAbortCheck..
		public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
		/// <summary>
		/// Each event below has the same shape: a delegate type, an event field, a protected raise_
		/// method and a public Fire method with an identical body.
		/// </summary>
		public event AbortCheckEventHandler OnAbortCheck;

		// Method that events will call
		protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1)
		{
			// Copying the delegate to a local before the null test keeps a handler removed on
			// another thread from turning the field null between the test and the call.
			AbortCheckEventHandler ev = OnAbortCheck;
			if (ev != null) {
				ev(value0, value1);
			}
		}
		// User may use this method to fire the abort-check event
		public void FireAbortCheck(object sender, AbortCheckEventArgs args)
		{
			// Same body as raise_OnAbortCheck, but public so callers can raise the event
			// themselves; with no subscribers nothing happens.
			AbortCheckEventHandler ev = OnAbortCheck;
			if (ev != null) {
				ev(sender, args);
			}
		}
		// Delegate and associated event for OnPercentDone..
		public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
		public event PercentDoneEventHandler OnPercentDone;

		// Method that events will call
		protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1)
		{
			PercentDoneEventHandler ev = OnPercentDone;
			if (ev != null) {
				ev(value0, value1);
			}
		}
		// User may use this method to fire the percent-done event
		public void FirePercentDone(object sender, PercentDoneEventArgs args)
		{
			PercentDoneEventHandler ev = OnPercentDone;
			if (ev != null) {
				ev(sender, args);
			}
		}
		// Delegate and associated event for OnProgressInfo..
		public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
		public event ProgressInfoEventHandler OnProgressInfo;

		// Method that events will call
		protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1)
		{
			ProgressInfoEventHandler ev = OnProgressInfo;
			if (ev != null) {
				ev(value0, value1);
			}
		}
		// User may use this method to fire the progress-info event
		public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
		{
			ProgressInfoEventHandler ev = OnProgressInfo;
			if (ev != null) {
				ev(sender, args);
			}
		}
		// Delegate and associated event for OnTextData..
		public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
		public event TextDataEventHandler OnTextData;

		// Method that events will call
		protected void raise_OnTextData(object value0, TextDataEventArgs value1)
		{
			TextDataEventHandler ev = OnTextData;
			if (ev != null) {
				ev(value0, value1);
			}
		}
		// User may use this method to fire the text-data event
		public void FireTextData(object sender, TextDataEventArgs args)
		{
			TextDataEventHandler ev = OnTextData;
			if (ev != null) {
				ev(sender, args);
			}
		}
		// Delegate and associated event for OnBinaryData..
		public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
		public event BinaryDataEventHandler OnBinaryData;

		// Method that events will call
		protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1)
		{
			BinaryDataEventHandler ev = OnBinaryData;
			if (ev != null) {
				ev(value0, value1);
			}
		}
		// User may use this method to fire the binary-data event
		public void FireBinaryData(object sender, BinaryDataEventArgs args)
		{
			BinaryDataEventHandler ev = OnBinaryData;
			if (ev != null) {
				ev(sender, args);
			}
		}
		// Delegate and associated event for OnTaskCompleted..
		public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
		public event TaskCompletedEventHandler OnTaskCompleted;

		// Method that events will call
		protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1)
		{
			TaskCompletedEventHandler ev = OnTaskCompleted;
			if (ev != null) {
				ev(value0, value1);
			}
		}
		// User may use this method to fire the task-completed event
		public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
		{
			TaskCompletedEventHandler ev = OnTaskCompleted;
			if (ev != null) {
				ev(sender, args);
			}
		}
		#endregion

		/// <summary>
		/// Property pattern used throughout: read m_impl once into a local, return false or 0 when
		/// it is null, otherwise forward to the native getter. Setters on a null object are
		/// silently ignored.
		/// </summary>
		public unsafe bool AllowHeaderFolding
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get {
				ClsRest* tempImpl = m_impl;
				if (tempImpl == null) {
					return false;
				}
				bool retVal = ChilkatNative.ck_Rest_get_AllowHeaderFolding(tempImpl);
				return retVal;
			}

			[param: MarshalAs(UnmanagedType.I1)]
			set {
				ClsRest* tempImpl = m_impl;
				if (tempImpl != null) {
					ChilkatNative.ck_Rest_put_AllowHeaderFolding(tempImpl, value);
				}
			}
		}

		public unsafe bool AllowHeaderQB
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get {
				ClsRest* tempImpl = m_impl;
				if (tempImpl == null) {
					return false;
				}
				bool retVal = ChilkatNative.ck_Rest_get_AllowHeaderQB(tempImpl);
				return retVal;
			}

			[param: MarshalAs(UnmanagedType.I1)]
			set {
				ClsRest* tempImpl = m_impl;
				if (tempImpl != null) {
					ChilkatNative.ck_Rest_put_AllowHeaderQB(tempImpl, value);
				}
			}
		}

		/// <summary>
		/// Read-only; unlike the Rest-specific getters, this one casts the pointer to _clsTcp* and
		/// calls the Tcp getter with no offset. Returns 0 when there is no native object.
		/// </summary>
		public unsafe int ConnectFailReason
		{
			get {
				ClsRest* tempImpl = m_impl;
				if (tempImpl == null) {
					return 0;
				}
				int retVal = ChilkatNative.ck_Tcp_get_ConnectFailReason((_clsTcp*)tempImpl);
				return retVal;
			}
		}

		/// <summary>
		/// Both accessors pass the pointer cast to _clsTcp* into Rest-named entry points; a value
		/// written while m_impl is null is dropped, and a later read returns 0.
		/// </summary>
		public unsafe int ConnectTimeoutMs
		{
			get {
				ClsRest* tempImpl = m_impl;
				if (tempImpl == null) {
					return 0;
				}
				int retVal = ChilkatNative.ck_Rest_get_ConnectTimeoutMs((_clsTcp*)tempImpl);
				return retVal;
			}

			set {
				ClsRest* tempImpl = m_impl;
				if (tempImpl != null) {
					ChilkatNative.ck_Rest_put_ConnectTimeoutMs((_clsTcp*)tempImpl, value);
				}
			}
		}

		public unsafe bool DebugMode
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get {
				ClsRest* tempImpl = m_impl;
				if (tempImpl == null) {
					return false;
				}
				bool retVal = ChilkatNative.ck_Rest_get_DebugMode(tempImpl);
				return retVal;
			}

			[param: MarshalAs(UnmanagedType.I1)]
			set {
				ClsRest* tempImpl = m_impl;
				if (tempImpl != null) {
					ChilkatNative.ck_Rest_put_DebugMode(tempImpl, value);
				}
			}
		}

        /// <summary>
        /// Routed to the base-level getter and setter at the 2280-byte offset rather than to
        /// Rest-specific calls, like HeartbeatMs and LastMethodSuccess.
        /// </summary>
        public unsafe bool EnableSecrets
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get {
                ClsRest *tempImpl = m_impl;
                if (tempImpl == null) {
                    return false; }
                bool retVal = ChilkatNative.ck_Base_get_EnableSecrets ((ClsBase *)((long)tempImpl + 2280));
                return retVal;
            }
            
            [param: MarshalAs(UnmanagedType.I1)]
            set {
                ClsRest *tempImpl = m_impl;
                if (tempImpl != null) {
                    ChilkatNative.ck_Base_put_EnableSecrets ((ClsBase *)((long)tempImpl + 2280), value);
                }
            }
        }

		public unsafe int HeartbeatMs
		{
			get {
				ClsRest* tempImpl = m_impl;
				if (tempImpl == null) {
					return 0;
				}
				int retVal = ChilkatNative.ck_Base_get_HeartbeatMs((ClsBase*)((long)tempImpl + 2280));
				return retVal;
			}

			set {
				ClsRest* tempImpl = m_impl;
				if (tempImpl != null) {
					ChilkatNative.ck_Base_put_HeartbeatMs((ClsBase*)((long)tempImpl + 2280), value);
				}
			}
		}

		public unsafe int IdleTimeoutMs
		{
			get {
				ClsRest* tempImpl = m_impl;
				if (tempImpl == null) {
					return 0;
				}
				int retVal = ChilkatNative.ck_Rest_get_IdleTimeoutMs(tempImpl);
				return retVal;
			}

			set {
				ClsRest* tempImpl = m_impl;
				if (tempImpl != null) {
					ChilkatNative.ck_Rest_put_IdleTimeoutMs(tempImpl, value);
				}
			}
		}

		/// <summary>
		/// Read and written through the base-level calls at the 2280 offset; the operation methods
		/// below write a separate byte at offset 2972 directly.
		/// </summary>
		public unsafe bool LastMethodSuccess
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get {
				ClsRest* tempImpl = m_impl;
				if (tempImpl == null) {
					return false;
				}
				bool retVal = ChilkatNative.ck_Base_get_LastMethodSuccess((ClsBase*)((long)tempImpl + 2280));
				return retVal;
			}

			[param: MarshalAs(UnmanagedType.I1)]
			set {
				ClsRest* tempImpl = m_impl;
				if (tempImpl != null) {
					ChilkatNative.ck_Base_put_LastMethodSuccess((ClsBase*)((long)tempImpl + 2280), value);
				}
			}
		}

		/// <summary>
		/// Read-only count from the native object; 0 both when there are no headers and when m_impl
		/// is null, so the two cases cannot be told apart here.
		/// </summary>
		public unsafe int NumResponseHeaders
		{
			get {
				ClsRest* tempImpl = m_impl;
				if (tempImpl == null) {
					return 0;
				}
				int retVal = ChilkatNative.ck_Rest_get_NumResponseHeaders(tempImpl);
				return retVal;
			}
		}

		public unsafe bool PercentDoneOnSend
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get {
				ClsRest* tempImpl = m_impl;
				if (tempImpl == null) {
					return false;
				}
				bool retVal = ChilkatNative.ck_Rest_get_PercentDoneOnSend(tempImpl);
				return retVal;
			}

			[param: MarshalAs(UnmanagedType.I1)]
			set {
				ClsRest* tempImpl = m_impl;
				if (tempImpl != null) {
					ChilkatNative.ck_Rest_put_PercentDoneOnSend(tempImpl, value);
				}
			}
		}

		/// <summary>
		/// Read-only; returns 0 when m_impl is null.
		/// </summary>
		public unsafe int ResponseStatusCode
		{
			get {
				ClsRest* tempImpl = m_impl;
				if (tempImpl == null) {
					return 0;
				}
				int retVal = ChilkatNative.ck_Rest_get_ResponseStatusCode(tempImpl);
				return retVal;
			}
		}

		public unsafe bool StreamNonChunked
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get {
				ClsRest* tempImpl = m_impl;
				if (tempImpl == null) {
					return false;
				}
				bool retVal = ChilkatNative.ck_Rest_get_StreamNonChunked(tempImpl);
				return retVal;
			}

			[param: MarshalAs(UnmanagedType.I1)]
			set {
				ClsRest* tempImpl = m_impl;
				if (tempImpl != null) {
					ChilkatNative.ck_Rest_put_StreamNonChunked(tempImpl, value);
				}
			}
		}

		/// <summary>
		/// Pattern shared by the locked methods: take m_lockImpl, return false when m_impl is null
		/// or the int at offset 2968 differs from the fixed constant, set the byte at offset 2972
		/// to 0, make the native call, then store its bool result in that byte. Example: if
		/// ck_Rest_ClearAllHeaders returns false, the byte stays 0 and false is returned.
		/// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool ClearAllHeaders()
		{
			// Every return path below calls Monitor.Exit itself; a new branch that returns without
			// it would leave the lock held for all later calls.
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsRest* tempImpl = m_impl;
			if (tempImpl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return false;
			}
			// Reads a 32-bit int 2968 bytes into the native object and stops unless it equals the
			// constant; in that case no native call is made and the status byte is left as it was.
			if (*(int*)((long)tempImpl + 2968) != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return false;
			}
			*(sbyte*)((long)tempImpl + 2972) = 0;
			// The call's result is both returned and written as a bool into the byte at offset
			// 2972.
			bool retVal = ChilkatNative.ck_Rest_ClearAllHeaders(m_impl);
			*(bool*)((long)m_impl + 2972) = retVal;
			System.Threading.Monitor.Exit(m_lockImpl);
			return retVal;
		}

		/// <summary>
		/// Same locked sequence as ClearAllHeaders, forwarding to ck_Rest_ClearAllParts.
		/// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool ClearAllParts()
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsRest* tempImpl = m_impl;
			if (tempImpl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return false;
			}
			if (*(int*)((long)tempImpl + 2968) != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return false;
			}
			*(sbyte*)((long)tempImpl + 2972) = 0;
			bool retVal = ChilkatNative.ck_Rest_ClearAllParts(m_impl);
			*(bool*)((long)m_impl + 2972) = retVal;
			System.Threading.Monitor.Exit(m_lockImpl);
			return retVal;
		}

		/// <summary>
		/// Same locked sequence as ClearAllHeaders, forwarding to ck_Rest_ClearAllPathParams.
		/// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool ClearAllPathParams()
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsRest* tempImpl = m_impl;
			if (tempImpl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return false;
			}
			if (*(int*)((long)tempImpl + 2968) != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return false;
			}
			*(sbyte*)((long)tempImpl + 2972) = 0;
			bool retVal = ChilkatNative.ck_Rest_ClearAllPathParams(m_impl);
			*(bool*)((long)m_impl + 2972) = retVal;
			System.Threading.Monitor.Exit(m_lockImpl);
			return retVal;
		}

		/// <summary>
		/// Same locked sequence as ClearAllHeaders, forwarding to ck_Rest_ClearAllQueryParams.
		/// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool ClearAllQueryParams()
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsRest* tempImpl = m_impl;
			if (tempImpl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return false;
			}
			if (*(int*)((long)tempImpl + 2968) != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return false;
			}
			*(sbyte*)((long)tempImpl + 2972) = 0;
			bool retVal = ChilkatNative.ck_Rest_ClearAllQueryParams(m_impl);
			*(bool*)((long)m_impl + 2972) = retVal;
			System.Threading.Monitor.Exit(m_lockImpl);
			return retVal;
		}

		/// <summary>
		/// Same locked sequence as ClearAllHeaders, forwarding to ck_Rest_ClearAuth.
		/// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool ClearAuth()
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsRest* tempImpl = m_impl;
			if (tempImpl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return false;
			}
			if (*(int*)((long)tempImpl + 2968) != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return false;
			}
			*(sbyte*)((long)tempImpl + 2972) = 0;
			bool retVal = ChilkatNative.ck_Rest_ClearAuth(m_impl);
			*(bool*)((long)m_impl + 2972) = retVal;
			System.Threading.Monitor.Exit(m_lockImpl);
			return retVal;
		}

		/// <summary>
		/// Void form of the locked pattern: after the native call the byte at offset 2972 is set to
		/// 1, as there is no result to record. On a null pointer or a constant mismatch it returns
		/// without doing anything.
		/// </summary>
		public unsafe void ClearResponseBodyStream()
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsRest* tempImpl = m_impl;
			if (tempImpl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return;
			}
			if (*(int*)((long)tempImpl + 2968) != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return;
			}
			*(sbyte*)((long)tempImpl + 2972) = 0;
			ChilkatNative.ck_Rest_ClearResponseBodyStream(m_impl);
			*(sbyte*)((long)m_impl + 2972) = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Object-returning form: the byte at offset 2972 becomes 1 only when the native call
		/// yields a pointer; otherwise it stays 0 and null is returned. A null m_impl or a constant
		/// mismatch also yields null.
		/// </summary>
		public unsafe JsonObject LastJsonData()
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsJsonObject* tempChilkatResultObj;
			ClsRest* tempImpl = m_impl;
			if (tempImpl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return null;
			}
			if (*(int*)((long)tempImpl + 2968) != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return null;
			}
			*(sbyte*)((long)tempImpl + 2972) = 0;
			// Called on the base address 2280 bytes in, not on the Rest pointer itself.
			tempChilkatResultObj = ChilkatNative.ck_Base_LastJsonData((ClsBase*)((long)m_impl + 2280));
			if (tempChilkatResultObj != null) {
				*(sbyte*)((long)m_impl + 2972) = 1;
			}
			JsonObject result = null;
			if (tempChilkatResultObj != null) {
				// The result is wrapped in a new JsonObject before the lock is released.
				result = new JsonObject((void*)tempChilkatResultObj);
			}
			System.Threading.Monitor.Exit(m_lockImpl);
			return result;
		}

		/// <summary>
		/// Repoints this wrapper at the native Rest object a Task was started from. It returns
		/// false and leaves m_impl unchanged when task is null, has no native object, or yields no
		/// caller, and it takes no lock.
		/// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool LoadTaskCaller(Task task)
		{
			if (task == null) {
				return false;
			}
			ClsRest* tempImpl;
			ClsBase* tempChilkatResultObj;
			ClsTask* tempObjTask = (ClsTask*)task.getImpl();
			if (tempObjTask == null) {
				return false;
			}
			// Asks the task's native side for its caller object, passing 41 as given; a null
			// result ends the call with false.
			tempChilkatResultObj = ChilkatNative.ck_Task_GetCallerObj(tempObjTask, 41);
			if (tempChilkatResultObj == null) {
				return false;
			}
			// The caller comes back as a base address, so 2280 is subtracted to recover the Rest
			// pointer, the reverse of the offset added elsewhere: a base pointer P gives P - 2280.
			ClsRest* callerImpl = (ClsRest*)((long)tempChilkatResultObj - 2280);
			if (callerImpl == null) {
				return false;
			}
			tempImpl = m_impl;
			if (tempImpl != null) {
				// The reference on the old object is released before one is taken on the new, so
				// the wrapper holds one reference at a time.
				ChilkatNative._ck_refCounterDecRef((RefCountedObject*)((long)tempImpl + 2280));
			}

			ChilkatNative._ck_refCounterAddRef((RefCountedObject*)((long)callerImpl + 2280));
			m_impl = callerImpl;
			return true;
		}

		/// <summary>
		/// Same object-returning pattern as LastJsonData, but ck_Rest_RedirectUrl is called on the
		/// Rest pointer itself.
		/// </summary>
		public unsafe Url RedirectUrl()
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsUrl* tempChilkatResultObj;
			ClsRest* tempImpl = m_impl;
			if (tempImpl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return null;
			}
			if (*(int*)((long)tempImpl + 2968) != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return null;
			}
			*(sbyte*)((long)tempImpl + 2972) = 0;
			tempChilkatResultObj = ChilkatNative.ck_Rest_RedirectUrl(m_impl);
			if (tempChilkatResultObj != null) {
				*(sbyte*)((long)m_impl + 2972) = 1;
			}
			Url result = null;
			if (tempChilkatResultObj != null) {
				// The Url(void*) constructor adds its own reference to the returned native object.
				result = new Url((void*)tempChilkatResultObj);
			}
			System.Threading.Monitor.Exit(m_lockImpl);
			return result;
		}

		/// <summary>
		/// A true argument runs DestroyManaged and a false one runs FinalizeNative.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool A_0)
		{
			if (A_0) {
				DestroyManaged();
			} else {
				FinalizeNative();
			}
		}

		/// <summary>
		/// Disposes with true, then tells the garbage collector not to run a finalizer for this
		/// instance.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
