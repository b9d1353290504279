/*
 * Wraps one native object behind a reference-counted pointer and exposes its settings as
 * properties and two operations as methods. Either constructor leaves m_impl holding one reference
 * that this wrapper added itself, whether it adopted an existing pointer or created a new one.
 * Property accessors forward directly to native getters and setters. The operations serialize on
 * m_lockImpl, check the native marker field and record their outcome in m_success. When m_impl is
 * null, getters return 0 or false, setters do nothing and operations return false.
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

	public partial class Global : IDisposable {

	/// <summary>
	/// Adopts a pointer supplied by other wrapper code. The AddRef gives this wrapper its own
	/// reference alongside the caller's. A null pointer is stored as is, so every member falls back
	/// to its default.
	/// </summary>
	public unsafe Global(void *impl)
	    {
		m_impl = (ClsGlobal *)impl;
		m_lockImpl = new Object();
		ClsGlobal *tmp  = (ClsGlobal *)m_impl;
		if (tmp != (ClsGlobal *)0) {
		    Chilkat.ChilkatApi.CkRefCountedObj_AddRef((RefCountedObject *)tmp);
		}
		// Each constructor in these wrappers stores this same fixed value into the shared static
		// ChilkatApi.wakeup field.
		Chilkat.ChilkatApi.wakeup = 0x47;
	    }

		
	/// <summary>
	/// Creates a fresh native object. If creation yields null, no reference is added and the
	/// wrapper behaves as empty.
	/// </summary>
	public unsafe Global()
        {
		m_lockImpl = new Object();
		m_impl = Chilkat.ChilkatApi.CkGlobal_Create();
		ClsGlobal *tmp  = (ClsGlobal *)m_impl;
		if (tmp != (ClsGlobal *)0) {
		    Chilkat.ChilkatApi.CkRefCountedObj_AddRef((RefCountedObject *)tmp);
		}
		Chilkat.ChilkatApi.wakeup = 0x47;
	    }

		/// <summary>
		/// Returns the raw pointer without adding a reference for the caller.
		/// </summary>
		public unsafe void *getImpl() 
		{ 
		return (void *)m_impl;
	    }

	/// <summary>
	/// Each accessor reads m_impl once into tmp, so the null test and the native call see the same
	/// pointer. On a null wrapper the getter returns 0 and the setter is dropped. Accessors take no
	/// lock and skip the marker check that the methods perform.
	/// </summary>
	public unsafe Int32 AnsiCodePage {
		 get {
			ClsGlobal *tmp = (ClsGlobal *)m_impl;
			if (tmp == (ClsGlobal *)0) {
				return 0;
			}
			return  (int) Chilkat.ChilkatApi.CkGlobal_get_AnsiCodePage(tmp);
		}
		 set {
			ClsGlobal *tmp = (ClsGlobal *)m_impl;
			if (tmp != (ClsGlobal *)0) {
				Chilkat.ChilkatApi.CkGlobal_put_AnsiCodePage(tmp,value);

		    }
		}
	}


	public unsafe bool AutoQBDecode {
		 get {
			ClsGlobal *tmp = (ClsGlobal *)m_impl;
			if (tmp == (ClsGlobal *)0) {
				return false;
			}
			return Chilkat.ChilkatApi.CkGlobal_get_AutoQBDecode(tmp);
		}
		 set {
			ClsGlobal *tmp = (ClsGlobal *)m_impl;
			if (tmp != (ClsGlobal *)0) {
				Chilkat.ChilkatApi.CkGlobal_put_AutoQBDecode(tmp,value);

		    }
		}
	}


	public unsafe Int32 DefaultNtlmVersion {
		 get {
			ClsGlobal *tmp = (ClsGlobal *)m_impl;
			if (tmp == (ClsGlobal *)0) {
				return 0;
			}
			return  (int) Chilkat.ChilkatApi.CkGlobal_get_DefaultNtlmVersion(tmp);
		}
		 set {
			ClsGlobal *tmp = (ClsGlobal *)m_impl;
			if (tmp != (ClsGlobal *)0) {
				Chilkat.ChilkatApi.CkGlobal_put_DefaultNtlmVersion(tmp,value);

		    }
		}
	}


	public unsafe Int32 DnsTimeToLive {
		 get {
			ClsGlobal *tmp = (ClsGlobal *)m_impl;
			if (tmp == (ClsGlobal *)0) {
				return 0;
			}
			return  (int) Chilkat.ChilkatApi.CkGlobal_get_DnsTimeToLive(tmp);
		}
		 set {
			ClsGlobal *tmp = (ClsGlobal *)m_impl;
			if (tmp != (ClsGlobal *)0) {
				Chilkat.ChilkatApi.CkGlobal_put_DnsTimeToLive(tmp,value);

		    }
		}
	}


	public unsafe bool EnableDnsCaching {
		 get {
			ClsGlobal *tmp = (ClsGlobal *)m_impl;
			if (tmp == (ClsGlobal *)0) {
				return false;
			}
			return Chilkat.ChilkatApi.CkGlobal_get_EnableDnsCaching(tmp);
		}
		 set {
			ClsGlobal *tmp = (ClsGlobal *)m_impl;
			if (tmp != (ClsGlobal *)0) {
				Chilkat.ChilkatApi.CkGlobal_put_EnableDnsCaching(tmp,value);

		    }
		}
	}


	/// <summary>
	/// Reaches the native flag through the shared CkBase entry points by casting to ClsBase, rather
	/// than through a Global-specific call.
	/// </summary>
	public unsafe bool LastMethodSuccess {
		 get {
			ClsGlobal *tmp = (ClsGlobal *)m_impl;
			if (tmp == (ClsGlobal *)0) {
				return false;
			}
			return Chilkat.ChilkatApi.CkBase_get_LastMethodSuccess((ClsBase *)tmp);
		}
		 set {
			ClsGlobal *tmp = (ClsGlobal *)m_impl;
			if (tmp != (ClsGlobal *)0) {
				Chilkat.ChilkatApi.CkBase_put_LastMethodSuccess((ClsBase *)tmp,value);

		    }
		}
	}


	public unsafe Int32 MaxThreads {
		 get {
			ClsGlobal *tmp = (ClsGlobal *)m_impl;
			if (tmp == (ClsGlobal *)0) {
				return 0;
			}
			return  (int) Chilkat.ChilkatApi.CkGlobal_get_MaxThreads(tmp);
		}
		 set {
			ClsGlobal *tmp = (ClsGlobal *)m_impl;
			if (tmp != (ClsGlobal *)0) {
				Chilkat.ChilkatApi.CkGlobal_put_MaxThreads(tmp,value);

		    }
		}
	}


	public unsafe bool PreferIpv6 {
		 get {
			ClsGlobal *tmp = (ClsGlobal *)m_impl;
			if (tmp == (ClsGlobal *)0) {
				return false;
			}
			return Chilkat.ChilkatApi.CkGlobal_get_PreferIpv6(tmp);
		}
		 set {
			ClsGlobal *tmp = (ClsGlobal *)m_impl;
			if (tmp != (ClsGlobal *)0) {
				Chilkat.ChilkatApi.CkGlobal_put_PreferIpv6(tmp,value);

		    }
		}
	}


	/// <summary>
	/// Read-only, because there is no setter. A null wrapper reports 0.
	/// </summary>
	public unsafe int UnlockStatus {
		 get {
			ClsGlobal *tmp = (ClsGlobal *)m_impl;
			if (tmp == (ClsGlobal *)0) {
				return 0;
			}
			return  (int) Chilkat.ChilkatApi.CkGlobal_get_UnlockStatus((ClsBase *)tmp);
		}
	}


	public unsafe bool UsePkcsConstructedEncoding {
		 get {
			ClsGlobal *tmp = (ClsGlobal *)m_impl;
			if (tmp == (ClsGlobal *)0) {
				return false;
			}
			return Chilkat.ChilkatApi.CkGlobal_get_UsePkcsConstructedEncoding(tmp);
		}
		 set {
			ClsGlobal *tmp = (ClsGlobal *)m_impl;
			if (tmp != (ClsGlobal *)0) {
				Chilkat.ChilkatApi.CkGlobal_put_UsePkcsConstructedEncoding(tmp,value);

		    }
		}
	}


	public unsafe bool VerboseTls {
		 get {
			ClsGlobal *tmp = (ClsGlobal *)m_impl;
			if (tmp == (ClsGlobal *)0) {
				return false;
			}
			return Chilkat.ChilkatApi.CkGlobal_get_VerboseTls(tmp);
		}
		 set {
			ClsGlobal *tmp = (ClsGlobal *)m_impl;
			if (tmp != (ClsGlobal *)0) {
				Chilkat.ChilkatApi.CkGlobal_put_VerboseTls(tmp,value);

		    }
		}
	}


	/// <summary>
	/// m_lockImpl is held for the whole sequence, so two threads cannot interleave their reset,
	/// call and record steps on m_success.
	/// </summary>
	public unsafe bool DnsClearCache()
	    {
		bool retval;
            lock (m_lockImpl) {
		ClsGlobal *impl = (ClsGlobal *)m_impl;
		if (impl == (ClsGlobal *)0) {return false;}
		// Besides the null case, the call is refused unless m_magic equals the fixed marker. It
		// then returns false without calling native code and leaves m_success untouched.
		if(impl->m_magic != -1726921558) {return false;}  // deleted or garbage
		// m_success is cleared first and then overwritten with the result, so after a completed
		// call it equals the value returned here.
		impl->m_success = false;
		retval = Chilkat.ChilkatApi.CkGlobal_DnsClearCache(m_impl);
		m_impl->m_success = retval;
		return retval;
		}
         }


	/// <summary>
	/// Follows the same locked sequence as DnsClearCache. A null or unmarked object returns false
	/// and leaves m_success as it was.
	/// </summary>
	public unsafe bool FinalizeThreadPool()
	    {
		bool retval;
            lock (m_lockImpl) {
		ClsGlobal *impl = (ClsGlobal *)m_impl;
		if (impl == (ClsGlobal *)0) {return false;}
		if(impl->m_magic != -1726921558) {return false;}  // deleted or garbage
		impl->m_success = false;
		retval = Chilkat.ChilkatApi.CkGlobal_FinalizeThreadPool(m_impl);
		m_impl->m_success = retval;
		return retval;
		}
         }


		/// <summary>
		/// disposing is true when this is reached from Dispose() and false on the finalizer path.
		/// The bool is marshalled as a single byte.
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
	/// SuppressFinalize runs after Dispose(true), which keeps the finalizer from later taking the
	/// FinalizeImpl path for an object already disposed.
	/// </summary>
	public void Dispose()
	{
	  Dispose(true);
	  System.GC.SuppressFinalize(this);
	}



	/// <summary>
	/// Per-instance lock taken by the operation methods. No property accessor takes it.
	/// </summary>
	private object m_lockImpl;
	private unsafe ClsGlobal *m_impl;

	}

	#pragma warning restore 1591
}
