/*
 * Wraps a native URL object, such as the one Rest.RedirectUrl returns, exposing Port and Ssl as
 * read-only values alongside LastMethodSuccess. Unlike Rest and Rsa, the reference counter and
 * base calls take the object pointer itself with no offset.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Chilkat {
	public partial class Url : IDisposable {
		private object m_lockImpl;
		private unsafe ClsUrl* m_impl;
		public unsafe Url(void* impl)
		{
			m_impl = (ClsUrl*)impl;
			m_lockImpl = new object();

			ClsUrl* tempImpl = m_impl;
			if (tempImpl != null) {
				// No offset is added here: the object pointer itself is passed as the reference
				// counter.
				ChilkatNative._ck_refCounterAddRef((RefCountedObject*)tempImpl);
			}

			ChilkatNative.ModuleState = 71;
		}

		public unsafe Url()
		{
			m_lockImpl = new object();
			ClsUrl* tempImpl = ChilkatNative.ck_Url_Create();
			m_impl = tempImpl;
			ClsUrl* tempImpl2 = m_impl;
			if (tempImpl2 != null) {
				ChilkatNative._ck_refCounterAddRef((RefCountedObject*)tempImpl2);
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
				ClsUrl* tempImpl = m_impl;
				if (tempImpl == null) {
					return false;
				}
				// The ClsBase calls also take the pointer unchanged.
				bool retVal = ChilkatNative.ck_Base_get_LastMethodSuccess((ClsBase*)tempImpl);
				return retVal;
			}

			[param: MarshalAs(UnmanagedType.I1)]
			set {
				ClsUrl* tempImpl = m_impl;
				if (tempImpl != null) {
					ChilkatNative.ck_Base_put_LastMethodSuccess((ClsBase*)tempImpl, value);
				}
			}
		}

		/// <summary>
		/// Read-only; 0 when no native object is held.
		/// </summary>
		public unsafe int Port
		{
			get {
				ClsUrl* tempImpl = m_impl;
				if (tempImpl == null) {
					return 0;
				}
				int retVal = ChilkatNative.ck_Url_get_Port(tempImpl);
				return retVal;
			}
		}

		public unsafe bool Ssl
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get {
				ClsUrl* tempImpl = m_impl;
				if (tempImpl == null) {
					return false;
				}
				bool retVal = ChilkatNative.ck_Url_get_Ssl(tempImpl);
				return retVal;
			}
		}

		/// <summary>
		/// A true argument runs DestroyManaged and a false one runs FinalizeNative, as in the other
		/// wrappers.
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

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
