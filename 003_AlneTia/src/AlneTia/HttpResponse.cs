#pragma warning disable 1591

namespace Chilkat {
	using System;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

/// <summary>
/// Holds the response received for an HTTP request.
/// </summary>
	public partial class HttpResponse : IDisposable {

		private Object m_lockImpl;
		private unsafe ClsHttpResponse *m_impl;

		public unsafe HttpResponse(void *impl) {
			m_impl = (ClsHttpResponse *)impl;
			m_lockImpl = new Object();
			if (m_impl != null) Chilkatmono.atq((RefCountedObject *)m_impl);
			Chilkatmono.so = 71;
		}

		public unsafe HttpResponse() {
			m_lockImpl = new Object();
			// Takes its handle from dyb. A null result still yields a wrapper whose properties
			// report false or 0.
			m_impl = Chilkatmono.dyb();
			if (m_impl != null) Chilkatmono.atq((RefCountedObject *)m_impl);
			Chilkatmono.so = 71;
		}

		public unsafe void *getImpl() {
			return m_impl;
		}

		/// <summary>
		/// The number of bytes in the response body.
		/// </summary>
		public unsafe uint ContentLength {
			get {
				ClsHttpResponse *t_impl = (ClsHttpResponse *)m_impl;
				if (t_impl == null) { 
				    return 0;
				}
				// Unsigned, and 0 when there is no handle, so an empty body and a missing object
				// read the same.
				return Chilkatmono.dxw(t_impl);
			 }
		}

		/// <summary>
		/// Indicates whether the Chilkat sync method succeeded.
		/// </summary>
		public unsafe Boolean LastMethodSuccess {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsHttpResponse *t_impl = (ClsHttpResponse *)m_impl;
				if (t_impl == null) { 
				    return false;
				}
				return Chilkatmono.asq((ClsBase *)t_impl);
			 }
			[param:MarshalAs(UnmanagedType.U1)]
			set {
				ClsHttpResponse *t_impl = (ClsHttpResponse *)m_impl;
				if (t_impl != null) Chilkatmono.asp((ClsBase *)t_impl,value);
			}
		}

		/// <summary>
		/// The number of cookies found in the response having the "Set-Cookie" header field.
		/// </summary>
		public unsafe int NumCookies {
			get {
				ClsHttpResponse *t_impl = (ClsHttpResponse *)m_impl;
				if (t_impl == null) { 
				    return 0;
				}
				return Chilkatmono.dxq(t_impl);
			 }
		}

		/// <summary>
		/// The number of fields in the response header.
		/// </summary>
		public unsafe int NumHeaderFields {
			get {
				ClsHttpResponse *t_impl = (ClsHttpResponse *)m_impl;
				if (t_impl == null) { 
				    return 0;
				}
				return Chilkatmono.dxp(t_impl);
			 }
		}

		/// <summary>
		/// The HTTP response status code (such as 200, 404, etc.)
		/// </summary>
		public unsafe int StatusCode {
			get {
				ClsHttpResponse *t_impl = (ClsHttpResponse *)m_impl;
				if (t_impl == null) { 
				    return 0;
				}
				return Chilkatmono.dxo(t_impl);
			 }
		}

		/// <summary>
		/// Take the results of the Task object and load it into this HttpResponse object.
		/// </summary>
		/// <param name="task">The task whose results are to be loaded into this object</param>
		/// <returns>true for success, false for failure</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe Boolean LoadTaskResult(Task task) {
			// A null task, a task without a handle, or a missing result all return false and leave
			// m_impl unchanged.
			if (task == null) {
				return false;
			}
			ClsTask *ptr;
			ClsHttpResponse *tempImpl;

			ptr = (ClsTask *)task.getImpl();
			if (ptr == null) {
				return false;
			}
			// Fetches the task's result through bcb with the argument 10u and treats it as an
			// HttpResponse handle.
			tempImpl = (ClsHttpResponse *)Chilkatmono.bcb(ptr,10u);
			if (tempImpl == null) {
				return false;
			}

			// The current handle is passed to axi only after a new one has been obtained. Any
			// earlier failure therefore keeps the old response.
			if (m_impl != null) Chilkatmono.axi((RefCountedObject *)m_impl);
			// The new handle gets atq before it is stored, matching what the constructors do for a
			// non-null pointer.
			Chilkatmono.atq((RefCountedObject *)tempImpl);
			m_impl = tempImpl;
			return true;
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
			// Skipped if Dispose(true) throws, in which case the finalizer path can still run
			// later.
			GC.SuppressFinalize(this); // Let the GC know we've already disposed (see http://msdn.microsoft.com/en-us/library/b1yfkh5e).
		}
	}
}
