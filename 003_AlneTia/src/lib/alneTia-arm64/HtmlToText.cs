/*
 * Holds a reference-counted pointer to a native object and exposes four of its settings as
 * properties. It has no operations beyond construction and disposal. Each accessor reads m_impl
 * once and forwards to the matching native getter or setter. With a null m_impl, getters return 0
 * or false and setters are dropped.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.Runtime.Versioning;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Security.AccessControl;

namespace Chilkat {
	#pragma warning disable 1591

	public partial class HtmlToText : IDisposable {

	/// <summary>
	/// Adopts the given pointer and adds a reference when it is non-null.
	/// </summary>
	public unsafe HtmlToText(void *impl)
	    {
		m_impl = (ClsHtmlToText *)impl;
		m_lockImpl = new Object();
		ClsHtmlToText *tmp  = (ClsHtmlToText *)m_impl;
		if (tmp != (ClsHtmlToText *)0) {
		    Chilkat.ChilkatApi.CkRefCountedObj_AddRef((RefCountedObject *)tmp);
		}
		Chilkat.ChilkatApi.wakeup = 0x47;
	    }

		
	/// <summary>
	/// Creates a new native object. A null result leaves the wrapper empty, with no reference
	/// added.
	/// </summary>
	public unsafe HtmlToText()
        {
		m_lockImpl = new Object();
		m_impl = Chilkat.ChilkatApi.CkHtmlToText_Create();
		ClsHtmlToText *tmp  = (ClsHtmlToText *)m_impl;
		if (tmp != (ClsHtmlToText *)0) {
		    Chilkat.ChilkatApi.CkRefCountedObj_AddRef((RefCountedObject *)tmp);
		}
		Chilkat.ChilkatApi.wakeup = 0x47;
	    }

		/// <summary>
		/// Returns the raw pointer without adding a reference.
		/// </summary>
		public unsafe void *getImpl() 
		{ 
		return (void *)m_impl;
	    }

	public unsafe bool DecodeHtmlEntities {
		 get {
			ClsHtmlToText *tmp = (ClsHtmlToText *)m_impl;
			if (tmp == (ClsHtmlToText *)0) {
				return false;
			}
			return Chilkat.ChilkatApi.CkHtmlToText_get_DecodeHtmlEntities(tmp);
		}
		 set {
			ClsHtmlToText *tmp = (ClsHtmlToText *)m_impl;
			if (tmp != (ClsHtmlToText *)0) {
				Chilkat.ChilkatApi.CkHtmlToText_put_DecodeHtmlEntities(tmp,value);

		    }
		}
	}


	public unsafe bool LastMethodSuccess {
		 get {
			ClsHtmlToText *tmp = (ClsHtmlToText *)m_impl;
			if (tmp == (ClsHtmlToText *)0) {
				return false;
			}
			return Chilkat.ChilkatApi.CkBase_get_LastMethodSuccess((ClsBase *)tmp);
		}
		 set {
			ClsHtmlToText *tmp = (ClsHtmlToText *)m_impl;
			if (tmp != (ClsHtmlToText *)0) {
				Chilkat.ChilkatApi.CkBase_put_LastMethodSuccess((ClsBase *)tmp,value);

		    }
		}
	}


	/// <summary>
	/// The margin is forwarded unchanged, with no range check here. A null wrapper reads 0.
	/// </summary>
	public unsafe Int32 RightMargin {
		 get {
			ClsHtmlToText *tmp = (ClsHtmlToText *)m_impl;
			if (tmp == (ClsHtmlToText *)0) {
				return 0;
			}
			return  (int) Chilkat.ChilkatApi.CkHtmlToText_get_RightMargin(tmp);
		}
		 set {
			ClsHtmlToText *tmp = (ClsHtmlToText *)m_impl;
			if (tmp != (ClsHtmlToText *)0) {
				Chilkat.ChilkatApi.CkHtmlToText_put_RightMargin(tmp,value);

		    }
		}
	}


	public unsafe bool SuppressLinks {
		 get {
			ClsHtmlToText *tmp = (ClsHtmlToText *)m_impl;
			if (tmp == (ClsHtmlToText *)0) {
				return false;
			}
			return Chilkat.ChilkatApi.CkHtmlToText_get_SuppressLinks(tmp);
		}
		 set {
			ClsHtmlToText *tmp = (ClsHtmlToText *)m_impl;
			if (tmp != (ClsHtmlToText *)0) {
				Chilkat.ChilkatApi.CkHtmlToText_put_SuppressLinks(tmp,value);

		    }
		}
	}



		/// <summary>
		/// The true branch comes from Dispose() and the false branch from finalization.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeImpl();
            }
            else
            {
                FinalizeImpl();
            }
        }


	/// <summary>
	/// SuppressFinalize ensures the finalizer does not run FinalizeImpl after an explicit dispose.
	/// </summary>
	public void Dispose()
	{
	  Dispose(true);
	  System.GC.SuppressFinalize(this);
	}



	private object m_lockImpl;
	private unsafe ClsHtmlToText *m_impl;

	}

	#pragma warning restore 1591
}
