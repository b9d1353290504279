/*
 * Wraps a native JWT object behind a raw pointer. A constructor adopts the given pointer or
 * creates one with Module1.eov, passes a non-null pointer to Module1.atq and sets Module1.so.
 * Properties forward without locking and return false when the pointer is null. GenNumericDate
 * locks, checks the pointer and tag, calls native code and unlocks.
 */
using System;
using Chilkat;

namespace Chilkat {

	public partial class Jwt : IDisposable {
		/// <summary>
		/// The int at offset 688 must equal this; a mismatch makes GenNumericDate return -1 without
		/// calling native code.
		/// </summary>
		private const int kTagNormal = -1726921558;

		private object m_lockImpl;

		private unsafe ClsJwt* m_impl;

		public unsafe Jwt(void* impl)
		{
			m_impl = (ClsJwt*) impl;
			m_lockImpl = new object();
			if (m_impl != null) {
				Chilkat.Module1.atq((RefCountedObject*) m_impl);
			}
			Chilkat.Module1.so = 71;
		}

		public unsafe Jwt()
		{
			m_lockImpl = new object();
			// If Module1.eov returns null, AutoCompact and LastMethodSuccess read false, their
			// setters do nothing, and GenNumericDate returns -1.
			m_impl = Chilkat.Module1.eov();
			if (m_impl != null) {
				Chilkat.Module1.atq((RefCountedObject*) m_impl);
			}
			Chilkat.Module1.so = 71;
		}

		public unsafe void* getImpl()
		{
			return m_impl;
		}

		public unsafe bool AutoCompact {
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get {
				if (m_impl == null) {
					return false;
				}
				return Chilkat.Module1.eou(m_impl);
			}
			[param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set {
				if (m_impl != null) {
					Chilkat.Module1.eot(m_impl, value);
				}
			}
		}

		public unsafe bool LastMethodSuccess {
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get {
				if (m_impl == null) {
					return false;
				}
				return Chilkat.Module1.asq((ClsBase*) m_impl);
			}
			[param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set {
				if (m_impl != null) {
					Chilkat.Module1.asp((ClsBase*) m_impl, value);
				}
			}
		}

		/// <summary>
		/// Returns -1 for a null pointer or a failed tag check, otherwise Module1.eop's result for
		/// numSecOffset. The byte at 692 is 0 during the call and 1 after it.
		/// </summary>
		public unsafe int GenNumericDate(int numSecOffset)
		{
			global::System.Threading.Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				global::System.Threading.Monitor.Exit(m_lockImpl);
				return -1;
			}
			if (*(int*) ((byte*) m_impl + 688) != kTagNormal) {
				global::System.Threading.Monitor.Exit(m_lockImpl);
				return -1;
			}
			*(sbyte*) ((byte*) m_impl + 692) = 0;
			int val = Chilkat.Module1.eop(m_impl, numSecOffset);
			*(sbyte*) ((byte*) m_impl + 692) = 1;
			global::System.Threading.Monitor.Exit(m_lockImpl);
			return val;
		}

		/// <summary>
		/// Dispose() reaches here with true and calls jac; false calls jad.
		/// </summary>
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
		{
			if (A_0) {
				this.jac();
			} else {
				this.jad();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
		}
	}

}
