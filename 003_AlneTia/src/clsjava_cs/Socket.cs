using System;
using System.Runtime.InteropServices;

namespace Chilkat
{
	/// <summary> <p>TCP/IP Socket for either client-side or server-side.
	/// <br><br>
	/// A Socket object may use used to write TCP/IP client programs, or server
	/// programs (such as Web (HTTP) servers, FTP servers, Email servers, etc.).
	/// Connections must be managed individually (each
	/// socket is associated with one connection).
	/// </p></summary>
	public partial class Socket : System.IDisposable
	{
		/// <summary>
		/// Serializes the methods below on this wrapper. Property accessors and
		/// LoadTaskCaller/LoadTaskResult do not take it.
		/// </summary>
		private System.Object m_lockImpl;
		/// <summary>
		/// Native object behind this wrapper, or null. This wrapper holds one reference on it,
		/// taken in the constructors or in LoadTaskCaller/LoadTaskResult. Every member checks it
		/// for null before use.
		/// </summary>
		private unsafe ClsSocket *m_impl;

		// An instance may be constructed by a native Chilkat object.
		public unsafe Socket(void *impl)
		{
			// The wrapper takes a reference of its own below, so whatever reference the caller
			// holds stays the caller's. A null pointer gives a wrapper whose properties read 0 or
			// false and whose methods return early.
			m_impl = (ClsSocket *)impl;
			m_lockImpl = new System.Object();
			if (m_impl != null)
			  Module1.ChilkatObject_AddRef((RefCountedObject *)((byte *)m_impl + 2280));
			// Both constructors record the same class id after taking the reference. Keep the two
			// values equal.
			Module1.s_lastCreatedClassId = 71;
		}

		public unsafe Socket()
		{
			m_lockImpl = new System.Object();
			// Create may return null. The check below then skips AddRef, and the wrapper still
			// works, reporting default values.
			m_impl = Module1.ChilkatSocket_Create();
			if (m_impl != null)
			  Module1.ChilkatObject_AddRef((RefCountedObject *)((byte *)m_impl + 2280));
			Module1.s_lastCreatedClassId = 71;
		}

		// Does not dispose the native object creates in the C++ heap.
		public unsafe void *getImpl()
		{
			// No reference is added here, so the caller gets none of its own. It must not release
			// the pointer, and must not use it after this wrapper drops its reference.
			return (void *)m_impl;
		}

		/// <summary>
		/// No longer used. Included for backward compatability only.
		/// </summary>
		public bool EnableEvents {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				// Getter always returns true and the setter discards the value, so this property
				// has no effect.
				return true;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
			}
		}

		/// <summary>
		/// Backing delegate for OnAbortCheck. It is null while no handler is attached.
		/// </summary>
		private AbortCheckEventHandler GetOnAbortCheck;

