/*
 * Wraps a native object behind a reference-counted pointer, exposing three settings as properties
 * and two parameterless operations. Property accessors forward directly to native code and return
 * 0 or false when m_impl is null. Both operations hold m_lockImpl, return early for a null or
 * unmarked object, and otherwise set m_success true after the native call. Constructors take one
 * reference of their own, and Dispose routes to DisposeImpl or FinalizeImpl.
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

	public partial class HtmlToXml : IDisposable {

	/// <summary>
	/// Adds a reference to a non-null adopted pointer so this wrapper owns one.
	/// </summary>
	public unsafe HtmlToXml(void *impl)
	    {
		m_impl = (ClsHtmlToXml *)impl;
		m_lockImpl = new Object();
		ClsHtmlToXml *tmp  = (ClsHtmlToXml *)m_impl;
		if (tmp != (ClsHtmlToXml *)0) {
		    Chilkat.ChilkatApi.CkRefCountedObj_AddRef((RefCountedObject *)tmp);
		}
		Chilkat.ChilkatApi.wakeup = 0x47;
	    }

		
	/// <summary>
	/// Creates a new native object. If the result is null, no reference is added.
	/// </summary>
	public unsafe HtmlToXml()
        {
		m_lockImpl = new Object();
		m_impl = Chilkat.ChilkatApi.CkHtmlToXml_Create();
		ClsHtmlToXml *tmp  = (ClsHtmlToXml *)m_impl;
		if (tmp != (ClsHtmlToXml *)0) {
		    Chilkat.ChilkatApi.CkRefCountedObj_AddRef((RefCountedObject *)tmp);
		}
		Chilkat.ChilkatApi.wakeup = 0x47;
	    }

		public unsafe void *getImpl() 
		{ 
		return (void *)m_impl;
	    }

	public unsafe bool DropCustomTags {
		 get {
			ClsHtmlToXml *tmp = (ClsHtmlToXml *)m_impl;
			if (tmp == (ClsHtmlToXml *)0) {
				return false;
			}
			return Chilkat.ChilkatApi.CkHtmlToXml_get_DropCustomTags(tmp);
		}
		 set {
			ClsHtmlToXml *tmp = (ClsHtmlToXml *)m_impl;
			if (tmp != (ClsHtmlToXml *)0) {
				Chilkat.ChilkatApi.CkHtmlToXml_put_DropCustomTags(tmp,value);

		    }
		}
	}


	public unsafe bool LastMethodSuccess {
		 get {
			ClsHtmlToXml *tmp = (ClsHtmlToXml *)m_impl;
			if (tmp == (ClsHtmlToXml *)0) {
				return false;
			}
			return Chilkat.ChilkatApi.CkBase_get_LastMethodSuccess((ClsBase *)tmp);
		}
		 set {
			ClsHtmlToXml *tmp = (ClsHtmlToXml *)m_impl;
			if (tmp != (ClsHtmlToXml *)0) {
				Chilkat.ChilkatApi.CkBase_put_LastMethodSuccess((ClsBase *)tmp,value);

		    }
		}
	}


	/// <summary>
	/// An integer setting passed through unchanged. A null wrapper reads 0.
	/// </summary>
	public unsafe Int32 Nbsp {
		 get {
			ClsHtmlToXml *tmp = (ClsHtmlToXml *)m_impl;
			if (tmp == (ClsHtmlToXml *)0) {
				return 0;
			}
			return  (int) Chilkat.ChilkatApi.CkHtmlToXml_get_Nbsp(tmp);
		}
		 set {
			ClsHtmlToXml *tmp = (ClsHtmlToXml *)m_impl;
			if (tmp != (ClsHtmlToXml *)0) {
				Chilkat.ChilkatApi.CkHtmlToXml_put_Nbsp(tmp,value);

		    }
		}
	}


	/// <summary>
	/// The native call returns nothing, so m_success ends true whenever the object passes the null
	/// and marker checks.
	/// </summary>
	public unsafe void DropTextFormattingTags()
	    {
            lock (m_lockImpl) {
		ClsHtmlToXml *impl = (ClsHtmlToXml *)m_impl;
		if (impl == (ClsHtmlToXml *)0) {return;}
		// An object whose m_magic differs from the fixed marker is skipped without any native
		// call.
		if(impl->m_magic != -1726921558) {return;}  // deleted or garbage
		impl->m_success = false;
		Chilkat.ChilkatApi.CkHtmlToXml_DropTextFormattingTags(m_impl);
		m_impl->m_success = true;
		}
         }


	/// <summary>
	/// Uses the same locking, checks and success handling as DropTextFormattingTags.
	/// </summary>
	public unsafe void UndropTextFormattingTags()
	    {
            lock (m_lockImpl) {
		ClsHtmlToXml *impl = (ClsHtmlToXml *)m_impl;
		if (impl == (ClsHtmlToXml *)0) {return;}
		if(impl->m_magic != -1726921558) {return;}  // deleted or garbage
		impl->m_success = false;
		Chilkat.ChilkatApi.CkHtmlToXml_UndropTextFormattingTags(m_impl);
		m_impl->m_success = true;
		}
         }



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
	/// Disposes through the true branch and suppresses finalization.
	/// </summary>
	public void Dispose()
	{
	  Dispose(true);
	  System.GC.SuppressFinalize(this);
	}



	/// <summary>
	/// Lock object taken only by the two operation methods.
	/// </summary>
	private object m_lockImpl;
	private unsafe ClsHtmlToXml *m_impl;

	}

	#pragma warning restore 1591
}
