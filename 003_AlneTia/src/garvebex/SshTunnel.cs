using System;
using System.Runtime.InteropServices;
using System.Threading;



using System.Runtime.ExceptionServices;

namespace Chilkat {
	/// <summary>
	/// CLASS: SshTunnel
	/// </summary>
	public partial class SshTunnel : IDisposable {
		/// <summary>
		///  Handler for the OnAbortCheck event.
		/// </summary>
		/// <param name="sender">The object that fired the event</param>
		/// <param name="args">The event arguments that were generated</param>
		public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
		/// <summary>
		/// Add/remove an OnAbortCheck event handler to receive the AbortCheck events.
		/// </summary>
		public event AbortCheckEventHandler OnAbortCheck;
		/// <summary>
		/// The raise_OnAbortCheck event is called internally to fire the OnAbortCheck event.
		/// DO NOT CALL IT DIRECTLY.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnAbortCheck(Object value0,AbortCheckEventArgs value1)
		{
			// With no subscribers, nothing runs and value1 is never touched.
			if (OnAbortCheck == null)
				{
					return;
				}
			
			OnAbortCheck(value0,value1);
		}

		/// <summary>
		/// This method is called internally.
		/// </summary>
		public void FireAbortCheck(Object sender, AbortCheckEventArgs args)
		{
			// This is the public counterpart of raise_OnAbortCheck and has the same null check.
			if (OnAbortCheck != null)
			{
				OnAbortCheck(sender,args);
			}
		}

		/// <summary>
		///  Handler for the OnPercentDone event.
		/// </summary>
		/// <param name="sender">The object that fired the event</param>
		/// <param name="args">The event arguments that were generated</param>
		public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
		/// <summary>
		/// Add/remove an OnPercentDone event handler to receive the PercentDone events.
		/// </summary>
		public event PercentDoneEventHandler OnPercentDone;
		/// <summary>
		/// The raise_OnPercentDone event is called internally to fire the OnPercentDone event.
		/// DO NOT CALL IT DIRECTLY.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnPercentDone(Object value0,PercentDoneEventArgs value1)
		{
			if (OnPercentDone == null)
				{
					return;
				}
			
			OnPercentDone(value0,value1);
		}

		/// <summary>
		/// This method is called internally.
		/// </summary>
		public void FirePercentDone(Object sender, PercentDoneEventArgs args)
		{
			if (OnPercentDone != null)
			{
				OnPercentDone(sender,args);
			}
		}

		/// <summary>
		///  Handler for the OnProgressInfo event.
		/// </summary>
		/// <param name="sender">The object that fired the event</param>
		/// <param name="args">The event arguments that were generated</param>
		public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
		/// <summary>
		/// Add/remove an OnProgressInfo event handler to receive the ProgressInfo events.
		/// </summary>
		public event ProgressInfoEventHandler OnProgressInfo;
		/// <summary>
		/// The raise_OnProgressInfo event is called internally to fire the OnProgressInfo event.
		/// DO NOT CALL IT DIRECTLY.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnProgressInfo(Object value0,ProgressInfoEventArgs value1)
		{
			if (OnProgressInfo == null)
				{
					return;
				}
			
			OnProgressInfo(value0,value1);
		}

		/// <summary>
		/// This method is called internally.
		/// </summary>
		public void FireProgressInfo(Object sender, ProgressInfoEventArgs args)
		{
			if (OnProgressInfo != null)
			{
				OnProgressInfo(sender,args);
			}
		}

		/// <summary>
		///  Handler for the OnTextData event.
		/// </summary>
		/// <param name="sender">The object that fired the event</param>
		/// <param name="args">The event arguments that were generated</param>
		public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
		/// <summary>
		/// Add/remove an OnTextData event handler to receive the TextData events.
		/// </summary>
		public event TextDataEventHandler OnTextData;
		/// <summary>
		/// The raise_OnTextData event is called internally to fire the OnTextData event.
		/// DO NOT CALL IT DIRECTLY.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnTextData(Object value0,TextDataEventArgs value1)
		{
			if (OnTextData == null)
				{
					return;
				}
			
			OnTextData(value0,value1);
		}

