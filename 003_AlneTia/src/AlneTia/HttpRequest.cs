#pragma warning disable 1591

namespace Chilkat {
	using System;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;
	using System.Security;

/// <summary>
/// Holds an HTTP request: its header fields and params.
/// </summary>
	public partial class HttpRequest : IDisposable {

		private Object m_lockImpl;
		/// <summary>
		/// Null when dwu returned nothing. Properties then report false or 0, and RemoveAllParams
		/// does nothing.
		/// </summary>
		private unsafe ClsHttpRequest *m_impl;

		public unsafe HttpRequest(void *impl) {
			m_impl = (ClsHttpRequest *)impl;
			m_lockImpl = new Object();
			// Same handle handling as the other constructor and as HttpCurl.
			if (m_impl != null) Chilkatmono.atq((RefCountedObject *)m_impl);
			Chilkatmono.so = 71;
		}

		public unsafe HttpRequest() {
			m_lockImpl = new Object();
			m_impl = Chilkatmono.dwu();
			if (m_impl != null) Chilkatmono.atq((RefCountedObject *)m_impl);
			Chilkatmono.so = 71;
		}

		/// <summary>
		/// Returns the stored pointer without calling atq for the caller.
		/// </summary>
		public unsafe void *getImpl() {
			return m_impl;
		}

		/// <summary>
		/// Indicates whether the Chilkat sync method succeeded.
		/// </summary>
		public unsafe Boolean LastMethodSuccess {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsHttpRequest *t_impl = (ClsHttpRequest *)m_impl;
				if (t_impl == null) { 
				    return false;
				}
				return Chilkatmono.asq((ClsBase *)t_impl);
			 }
			[param:MarshalAs(UnmanagedType.U1)]
			set {
				ClsHttpRequest *t_impl = (ClsHttpRequest *)m_impl;
				if (t_impl != null) Chilkatmono.asp((ClsBase *)t_impl,value);
			}
		}

		/// <summary>
		/// The number of fields in the request header.
		/// </summary>
		public unsafe int NumHeaderFields {
			get {
				ClsHttpRequest *t_impl = (ClsHttpRequest *)m_impl;
				if (t_impl == null) { 
				    return 0;
				}
				return Chilkatmono.dwh(t_impl);
			 }
		}

		/// <summary>
		/// The number of current defined params.
		/// </summary>
		public unsafe int NumParams {
			get {
				ClsHttpRequest *t_impl = (ClsHttpRequest *)m_impl;
				if (t_impl == null) { 
				    return 0;
				}
				return Chilkatmono.dwg(t_impl);
			 }
		}

		/// <summary>
		/// If true, an HTTP content-type is formed that contains the Charset as specified by
		/// the HttpRequest.Charset property. (If the charset is specified in the Content-Type header,
		/// then this property has no effect.) If false, no Charset is automatically sent in the Content-Type.
		/// </summary>
		public unsafe Boolean SendCharset {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsHttpRequest *t_impl = (ClsHttpRequest *)m_impl;
				if (t_impl == null) { 
				    return false;
				}
				return Chilkatmono.dwd(t_impl);
			 }
			[param:MarshalAs(UnmanagedType.U1)]
			set {
				ClsHttpRequest *t_impl = (ClsHttpRequest *)m_impl;
				if (t_impl != null) Chilkatmono.dwc(t_impl,value);
			}
		}

		/// <summary>
		/// Clears all request params.
		/// </summary>
		public unsafe void RemoveAllParams() {
			// Held for the whole call. Each early return below exits the monitor itself, so a new
			// return path must do the same.
			System.Threading.Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return;
			}
			// The native call runs only when the int at offset 688 equals this constant. Otherwise
			// the method returns without touching the handle.
			if (*(int *)((long)m_impl + 688) != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return;
			}
			*(byte *)((long)m_impl + 692) = (byte)0;
			// The byte at offset 692 is 0 while dvc runs and is set back to 1 afterward. The order
			// of these three steps must be kept.
			Chilkatmono.dvc(m_impl);
			*(byte *)((long)m_impl + 692) = (byte)1;
			System.Threading.Monitor.Exit(m_lockImpl);
			return;
		}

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
			GC.SuppressFinalize(this); // Let the GC know we've already disposed (see http://msdn.microsoft.com/en-us/library/b1yfkh5e).
		}
	}
}
