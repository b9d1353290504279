/*
 * Wraps a native log object behind a raw pointer. Constructors adopt a pointer or create one with
 * Module1.epj, LastMethodSuccess forwards through the ClsBase view, and LeaveContext runs
 * Module1.epg under m_lockImpl.
 */
using System;
using Chilkat;

namespace Chilkat {

	public partial class Log : IDisposable {
		private const int kTagNormal = -1726921558;

		private object m_lockImpl;

		private unsafe ClsLog* m_impl;

		public unsafe Log(void* impl)
		{
			m_impl = (ClsLog*) impl;
			m_lockImpl = new object();
			if (m_impl != null) {
				Chilkat.Module1.atq((RefCountedObject*) m_impl);
			}
			Chilkat.Module1.so = 71;
		}

		/// <summary>
		/// If Module1.epj returns null, LastMethodSuccess reads false, its setter does nothing and
		/// LeaveContext returns at once.
		/// </summary>
		public unsafe Log()
		{
			m_lockImpl = new object();
			m_impl = Chilkat.Module1.epj();
			if (m_impl != null) {
				Chilkat.Module1.atq((RefCountedObject*) m_impl);
			}
			Chilkat.Module1.so = 71;
		}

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

		/// <summary>
		/// Returns with no error signal when m_impl is null or the int at offset 688 is not
		/// kTagNormal. Otherwise it clears the byte at 692, calls Module1.epg and sets that byte to
		/// 1 again before unlocking.
		/// </summary>
		public unsafe void LeaveContext()
		{
			global::System.Threading.Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				global::System.Threading.Monitor.Exit(m_lockImpl);
				return;
			}
			if (*(int*) ((byte*) m_impl + 688) != kTagNormal) {
				global::System.Threading.Monitor.Exit(m_lockImpl);
				return;
			}
			*(sbyte*) ((byte*) m_impl + 692) = 0;
			Chilkat.Module1.epg(m_impl);
			*(sbyte*) ((byte*) m_impl + 692) = 1;
			global::System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// True, from Dispose(), calls jae; false calls jaf.
		/// </summary>
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
		{
			if (A_0) {
				this.jae();
			} else {
				this.jaf();
			}
		}

		/// <summary>
		/// Runs the true path once, then SuppressFinalize stops the runtime from finalizing this
		/// instance.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
		}
	}

}
