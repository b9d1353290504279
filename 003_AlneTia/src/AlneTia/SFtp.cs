using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// SSH File Transfer Protocol; connect to FTP/S and SFTP servers
	/// </summary>
	public partial class SFtp : IDisposable
	{
		/// <summary>
		/// Per-wrapper lock taken by the methods that call into m_impl. The property accessors do
		/// not take it.
		/// </summary>
		private object m_lockImpl;

		/// <summary>
		/// Null when construction got no implementation. Every member checks for that and then does
		/// nothing, returning 0, false or null. The ClsBase/RefCountedObject view lives 2280 bytes
		/// in. The _clsTcp and _clsSocksClient views use the start address, and the HTTP proxy view
		/// starts 856 bytes in.
		/// </summary>
		private unsafe Chilkat.ClsSFtp *m_impl;

		/// <summary>
		/// Construct a wrapper around an existing implementation object.
		/// </summary>
		public unsafe SFtp(void *impl)
		{
			// The pointer is adopted as given. A null pointer is allowed and leaves a wrapper
			// whose members all return defaults.
			m_impl = (Chilkat.ClsSFtp *)impl;
			m_lockImpl = new object();
			if (m_impl != null) {
			// atq receives the RefCountedObject part, 2280 bytes into the implementation, not its
			// start. LoadTaskCaller uses the same offset, so the two must change together.
			Chilkat.Module1.atq((Chilkat.RefCountedObject *)((byte *)m_impl + 2280));
			}
Chilkat.Module1.so = 71;
		}

		/// <summary>
		/// Constructor for the SFtp class.
		/// </summary>
		public unsafe SFtp()
		{
			m_lockImpl = new object();
			// gjl may return null; the guard below keeps atq from being called on it.
			m_impl = Chilkat.Module1.gjl();
			if (m_impl != null) {
			Chilkat.Module1.atq((Chilkat.RefCountedObject *)((byte *)m_impl + 2280));
			}
Chilkat.Module1.so = 71;
		}


		/// <summary>
		/// Gets the internal implementation object. For internal use only.
		/// </summary>
		public unsafe void *getImpl()
		{
			if (m_impl == null) { return null; }

			return m_impl;
		}




		/// <summary>
		/// For internal use only. Do not touch.
		/// </summary>
		public bool EnableEvents
		{
			// The getter always returns true and the setter discards the value, so event delivery
			// cannot be switched off through this property.
			[return: MarshalAs(UnmanagedType.U1)]
			get { return true; }
			[param: MarshalAs(UnmanagedType.U1)]
			set {  }
		}


		/// <summary>
		/// The event callback function is called from the same thread used by any method called on the Chilkat object.
		/// </summary>
		public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
		/// <summary>
		/// The event callback function is called from the same thread used by any method called on the Chilkat object.
		/// </summary>
		public delegate void DownloadRateEventHandler(object sender, DataRateEventArgs args);
		/// <summary>
		/// The event callback function is called from the same thread used by any method called on the Chilkat object.
		/// </summary>
		public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
		/// <summary>
		/// The event callback function is called from the same thread used by any method called on the Chilkat object.
		/// </summary>
		public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
		/// <summary>
		/// The event callback function is called from the same thread used by any method called on the Chilkat object.
		/// </summary>
		public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
		/// <summary>
		/// The event callback function is called from the same thread used by any method called on the Chilkat object.
		/// </summary>
		public delegate void UploadRateEventHandler(object sender, DataRateEventArgs args);
		/// <summary>
		/// One backing field per event; null means the event has no subscribers.
		/// </summary>
		private AbortCheckEventHandler m_abortCheck;
		private PercentDoneEventHandler m_percentDone;
		private ProgressInfoEventHandler m_progressInfo;
		private TaskCompletedEventHandler m_taskCompleted;
		private UploadRateEventHandler m_uploadRate;
		private DownloadRateEventHandler m_downloadRate;

		public event AbortCheckEventHandler OnAbortCheck {
			// Synchronized locks on this instance, so concurrent add and remove calls are
			// serialized. The raise and Fire methods do not take that lock.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				// Delegate.Combine accepts a null field, so the first subscriber simply becomes
				// the field value.
				m_abortCheck = (AbortCheckEventHandler)System.Delegate.Combine(m_abortCheck, value);
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				// Delegate.Remove yields null once the last handler is gone, which is the state
				// the null checks in raise and Fire test for.
				m_abortCheck = (AbortCheckEventHandler)System.Delegate.Remove(m_abortCheck, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		/// <summary>
		/// For internal use only.
		/// </summary>
		protected void raise_OnAbortCheck(object value0,Chilkat.AbortCheckEventArgs value1)
		{
			// With no subscribers the call is skipped. Handlers run on the calling thread in
			// subscription order, and an exception from one stops the ones after it.
			if (m_abortCheck != null)
				m_abortCheck(value0,value1);
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		public void FireAbortCheck(object sender, AbortCheckEventArgs args)
		{
			// Same body as raise_OnAbortCheck but public, so code outside the class hierarchy can
			// deliver the event.
			if (m_abortCheck != null)
				m_abortCheck(sender,args);
		}

		/// <summary>
		/// This event and the ones below follow the same add, remove, raise and Fire pattern as
		/// OnAbortCheck.
		/// </summary>
		public event PercentDoneEventHandler OnPercentDone {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				m_percentDone = (PercentDoneEventHandler)System.Delegate.Combine(m_percentDone, value);
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				m_percentDone = (PercentDoneEventHandler)System.Delegate.Remove(m_percentDone, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		/// <summary>
		/// For internal use only.
		/// </summary>
		protected void raise_OnPercentDone(object value0,Chilkat.PercentDoneEventArgs value1)
		{
			if (m_percentDone != null)
				m_percentDone(value0,value1);
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		public void FirePercentDone(object sender, PercentDoneEventArgs args)
		{
			if (m_percentDone != null)
				m_percentDone(sender,args);
		}

		public event ProgressInfoEventHandler OnProgressInfo {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				m_progressInfo = (ProgressInfoEventHandler)System.Delegate.Combine(m_progressInfo, value);
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				m_progressInfo = (ProgressInfoEventHandler)System.Delegate.Remove(m_progressInfo, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		/// <summary>
		/// For internal use only.
		/// </summary>
		protected void raise_OnProgressInfo(object value0,Chilkat.ProgressInfoEventArgs value1)
		{
			if (m_progressInfo != null)
				m_progressInfo(value0,value1);
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
		{
			if (m_progressInfo != null)
				m_progressInfo(sender,args);
		}

		public event TaskCompletedEventHandler OnTaskCompleted {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				m_taskCompleted = (TaskCompletedEventHandler)System.Delegate.Combine(m_taskCompleted, value);
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				m_taskCompleted = (TaskCompletedEventHandler)System.Delegate.Remove(m_taskCompleted, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		/// <summary>
		/// For internal use only.
		/// </summary>
		protected void raise_OnTaskCompleted(object value0,Chilkat.TaskCompletedEventArgs value1)
		{
			if (m_taskCompleted != null)
				m_taskCompleted(value0,value1);
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
		{
			if (m_taskCompleted != null)
				m_taskCompleted(sender,args);
		}

		public event UploadRateEventHandler OnUploadRate {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				m_uploadRate = (UploadRateEventHandler)System.Delegate.Combine(m_uploadRate, value);
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				m_uploadRate = (UploadRateEventHandler)System.Delegate.Remove(m_uploadRate, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		/// <summary>
		/// For internal use only.
		/// </summary>
		protected void raise_OnUploadRate(object value0,Chilkat.DataRateEventArgs value1)
		{
			if (m_uploadRate != null)
				m_uploadRate(value0,value1);
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		public void FireUploadRate(object sender, DataRateEventArgs args)
		{
			if (m_uploadRate != null)
				m_uploadRate(sender,args);
		}

		public event DownloadRateEventHandler OnDownloadRate {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				m_downloadRate = (DownloadRateEventHandler)System.Delegate.Combine(m_downloadRate, value);
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				m_downloadRate = (DownloadRateEventHandler)System.Delegate.Remove(m_downloadRate, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		/// <summary>
		/// For internal use only.
		/// </summary>
		protected void raise_OnDownloadRate(object value0,Chilkat.DataRateEventArgs value1)
		{
			if (m_downloadRate != null)
				m_downloadRate(value0,value1);
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		public void FireDownloadRate(object sender, DataRateEventArgs args)
		{
			if (m_downloadRate != null)
				m_downloadRate(sender,args);
		}

		/// <summary>
		/// When true, aborts the currently running method. Once the abort is complete, this property is automatically
		///             cleared to false.
		/// </summary>
		public unsafe bool AbortCurrent
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				if (m_impl == null) { return false; }
				// AbortCurrent, EnableSecrets, HeartbeatMs, LastMethodSuccess, PercentDoneScale
				// and LastJsonData all go through the part 2280 bytes in, not through m_impl
				// itself.
				return (bool)Chilkat.Module1.bah((Chilkat.ClsBase *)((byte *)m_impl + 2280));
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				if (m_impl == null) { return; }
				 Chilkat.Module1.bag((Chilkat.ClsBase *)((byte *)m_impl + 2280), value);
			}
		}

		/// <summary>
		/// This property is set after the Authenticate and AuthenticatePw method is called.
		///             If an authentication failure occurs, it tells the reason.
		/// </summary>
		public unsafe int AuthFailReason
		{
			get {
				if (m_impl == null) { return 0; }
				 int retVal = Chilkat.Module1.gjj(m_impl);
				return retVal;
			}
		}

		/// <summary>
		/// Maximum number of allowed bytes per second when downloading data for this synchronous connection; zero means no limit.
		/// </summary>
		public unsafe int BandwidthThrottleDown
		{
			get {
				if (m_impl == null) { return 0; }
				// m_impl is reinterpreted as _clsTcp at offset 0, as it is for PreferIpv6,
				// SoRcvBuf, SoSndBuf and TcpNoDelay. Only a getter is exposed for the throttle
				// values.
				return Chilkat.Module1.ddq((Chilkat._clsTcp *)m_impl);
			}
		}

		/// <summary>
		/// Maximum number of allowed bytes per second when uploading data for this synchronous connection; zero means no limit.
		/// </summary>
		public unsafe int BandwidthThrottleUp
		{
			get {
				if (m_impl == null) { return 0; }
				return Chilkat.Module1.ddp((Chilkat._clsTcp *)m_impl);
			}
		}

		/// <summary>
		/// Max wait, in milliseconds, when connecting to a server.
		/// </summary>
		public unsafe int ConnectTimeoutMs
		{
			get {
				if (m_impl == null) { return 0; }
				 int retVal = Chilkat.Module1.gjg(m_impl);
				return retVal;
			}
			set {
				if (m_impl == null) { return; }
				Chilkat.Module1.gjf(m_impl, value);
			}
		}

		/// <summary>
		/// This property is set after the Connect method is called. If the connection
		///             fails, for example, the failure reason can be determined by
		///             examining this property.
		/// </summary>
		public unsafe int DisconnectCode
		{
			get {
				if (m_impl == null) { return 0; }
				 int retVal = Chilkat.Module1.gje(m_impl);
				return retVal;
			}
		}

		/// <summary>
		/// If true, then files and directory listings are cached in memory so that repetitive requests don't wastefully re-download data.
		/// </summary>
		public unsafe bool EnableCache
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				if (m_impl == null) { return false; }
				 bool retVal = (bool)Chilkat.Module1.gjc(m_impl);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				if (m_impl == null) { return; }
				Chilkat.Module1.gjb(m_impl, value);
			}
		}

		/// <summary>
		/// Enables traffic compression. On or off.
		/// </summary>
		public unsafe bool EnableCompression
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				if (m_impl == null) { return false; }
				 bool retVal = (bool)Chilkat.Module1.gja(m_impl);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				if (m_impl == null) { return; }
				Chilkat.Module1.giz(m_impl, value);
			}
		}

		/// <summary>
		/// Determines whether sensitive strings (such as passwords) may appear in the verbose log.
		/// </summary>
		public unsafe bool EnableSecrets
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				if (m_impl == null) { return false; }
				 bool retVal = (bool)Chilkat.Module1.atg((Chilkat.ClsBase *)((byte *)m_impl + 2280));
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				if (m_impl == null) { return; }
				Chilkat.Module1.atf((Chilkat.ClsBase *)((byte *)m_impl + 2280), value);
			}
		}

		/// <summary>
		/// Tells Chilkat to set its initial request to SFTP version 3. There are cases where an SSH/SFTP server might not handle a request having a newer client version, thus the reason for this property setting.
		/// </summary>
		public unsafe bool ForceV3
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				if (m_impl == null) { return false; }
				 bool retVal = (bool)Chilkat.Module1.giu(m_impl);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				if (m_impl == null) { return; }
				Chilkat.Module1.git(m_impl, value);
			}
		}

		/// <summary>
		/// Send a heartbeat byte when HeartbeatMs milliseconds have passed. The value 0 disables the sending of heartbeats.
		/// </summary>
		public unsafe int HeartbeatMs
		{
			get {
				if (m_impl == null) { return 0; }
				 int retVal = Chilkat.Module1.atb((Chilkat.ClsBase *)((byte *)m_impl + 2280));
				return retVal;
			}
			set {
				if (m_impl == null) { return; }
				 Chilkat.Module1.ata((Chilkat.ClsBase *)((byte *)m_impl + 2280), value);
			}
		}

		/// <summary>
		/// Used for tunneling SSH connections over an HTTP proxy.
		///             The hostname, username, and password comes from the HttpProxyHostname,
		///             HttpProxyUsername, and HttpProxyPassword properties.
		/// </summary>
		public unsafe int HttpProxyPort
		{
			get {
				if (m_impl == null) { return 0; }
				// The HTTP proxy part starts 856 bytes into the implementation, unlike every other
				// view in this class.
				return Chilkat.Module1.dcf((Chilkat._clsHttpProxyClient *)((byte *)m_impl + 856));
			}
			set {
				if (m_impl == null) { return; }
				  Chilkat.Module1.dce((Chilkat._clsHttpProxyClient *)((byte *)m_impl + 856), value);
			}
		}

		/// <summary>
		/// The amount of time in milliseconds to maintain a connection without any activity (i.e. without sending or receiving any data).
		/// </summary>
		public unsafe int IdleTimeoutMs
		{
			get {
				if (m_impl == null) { return 0; }
				 int retVal = Chilkat.Module1.gip(m_impl);
				return retVal;
			}
			set {
				if (m_impl == null) { return; }
				Chilkat.Module1.gio(m_impl, value);
			}
		}

		/// <summary>
		/// Directory listings can have ("." and "..") included in the object.
		/// </summary>
		public unsafe bool IncludeDotDirs
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				if (m_impl == null) { return false; }
				 bool retVal = (bool)Chilkat.Module1.gin(m_impl);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				if (m_impl == null) { return; }
				Chilkat.Module1.gim(m_impl, value);
			}
		}

		/// <summary>
		/// Indicates the reason for a failure to initialize. If no failure has occurred, this property returns 0.
		/// </summary>
		public unsafe int InitializeFailCode
		{
			get {
				if (m_impl == null) { return 0; }
				 int retVal = Chilkat.Module1.gil(m_impl);
				return retVal;
			}
		}

		/// <summary>
		/// Returns true if the object is currently connected to the server.
		/// </summary>
		public unsafe bool IsConnected
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				if (m_impl == null) { return false; }
				 bool retVal = (bool)Chilkat.Module1.gij(m_impl);
				return retVal;
			}
		}

		/// <summary>
		/// Indicates whether or not the session log should be kept in memory. If true,
		///             the session log is saved in memory and is accessible via the SessionLog property. If
		///             false, memory is freed where possible and the SessionLog property will
		///             always contain the empty string.
		///             This property may be set to true to help troubleshoot problems.
		/// </summary>
		public unsafe bool KeepSessionLog
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				if (m_impl == null) { return false; }
				 bool retVal = (bool)Chilkat.Module1.gii(m_impl);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				if (m_impl == null) { return; }
				Chilkat.Module1.gih(m_impl, value);
			}
		}

		/// <summary>
		/// This property is set to true or false depending on whether the last method called on the object was successful or not. When
		///             this property equals false, check the contents of the LastErrorText property for a text description of the failure.
		/// </summary>
		public unsafe bool LastMethodSuccess
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				if (m_impl == null) { return false; }
				 bool retVal = (bool)Chilkat.Module1.asq((Chilkat.ClsBase *)((byte *)m_impl + 2280));
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				if (m_impl == null) { return; }
				 Chilkat.Module1.asp((Chilkat.ClsBase *)((byte *)m_impl + 2280), value);
			}
		}

		/// <summary>
		/// This property is set after the SSH login succeeds, the SSH subsystem is opened, and the
		///             SFTP protocol is initialized - to indicate, from the remote SFTP server, the
		///             outcome. If 0 is returned, then the SFTP protocol has been initialized and
		///             it is possible to send the remaining SFTP messages.
		/// </summary>
		public unsafe int LastStatusCode
		{
			get {
				if (m_impl == null) { return 0; }
				 int retVal = Chilkat.Module1.gig(m_impl);
				return retVal;
			}
		}

		/// <summary>
		/// Maximum allowed size of an SFTP packet that can be sent or received.
		/// </summary>
		public unsafe int MaxPacketSize
		{
			get {
				if (m_impl == null) { return 0; }
				 int retVal = Chilkat.Module1.gie(m_impl);
				return retVal;
			}
			set {
				if (m_impl == null) { return; }
				Chilkat.Module1.gid(m_impl, value);
			}
		}

		/// <summary>
		/// Indicates whether the SSH server requested a password change.
		///             This may occur during any call to an asynchronous (i.e. background) method.
		///             An application using the asynchronous methods should check this property
		///             when the OnTaskCompleted callback is called. The LastErrorText property
		///             should also be consulted to see the warning or error messages.
		/// </summary>
		public unsafe bool PasswordChangeRequested
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				if (m_impl == null) { return false; }
				 bool retVal = (bool)Chilkat.Module1.gic(m_impl);
				return retVal;
			}
		}

		/// <summary>
		/// Selects the percent-done scale used in the OnPercentDone event. If PercentDoneScale equals 1000, the PercentDone event callback function is called in 0.1% increments. If PercentDoneScale equals 4 then the PercentDone event callback function is called every 25%. Set this property to the number of percent-done callbacks you wish to have.
		/// </summary>
		public unsafe int PercentDoneScale
		{
			get {
				if (m_impl == null) { return 0; }
				 int retVal = Chilkat.Module1.dbh((Chilkat.ClsBase *)((byte *)m_impl + 2280));
				return retVal;
			}
			set {
				if (m_impl == null) { return; }
				 Chilkat.Module1.dbg((Chilkat.ClsBase *)((byte *)m_impl + 2280), value);
			}
		}

		/// <summary>
		/// Causes IPv6 DNS lookups to be preferred when both IPv4 and IPv6 are available for a target domain.
		///              In all cases where a domain has only an IPv6 address (or only an IPv4 address), the property settings make no difference.
		/// </summary>
		public unsafe bool PreferIpv6
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				if (m_impl == null) { return false; }
				return Chilkat.Module1.dbd((Chilkat._clsTcp *)m_impl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				if (m_impl == null) { return; }
				  Chilkat.Module1.dbc((Chilkat._clsTcp *)m_impl, value);
			}
		}

		/// <summary>
		/// Determines whether file dates are preserved.
		/// </summary>
		public unsafe bool PreserveDate
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				if (m_impl == null) { return false; }
				 bool retVal = (bool)Chilkat.Module1.gib(m_impl);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				if (m_impl == null) { return; }
				Chilkat.Module1.gia(m_impl, value);
			}
		}

		/// <summary>
		/// The SFTP protocol version used by the connected server.
		/// </summary>
		public unsafe int ProtocolVersion
		{
			get {
				if (m_impl == null) { return 0; }
				 int retVal = Chilkat.Module1.ghz(m_impl);
				return retVal;
			}
		}

		/// <summary>
		/// For SFTP and FTP/S connections, this is the SOCKS4 or SOCKS5 proxy port. The local PC will connect through this proxy server to the remote SFTP or FTP/S server.
		/// </summary>
		public unsafe int SocksPort
		{
			get {
				if (m_impl == null) { return 0; }
				// The SOCKS settings reinterpret m_impl at offset 0 as _clsSocksClient.
				return Chilkat.Module1.daa((Chilkat._clsSocksClient *)m_impl);
			}
			set {
				if (m_impl == null) { return; }
				  Chilkat.Module1.czz((Chilkat._clsSocksClient *)m_impl, value);
			}
		}

		/// <summary>
		/// For SFTP and FTP/S connections, this indicates whether the SOCKS proxy should be SOCKS-4 or SOCKS-5. Valid values are 4 or 5.
		/// </summary>
		public unsafe int SocksVersion
		{
			get {
				if (m_impl == null) { return 0; }
				return Chilkat.Module1.czw((Chilkat._clsSocksClient *)m_impl);
			}
			set {
				// Any int is passed through; nothing in this wrapper limits the value to 4 or 5.
				if (m_impl == null) { return; }
				  Chilkat.Module1.czv((Chilkat._clsSocksClient *)m_impl, value);
			}
		}

		/// <summary>
		/// The OS's TCP socket receive buffer size for the connection.
		/// </summary>
		public unsafe int SoRcvBuf
		{
			get {
				if (m_impl == null) { return 0; }
				return Chilkat.Module1.czu((Chilkat._clsTcp *)m_impl);
			}
		}

		/// <summary>
		/// The OS's TCP socket send buffer size for the connection.
		/// </summary>
		public unsafe int SoSndBuf
		{
			get {
				if (m_impl == null) { return 0; }
				return Chilkat.Module1.czt((Chilkat._clsTcp *)m_impl);
			}
		}

		/// <summary>
		/// Set to true make the SyncFileTree option recursively create missing directory paths.
		/// </summary>
		public unsafe bool SyncCreateAllLocalDirs
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				if (m_impl == null) { return false; }
				 bool retVal = (bool)Chilkat.Module1.ghs(m_impl);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				if (m_impl == null) { return; }
				Chilkat.Module1.ghr(m_impl, value);
			}
		}

		/// <summary>
		/// The OS's current value of the TCP_NODELAY socket option.
		/// </summary>
		public unsafe bool TcpNoDelay
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				if (m_impl == null) { return false; }
				return Chilkat.Module1.ghg((Chilkat._clsTcp *)m_impl);
			}
		}

		/// <summary>
		/// Size of file upload 'chunks'.
		/// </summary>
		public unsafe int UploadChunkSize
		{
			get {
				if (m_impl == null) { return 0; }
				 int retVal = Chilkat.Module1.ghf(m_impl);
				return retVal;
			}
			set {
				if (m_impl == null) { return; }
				Chilkat.Module1.ghe(m_impl, value);
			}
		}

		/// <summary>
		/// Determines whether Chilkat will perform file date/time operations based on GMT or the local time
		///             of the computer where the Chilkat code is running. When set to true, date/times are GMT.
		///             When set to false, date/times are local time.
		/// </summary>
		public unsafe bool UtcMode
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				if (m_impl == null) { return false; }
				 bool retVal = (bool)Chilkat.Module1.ghb(m_impl);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				if (m_impl == null) { return; }
				Chilkat.Module1.gha(m_impl, value);
			}
		}

		/// <summary>
		/// The number of bytes transferred by the ReadBytes or WriteBytes method.
		/// </summary>
		public unsafe uint XferByteCount
		{
			get {
				if (m_impl == null) { return 0; }
				 // This is the 32-bit count; XferByteCount64 reports the same count as a long.
				 uint retVal = (uint)Chilkat.Module1.ggz(m_impl);
				return retVal;
			}
		}

		/// <summary>
		/// The number of bytes transferred by the ReadBytes or WriteBytes method (the 64-bit version of the XferByteCount property).
		/// </summary>
		public unsafe long XferByteCount64
		{
			get {
				if (m_impl == null) { return 0; }
				 long retVal = Chilkat.Module1.ggy(m_impl);
				return retVal;
			}
		}

		/// <summary>
		/// Clears the accumulated output data buffer.
		/// </summary>
		public unsafe void ClearAccumulateBuffer()
		{
			 // Each early return below releases the lock itself because there is no finally block.
			 // Any new return path needs its own Exit.
			 System.Threading.Monitor.Enter(m_lockImpl);

			if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			// A mismatched m_magic is treated like a null implementation: nothing is called and
			// m_inUse is left untouched.
			if (m_impl->m_magic != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			// m_inUse is cleared for the duration of the native call and set back to 1 afterwards.
			// The same bracket surrounds the call in each of the methods below.
			m_impl->m_inUse = 0;
			 Chilkat.Module1.ggq(m_impl);
			m_impl->m_inUse = 1;

			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Clears the local cache object. Should be called only when caching is enabled.
		/// </summary>
		public unsafe void ClearCache()
		{
			 System.Threading.Monitor.Enter(m_lockImpl);

			if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			if (m_impl->m_magic != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			m_impl->m_inUse = 0;
			 Chilkat.Module1.ggp(m_impl);
			m_impl->m_inUse = 1;

			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Clears the internal session log.
		/// </summary>
		public unsafe void ClearSessionLog()
		{
			 System.Threading.Monitor.Enter(m_lockImpl);

			if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			if (m_impl->m_magic != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			m_impl->m_inUse = 0;
			 Chilkat.Module1.ggo(m_impl);
			m_impl->m_inUse = 1;

			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Disconnects from the server.
		/// </summary>
		public unsafe void Disconnect()
		{
			 System.Threading.Monitor.Enter(m_lockImpl);

			if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			if (m_impl->m_magic != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			m_impl->m_inUse = 0;
			 Chilkat.Module1.ggh(m_impl);
			m_impl->m_inUse = 1;

			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Returns the last JSON response received on this SFtp object.
		/// </summary>
		public unsafe Chilkat.JsonObject LastJsonData()
		{
			 System.Threading.Monitor.Enter(m_lockImpl);

			if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
			if (m_impl->m_magic != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
			m_impl->m_inUse = 0;
 // The JSON object is taken from the part 2280 bytes in. A null result means no wrapper is built
 // and null is returned.
 Chilkat.ClsJsonObject *retObj = Chilkat.Module1.bsb((Chilkat.ClsBase *)((byte *)m_impl + 2280));
			if (retObj != null) { m_impl->m_inUse = 1; }

			Chilkat.JsonObject retWrapperObj = null;
			if (retObj != null) { retWrapperObj = new Chilkat.JsonObject((void *)retObj); }

			System.Threading.Monitor.Exit(m_lockImpl);
			return retWrapperObj;
		}

		/// <summary>
		/// Loads the SFtp object from an asynchronous Task (previously returned by one of the SFtp async
		///             methods). Returns true for success, false for failure. After this
		///             method returns for success, the task calling this method can then access the async task properties
		///             directly through the SFtp object.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool LoadTaskCaller(Chilkat.Task task)
		{
			// A null task, or one without an implementation, returns false and leaves this object
			// unchanged.
			if (task == null) { return false; }

			 Chilkat.ClsTask *taskImpl = (Chilkat.ClsTask *)task.getImpl();
			if (taskImpl == null) { return false; }

			 Chilkat.ClsBase *callerCls = null;
			 Chilkat.ClsSFtp *CallerSFtp = null;
			// axj hands back the caller's base part, so subtracting 2280 recovers the ClsSFtp. For
			// a part at address 12288, the SFtp would start at 12288 - 2280 = 10008.
			callerCls = Chilkat.Module1.axj(taskImpl,40);
			if (callerCls != null) {
			CallerSFtp = (Chilkat.ClsSFtp *)((byte *)callerCls - 2280);
			}

			// The subtraction only happens for a non-null part, so null here means no caller was
			// found. m_impl is then kept.
			if (CallerSFtp == null) { return false; }

			 if (m_impl != null) {
			 // The previous implementation is passed to axi while its pointer is still held,
			 // before m_impl is overwritten.
			 Chilkat.Module1.axi((Chilkat.RefCountedObject *)((byte *)m_impl + 2280));
			 }
			// atq is called on the new implementation before it is stored, matching what the
			// constructors do.
			Chilkat.Module1.atq((Chilkat.RefCountedObject *)((byte *)CallerSFtp + 2280));
			m_impl = CallerSFtp;

			return true;
		}



		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		/// <summary>
		/// For internal use only.
		/// </summary>
		protected virtual void Dispose(
			[MarshalAs(UnmanagedType.U1)]
			bool disposing	)
		{
			// An explicit Dispose calls jcs; a call with disposing false calls jct instead.
			if (disposing)
				jcs();
			else
			{
				jct();
			}
		}

		/// <summary>
		/// Releases the resources held by this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// After an explicit Dispose the runtime no longer finalizes this object, so it does
			// not reach the disposing-false path.
			System.GC.SuppressFinalize(this);
		}
	}
}
