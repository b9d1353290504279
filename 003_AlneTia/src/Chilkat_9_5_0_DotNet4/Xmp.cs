namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Security;
	using System.Threading;
	using System.Runtime.ExceptionServices;

	/// <summary>
	/// Manages XMP metadata documents.
	/// </summary>
	public partial class Xmp :IDisposable {
		// Private instance data
		private unsafe ClsXmp *m_impl;
		private object m_lockImpl;
		// Constructor for internal use
		unsafe public Xmp(void *impl)
		{
			m_impl = (ClsXmp *)impl;
			m_lockImpl = new object();
			// Add reference to the underlying impl object
			if (m_impl != null)
				Module1.atq((RefCountedObject *)m_impl);
			Module1.so = 71;
		}

		// Constructor for .NET
		unsafe public Xmp()
		{
			m_lockImpl = new object();
			ClsXmp *impl = Module1.ift();
			m_impl = impl;
			// Add reference to the underlying impl object
			if (m_impl != null)
				Module1.atq((RefCountedObject *)m_impl);
			Module1.so = 71;
		}

		// Pass back the internal impl object.
		unsafe public void *getImpl()
		{
			return m_impl;
		}


		// ----------------------------------------------------------------------
		// The object must be disposed by calling one of it's .Dispose methods.
		~Xmp()
		{
			Dispose(false);
		}
		// ----------------------------------------------------------------------
		// This explicitly disposes.
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		// -------- BEGIN PUBLIC INTERFACE --------
		/// <summary>
		/// The return value indicating success/failure for the last method call.
		/// </summary>
		public bool LastMethodSuccess
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { unsafe { return m_impl!=null? Module1.asq((ClsBase *)m_impl) : (bool)false; } }
			[param: MarshalAs(UnmanagedType.U1)]
			set { unsafe { if (m_impl!=null) Module1.asp((ClsBase *)m_impl,value); } }
		}

		/// <summary>
		/// The number of embedded XMP documents.
		/// </summary>
		public unsafe int NumEmbedded
		{
			// Gives 0 both when there are no embedded documents and when there is no underlying
			// object.
			get { return m_impl!=null? (int)Module1.ifs(m_impl) : 0; }
		}

		/// <summary>
		/// Gets or sets the StructInnerDescrip option of the underlying object.
		/// </summary>
		public unsafe bool StructInnerDescrip
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_impl!=null? Module1.ifr(m_impl) : (bool)false; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { if (m_impl!=null) Module1.ifq(m_impl,value); }
		}

		/// <summary>
		/// Gets the embedded XMP document at the specified index.
		/// </summary>
		public unsafe Chilkat.Xml GetEmbedded(int index) {
			ClsXml *retObj = null;
			// Each public method holds m_lockImpl for its whole body and releases it on every
			// return path.
			Monitor.Enter(m_lockImpl);
			ClsXmp *impl = m_impl;
			if ( impl == null ) {
				Monitor.Exit(m_lockImpl);
				return null;
			}
			// A non-null impl whose m_magic differs from this constant is rejected before any call
			// into Module1 and before m_lastMethodSuccess is touched.
			if ( impl->m_magic != unchecked((int)0x991144AA) ) {
                Monitor.Exit(m_lockImpl);
				return null;
			}
			// Cleared first, so a null result from Module1.ifi leaves LastMethodSuccess false.
			impl->m_lastMethodSuccess = false;
			retObj = Module1.ifi(m_impl,index);
			if ( retObj != null )
				m_impl->m_lastMethodSuccess = true;
			Xml objWrapper = null;
			// A null result from the native call gives a null return instead of a wrapper around a
			// null pointer.
			if (retObj != null)
				objWrapper = new Xml((void *)retObj);

				Monitor.Exit(m_lockImpl);
			return objWrapper;
		}

		/// <summary>
		/// Creates a new XMP document and returns it.
		/// </summary>
		public unsafe Chilkat.Xml NewXmp() {
			ClsXml *retObj = null;
			Monitor.Enter(m_lockImpl);
			ClsXmp *impl = m_impl;
			if ( impl == null ) {
				Monitor.Exit(m_lockImpl);
				return null;
			}
			if ( impl->m_magic != unchecked((int)0x991144AA) ) {
                Monitor.Exit(m_lockImpl);
				return null;
			}
			impl->m_lastMethodSuccess = false;
			retObj = Module1.ifa(m_impl);
			if ( retObj != null )
				m_impl->m_lastMethodSuccess = true;
			Xml objWrapper = null;
			if (retObj != null)
				objWrapper = new Xml((void *)retObj);

				Monitor.Exit(m_lockImpl);
			return objWrapper;
		}

		/// <summary>
		/// Removes all embedded XMP documents.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool RemoveAllEmbedded() {
			Monitor.Enter(m_lockImpl);
			ClsXmp *impl = m_impl;
			if ( impl == null ) {
				Monitor.Exit(m_lockImpl);
				return false;
			}
			if ( impl->m_magic != unchecked((int)0x991144AA) ) {
                Monitor.Exit(m_lockImpl);
				return false;
			}
			impl->m_lastMethodSuccess = false;
			bool retVal = Module1.iez(m_impl);
			// Unlike the methods returning Xml, success is taken directly from the boolean result.
			m_impl->m_lastMethodSuccess = retVal;
			Monitor.Exit(m_lockImpl);
			return retVal;
		}

		/// <summary>
		/// Removes the embedded XMP document at the specified index.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool RemoveEmbedded(int index) {
			Monitor.Enter(m_lockImpl);
			ClsXmp *impl = m_impl;
			if ( impl == null ) {
				Monitor.Exit(m_lockImpl);
				return false;
			}
			if ( impl->m_magic != unchecked((int)0x991144AA) ) {
                Monitor.Exit(m_lockImpl);
				return false;
			}
			impl->m_lastMethodSuccess = false;
			// This wrapper does not range-check index and passes it straight to Module1.iex.
			bool retVal = Module1.iex(m_impl,index);
			m_impl->m_lastMethodSuccess = retVal;
			Monitor.Exit(m_lockImpl);
			return retVal;
		}

		// ---------- END PUBLIC INTERFACE ----------


		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
				Dispose_Disposing();
			else
				Dispose_NotDisposing();
		}


	}


}
