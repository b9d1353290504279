using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	///  <b>Note:</b> The DSA object is DEPRECATED in favor of <a href="Ecc.html">Elliptic Curve Cryptography</a>.
	/// </summary>
	public partial class Dsa : IDisposable {
		/// <summary>
		/// Held by every method that calls into the native object, so such calls on one instance
		/// never overlap; property accessors do not take it.
		/// </summary>
		private object m_lockImpl;
		private unsafe ClsDsa *m_impl;

		/// <summary>
		/// Wraps a pointer created elsewhere. A null pointer is accepted: getters then return 0 or
		/// false, setters do nothing and methods return false.
		/// </summary>
		public unsafe Dsa(void *impl) {
			m_impl = (ClsDsa *)impl;
			m_lockImpl = new object();
			if (m_impl != null) { Module1.atq((RefCountedObject *)m_impl); }
			Module1.so = 71;
		}


		public unsafe Dsa() {
			m_lockImpl = new object();
			m_impl = Module1.cfg();
			if (m_impl != null) { Module1.atq((RefCountedObject *)m_impl); }
			Module1.so = 71;
		}


		public unsafe void *getImpl() {
			return (void *)m_impl;
		}


		/// <summary>
		/// The size of the DSA group when creating a DSA key pair. Can be 1024 (the default), 2048, or 3072.
		/// If creating many keys, it is suggested to first initialize this property and then call GenKey repeatedly.
		/// </summary>
		public unsafe int GroupSize {
			get {
				if (m_impl == null) { return 0; }
				return Module1.cff(m_impl);
			}


			set {
				if (m_impl != null) { Module1.cfe(m_impl,value); }

			}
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


		/// <summary>
		/// Generates a new random DSA key of a given bit length. The bitLen can be either 1024, 2048 or 3072 (default is 1024).
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool GenKey(int numBits) {
			lock(m_lockImpl) {
				ClsDsa *m_imp = m_impl;
				if (m_imp == null) { return false; }
				// A native object whose header lacks the expected magic value is refused with
				// false before any native call.
				if (m_imp->m_magic != unchecked((int)0x991144AA)) { return false; }
				// The count is cleared for the call and set to 1 only on success, so a failed call
				// leaves it at 0.
				m_imp->m_inUseCount = 0;
				bool retVal = Module1.cek(m_impl,numBits);
				m_impl->m_inUseCount = retVal ? 1 : 0;
				return retVal;
			}
		}


		/// <summary>
		/// DEPRECATED - Use GenKey instead.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool GenKey2(int keyLenBits, int modLenBits) {
			lock(m_lockImpl) {
				ClsDsa *m_imp = m_impl;
				if (m_imp == null) { return false; }
				if (m_imp->m_magic != unchecked((int)0x991144AA)) { return false; }
				m_imp->m_inUseCount = 0;
				bool retVal = Module1.cej(m_impl,keyLenBits,modLenBits);
				m_impl->m_inUseCount = retVal ? 1 : 0;
				return retVal;
			}
		}


		/// <summary>
		/// Computes a DSA signature based on a hash. The hash (HashBytes) must be pre-computed.
		/// The signature is returned in r and s.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SignHash() {
			lock(m_lockImpl) {
				ClsDsa *m_imp = m_impl;
				if (m_imp == null) { return false; }
				if (m_imp->m_magic != unchecked((int)0x991144AA)) { return false; }
				m_imp->m_inUseCount = 0;
				bool retVal = Module1.cdt(m_impl);
				m_impl->m_inUseCount = retVal ? 1 : 0;
				return retVal;
			}
		}


		/// <summary>
		/// Verifies a DSA signature (again, based on a hash):  The pre-computed hash is the HashBytes.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Verify() {
			lock(m_lockImpl) {
				ClsDsa *m_imp = m_impl;
				if (m_imp == null) { return false; }
				if (m_imp->m_magic != unchecked((int)0x991144AA)) { return false; }
				m_imp->m_inUseCount = 0;
				bool retVal = Module1.cdi(m_impl);
				m_impl->m_inUseCount = retVal ? 1 : 0;
				return retVal;
			}
		}


		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool VerifyKey() {
			lock(m_lockImpl) {
				ClsDsa *m_imp = m_impl;
				if (m_imp == null) { return false; }
				if (m_imp->m_magic != unchecked((int)0x991144AA)) { return false; }
				m_imp->m_inUseCount = 0;
				bool retVal = Module1.cdh(m_impl);
				// Unlike the other methods, the count is set to 1 whatever the result.
				m_impl->m_inUseCount = 1;
				return retVal;
			}
		}


		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Explicit disposal passes true and returns after its own cleanup; any other caller
			// gets the second path, so exactly one of the two runs.
			if (disposing)
			{
				iwd();
				return;
			}
			iwe();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

	}
}
