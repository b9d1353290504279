using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Chilkat's EdDSA object provides all you'll need to generate new keys, work with existing keys, and to generate and verify ED25519/ED448 signatures.
	/// </summary>
	public partial class EdDSA : IDisposable {
		private object m_lockImpl;
		private unsafe ClsEdDSA *m_impl;

		/// <summary>
		/// A null pointer leaves the wrapper inert: LastMethodSuccess reads false and setting it
		/// does nothing.
		/// </summary>
		public unsafe EdDSA(void *impl) {
			m_impl = (ClsEdDSA *)impl;
			m_lockImpl = new object();
			if (m_impl != null) { Module1.atq((RefCountedObject *)m_impl); }
			Module1.so = 71;
		}


		public unsafe EdDSA() {
			m_lockImpl = new object();
			m_impl = Module1.cgx();
			if (m_impl != null) { Module1.atq((RefCountedObject *)m_impl); }
			Module1.so = 71;
		}


		public unsafe void *getImpl() {
			return (void *)m_impl;
		}


		/// <summary>
		/// The result from the most recently invoked method.
		/// </summary>
		public unsafe bool LastMethodSuccess {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				if (m_impl == null) { return false; }
				return Module1.asq((ClsBase *)m_impl);
			}


			[param:MarshalAs(UnmanagedType.U1)]
			set {
				if (m_impl != null) { Module1.asp((ClsBase *)m_impl,value); }

			}
		}


		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Exactly one of the two cleanup paths runs per call, chosen by disposing.
			if (disposing)
			{
				iwj();
				return;
			}
			iwk();
		}

		public void Dispose()
		{
			Dispose(true);
			// Suppressing finalization after Dispose(true) keeps a finalizer, if any, from running
			// a second cleanup for this instance.
			GC.SuppressFinalize(this);
		}

	}
}
