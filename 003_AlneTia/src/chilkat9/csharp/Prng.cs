/*
 * Wraps a native PRNG object: each constructor either adopts a given pointer or obtains one from
 * Module1.fvn, and passes any non-null pointer to Module1.atq. Members check for a null pointer,
 * and RandomInt also serializes calls on a per-instance lock.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// The Chilkat PRNG implements a Pseudo-Random Number Generator (PRNG).
	/// </summary>
	public partial class Prng : IDisposable {
		private object m_lockImpl;
		private unsafe ClsPrng *m_impl;

		public unsafe Prng(void *impl) {
			m_impl = (ClsPrng *)impl;
			m_lockImpl = new object();
			if (m_impl != null) { Module1.atq((RefCountedObject *)m_impl); }
			Module1.so = 71;
		}


		public unsafe Prng() {
			m_lockImpl = new object();
			m_impl = Module1.fvn();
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
				// Without a native object the getter reports false rather than dereferencing null.
				if (m_impl == null) { return false; }
				return Module1.asq((ClsBase *)m_impl);
			}


			[param:MarshalAs(UnmanagedType.U1)]
			set {
				if (m_impl != null) { Module1.asp((ClsBase *)m_impl,value); }

			}
		}


		/// <summary>
		/// Returns a random integer between and including low and high.
		/// </summary>
		public unsafe int RandomInt(int low, int high) {
			lock(m_lockImpl) {
				ClsPrng *m_imp = m_impl;
				// Returns -1 when the pointer is null or its m_magic field doesn't match the
				// expected tag.
				if (m_imp == null) { return -1; }
				if (m_imp->m_magic != unchecked((int)0x991144AA)) { return -1; }
				// m_inUseCount is 0 during the native call and set to 1 afterwards, whatever the
				// result.
				m_imp->m_inUseCount = 0;
				int retVal = Module1.fva(m_impl,low,high);
				m_impl->m_inUseCount = 1;
				return retVal;
			}
		}


		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Dispose(true) calls iwh; the finalizer path calls iwi.
			if (disposing)
			{
				iwh();
				return;
			}
			iwi();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

	}
}
