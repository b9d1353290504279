/*
 * Wraps a native JWS object held through a raw pointer and serialises method calls with a
 * per-instance lock. Both constructors leave m_impl either null or passed to Module1.atq, then set
 * Module1.so. Properties forward straight to Module1 functions without locking and fall back to
 * false or 0 when m_impl is null. Methods take m_lockImpl, check the pointer and the tag word at
 * offset 688, clear the byte at offset 692 around the native call and release the lock before
 * returning.
 */
using System;
using Chilkat;

namespace Chilkat {

	public partial class Jws : IDisposable {
		/// <summary>
		/// The int at byte offset 688 of the native object must equal this before any method calls
		/// into it; any other value makes the method return its failure value.
		/// </summary>
		private const int kTagNormal = -1726921558;

		private object m_lockImpl;

		private unsafe ClsJws* m_impl;

		/// <summary>
		/// Adopts an existing native pointer; with null, properties and methods return false, 0,
		/// null or -1 instead of calling native code.
		/// </summary>
		public unsafe Jws(void* impl)
		{
			m_impl = (ClsJws*) impl;
			m_lockImpl = new object();
			if (m_impl != null) {
				Chilkat.Module1.atq((RefCountedObject*) m_impl);
			}
			Chilkat.Module1.so = 71;
		}

		public unsafe Jws()
		{
			m_lockImpl = new object();
			m_impl = Chilkat.Module1.eoj();
			if (m_impl != null) {
				Chilkat.Module1.atq((RefCountedObject*) m_impl);
			}
			Chilkat.Module1.so = 71;
		}

		/// <summary>
		/// Returns the stored native pointer as is, null if the constructor got none.
		/// </summary>
		public unsafe void* getImpl()
		{
			return m_impl;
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

		public unsafe int NumSignatures {
			get {
				if (m_impl == null) {
					return 0;
				}
				return Chilkat.Module1.eoi(m_impl);
			}
		}

		public unsafe bool PreferCompact {
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get {
				if (m_impl == null) {
					return false;
				}
				return Chilkat.Module1.eoh(m_impl);
			}
			[param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set {
				if (m_impl != null) {
					Chilkat.Module1.eog(m_impl, value);
				}
			}
		}

		public unsafe bool PreferFlattened {
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get {
				if (m_impl == null) {
					return false;
				}
				return Chilkat.Module1.eof(m_impl);
			}
			[param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set {
				if (m_impl != null) {
					Chilkat.Module1.eoe(m_impl, value);
				}
			}
		}

		/// <summary>
		/// Returns null when m_impl is null, the tag check fails, or Module1.enx returns null for
		/// index; otherwise it wraps the returned pointer in a new JsonObject. The byte at 692 is
		/// set to 1 only when a pointer came back, so after a null result it stays 0.
		/// </summary>
		public unsafe JsonObject GetProtectedHeader(int index)
		{
			global::System.Threading.Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				global::System.Threading.Monitor.Exit(m_lockImpl);
				return null;
			}
			if (*(int*) ((byte*) m_impl + 688) != kTagNormal) {
				global::System.Threading.Monitor.Exit(m_lockImpl);
				return null;
			}
			*(sbyte*) ((byte*) m_impl + 692) = 0;
			void* obj = Chilkat.Module1.enx(m_impl, index);
			if (obj != null) {
				*(sbyte*) ((byte*) m_impl + 692) = 1;
			}
			Chilkat.JsonObject result = null;
			if (obj != null) {
				result = new Chilkat.JsonObject(obj);
			}
			global::System.Threading.Monitor.Exit(m_lockImpl);
			return result;
		}

		/// <summary>
		/// Follows the same steps and null cases as GetProtectedHeader, calling Module1.env
		/// instead.
		/// </summary>
		public unsafe JsonObject GetUnprotectedHeader(int index)
		{
			global::System.Threading.Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				global::System.Threading.Monitor.Exit(m_lockImpl);
				return null;
			}
			if (*(int*) ((byte*) m_impl + 688) != kTagNormal) {
				global::System.Threading.Monitor.Exit(m_lockImpl);
				return null;
			}
			*(sbyte*) ((byte*) m_impl + 692) = 0;
			void* obj = Chilkat.Module1.env(m_impl, index);
			if (obj != null) {
				*(sbyte*) ((byte*) m_impl + 692) = 1;
			}
			Chilkat.JsonObject result = null;
			if (obj != null) {
				result = new Chilkat.JsonObject(obj);
			}
			global::System.Threading.Monitor.Exit(m_lockImpl);
			return result;
		}

		/// <summary>
		/// Returns -1 without calling native code when m_impl is null or the tag check fails;
		/// otherwise returns Module1.eni's result unchanged and, unlike the header getters, sets
		/// the byte at 692 back to 1 whatever that result is.
		/// </summary>
		public unsafe int Validate(int index)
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
			int val = Chilkat.Module1.eni(m_impl, index);
			*(sbyte*) ((byte*) m_impl + 692) = 1;
			global::System.Threading.Monitor.Exit(m_lockImpl);
			return val;
		}

		/// <summary>
		/// True (from Dispose()) calls jaa; false calls jab.
		/// </summary>
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
		{
			if (A_0) {
				this.jaa();
			} else {
				this.jab();
			}
		}

		/// <summary>
		/// SuppressFinalize after Dispose(true) keeps the runtime from finalizing this instance
		/// later.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
		}
	}

}