		/// <summary>
		/// This method is called internally.
		/// </summary>
		public void FireTextData(Object sender, TextDataEventArgs args)
		{
			if (OnTextData != null)
			{
				OnTextData(sender,args);
			}
		}

		/// <summary>
		///  Handler for the OnBinaryData event.
		/// </summary>
		/// <param name="sender">The object that fired the event</param>
		/// <param name="args">The event arguments that were generated</param>
		public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
		/// <summary>
		/// Add/remove an OnBinaryData event handler to receive the BinaryData events.
		/// </summary>
		public event BinaryDataEventHandler OnBinaryData;
		/// <summary>
		/// The raise_OnBinaryData event is called internally to fire the OnBinaryData event.
		/// DO NOT CALL IT DIRECTLY.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnBinaryData(Object value0,BinaryDataEventArgs value1)
		{
			if (OnBinaryData == null)
				{
					return;
				}
			
			OnBinaryData(value0,value1);
		}

		/// <summary>
		/// This method is called internally.
		/// </summary>
		public void FireBinaryData(Object sender, BinaryDataEventArgs args)
		{
			if (OnBinaryData != null)
			{
				OnBinaryData(sender,args);
			}
		}

		/// <summary>
		///  Handler for the OnTaskCompleted event.
		/// </summary>
		/// <param name="sender">The object that fired the event</param>
		/// <param name="args">The event arguments that were generated</param>
		public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
		/// <summary>
		/// Add/remove an OnTaskCompleted event handler to receive the TaskCompleted events.
		/// </summary>
		public event TaskCompletedEventHandler OnTaskCompleted;
		/// <summary>
		/// The raise_OnTaskCompleted event is called internally to fire the OnTaskCompleted event.
		/// DO NOT CALL IT DIRECTLY.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnTaskCompleted(Object value0,TaskCompletedEventArgs value1)
		{
			if (OnTaskCompleted == null)
				{
					return;
				}
			
			OnTaskCompleted(value0,value1);
		}

		/// <summary>
		/// This method is called internally.
		/// </summary>
		public void FireTaskCompleted(Object sender, TaskCompletedEventArgs args)
		{
			if (OnTaskCompleted != null)
			{
				OnTaskCompleted(sender,args);
			}
		}

		/// <summary>
		/// Only the command methods lock on this object. The property accessors read m_impl without
		/// it.
		/// </summary>
		private object m_lockImpl;
		/// <summary>
		/// When this is null, getters return 0 or false, and setters and commands do nothing.
		/// </summary>
		private unsafe ClsSshTunnel *m_impl;
		/// <summary>
		/// Internal object.
		/// </summary>
		public unsafe SshTunnel(void *impl)
		{
			// This constructor wraps an existing native object instead of creating one.
			m_impl = (ClsSshTunnel *)impl;
			m_lockImpl = new object();
			{
				ClsSshTunnel *tmp = m_impl;
				if (tmp != null) {
					// Offset 2280 is the part of the native object passed as ClsBase or
					// RefCountedObject. LoadTaskCaller subtracts the same 2280 to get back to the
					// ClsSshTunnel, so both offsets must stay equal. LoadTaskCaller pairs this
					// call with its release of the old pointer.
					Module1.atq((RefCountedObject *)((byte *)tmp+2280));
				}
			}
			Module1.so = 71;
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public unsafe SshTunnel()
		{
			m_lockImpl = new object();
			// A null result leaves a wrapper whose members all fall back to 0 or false and no-ops.
			ClsSshTunnel *tmp = Module1.hdh();
			m_impl = tmp;
			if (tmp != null) {
				Module1.atq((RefCountedObject *)((byte *)tmp+2280));
			}
			Module1.so = 71;
		}

		/// <summary>
		/// Provides access to the internal C/C++ implementation object.  Intended for internal use only.
		/// </summary>
		public unsafe void *getImpl()
		{
			return m_impl;
		}


		/// <summary>
		/// Added in v9.5.0.40. Enables or disables event callbacks in a language-specific way. 
		/// If true, events are enabled. If false, events are disabled. Events are enabled by 
		/// default. Setting this property to false is intended to disable event callbacks in 
		/// languages such as Node.js, where events are asynchronous and setting this property to 
		/// false disables the creation of asynchronous callback objects. Disabling event callbacks 
		/// on platforms that do not suppor events is irrelevant.
		/// </summary>
		public bool EnableEvents {
			[return: MarshalAs(UnmanagedType.U1)]
			get { return true; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { /* NOP */ }
		}

		/// <summary>
		/// (Default = FALSE) If this property is true, the currently running async 
		/// method of an object instance aborts as soon as possible, where the async 
		/// method returns with a failed status and LastError information indicating 
		/// the method was aborted. It is automatically reset to false when the abort occurs.
		/// </summary>
		public unsafe bool AbortCurrent {
			[return: MarshalAs(UnmanagedType.U1)]
			get { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp == null) {
					return (bool)false;
				}
				// AbortCurrent, EnableSecrets and LastMethodSuccess all act on the sub-object at
				// offset 2280.
				return Module1.bah((ClsBase *)((byte *)tmp+2280));
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp != null) {
					Module1.bag((ClsBase *)((byte *)tmp+2280),value);
				}
			}
		}


