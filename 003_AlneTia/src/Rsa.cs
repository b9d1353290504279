/*
 * Wraps a native RSA object with the same structure as the REST wrapper but its own offsets: the
 * reference counter and base calls use m_impl plus 688, and the locked methods check the int at
 * offset 1376 and record status in the byte at 1380. Padding, endianness and salt settings are
 * plain pass-through properties, while GenerateKey and the two export methods run under
 * m_lockImpl. The exports return new PrivateKey or PublicKey wrappers, or null when there is no
 * native object, the check fails or the native call returns nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Chilkat {
	public partial class Rsa : IDisposable {
		private object m_lockImpl;
		/// <summary>
		/// Null when ck_Rsa_Create failed; every property then returns false or 0 and every method
		/// false or null.
		/// </summary>
		private unsafe ClsRsa* m_impl;
		public unsafe Rsa(void* impl)
		{
			m_impl = (ClsRsa*)impl;
			m_lockImpl = new object();

			ClsRsa* tempImpl = m_impl;
			if (tempImpl != null) {
				// Offset 688 plays the role 2280 plays in Rest; the same value must be used for
				// the reference count and for every ClsBase call.
				ChilkatNative._ck_refCounterAddRef((RefCountedObject*)((long)tempImpl + 688));
			}

			ChilkatNative.ModuleState = 71;
		}

		public unsafe Rsa()
		{
			m_lockImpl = new object();
			ClsRsa* tempImpl = ChilkatNative.ck_Rsa_Create();
			m_impl = tempImpl;
			ClsRsa* tempImpl2 = m_impl;
			if (tempImpl2 != null) {
				ChilkatNative._ck_refCounterAddRef((RefCountedObject*)((long)tempImpl2 + 688));
			}
			ChilkatNative.ModuleState = 71;
		}

		public unsafe void* getImpl() {
	      return (void*)m_impl;
		}

		public unsafe bool LastMethodSuccess
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get {
				ClsRsa* tempImpl = m_impl;
				if (tempImpl == null) {
					return false;
				}
				bool retVal = ChilkatNative.ck_Base_get_LastMethodSuccess((ClsBase*)((long)tempImpl + 688));
				return retVal;
			}

			[param: MarshalAs(UnmanagedType.I1)]
			set {
				ClsRsa* tempImpl = m_impl;
				if (tempImpl != null) {
					ChilkatNative.ck_Base_put_LastMethodSuccess((ClsBase*)((long)tempImpl + 688), value);
				}
			}
		}

		public unsafe bool LittleEndian
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get {
				ClsRsa* tempImpl = m_impl;
				if (tempImpl == null) {
					return false;
				}
				bool retVal = ChilkatNative.ck_Rsa_get_LittleEndian(tempImpl);
				return retVal;
			}

			[param: MarshalAs(UnmanagedType.I1)]
			set {
				ClsRsa* tempImpl = m_impl;
				if (tempImpl != null) {
					ChilkatNative.ck_Rsa_put_LittleEndian(tempImpl, value);
				}
			}
		}

		public unsafe bool NoUnpad
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get {
				ClsRsa* tempImpl = m_impl;
				if (tempImpl == null) {
					return false;
				}
				bool retVal = ChilkatNative.ck_Rsa_get_NoUnpad(tempImpl);
				return retVal;
			}

			[param: MarshalAs(UnmanagedType.I1)]
			set {
				ClsRsa* tempImpl = m_impl;
				if (tempImpl != null) {
					ChilkatNative.ck_Rsa_put_NoUnpad(tempImpl, value);
				}
			}
		}

		/// <summary>
		/// Read-only; comes from the native object and is 0 when there is none.
		/// </summary>
		public unsafe int NumBits
		{
			get {
				ClsRsa* tempImpl = m_impl;
				if (tempImpl == null) {
					return 0;
				}
				int retVal = ChilkatNative.ck_Rsa_get_NumBits(tempImpl);
				return retVal;
			}
		}

		public unsafe bool OaepPadding
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get {
				ClsRsa* tempImpl = m_impl;
				if (tempImpl == null) {
					return false;
				}
				bool retVal = ChilkatNative.ck_Rsa_get_OaepPadding(tempImpl);
				return retVal;
			}

			[param: MarshalAs(UnmanagedType.I1)]
			set {
				ClsRsa* tempImpl = m_impl;
				if (tempImpl != null) {
					ChilkatNative.ck_Rsa_put_OaepPadding(tempImpl, value);
				}
			}
		}

		public unsafe bool PkcsPadding
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get {
				ClsRsa* tempImpl = m_impl;
				if (tempImpl == null) {
					return false;
				}
				bool retVal = ChilkatNative.ck_Rsa_get_PkcsPadding(tempImpl);
				return retVal;
			}

			[param: MarshalAs(UnmanagedType.I1)]
			set {
				ClsRsa* tempImpl = m_impl;
				if (tempImpl != null) {
					ChilkatNative.ck_Rsa_put_PkcsPadding(tempImpl, value);
				}
			}
		}

		/// <summary>
		/// The wrapper passes any int through in both directions without checking it.
		/// </summary>
		public unsafe int PssSaltLen
		{
			get {
				ClsRsa* tempImpl = m_impl;
				if (tempImpl == null) {
					return 0;
				}
				int retVal = ChilkatNative.ck_Rsa_get_PssSaltLen(tempImpl);
				return retVal;
			}

			set {
				ClsRsa* tempImpl = m_impl;
				if (tempImpl != null) {
					ChilkatNative.ck_Rsa_put_PssSaltLen(tempImpl, value);
				}
			}
		}

		public unsafe PrivateKey ExportPrivateKeyObj()
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsPrivateKey* tempChilkatResultObj;
			ClsRsa* tempImpl = m_impl;
			if (tempImpl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return null;
			}
			// Same guard as in Rest but at offset 1376; on a mismatch nothing is exported and null
			// is returned.
			if (*(int*)((long)tempImpl + 1376) != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return null;
			}
			*(sbyte*)((long)tempImpl + 1380) = 0;
			// The status byte becomes 1 only for a non-null result, so a failed export leaves it
			// 0.
			tempChilkatResultObj = ChilkatNative.ck_Rsa_ExportPrivateKeyObj(m_impl);
			if (tempChilkatResultObj != null) {
				*(sbyte*)((long)m_impl + 1380) = 1;
			}
			PrivateKey result = null;
			if (tempChilkatResultObj != null) {
				// Wrapped before the lock is released; a null native result gives null rather than
				// an empty PrivateKey.
				result = new PrivateKey((void*)tempChilkatResultObj);
			}
			System.Threading.Monitor.Exit(m_lockImpl);
			return result;
		}

		public unsafe PublicKey ExportPublicKeyObj()
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsPublicKey* tempChilkatResultObj;
			ClsRsa* tempImpl = m_impl;
			if (tempImpl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return null;
			}
			if (*(int*)((long)tempImpl + 1376) != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return null;
			}
			*(sbyte*)((long)tempImpl + 1380) = 0;
			tempChilkatResultObj = ChilkatNative.ck_Rsa_ExportPublicKeyObj(m_impl);
			if (tempChilkatResultObj != null) {
				*(sbyte*)((long)m_impl + 1380) = 1;
			}
			PublicKey result = null;
			if (tempChilkatResultObj != null) {
				result = new PublicKey((void*)tempChilkatResultObj);
			}
			System.Threading.Monitor.Exit(m_lockImpl);
			return result;
		}

		/// <summary>
		/// numBits goes to the native call unchecked; the bool result is both returned and stored
		/// in the byte at offset 1380, so a failed generation leaves that byte 0.
		/// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool GenerateKey(int numBits)
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			ClsRsa* tempImpl = m_impl;
			if (tempImpl == null) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return false;
			}
			if (*(int*)((long)tempImpl + 1376) != -1726921558) {
				System.Threading.Monitor.Exit(m_lockImpl);
				return false;
			}
			*(sbyte*)((long)tempImpl + 1380) = 0;
			bool retVal = ChilkatNative.ck_Rsa_GenerateKey(m_impl, numBits);
			*(bool*)((long)m_impl + 1380) = retVal;
			System.Threading.Monitor.Exit(m_lockImpl);
			return retVal;
		}

		/// <summary>
		/// A true argument runs DestroyManaged and a false one runs FinalizeNative.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool A_0)
		{
			if (A_0) {
				DestroyManaged();
			} else {
				FinalizeNative();
			}
		}

		/// <summary>
		/// Disposes with true, then suppresses finalization for this instance.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