		public event AbortCheckEventHandler OnAbortCheck {
			// Synchronized add/remove lock on this instance. Without it, two threads subscribing
			// at once could each Combine from the same old value, and one handler would be lost.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
				GetOnAbortCheck = (AbortCheckEventHandler)System.Delegate.Combine(GetOnAbortCheck, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
				GetOnAbortCheck = (AbortCheckEventHandler)System.Delegate.Remove(GetOnAbortCheck, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnAbortCheck(object value0, Chilkat.AbortCheckEventArgs value1)
		{
			// Copied to a local so that a handler removed on another thread between the null check
			// and the call cannot turn the invocation into a call on null.
			var handler = GetOnAbortCheck;
			if (handler != null) {
				handler((object)value0, (Chilkat.AbortCheckEventArgs)value1);
			}
		}

		public void FireAbortCheck(object sender, AbortCheckEventArgs args)
		{
			// Public twin of raise_OnAbortCheck, so code outside this class can raise the event.
			// It uses the same local-copy rule.
			var handler = GetOnAbortCheck;
			if (handler != null) {
				handler((object)sender, (Chilkat.AbortCheckEventArgs)args);
			}
		}

		/// <summary>
		/// Same backing-field, synchronized add/remove and local-copy pattern as OnAbortCheck. The
		/// events below follow it too.
		/// </summary>
		private PercentDoneEventHandler GetOnPercentDone;

		public event PercentDoneEventHandler OnPercentDone {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
				GetOnPercentDone = (PercentDoneEventHandler)System.Delegate.Combine(GetOnPercentDone, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
				GetOnPercentDone = (PercentDoneEventHandler)System.Delegate.Remove(GetOnPercentDone, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnPercentDone(object value0, Chilkat.PercentDoneEventArgs value1)
		{
			var handler = GetOnPercentDone;
			if (handler != null) {
				handler((object)value0, (Chilkat.PercentDoneEventArgs)value1);
			}
		}

		public void FirePercentDone(object sender, PercentDoneEventArgs args)
		{
			var handler = GetOnPercentDone;
			if (handler != null) {
				handler((object)sender, (Chilkat.PercentDoneEventArgs)args);
			}
		}

		private ProgressInfoEventHandler GetOnProgressInfo;

		public event ProgressInfoEventHandler OnProgressInfo {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
				GetOnProgressInfo = (ProgressInfoEventHandler)System.Delegate.Combine(GetOnProgressInfo, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
				GetOnProgressInfo = (ProgressInfoEventHandler)System.Delegate.Remove(GetOnProgressInfo, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnProgressInfo(object value0, Chilkat.ProgressInfoEventArgs value1)
		{
			var handler = GetOnProgressInfo;
			if (handler != null) {
				handler((object)value0, (Chilkat.ProgressInfoEventArgs)value1);
			}
		}

		public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
		{
			var handler = GetOnProgressInfo;
			if (handler != null) {
				handler((object)sender, (Chilkat.ProgressInfoEventArgs)args);
			}
		}

		private TextDataEventHandler GetOnTextData;

		public event TextDataEventHandler OnTextData {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
				GetOnTextData = (TextDataEventHandler)System.Delegate.Combine(GetOnTextData, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
				GetOnTextData = (TextDataEventHandler)System.Delegate.Remove(GetOnTextData, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnTextData(object value0, Chilkat.TextDataEventArgs value1)
		{
			var handler = GetOnTextData;
			if (handler != null) {
				handler((object)value0, (Chilkat.TextDataEventArgs)value1);
			}
		}

		public void FireTextData(object sender, TextDataEventArgs args)
		{
			var handler = GetOnTextData;
			if (handler != null) {
				handler((object)sender, (Chilkat.TextDataEventArgs)args);
			}
		}

		private BinaryDataEventHandler GetOnBinaryData;

		public event BinaryDataEventHandler OnBinaryData {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
				GetOnBinaryData = (BinaryDataEventHandler)System.Delegate.Combine(GetOnBinaryData, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
				GetOnBinaryData = (BinaryDataEventHandler)System.Delegate.Remove(GetOnBinaryData, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnBinaryData(object value0, Chilkat.BinaryDataEventArgs value1)
		{
			var handler = GetOnBinaryData;
			if (handler != null) {
				handler((object)value0, (Chilkat.BinaryDataEventArgs)value1);
			}
		}

		public void FireBinaryData(object sender, BinaryDataEventArgs args)
		{
			var handler = GetOnBinaryData;
			if (handler != null) {
				handler((object)sender, (Chilkat.BinaryDataEventArgs)args);
			}
		}

		private TaskCompletedEventHandler GetOnTaskCompleted;

		public event TaskCompletedEventHandler OnTaskCompleted {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
				GetOnTaskCompleted = (TaskCompletedEventHandler)System.Delegate.Combine(GetOnTaskCompleted, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
				GetOnTaskCompleted = (TaskCompletedEventHandler)System.Delegate.Remove(GetOnTaskCompleted, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnTaskCompleted(object value0, Chilkat.TaskCompletedEventArgs value1)
		{
			var handler = GetOnTaskCompleted;
			if (handler != null) {
				handler((object)value0, (Chilkat.TaskCompletedEventArgs)value1);
			}
		}

		public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
		{
			var handler = GetOnTaskCompleted;
			if (handler != null) {
				handler((object)sender, (Chilkat.TaskCompletedEventArgs)args);
			}
		}

		/// <summary>
		/// If TRUE, then the current blocking operation on this Socket will be aborted.
		/// </summary>
		public unsafe bool AbortCurrent {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsSocket *impl = m_impl;
				// With no native object, getters return 0 or false and setters do nothing. A
				// detached wrapper therefore reads as defaults instead of throwing.
				if (impl == null) {
					return false;
				}
				// AbortCurrent lives on the base part, not on the socket entry points.
				return Module1.ChilkatObject_getAbortCurrent((ClsBase *)((byte *)impl + 2280));
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatObject_putAbortCurrent((ClsBase *)((byte *)impl + 2280), value);
				}
			}
		}

		public unsafe int AcceptFailReason {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getAcceptFailReason(impl);
			}
		}

		/// <summary>
		/// The maximum number of bytes per second the socket will
		/// receive. The default value is 0, meaning unlimited. This property
		/// is used to establish a bandwith throttle.
		/// </summary>
		public unsafe int BandwidthThrottleDown {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				// C# pointer casts do not adjust the address. These _clsTcp entry points therefore
				// receive the ClsSocket address unchanged, unlike the proxy entry points, which
				// get impl + 856.
				return Module1.ChilkatSocket_getBandwidthThrottleDown((_clsTcp *)impl);
			}
		}

		/// <summary>
		/// The maximum number of bytes per second the socket will
		/// send. The default value is 0, meaning unlimited. This property
		/// is used to establish a bandwith throttle.
		/// </summary>
		public unsafe int BandwidthThrottleUp {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getBandwidthThrottleUp((_clsTcp *)impl);
			}
		}

		public unsafe bool BigEndian {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;
				}
				return Module1.ChilkatSocket_getBigEndian(impl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putBigEndian(impl, value);
				}
			}
		}

		/// <summary>
		/// The source port of the connection.
		/// </summary>
		public unsafe int ClientPort {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getClientPort((_clsTcp *)impl);
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putClientPort((_clsTcp *)impl, value);
				}
			}
		}

		public unsafe int ConnectFailReason {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getConnectFailReason((_clsTcp *)impl);
			}
		}

		/// <summary>
		/// Returns the number of seconds elapsed since the Socket was created, or when the StartTiming method was called to reset the
		/// elapsed seconds counter.
		/// 
		/// <br/>
		/// <br/>
		/// </summary>
		public unsafe int ElapsedSeconds {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return (int)Module1.ChilkatSocket_getElapsedSeconds(impl);
			}
		}

		/// <summary>
		/// If non-zero, a heartbeat event will fire every HeartbeatMs milliseconds. This occurs on a background thread and will continue firing heartbeat events every HeartbeatMs milliseconds until the
		/// current asynchronous method returns. If set to 0 (the default), no hearteat event callbacks are made. There is no need to set this property for synchronous
		/// method calls, unless the developer specifically wishes to receive these callbacks.
		/// </summary>
		public unsafe int HeartbeatMs {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				// HeartbeatMs, LastMethodSuccess, PercentDoneScale and LastJsonData are reached
				// through the base part at offset 2280.
				return Module1.ChilkatObject_getHeartbeatMs((ClsBase *)((byte *)impl + 2280));
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatObject_putHeartbeatMs((ClsBase *)((byte *)impl + 2280), value);
				}
			}
		}

		public unsafe bool HttpProxyForHttp {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;
				}
				// The _clsHttpProxyClient entry points take impl + 856. Both HttpProxy properties
				// use this same offset.
				return Module1.ChilkatSocket_getHttpProxyForHttp((_clsHttpProxyClient *)((byte *)impl + 856));
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putHttpProxyForHttp((_clsHttpProxyClient *)((byte *)impl + 856), value);
				}
			}
		}

		/// <summary>
		/// The HTTP proxy's port number.
		/// </summary>
		public unsafe int HttpProxyPort {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getHttpProxyPort((_clsHttpProxyClient *)((byte *)impl + 856));
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putHttpProxyPort((_clsHttpProxyClient *)((byte *)impl + 856), value);
				}
			}
		}

