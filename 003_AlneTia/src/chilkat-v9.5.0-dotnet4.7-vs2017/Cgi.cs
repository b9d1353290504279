using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	public class Cgi : IDisposable {
		private object m_lockImpl;

		// This is the pointer to the C++ implementation object.
		private unsafe ClsCgi *m_impl;

		// --------------------------------------------------------------------
		// PUBLIC INTERFACE
		// --------------------------------------------------------------------
		// Wraps an existing C++ implementation object.
		public unsafe Cgi(void *impl) {
			// The wrapper takes ownership: disposal releases this pointer. A null pointer is
			// accepted and nothing is released.
			m_impl = (ClsCgi *)impl;
			m_lockImpl = new object();
			Module1.qn = 71;
		}


		// Creates an instance of the C++ implementation object..
		public unsafe Cgi()
		{
			m_lockImpl = new object();
			m_impl = Module1.bch();
			Module1.qn = 71;
		}

		public unsafe void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			// Both branches perform the same release.
			if (disposing) {
				_Dispose();
			} else {
				_dtorFinalize();
			}
		}

		private unsafe void _Dispose() {
			System.Threading.Monitor.Enter(m_lockImpl);
			// Both dispose paths copy the pointer, release it and null the field under the lock,
			// so repeated or concurrent disposal releases the native object only once.
			ClsCgi *tmp = m_impl;
			if (tmp != null) {
				Module1.bcg((ClsBase *)tmp);
				m_impl = null;
			}
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		private unsafe void _dtorFinalize() {
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsCgi *tmp = m_impl;
			if (tmp != null) {
				Module1.bcg((ClsBase *)tmp);
				m_impl = null;
			}
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		// Returns the pointer to the C++ implementation object
		public unsafe void *getImpl() {
			return (void *)m_impl;
		}
	}
}
