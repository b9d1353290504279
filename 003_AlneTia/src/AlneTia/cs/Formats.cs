using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace Chilkat {
	public partial class Formats : IDisposable
	{
		/// <summary>
		/// Wraps a reference-counted native object. While m_impl is null, LastMethodSuccess reads
		/// false and ignores writes.
		/// </summary>
		private object m_lockImpl;
		private unsafe ClsFormats *m_impl;

		/// <summary>
		/// This constructor is for Chilkat internal use only.
		/// </summary>
		public unsafe Formats(void *impl)
		{
			// Adds a reference only to a non-null pointer.
			this.m_impl = (ClsFormats *)impl;
			this.m_lockImpl = new Object();
			if (this.m_impl != null) {
				Chilkat.Global.AddRefObject((RefCountedObject *)this.m_impl);
			}
			Chilkat.Global.XmlError = 71;
		}

		/// <summary>
		/// Default constructor of Formats class.
		/// </summary>
		public unsafe Formats()
		{
			this.m_lockImpl = new Object();
			// A failed create leaves m_impl null rather than throwing.
			ClsFormats *tempObj = Chkt_Formats.CkFormats_Create();
			this.m_impl = tempObj;
			if (this.m_impl != null) {
				Chilkat.Global.AddRefObject((RefCountedObject *)this.m_impl);
			}
			Chilkat.Global.XmlError = 71;
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		public unsafe void *getImpl()
		{
			// Returns the raw pointer without adding a reference.
			return this.m_impl;
		}

		/// <summary>
		/// Indicates if true if the last method called succeeded, false if it failed. This is for internal use only.
		/// </summary>
		public unsafe bool LastMethodSuccess
		{
			get {
				ClsFormats *impl = m_impl;
				if (impl == null) { return false; }
				bool propVal = Chkt_Base.CkBase_getLastMethodSuccess((ClsBase *)impl);
				return propVal;
			}
			set {
				ClsFormats *impl = m_impl;
				if (impl == null) { return; }
				Chkt_Base.CkBase_putLastMethodSuccess((ClsBase *)impl,value);
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) {
				// Disposing calls ReleaseImpl, and the finalizer calls FinalizeImpl instead.
				this.ReleaseImpl();
			} else {
				this.FinalizeImpl();
			}
		}

		~Formats()
		{
			Dispose(false);
		}

		/// <summary>
		/// Releases the underlying native object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// Prevents the finalizer from running after an explicit Dispose.
			GC.SuppressFinalize(this);
		}
	}
}
