using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat
{
	/// <summary>
	/// Connects to a remote SSH server and executes commands over session channels.
	/// </summary>
	public partial class Ssh : IDisposable
	{
		/// <summary>
		/// The shared object base sits 2280 bytes into the native object. Every _ChilkatObject_
		/// call gets m_impl + BaseOffset; for example, an impl at 0x1000 is passed as 0x18E8.
		/// </summary>
		private const int BaseOffset = 2280;
		/// <summary>
		/// _HttpProxyClient_ calls get m_impl + 856 (0x1000 becomes 0x1358). _Tcp_ and
		/// _SocksClient_ calls get m_impl unchanged.
		/// </summary>
		private const int HttpProxyOffset = 856;
		/// <summary>
		/// A 4-byte int at this offset must equal ObjectMagic before any method calls into native
		/// code.
		/// </summary>
		private const int MagicOffset = 2968;
		/// <summary>
		/// This is 2972 = 2968 + 4, the byte right after the magic int. Methods write 0 here before
		/// a native call and 1 after it.
		/// </summary>
		private const int ReadyFlagOffset = 2972;
		/// <summary>
		/// Methods compare the value read at MagicOffset with this. On a mismatch they return their
		/// default without touching native code.
		/// </summary>
		private const int ObjectMagic = -1726921558;

		/// <summary>
		/// Wraps an existing native object and takes its own reference to it. If the pointer is
		/// null, the wrapper holds nothing and every member returns its default.
		/// </summary>
		public unsafe Ssh(void* impl)
		{
			// Save the impl pointer.
			m_impl = new IntPtr(impl);


			m_lockImpl = new object();

			// Increment the reference count since the caller
			// is going to be storing it in a finalized language.
			// (i.e. the finalizer needs to decrement it.)
			IntPtr impl2 = m_impl;
			if (!(impl2 == IntPtr.Zero))
			    Module1._ChilkatObject_AddRef(impl2 + BaseOffset);

			// Both constructors set the same value. Keep them in step if it changes.
			Module1.EventFlags = 71;
		}


		/// <summary>
		/// Creates a new native object. If creation fails, m_impl stays zero and every member
		/// returns its default.
		/// </summary>
		public Ssh()
		{
		    m_lockImpl = new object();

		    IntPtr impl = Module1._Ssh_Create();
		    m_impl = impl;

		    // Increment the reference count since the caller
		    // is going to be storing it in a finalized language.
		    // (i.e. the finalizer needs to decrement it.)
		    if (!(impl == IntPtr.Zero))
			Module1._ChilkatObject_AddRef(impl + BaseOffset);

		    Module1.EventFlags = 71;
		}

		/// <summary>
		/// Callers that keep this pointer longer than this wrapper must take their own reference.
		/// </summary>
		public unsafe void* getImpl()
		{
			// Just return the raw impl/ptr to clients.
			// I.e. do not increment the ref-count of the object.
			return m_impl.ToPointer();
		}

		/// <summary>
		/// Serializes the public methods. Properties and LoadTaskCaller do not take this lock.
		/// </summary>
		object m_lockImpl;
		private IntPtr m_impl;

		/// <summary>
		/// Always reports true, and the setter ignores its value.
		/// </summary>
		public bool EnableEvents
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {return true;}
			[param: MarshalAs(UnmanagedType.U1)]
			set {}
		}

		public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);

		public event AbortCheckEventHandler OnAbortCheck;

		protected void raise_OnAbortCheck(object sender, AbortCheckEventArgs args)
		{
			// Copying to a local means a handler removed after the null check cannot leave a null
			// delegate to invoke.
			AbortCheckEventHandler handler = OnAbortCheck;
			if (handler != null)
				handler(sender, args);
		}

		/// <summary>
		/// Same as raise_OnAbortCheck but public, so code outside the class can raise the event.
		/// </summary>
		public void FireAbortCheck(object sender, AbortCheckEventArgs args)
		{
			AbortCheckEventHandler handler = OnAbortCheck;
			if (handler != null)
				handler(sender, args);
		}


		public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);

		public event PercentDoneEventHandler OnPercentDone;

		protected void raise_OnPercentDone(object sender, PercentDoneEventArgs args)
		{
			PercentDoneEventHandler handler = OnPercentDone;
			if (handler != null)
				handler(sender, args);
		}

		public void FirePercentDone(object sender, PercentDoneEventArgs args)
		{
			PercentDoneEventHandler handler = OnPercentDone;
			if (handler != null)
				handler(sender, args);
		}


		public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);

		public event ProgressInfoEventHandler OnProgressInfo;

		protected void raise_OnProgressInfo(object sender, ProgressInfoEventArgs args)
		{
			ProgressInfoEventHandler handler = OnProgressInfo;
			if (handler != null)
				handler(sender, args);
		}

		public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
		{
			ProgressInfoEventHandler handler = OnProgressInfo;
			if (handler != null)
				handler(sender, args);
		}


		public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);

		public event TextDataEventHandler OnTextData;

		protected void raise_OnTextData(object sender, TextDataEventArgs args)
		{
			TextDataEventHandler handler = OnTextData;
			if (handler != null)
				handler(sender, args);
		}

		public void FireTextData(object sender, TextDataEventArgs args)
		{
			TextDataEventHandler handler = OnTextData;
			if (handler != null)
				handler(sender, args);
		}


		public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);

		public event BinaryDataEventHandler OnBinaryData;

		protected void raise_OnBinaryData(object sender, BinaryDataEventArgs args)
		{
			BinaryDataEventHandler handler = OnBinaryData;
			if (handler != null)
				handler(sender, args);
		}

		public void FireBinaryData(object sender, BinaryDataEventArgs args)
		{
			BinaryDataEventHandler handler = OnBinaryData;
			if (handler != null)
				handler(sender, args);
		}


		public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

		public event TaskCompletedEventHandler OnTaskCompleted;

		protected void raise_OnTaskCompleted(object sender, TaskCompletedEventArgs args)
		{
			TaskCompletedEventHandler handler = OnTaskCompleted;
			if (handler != null)
				handler(sender, args);
		}

		public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
		{
			TaskCompletedEventHandler handler = OnTaskCompleted;
			if (handler != null)
				handler(sender, args);
		}



		/// <summary>
		/// This does not take m_lockImpl, so another thread can set it while a locked method is
		/// still running.
		/// </summary>
		public bool AbortCurrent
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Property getters return 0 or false and setters do nothing when there is no
				// native object. Properties skip the magic check.
				if (m_impl == IntPtr.Zero)
					return false;
				return Module1._ChilkatObject_get_AbortCurrent(m_impl + BaseOffset);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_impl != IntPtr.Zero)
					Module1._ChilkatObject_put_AbortCurrent(m_impl + BaseOffset, value);
			}
		}

		/// <summary>
		/// The reason code for the last rejected login attempt.
		/// </summary>
		public int AuthFailReason
		{
			get
			{
				if (m_impl == IntPtr.Zero)
					return 0;
				return Module1._Ssh_get_AuthFailReason(m_impl);
			}
		}

		/// <summary>
		/// When set to true, control characters sent to the remote SSH server will be represented by caret
		/// sequences in the log.
		/// </summary>
		public bool CaretControl
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if (m_impl == IntPtr.Zero)
					return false;
				return Module1._Ssh_get_CaretControl(m_impl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_impl != IntPtr.Zero)
					Module1._Ssh_put_CaretControl(m_impl, value);
			}
		}

		/// <summary>
		/// Provides an error code if a channel fails to open.
		/// </summary>
		public int ChannelOpenFailCode
		{
			get
			{
				if (m_impl == IntPtr.Zero)
					return 0;
				return Module1._Ssh_get_ChannelOpenFailCode(m_impl);
			}
		}

		/// <summary>
		/// The client port number to use for the connection.
		/// </summary>
		public int ClientPort
		{
			// _Tcp_ accessors take m_impl with no offset.
			get
			{
				if (m_impl == IntPtr.Zero)
					return 0;
				return Module1._Tcp_get_ClientPort(m_impl);
			}
			set
			{
				if (m_impl != IntPtr.Zero)
					Module1._Tcp_put_ClientPort(m_impl, value);
			}
		}

		/// <summary>
		/// The connect timeout, in milliseconds, when connecting to a TCP socket.
		/// </summary>
		public int ConnectTimeoutMs
		{
			get
			{
				if (m_impl == IntPtr.Zero)
					return 0;
				return Module1._Tcp_get_ConnectTimeoutMs(m_impl);
			}
			set
			{
				if (m_impl != IntPtr.Zero)
					Module1._Tcp_put_ConnectTimeoutMs(m_impl, value);
			}
		}

		/// <summary>
		/// Indicates the reason the SSH server ended the SSH session.
		/// </summary>
		public int DisconnectCode
		{
			get
			{
				if (m_impl == IntPtr.Zero)
					return 0;
				return Module1._Ssh_get_DisconnectCode(m_impl);
			}
		}

		/// <summary>
		/// Determines if compression is enabled for the client's SSH connections.
		/// </summary>
		public bool EnableCompression
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if (m_impl == IntPtr.Zero)
					return false;
				return Module1._Ssh_get_EnableCompression(m_impl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_impl != IntPtr.Zero)
					Module1._Ssh_put_EnableCompression(m_impl, value);
			}
		}

		/// <summary>
		/// When EnableSecrets is true, sensitive information such as encryption keys is also included in log output.
		/// </summary>
		public bool EnableSecrets
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if (m_impl == IntPtr.Zero)
					return false;
				return Module1._ChilkatObject_get_EnableSecrets(m_impl + BaseOffset);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_impl != IntPtr.Zero)
					Module1._ChilkatObject_put_EnableSecrets(m_impl + BaseOffset, value);
			}
		}

		/// <summary>
		/// The interval, in milliseconds, between heartbeat packets.
		/// </summary>
		public int HeartbeatMs
		{
			get
			{
				if (m_impl == IntPtr.Zero)
					return 0;
				return Module1._ChilkatObject_get_HeartbeatMs(m_impl + BaseOffset);
			}
			set
			{
				if (m_impl != IntPtr.Zero)
					Module1._ChilkatObject_put_HeartbeatMs(m_impl + BaseOffset, value);
			}
		}

		/// <summary>
		/// Port to be used in making the HTTP request to the HTTP proxy / tunneling server.
		/// </summary>
		public int HttpProxyPort
		{
			get
			{
				if (m_impl == IntPtr.Zero)
					return 0;
				// HttpProxy accessors need the HttpProxyOffset adjustment; passing BaseOffset or
				// no offset would address a different part of the object.
				return Module1._HttpProxyClient_get_HttpProxyPort(m_impl + HttpProxyOffset);
			}
			set
			{
				if (m_impl != IntPtr.Zero)
					Module1._HttpProxyClient_put_HttpProxyPort(m_impl + HttpProxyOffset, value);
			}
		}

		/// <summary>
		/// The maximum number of milliseconds to wait without receiving information from the remote SSH server.
		/// </summary>
		public int IdleTimeoutMs
		{
			get
			{
				if (m_impl == IntPtr.Zero)
					return 0;
				return Module1._Ssh_get_IdleTimeoutMs(m_impl);
			}
			set
			{
				if (m_impl != IntPtr.Zero)
					Module1._Ssh_put_IdleTimeoutMs(m_impl, value);
			}
		}

		/// <summary>
		/// Indicates if the object is currently connected to an SSH server.
		/// </summary>
		public bool IsConnected
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if (m_impl == IntPtr.Zero)
					return false;
				return Module1._Ssh_get_IsConnected(m_impl);
			}
		}

		/// <summary>
		/// If true, then the session timeline is accumulated in the session log.
		/// </summary>
		public bool KeepSessionLog
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if (m_impl == IntPtr.Zero)
					return false;
				return Module1._Ssh_get_KeepSessionLog(m_impl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_impl != IntPtr.Zero)
					Module1._Ssh_put_KeepSessionLog(m_impl, value);
			}
		}

		/// <summary>
		/// A boolean indicating the success or failure of the last method called.
		/// </summary>
		public bool LastMethodSuccess
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if (m_impl == IntPtr.Zero)
					return false;
				return Module1._ChilkatObject_get_LastMethodSuccess(m_impl + BaseOffset);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_impl != IntPtr.Zero)
					Module1._ChilkatObject_put_LastMethodSuccess(m_impl + BaseOffset, value);
			}
		}

		/// <summary>
		/// The maximum SSH packet size (in bytes) that this client can receive.
		/// </summary>
		public int MaxPacketSize
		{
			get
			{
				if (m_impl == IntPtr.Zero)
					return 0;
				return Module1._Ssh_get_MaxPacketSize(m_impl);
			}
			set
			{
				if (m_impl != IntPtr.Zero)
					Module1._Ssh_put_MaxPacketSize(m_impl, value);
			}
		}

		/// <summary>
		/// Returns the number of open channels.
		/// </summary>
		public int NumOpenChannels
		{
			get
			{
				if (m_impl == IntPtr.Zero)
					return 0;
				return Module1._Ssh_get_NumOpenChannels(m_impl);
			}
		}

		/// <summary>
		/// Indicates that the SSH password has expired and needs to be changed.
		/// </summary>
		public bool PasswordChangeRequested
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if (m_impl == IntPtr.Zero)
					return false;
				return Module1._Ssh_get_PasswordChangeRequested(m_impl);
			}
		}

		/// <summary>
		/// If true, then the connection will use IPv6 if the SSH hostname has an IPv6 address.
		/// </summary>
		public bool PreferIpv6
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if (m_impl == IntPtr.Zero)
					return false;
				return Module1._Tcp_get_PreferIpv6(m_impl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_impl != IntPtr.Zero)
					Module1._Tcp_put_PreferIpv6(m_impl, value);
			}
		}

		/// <summary>
		/// The maximum amount of time to wait between receiving packets from the remote SSH end.
		/// </summary>
		public int ReadTimeoutMs
		{
			get
			{
				if (m_impl == IntPtr.Zero)
					return 0;
				return Module1._Ssh_get_ReadTimeoutMs(m_impl);
			}
			set
			{
				if (m_impl != IntPtr.Zero)
					Module1._Ssh_put_ReadTimeoutMs(m_impl, value);
			}
		}

		/// <summary>
		/// The SOCKS proxy port number.
		/// </summary>
		public int SocksPort
		{
			get
			{
				if (m_impl == IntPtr.Zero)
					return 0;
				// _SocksClient_ accessors take m_impl with no offset.
				return Module1._SocksClient_get_SocksPort(m_impl);
			}
			set
			{
				if (m_impl != IntPtr.Zero)
					Module1._SocksClient_put_SocksPort(m_impl, value);
			}
		}

		/// <summary>
		/// The SOCKS version to use when connecting through a SOCKS proxy.
		/// </summary>
		public int SocksVersion
		{
			get
			{
				if (m_impl == IntPtr.Zero)
					return 0;
				return Module1._SocksClient_get_SocksVersion(m_impl);
			}
			set
			{
				if (m_impl != IntPtr.Zero)
					Module1._SocksClient_put_SocksVersion(m_impl, value);
			}
		}

		/// <summary>
		/// The actual SO_RCVBUF value at the OS network layer after connecting.
		/// </summary>
		public int SoRcvBuf
		{
			get
			{
				if (m_impl == IntPtr.Zero)
					return 0;
				return Module1._Tcp_get_SoRcvBuf(m_impl);
			}
		}

		/// <summary>
		/// The actual SO_SNDBUF value at the OS network layer after connecting.
		/// </summary>
		public int SoSndBuf
		{
			get
			{
				if (m_impl == IntPtr.Zero)
					return 0;
				return Module1._Tcp_get_SoSndBuf(m_impl);
			}
		}

		/// <summary>
		/// If true, any stderr output received from a channel is merged into the channel's stdout output.
		/// </summary>
		public bool StderrToStdout
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if (m_impl == IntPtr.Zero)
					return false;
				return Module1._Ssh_get_StderrToStdout(m_impl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_impl != IntPtr.Zero)
					Module1._Ssh_put_StderrToStdout(m_impl, value);
			}
		}

		/// <summary>
		/// If true, remote SSH command-line shell output will have color codes removed.
		/// </summary>
		public bool StripColorCodes
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if (m_impl == IntPtr.Zero)
					return false;
				return Module1._Ssh_get_StripColorCodes(m_impl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_impl != IntPtr.Zero)
					Module1._Ssh_put_StripColorCodes(m_impl, value);
			}
		}

		/// <summary>
		/// Indicates if the NODELAY socket option is set on the connection.
		/// </summary>
		public bool TcpNoDelay
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if (m_impl == IntPtr.Zero)
					return false;
				return Module1._Tcp_get_TcpNoDelay(m_impl);
			}
		}


		[return: MarshalAs(UnmanagedType.U1)]
		public bool ChannelIsOpen(int channelNum)
		{
			// Every return path below must call Monitor.Exit first, or the next caller on any
			// thread blocks forever. The other methods follow this same pattern.
			System.Threading.Monitor.Enter(m_lockImpl);

			if (m_impl == IntPtr.Zero)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return false;
			}

			// The magic is checked while holding the lock, so a mismatch returns false with no
			// native call.
			if (Marshal.ReadInt32(m_impl, MagicOffset) != ObjectMagic)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return false;
			}

			// The ready byte is 0 for exactly the span of the native call and is set back to 1
			// before the lock is released.
			Marshal.WriteByte(m_impl, ReadyFlagOffset, 0);
			bool retVal = Module1._Ssh_ChannelIsOpen(m_impl,channelNum);
			Marshal.WriteByte(m_impl, ReadyFlagOffset, 1);
			System.Threading.Monitor.Exit(m_lockImpl);
			return retVal;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ChannelReceivedClose(int channelNum)
		{
			System.Threading.Monitor.Enter(m_lockImpl);

			if (m_impl == IntPtr.Zero)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return false;
			}

			if (Marshal.ReadInt32(m_impl, MagicOffset) != ObjectMagic)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return false;
			}

			Marshal.WriteByte(m_impl, ReadyFlagOffset, 0);
			bool retVal = Module1._Ssh_ChannelReceivedClose(m_impl,channelNum);
			Marshal.WriteByte(m_impl, ReadyFlagOffset, 1);
			System.Threading.Monitor.Exit(m_lockImpl);
			return retVal;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ChannelReceivedEof(int channelNum)
		{
			System.Threading.Monitor.Enter(m_lockImpl);

			if (m_impl == IntPtr.Zero)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return false;
			}

			if (Marshal.ReadInt32(m_impl, MagicOffset) != ObjectMagic)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return false;
			}

			Marshal.WriteByte(m_impl, ReadyFlagOffset, 0);
			bool retVal = Module1._Ssh_ChannelReceivedEof(m_impl,channelNum);
			Marshal.WriteByte(m_impl, ReadyFlagOffset, 1);
			System.Threading.Monitor.Exit(m_lockImpl);
			return retVal;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ChannelReceivedExitStatus(int channelNum)
		{
			System.Threading.Monitor.Enter(m_lockImpl);

			if (m_impl == IntPtr.Zero)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return false;
			}

			if (Marshal.ReadInt32(m_impl, MagicOffset) != ObjectMagic)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return false;
			}

			Marshal.WriteByte(m_impl, ReadyFlagOffset, 0);
			bool retVal = Module1._Ssh_ChannelReceivedExitStatus(m_impl,channelNum);
			Marshal.WriteByte(m_impl, ReadyFlagOffset, 1);
			System.Threading.Monitor.Exit(m_lockImpl);
			return retVal;
		}

		/// <summary>
		/// Releases a channel that is no longer needed by the client.
		/// </summary>
		public void ChannelRelease(int channelNum)
		{
			System.Threading.Monitor.Enter(m_lockImpl);

			if (m_impl == IntPtr.Zero)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return;
			}

			if (Marshal.ReadInt32(m_impl, MagicOffset) != ObjectMagic)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return;
			}

			Marshal.WriteByte(m_impl, ReadyFlagOffset, 0);
			Module1._Ssh_ChannelRelease(m_impl,channelNum);
			Marshal.WriteByte(m_impl, ReadyFlagOffset, 1);
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool CheckConnection()
		{
			System.Threading.Monitor.Enter(m_lockImpl);

			if (m_impl == IntPtr.Zero)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return false;
			}

			if (Marshal.ReadInt32(m_impl, MagicOffset) != ObjectMagic)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return false;
			}

			Marshal.WriteByte(m_impl, ReadyFlagOffset, 0);
			bool retVal = Module1._Ssh_CheckConnection(m_impl);
			Marshal.WriteByte(m_impl, ReadyFlagOffset, 1);
			System.Threading.Monitor.Exit(m_lockImpl);
			return retVal;
		}

		public void ClearTtyModes()
		{
			System.Threading.Monitor.Enter(m_lockImpl);

			if (m_impl == IntPtr.Zero)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return;
			}

			if (Marshal.ReadInt32(m_impl, MagicOffset) != ObjectMagic)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return;
			}

			Marshal.WriteByte(m_impl, ReadyFlagOffset, 0);
			Module1._Ssh_ClearTtyModes(m_impl);
			Marshal.WriteByte(m_impl, ReadyFlagOffset, 1);
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Closes the session-level connection.
		/// </summary>
		public void Disconnect()
		{
			System.Threading.Monitor.Enter(m_lockImpl);

			if (m_impl == IntPtr.Zero)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return;
			}

			if (Marshal.ReadInt32(m_impl, MagicOffset) != ObjectMagic)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return;
			}

			Marshal.WriteByte(m_impl, ReadyFlagOffset, 0);
			Module1._Ssh_Disconnect(m_impl);
			Marshal.WriteByte(m_impl, ReadyFlagOffset, 1);
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		public int GetChannelExitStatus(int channelNum)
		{
			System.Threading.Monitor.Enter(m_lockImpl);

			if (m_impl == IntPtr.Zero)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    // -1 is returned both when there is no native object and when the magic check
			    // fails.
			    return -1;
			}

			if (Marshal.ReadInt32(m_impl, MagicOffset) != ObjectMagic)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return -1;
			}

			Marshal.WriteByte(m_impl, ReadyFlagOffset, 0);
			int retVal = Module1._Ssh_GetChannelExitStatus(m_impl,channelNum);
			Marshal.WriteByte(m_impl, ReadyFlagOffset, 1);
			System.Threading.Monitor.Exit(m_lockImpl);
			return retVal;
		}

		public int GetChannelNumber(int index)
		{
			System.Threading.Monitor.Enter(m_lockImpl);

			if (m_impl == IntPtr.Zero)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return -1;
			}

			if (Marshal.ReadInt32(m_impl, MagicOffset) != ObjectMagic)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return -1;
			}

			Marshal.WriteByte(m_impl, ReadyFlagOffset, 0);
			int retVal = Module1._Ssh_GetChannelNumber(m_impl,index);
			Marshal.WriteByte(m_impl, ReadyFlagOffset, 1);
			System.Threading.Monitor.Exit(m_lockImpl);
			return retVal;
		}

		public int GetReceivedNumBytes(int channelNum)
		{
			System.Threading.Monitor.Enter(m_lockImpl);

			if (m_impl == IntPtr.Zero)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return -1;
			}

			if (Marshal.ReadInt32(m_impl, MagicOffset) != ObjectMagic)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return -1;
			}

			Marshal.WriteByte(m_impl, ReadyFlagOffset, 0);
			int retVal = Module1._Ssh_GetReceivedNumBytes(m_impl,channelNum);
			Marshal.WriteByte(m_impl, ReadyFlagOffset, 1);
			System.Threading.Monitor.Exit(m_lockImpl);
			return retVal;
		}

		/// <summary>
		/// Returns the JSON data produced by the last method that provides it.
		/// </summary>
		public unsafe JsonObject LastJsonData()
		{
			System.Threading.Monitor.Enter(m_lockImpl);

			if (m_impl == IntPtr.Zero)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return null;
			}

			if (Marshal.ReadInt32(m_impl, MagicOffset) != ObjectMagic)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return null;
			}

			Marshal.WriteByte(m_impl, ReadyFlagOffset, 0);
			IntPtr retObj = Module1._ChilkatObject_LastJsonData(m_impl + BaseOffset);
			if (retObj != IntPtr.Zero)
		 	    Marshal.WriteByte(m_impl, ReadyFlagOffset, 1);

			JsonObject obj = null;
			if (retObj != IntPtr.Zero)
			    obj = new JsonObject(retObj.ToPointer());

			System.Threading.Monitor.Exit(m_lockImpl);
			return obj;
		}

		/// <summary>
		/// Loads this object with the background task's caller.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool LoadTaskCaller(Task task)
		{
		    if (task == null)
			return false;

		    IntPtr pTask = new IntPtr(task.getImpl());
		    if (pTask == IntPtr.Zero)
			return false;

		    // This returns the address of the caller's shared object base, not its start, which is
		    // why BaseOffset is subtracted below.
		    IntPtr objPtr = Module1._Task_GetCallerData(pTask,36);
		    if (objPtr == IntPtr.Zero)
			return false;

		    // This is the inverse of m_impl + BaseOffset. A base at 0x18E8 gives an impl of
		    // 0x1000.
		    IntPtr pObj = objPtr - BaseOffset;
		    // This is zero only when objPtr was exactly BaseOffset.
		    if (pObj == IntPtr.Zero)
			return false;

		    // pObj is the new impl we'll use.

		    // The caller is expecting the background task to have a reference to our C# object,
		    // so increment the ref count.
		    IntPtr oldImpl = m_impl;
		    // The old native object is released before the new one is adopted, so this wrapper
		    // never holds two references.
		    if (oldImpl != IntPtr.Zero)
			Module1._ChilkatObject_ClearAndRelease(oldImpl + BaseOffset);

		    // The reference taken here is the one this wrapper owns from now on. It is released
		    // the next time LoadTaskCaller swaps impls.
		    Module1._ChilkatObject_AddRef(pObj + BaseOffset);
		    m_impl = pObj;
		    return true;
		}

		/// <summary>
		/// disposing is true from Dispose() and runs only the managed cleanup. The false path runs
		/// only the unmanaged cleanup.
		/// </summary>
		protected virtual void Dispose(Boolean disposing)
		{
		    if (disposing)
			disposeManagedObjects();
		    else
			disposeUnManagedObjects();
		}

		public void Dispose()
		{
		    Dispose(true);
		    // This stops the finalizer from running after an explicit Dispose.
		    GC.SuppressFinalize(this);
		}

	}
}