		/// <summary>
		/// Returns TRUE if the remote side is currently connected.
		/// </summary>
		public unsafe bool IsConnected {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;
				}
				return Module1.ChilkatSocket_getIsConnected(impl);
			}
		}

		/// <summary>
		/// The SO_KEEPALIVE setting to be applied to the socket options for the
		/// current and future TCP connections.
		/// </summary>
		public unsafe bool KeepAlive {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;
				}
				return Module1.ChilkatSocket_getKeepAlive(impl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putKeepAlive(impl, value);
				}
			}
		}

		/// <summary>
		/// The session log records information about the history of the TCP socket.
		/// This can be useful for debugging purposes.
		/// </summary>
		public unsafe bool KeepSessionLog {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;
				}
				return Module1.ChilkatSocket_getKeepSessionLog(impl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putKeepSessionLog(impl, value);
				}
			}
		}

		/// <summary>
		/// Indicates if the last method called succeeded or not.
		/// A value of TRUE indicates the last method failed. A value of FALSE indicates
		/// success.
		/// </summary>
		public unsafe bool LastMethodFailed {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;
				}
				// LastMethodFailed is read from the socket entry point, while LastMethodSuccess is
				// read from the base part. With no native object both return false, so they are
				// not complements in that case.
				return Module1.ChilkatSocket_getLastMethodFailed(impl);
			}
		}

		public unsafe bool LastMethodSuccess {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;
				}
				return Module1.ChilkatObject_getLastMethodSuccess((ClsBase *)((byte *)impl + 2280));
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatObject_putLastMethodSuccess((ClsBase *)((byte *)impl + 2280), value);
				}
			}
		}

		/// <summary>
		/// Set to true to use IPv6. If used by a server, the server
		/// will listen on both IPv6 and IPv4. If set to false, then
		/// the server will only listen on IPv4. This property must be
		/// set before calling AssignServerListenSocket.
		/// </summary>
		public unsafe bool ListenIpv6 {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;
				}
				return Module1.ChilkatSocket_getListenIpv6(impl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putListenIpv6(impl, value);
				}
			}
		}

		/// <summary>
		/// The port number that a listening socket is
		/// bound to. If AssignServerListenSocket was called with the port argument = 0,
		/// then this property returns the actual port assigned by the OS. Otherwise,
		/// the this will contain the same value as the port argument that was passed
		/// in the call to AssignServerListenSocket.
		/// </summary>
		public unsafe int ListenPort {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getListenPort(impl);
			}
		}

		/// <summary>
		/// Returns the local port number of a connected socket. This property is only
		/// valid on a connected socket.
		/// </summary>
		public unsafe int LocalPort {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getLocalPort(impl);
			}
		}

		/// <summary>
		/// The default maximum number of milliseconds to wait for an incomplete data
		/// read operation to complete. This property is used when the caller does not
		/// specify the MaxWaitMs or Timeout argument of a receive method.
		/// </summary>
		public unsafe int MaxReadIdleMs {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getMaxReadIdleMs(impl);
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putMaxReadIdleMs(impl, value);
				}
			}
		}

		/// <summary>
		/// This property limits the amount of time a Send operation will spend between partial successful sends.
		/// </summary>
		public unsafe int MaxSendIdleMs {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getMaxSendIdleMs(impl);
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putMaxSendIdleMs(impl, value);
				}
			}
		}

		/// <summary>
		/// Returns the number of bytes available to be read.
		/// </summary>
		public unsafe int NumBytesAvailable {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getNumBytesAvailable(impl);
			}
		}

		/// <summary>
		/// The number of client certificates actually received from the remote client.
		/// </summary>
		public unsafe int NumReceivedClientCerts {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getNumReceivedClientCerts(impl);
			}
		}

		public unsafe int NumSocketsInSet {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getNumSocketsInSet(impl);
			}
		}

		public unsafe int NumSslAcceptableClientCAs {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getNumSslAcceptableClientCAs(impl);
			}
		}

		public unsafe int ObjectId {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getObjectId(impl);
			}
		}

		public unsafe int PercentDoneScale {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatObject_getPercentDoneScale((ClsBase *)((byte *)impl + 2280));
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatObject_putPercentDoneScale((ClsBase *)((byte *)impl + 2280), value);
				}
			}
		}

		/// <summary>
		/// Set to TRUE to cause all DNS lookups to return an IPv6 address if one is available.
		/// If no IPv6 address is available, then the IPv4 address is returned. Set this property
		/// to TRUE prior to creating the connection.
		/// </summary>
		public unsafe bool PreferIpv6 {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;
				}
				return Module1.ChilkatSocket_getPreferIpv6((_clsTcp *)impl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putPreferIpv6((_clsTcp *)impl, value);
				}
			}
		}

		public unsafe int RcvBytesPerSec {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getRcvBytesPerSec(impl);
			}
		}

		/// <summary>
		/// The cumulative number of bytes received on this socket. This value can be reset to 0 by calling ResetPerf(TRUE).
		/// </summary>
		public unsafe int ReceivedCount {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getReceivedCount(impl);
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putReceivedCount(impl, value);
				}
			}
		}

		public unsafe int ReceivedInt {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getReceivedInt(impl);
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putReceivedInt(impl, value);
				}
			}
		}

		public unsafe int ReceiveFailReason {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getReceiveFailReason(impl);
			}
		}

		/// <summary>
		/// The maximum number of bytes requested from the OS per receive.
		/// </summary>
		public unsafe int ReceivePacketSize {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getReceivePacketSize(impl);
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putReceivePacketSize(impl, value);
				}
			}
		}

		/// <summary>
		/// The port number of the remote side of the connection.
		/// </summary>
		public unsafe int RemotePort {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getRemotePort(impl);
			}
		}

		public unsafe bool RequireSniMatch {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;
				}
				// As with _clsTcp, the _clsTls cast passes the ClsSocket address with no offset.
				return Module1.ChilkatSocket_getRequireSniMatch((_clsTls *)impl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putRequireSniMatch((_clsTls *)impl, value);
				}
			}
		}

		/// <summary>
		/// If true, the remote SSL/TLS certificate must pass verification.
		/// </summary>
		public unsafe bool RequireSslCertVerify {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;
				}
				return Module1.ChilkatSocket_getRequireSslCertVerify((_clsTls *)impl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putRequireSslCertVerify((_clsTls *)impl, value);
				}
			}
		}

		public unsafe int SelectorIndex {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getSelectorIndex(impl);
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putSelectorIndex(impl, value);
				}
			}
		}

		public unsafe int SelectorReadIndex {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getSelectorReadIndex(impl);
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putSelectorReadIndex(impl, value);
				}
			}
		}

		public unsafe int SelectorWriteIndex {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getSelectorWriteIndex(impl);
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putSelectorWriteIndex(impl, value);
				}
			}
		}

		public unsafe int SendBytesPerSec {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getSendBytesPerSec(impl);
			}
		}

		public unsafe int SendFailReason {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getSendFailReason(impl);
			}
		}

		/// <summary>
		/// The maximum number of bytes sent to the TCP/IP socket stack in a single send.
		/// </summary>
		public unsafe int SendPacketSize {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getSendPacketSize(impl);
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putSendPacketSize(impl, value);
				}
			}
		}

		/// <summary>
		/// If the SocksHostname is set, then this property indicates
		/// the port number of the SOCKS proxy server.
		/// </summary>
		public unsafe int SocksPort {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				// The _clsSocksClient cast likewise passes the ClsSocket address with no offset.
				return Module1.ChilkatSocket_getSocksPort((_clsSocksClient *)impl);
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putSocksPort((_clsSocksClient *)impl, value);
				}
			}
		}

		/// <summary>
		/// If the SocksHostname is set, then this property indicates
		/// whether it is a SOCKS4 or SOCKS5 proxy server. Valid values
		/// are 4 or 5.
		/// </summary>
		public unsafe int SocksVersion {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getSocksVersion((_clsSocksClient *)impl);
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putSocksVersion((_clsSocksClient *)impl, value);
				}
			}
		}

		/// <summary>
		/// The receive buffer size, in bytes. This is the TCP buffer allocated by the
		/// operating system used for incoming data.
		/// </summary>
		public unsafe int SoRcvBuf {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getSoRcvBuf((_clsTcp *)impl);
			}
		}

		/// <summary>
		/// Corresponds to the SO_REUSEADDR socket option.
		/// </summary>
		public unsafe bool SoReuseAddr {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;
				}
				return Module1.ChilkatSocket_getSoReuseAddr(impl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putSoReuseAddr(impl, value);
				}
			}
		}

		/// <summary>
		/// The send buffer size, in bytes. This is the TCP buffer allocated by the
		/// operating system used for outgoing data.
		/// </summary>
		public unsafe int SoSndBuf {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getSoSndBuf((_clsTcp *)impl);
			}
		}

		/// <summary>
		/// Set to TRUE if secure SSL/TLS is to be used.
		/// </summary>
		public unsafe bool Ssl {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;
				}
				return Module1.ChilkatSocket_getSsl(impl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putSsl(impl, value);
				}
			}
		}

		/// <summary>
		/// Corresponds to the TCP_NODELAY flag. If true, disables
		/// the Nagle algorithm for send coalescing.
		/// </summary>
		public unsafe bool TcpNoDelay {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;
				}
				return Module1.ChilkatSocket_getTcpNoDelay(impl);
			}
		}

		/// <summary>
		/// Indicates if the SSL/TLS session was resumed during the preceding TLS/SSL handshake.
		/// </summary>
		public unsafe bool TlsSessionResumed {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return false;
				}
				return Module1.ChilkatSocket_getTlsSessionResumed((_clsTls *)impl);
			}
		}

		public unsafe int TlsTicketLifetimeSeconds {
			get {
				ClsSocket *impl = m_impl;
				if (impl == null) {
					return 0;
				}
				return Module1.ChilkatSocket_getTlsTicketLifetimeSeconds((_clsTls *)impl);
			}
			set {
				ClsSocket *impl = m_impl;
				if (impl != null) {
					Module1.ChilkatSocket_putTlsTicketLifetimeSeconds((_clsTls *)impl, value);
				}
			}
		}

		/// <summary>
		/// Clears the session log for the connection.
		/// 
		/// </summary>
		public unsafe void ClearSessionLog()
		{
			// Every method follows the same steps: lock, null check, cookie check, clear m_inCall,
			// native call, set m_inCall, unlock. There is no try/finally, so each early return has
			// to Exit the monitor itself. Any new return path must do the same, or later calls on
			// this wrapper will block.
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsSocket *impl = m_impl;
			if (impl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return;
			}
			// The cookie is compared against one fixed value. Any other value skips the native
			// call and returns exactly as if no native object were attached.
			if (((ClsBase *)((byte *)impl + 2280))->m_magicCookie != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return;
			}
			((ClsBase *)((byte *)impl + 2280))->m_inCall = 0;
			Module1.ChilkatSocket_ClearSessionLog(m_impl);
			((ClsBase *)((byte *)m_impl + 2280))->m_inCall = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Clears the server-side SSL certificates that were previously added by calling AddSslServerCert.
		/// 
		/// </summary>
		public unsafe void ClearSslServerCerts()
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsSocket *impl = m_impl;
			if (impl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return;
			}
			if (((ClsBase *)((byte *)impl + 2280))->m_magicCookie != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return;
			}
			((ClsBase *)((byte *)impl + 2280))->m_inCall = 0;
			Module1.ChilkatSocket_ClearSslServerCerts(m_impl);
			((ClsBase *)((byte *)m_impl + 2280))->m_inCall = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Returns a new Socket object cloned from the calling object.
		/// 
		/// </summary>
		public unsafe Chilkat.Socket CloneSocket()
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsSocket *retObj;
			ClsSocket *impl = m_impl;
			if (impl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return null;
			}
			if (((ClsBase *)((byte *)impl + 2280))->m_magicCookie != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return null;
			}
			((ClsBase *)((byte *)impl + 2280))->m_inCall = 0;
			// A null native result becomes a null return rather than an exception.
			retObj = Module1.ChilkatSocket_CloneSocket(m_impl);
			if (retObj != null) {
				((ClsBase *)((byte *)m_impl + 2280))->m_inCall = 1;
			}
			Chilkat.Socket __retObj = null;
			if (retObj != null) {
				// The void* constructor adds its own reference to the cloned native object.
				__retObj = new Chilkat.Socket((void *)retObj);
			}
			System.Threading.Monitor.Exit(m_lockImpl);
			return __retObj;
		}

		/// <summary>
		/// Clears the internal DNS cache.
		/// </summary>
		public unsafe void DnsCacheClear()
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsSocket *impl = m_impl;
			if (impl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return;
			}
			if (((ClsBase *)((byte *)impl + 2280))->m_magicCookie != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return;
			}
			((ClsBase *)((byte *)impl + 2280))->m_inCall = 0;
			Module1.ChilkatSocket_DnsCacheClear(m_impl);
			((ClsBase *)((byte *)m_impl + 2280))->m_inCall = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Returns the client-side certificate that was sent to the SSL/TLS server.
		/// </summary>
		public unsafe Chilkat.Cert GetMyCert()
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsCert *retObj;
			ClsSocket *impl = m_impl;
			if (impl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return null;
			}
			if (((ClsBase *)((byte *)impl + 2280))->m_magicCookie != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return null;
			}
			((ClsBase *)((byte *)impl + 2280))->m_inCall = 0;
			retObj = Module1.ChilkatSocket_GetMyCert(m_impl);
			if (retObj != null) {
				((ClsBase *)((byte *)m_impl + 2280))->m_inCall = 1;
			}
			Chilkat.Cert __retObj = null;
			if (retObj != null) {
				// The returned Cert wraps the native pointer. A null native result gives a null
				// return.
				__retObj = new Chilkat.Cert((void *)retObj);
			}
			System.Threading.Monitor.Exit(m_lockImpl);
			return __retObj;
		}

		public unsafe Chilkat.Cert GetReceivedClientCert(int index)
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsCert *retObj;
			ClsSocket *impl = m_impl;
			if (impl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return null;
			}
			if (((ClsBase *)((byte *)impl + 2280))->m_magicCookie != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return null;
			}
			((ClsBase *)((byte *)impl + 2280))->m_inCall = 0;
			// index is passed to the native call unchecked. Whatever the native side does with an
			// out-of-range value comes back here as a null return.
			retObj = Module1.ChilkatSocket_GetReceivedClientCert(m_impl, index);
			if (retObj != null) {
				((ClsBase *)((byte *)m_impl + 2280))->m_inCall = 1;
			}
			Chilkat.Cert __retObj = null;
			if (retObj != null) {
				__retObj = new Chilkat.Cert((void *)retObj);
			}
			System.Threading.Monitor.Exit(m_lockImpl);
			return __retObj;
		}

		/// <summary>
		/// This method returns a copy of the server certificate if the connection is using SSL/TLS.
		/// </summary>
		public unsafe Chilkat.Cert GetSslServerCert()
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsCert *retObj;
			ClsSocket *impl = m_impl;
			if (impl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return null;
			}
			if (((ClsBase *)((byte *)impl + 2280))->m_magicCookie != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return null;
			}
			((ClsBase *)((byte *)impl + 2280))->m_inCall = 0;
			retObj = Module1.ChilkatSocket_GetSslServerCert(m_impl);
			if (retObj != null) {
				((ClsBase *)((byte *)m_impl + 2280))->m_inCall = 1;
			}
			Chilkat.Cert __retObj = null;
			if (retObj != null) {
				__retObj = new Chilkat.Cert((void *)retObj);
			}
			System.Threading.Monitor.Exit(m_lockImpl);
			return __retObj;
		}

		public unsafe Chilkat.JsonObject LastJsonData()
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsJsonObject *retObj;
			ClsSocket *impl = m_impl;
			if (impl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return null;
			}
			if (((ClsBase *)((byte *)impl + 2280))->m_magicCookie != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return null;
			}
			((ClsBase *)((byte *)impl + 2280))->m_inCall = 0;
			// LastJsonData is a base-part call, so it takes impl + 2280 rather than the socket
			// pointer.
			retObj = Module1.ChilkatObject_LastJsonData((ClsBase *)((byte *)m_impl + 2280));
			if (retObj != null) {
				((ClsBase *)((byte *)m_impl + 2280))->m_inCall = 1;
			}
			Chilkat.JsonObject __retObj = null;
			if (retObj != null) {
				__retObj = new Chilkat.JsonObject((void *)retObj);
			}
			System.Threading.Monitor.Exit(m_lockImpl);
			return __retObj;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool LoadTaskCaller(Task task)
		{
			// A null task, or a task with no native object, returns false and leaves this
			// wrapper's native object unchanged.
			if (task == null) {
				return false;
			}
			ClsSocket *retObj;
			ClsSocket *oldObj;
			ClsBase *base0;
			ClsTask *tsk = (ClsTask *)task.getImpl();
			if (tsk == null) {
				return false;
			}
			// A null caller object also returns false without touching m_impl. LoadTaskResult
			// passes the same constant.
			base0 = Module1.ChilkatTask_GetCallerObject(tsk, 21u);
			if (base0 == null) {
				return false;
			}
			// The task hands back the base part. Subtracting 2280 recovers the start of the
			// ClsSocket, the inverse of the + 2280 used everywhere else.
			retObj = (ClsSocket *)((byte *)base0 - 2280);
			if (retObj == null) {
				return false;
			}
			// The old reference is released and a reference on the new object is then taken.
			// Afterwards the wrapper holds one reference, on the object taken from the task.
			oldObj = m_impl;
			if (oldObj != null) {
				Module1.ChilkatObject_Release((RefCountedObject *)((byte *)oldObj + 2280));
			}

			Module1.ChilkatObject_AddRef((RefCountedObject *)((byte *)retObj + 2280));
			m_impl = retObj;
			return true;
		}

		/// <summary>
		/// Loads the Task object's successful result value into the current object. Returns true on success, false on failure.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool LoadTaskResult(Task task)
		{
			if (task == null) {
				return false;
			}
			ClsSocket *retObj;
			ClsSocket *oldObj;
			ClsBase *base0;
			ClsTask *tsk = (ClsTask *)task.getImpl();
			if (tsk == null) {
				return false;
			}
			// Same steps as LoadTaskCaller, but this takes the task's result object instead of its
			// caller.
			base0 = Module1.ChilkatTask_GetResultObject(tsk, 21u);
			if (base0 == null) {
				return false;
			}
			retObj = (ClsSocket *)((byte *)base0 - 2280);
			if (retObj == null) {
				return false;
			}
			oldObj = m_impl;
			if (oldObj != null) {
				Module1.ChilkatObject_Release((RefCountedObject *)((byte *)oldObj + 2280));
			}

			Module1.ChilkatObject_AddRef((RefCountedObject *)((byte *)retObj + 2280));
			m_impl = retObj;
			return true;
		}

		/// <summary>
		/// Clears performance counters.
		/// 
		/// </summary>
		public unsafe void ResetPerf([MarshalAs(UnmanagedType.U1)] bool rcvPerf)
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsSocket *impl = m_impl;
			if (impl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return;
			}
			if (((ClsBase *)((byte *)impl + 2280))->m_magicCookie != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return;
			}
			((ClsBase *)((byte *)impl + 2280))->m_inCall = 0;
			// rcvPerf is passed through unchanged.
			Module1.ChilkatSocket_ResetPerf(m_impl, rcvPerf);
			((ClsBase *)((byte *)m_impl + 2280))->m_inCall = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Pauses execution of the current thread by the indicated number of millisec.
		/// 
		/// </summary>
		public unsafe void SleepMs(int millisec)
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsSocket *impl = m_impl;
			if (impl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return;
			}
			if (((ClsBase *)((byte *)impl + 2280))->m_magicCookie != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return;
			}
			((ClsBase *)((byte *)impl + 2280))->m_inCall = 0;
			// m_lockImpl is held for the whole sleep. Any other method called on this wrapper
			// meanwhile waits until it ends, while property accessors, which do not lock, still
			// run.
			Module1.ChilkatSocket_SleepMs(m_impl, millisec);
			((ClsBase *)((byte *)m_impl + 2280))->m_inCall = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Starts a timer for measuring elapsed time. After calling this method, the ElapsedSeconds property will return the number of seconds since StartTiming was called.
		/// 
		/// </summary>
		public unsafe void StartTiming()
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsSocket *impl = m_impl;
			if (impl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return;
			}
			if (((ClsBase *)((byte *)impl + 2280))->m_magicCookie != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return;
			}
			((ClsBase *)((byte *)impl + 2280))->m_inCall = 0;
			// ElapsedSeconds counts from this call instead of from creation.
			Module1.ChilkatSocket_StartTiming(m_impl);
			((ClsBase *)((byte *)m_impl + 2280))->m_inCall = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// true comes from Dispose() and routes to DestroyImpl. false is the finalizer path and
			// routes to FinalizeImpl, where other managed objects may already have been finalized.
			if (disposing) {
				DestroyImpl();
			} else {
				FinalizeImpl();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this); // Because Dispose was called, then the finalize doesn't have to run.
		}

		/// <summary>
		/// The event handler types are nested in Socket. Each takes the sender and one event-args
		/// object.
		/// </summary>
		public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);

		public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);

		public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);

		public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);

		public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

		public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
	}
}
