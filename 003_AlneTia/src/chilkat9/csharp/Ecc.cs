using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Chilkat's Elliptic Curve Cryptography (ECC) object provides all you'll need to work with EC keys (both public and private keys) such as the popular secp256r1 and secp384r1 key types. The ECC object also provides DSA (with ECDSA) and Diffie-Hellman key exchange (with ECDH) functionality. It implements all Ed25519 and Curve25519 algorithms.
	/// </summary>
	public partial class Ecc : IDisposable {
		private object m_lockImpl;
		/// <summary>
		/// Null when native creation failed or a null pointer was passed; every accessor checks it
		/// before use.
		/// </summary>
		private unsafe ClsEcc *m_impl;

		public unsafe Ecc(void *impl) {
			m_impl = (ClsEcc *)impl;
			m_lockImpl = new object();
			if (m_impl != null) { Module1.atq((RefCountedObject *)m_impl); }
			Module1.so = 71;
		}


		public unsafe Ecc() {
			m_lockImpl = new object();
			m_impl = Module1.cgo();
			if (m_impl != null) { Module1.atq((RefCountedObject *)m_impl); }
			Module1.so = 71;
		}


		public unsafe void *getImpl() {
			return (void *)m_impl;
		}
		/// <summary>
		/// If true, then the various created key objects, such as the public key, private key, and shared secrets will use ASN.1 (DER) format where applicable. For example, an elliptic-curve public key would use the ECPoint syntax from X9.62 and a private key would use the ECPrivatePart type from X9.62. ASN.1/DER format is compatible with the openssl command-line tool.
		/// </summary>
		public unsafe bool AsnFormat {
			// U1 marshals the bool as a single byte, on both the return and the parameter side.
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				if (m_impl == null) { return false; }
				return Module1.cgn(m_impl);
			}


			[param:MarshalAs(UnmanagedType.U1)]
			set {
				if (m_impl != null) { Module1.cgm(m_impl,value); }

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


		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// True means explicit disposal; it runs its own cleanup and returns, so the second
			// path runs only for false.
			if (disposing)
			{
				iwf();
				return;
			}
			iwg();
		}

		public void Dispose()
		{
			Dispose(true);
			// Called after cleanup so the runtime does not finalize this instance as well.
			GC.SuppressFinalize(this);
		}

	}
}