		/// <summary>
		/// (Default = 20000) The connection timeout in milliseconds. Socket connection attempts
		/// are aborted after this amount of time had elapsed.
		/// </summary>
		public unsafe int ConnectTimeoutMs {
			get { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp == null) {
					return (int)0;
				}
				// TCP settings use the pointer at offset 0, the HTTP proxy uses offset 856, and
				// the base uses 2280. Passing the wrong offset addresses a different sub-object.
				return Module1.fzm((_clsTcp *)tmp);
			}
			set { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp != null) {
					Module1.fzl((_clsTcp *)tmp,value);
				}
			}
		}


		/// <summary>
		/// (Default = 22) The SSH TCP port on the SSH server. The standard SSH port is 22, but 
		/// some hosts may choose to use an alternate port.
		/// </summary>
		public unsafe int DestPort {
			get { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp == null) {
					return (int)0;
				}
				return Module1.hcw(tmp);
			}
			set { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp != null) {
					Module1.hcv(tmp,value);
				}
			}
		}


		/// <summary>
		/// (Default = false) Set to true to use dynamic port-forwarding.
		/// </summary>
		public unsafe bool DynamicPortForwarding {
			[return: MarshalAs(UnmanagedType.U1)]
			get { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp == null) {
					return (bool)false;
				}
				return Module1.hcu(tmp);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp != null) {
					Module1.hct(tmp,value);
				}
			}
		}


		public unsafe bool EnableSecrets {
			[return: MarshalAs(UnmanagedType.U1)]
			get { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp == null) {
					return (bool)false;
				}
				return Module1.atg((ClsBase *)((byte *)tmp+2280));
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp != null) {
					Module1.atf((ClsBase *)((byte *)tmp+2280),value);
				}
			}
		}


		/// <summary>
		/// (Default = 8080) The TCP port that the HTTP proxy server is listening on. 
		/// This property only applies if connecting through an HTTP proxy.
		/// </summary>
		public unsafe int HttpProxyPort {
			get { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp == null) {
					return (int)0;
				}
				// The HTTP proxy client lives at offset 856 inside the native object.
				return Module1.dcf((_clsHttpProxyClient *)((byte *)tmp+856));
			}
			set { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp != null) {
					Module1.dce((_clsHttpProxyClient *)((byte *)tmp+856),value);
				}
			}
		}


		/// <summary>
		/// (Default = 0) The maximum number of milliseconds that connections may be idle before 
		/// being disconnected. For example, when set to 20,000 then an SSH client connection will 
		/// be disconnected after being idle for 20 seconds. When this property is 0 (or less), 
		/// idle connections are regarded as infinite and will never be disconnected.
		/// </summary>
		public unsafe int IdleTimeoutMs {
			get { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp == null) {
					return (int)0;
				}
				// The value is stored unsigned. Setting -1 stores 4294967295, and the int cast
				// turns it back into -1, so the documented "0 or less" values survive the round
				// trip.
				return (int)Module1.hcr(tmp);
			}
			set { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp != null) {
					Module1.hcq(tmp,(uint)value);
				}
			}
		}


		/// <summary>
		/// Returns true of an incoming SSH client connection is being processed.
		/// </summary>
		public unsafe bool IsAccepting {
			[return: MarshalAs(UnmanagedType.U1)]
			get { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp == null) {
					return (bool)false;
				}
				return Module1.hcl(tmp);
			}
		}


		/// <summary>
		/// (Default = false) Set to true to keep a log of all accepted (i.e. incoming) SSH client connections. 
		/// </summary>
		public unsafe bool KeepAcceptLog {
			[return: MarshalAs(UnmanagedType.U1)]
			get { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp == null) {
					return (bool)false;
				}
				return Module1.hck(tmp);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp != null) {
					Module1.hcj(tmp,value);
				}
			}
		}


		public unsafe bool KeepTunnelLog {
			[return: MarshalAs(UnmanagedType.U1)]
			get { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp == null) {
					return (bool)false;
				}
				return Module1.hci(tmp);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp != null) {
					Module1.hch(tmp,value);
				}
			}
		}


		/// <summary>
		/// Indicates the success or failure of the most recent method that finished. This property 
		/// is available as a convenience to programmers of interpretive languages that don't support
		/// by-reference arguments. For example, consider the following VBScript code: 
		/// success = object.Method(arg1, arg2) If Not success Then
		/// WScript.Echo object.LastErrorText Else
		/// ' do something else
		/// End If 
		/// It is recommended that this VBScript code be written as: 
		/// object.Method arg1, arg2
		/// If object.LastMethodSuccess <> 1 Then
		/// WScript.Echo object.LastErrorText
		/// Else
		/// ' do something else
		/// End If 
		/// </summary>
		public unsafe bool LastMethodSuccess {
			[return: MarshalAs(UnmanagedType.U1)]
			get { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp == null) {
					return (bool)false;
				}
				return Module1.asq((ClsBase *)((byte *)tmp+2280));
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp != null) {
					Module1.asp((ClsBase *)((byte *)tmp+2280),value);
				}
			}
		}


		/// <summary>
		/// Returns the port that is listening for incoming SSH client connections, or 
		/// 0 if no tunnel is open.
		/// </summary>
		public unsafe int ListenPort {
			get { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp == null) {
					return (int)0;
				}
				return Module1.hce(tmp);
			}
		}


		/// <summary>
		/// (Default = 0) The outbound TCP port on the local machine for the SSH client connection 
		/// to the Chilkat SSH Tunnel server. If zero, then a currently unused TCP port is automatically 
		/// selected by the system.
		/// </summary>
		public unsafe int OutboundBindPort {
			get { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp == null) {
					return (int)0;
				}
				return Module1.hcb(tmp);
			}
			set { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp != null) {
					Module1.hca(tmp,value);
				}
			}
		}


		/// <summary>
		/// If both IPv6 and IPv4 addresses are available then the IPv6 address is used if PreferIpv6
		/// is true. If both IPv6 and IPv4 addresses are available, then the IPv4 address is used if 
		/// PreferIpv6 is false.
		/// </summary>
		public unsafe bool PreferIpv6 {
			[return: MarshalAs(UnmanagedType.U1)]
			get { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp == null) {
					return (bool)false;
				}
				return Module1.dbd((_clsTcp *)tmp);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp != null) {
					Module1.dbc((_clsTcp *)tmp,value);
				}
			}
		}


		/// <summary>
		/// (Default = 1080) The socks server TCP port.
		/// </summary>
		public unsafe int SocksPort {
			get { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp == null) {
					return (int)0;
				}
				// The SOCKS settings use the same offset-0 pointer as the TCP settings.
				return Module1.daa((_clsSocksClient *)tmp);
			}
			set { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp != null) {
					Module1.czz((_clsSocksClient *)tmp,value);
				}
			}
		}


		/// <summary>
		/// (Default = 5) The socks server version.
		/// </summary>
		public unsafe int SocksVersion {
			get { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp == null) {
					return (int)0;
				}
				return Module1.czw((_clsSocksClient *)tmp);
			}
			set { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp != null) {
					Module1.czv((_clsSocksClient *)tmp,value);
				}
			}
		}


		/// <summary>
		/// Queries the receive buffer size that was actually set for the socket.
		/// </summary>
		public unsafe int SoRcvBuf {
			get { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp == null) {
					return (int)0;
				}
				return Module1.czu((_clsTcp *)tmp);
			}
		}


		/// <summary>
		/// Queries for the actual send buffer size accepted by the socket.
		/// </summary>
		public unsafe int SoSndBuf {
			get { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp == null) {
					return (int)0;
				}
				return Module1.czt((_clsTcp *)tmp);
			}
		}


		/// <summary>
		/// Queries for the actual value of the TCP_NODELAY flag. It may be false
		/// even if the application has attempted to set it to true. This would occur if Chilkat were unable
		/// to set the option for some reason.
		/// </summary>
		public unsafe bool TcpNoDelay {
			[return: MarshalAs(UnmanagedType.U1)]
			get { 
				ClsSshTunnel *tmp = m_impl;
				if (tmp == null) {
					return (bool)false;
				}
				return Module1.ghg((_clsTcp *)tmp);
			}
		}


		/// <summary>
		/// Closes the SSH tunnel. Must be called sometime after StartTunnel is called. If specific
		/// non-SSH client connections were accepted, this method will cause those connections proxying to the 
		/// SSH server to be disconnected.
		/// waitForThreads: 
		/// If true, then the calling thread will not return until all background threads
		/// have exited. (The CloseTunnel method returns immediately in all cases, but it takes
		/// some time before all background threads have exited. This includes threads used
		/// internally by the class stack.)
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool CloseTunnel([MarshalAs(UnmanagedType.U1)] bool waitForThreads)
		{
			// The lock is held until each return, and every exit path calls Monitor.Exit itself.
			Monitor.Enter(m_lockImpl);
			ClsSshTunnel *m_ref = (ClsSshTunnel *)m_impl;

			if (m_ref == null) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}

			// The native call is made only when the int at offset 2968 equals this fixed value.
			// Any other value returns false without touching native state.
			if (*(int *)((byte *)m_ref+2968) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			*((byte *)m_ref+2972) = 0;
			// The byte at 2972 is cleared before the call and set to its result afterwards, so it
			// reads 0 while the call runs and after a failure.
			bool retVal = Module1.hbp(m_impl,waitForThreads);
			*(bool *)((byte *)m_impl+2972) = retVal;
			Monitor.Exit(m_lockImpl);
			return retVal;
		}


		/// <summary>
		/// Disconnects all clients, but keeps the SSH tunnel open so that the server can continue to 
		/// handle incoming client connections.
		/// waitForThreads: 
		/// If true, then the calling thread will not return until all background threads
		/// have exited. (The DisconnectAllClients method returns immediately in all cases, but it takes
		/// some time before all background threads have exited. This includes threads used
		/// internally by the class stack.)
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool DisconnectAllClients([MarshalAs(UnmanagedType.U1)] bool waitForThreads)
		{
			Monitor.Enter(m_lockImpl);
			ClsSshTunnel *m_ref = (ClsSshTunnel *)m_impl;

			if (m_ref == null) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}

			// The same offset-2968 check as CloseTunnel: a mismatch returns false before any
			// native call.
			if (*(int *)((byte *)m_ref+2968) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			*((byte *)m_ref+2972) = 0;
			// The byte at 2972 follows the same clear-then-store-result sequence as CloseTunnel.
			bool retVal = Module1.hbl(m_impl,waitForThreads);
			*(bool *)((byte *)m_impl+2972) = retVal;
			Monitor.Exit(m_lockImpl);
			return retVal;
		}


		/// <summary>
		/// Returns true if the SSH Tunnel has an outbound SSH connection to the SSH server. Returns false 
		/// if the SSH Tunnel does not already exist.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsSshConnected()
		{
			Monitor.Enter(m_lockImpl);
			ClsSshTunnel *m_ref = (ClsSshTunnel *)m_impl;

			if (m_ref == null) {
				Monitor.Exit(m_lockImpl);
				return false;
			}

			// The same offset-2968 check applies here, but failing it just yields false, the same
			// answer as "not connected".
			if (*(int *)((byte *)m_ref+2968) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return false;
			}
			*((byte *)m_ref+2972) = 0;
			bool retVal = Module1.hbj(m_impl);
			*((byte *)m_impl+2972) = 1;
			Monitor.Exit(m_lockImpl);
			return retVal;
		}


		/// <summary>
		/// Loads the caller of the task's async method.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool LoadTaskCaller(Task task)
		{
			ClsSshTunnel *m_ref;
			ClsSshTunnel *m_other;
			// A null task, or a task without a native object, returns false and keeps the current
			// m_impl.
			if (task == null) { return false; }
			ClsTask *task_ref = (ClsTask *)task.getImpl();
			if (task_ref == null) { return (bool)false; }
			ClsBase *tmpClsBase = Module1.axj(task_ref,37u);
			// Subtracting 2280 reverses the base offset that the constructors add. A null base
			// yields a null m_ref, not a pointer 2280 bytes below zero.
			m_ref = tmpClsBase == null ? null : (ClsSshTunnel *)((byte *)tmpClsBase-2280);
			// Every early return happens before the old reference is released, so a failed load
			// leaves the wrapper unchanged.
			if (m_ref == null) { return (bool)false; }
			m_other = m_impl;
			// The old object is released before the new one gains a reference.
			if (m_other != null) {
				// Release the reference to the old m_impl
				Module1.axi((RefCountedObject *)((byte *)m_other+2280));
			}
			// Add a reference for the new m_impl
			Module1.atq((RefCountedObject *)((byte *)m_ref+2280));
			// From here on, every property and command acts on the object recovered from the task.
			m_impl = m_ref;
			return (bool)true;
		}


		/// <summary>
		/// Called at any time to stop accepting more SSH connections. And, there is no need to call this if you call CloseTunnel.
		/// (The SSH Tunnel server only accepts incoming connections until the CloseTunnel method is called.)
		/// waitForThread: 
		/// If true, then the calling thread will not return until after the accept thread
		/// exits. (The StopAccepting method returns immediately in all cases, but it takes
		/// some time before the accept thread has exited.)
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool StopAccepting([MarshalAs(UnmanagedType.U1)] bool waitForThread)
		{
			Monitor.Enter(m_lockImpl);
			ClsSshTunnel *m_ref = (ClsSshTunnel *)m_impl;

			if (m_ref == null) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}

			// The same offset-2968 check as CloseTunnel applies before the native call.
			if (*(int *)((byte *)m_ref+2968) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			*((byte *)m_ref+2972) = 0;
			// The byte at 2972 is cleared before the call and holds its result afterwards, as in
			// CloseTunnel.
			bool retVal = Module1.hbg(m_impl,waitForThread);
			*(bool *)((byte *)m_impl+2972) = retVal;
			Monitor.Exit(m_lockImpl);
			return retVal;
		}


		/// <summary>
		/// This attribute lets the method handle corrupted-state exceptions raised by native code
		/// while releasing. disposing is true from Dispose() and false on the finalizer path.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			if (disposing) {
				ReleaseImpl();
			} else {
				FinalizeImpl();
			}
		}

		/// <summary>
		/// Dispose pattern.
		/// </summary>
    	public void Dispose() {
        	// Finalization is suppressed after the release, so the finalizer path does not run for
        	// an object that has already been released.
        	Dispose(true);
        	GC.SuppressFinalize(this);
    	}
	}
}
