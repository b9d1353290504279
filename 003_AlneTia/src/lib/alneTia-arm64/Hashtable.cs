/*
 * Wraps a native table behind a reference-counted pointer and exposes an entry count, a success
 * flag and locked operations for clearing and testing integer keys. Constructors take one
 * reference of their own. With a null m_impl, properties read 0 or false and operations return
 * early. Each operation holds m_lockImpl, checks the marker field, resets m_success and then
 * records an outcome.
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

	public partial class Hashtable : IDisposable {

	/// <summary>
	/// Adds a reference to a non-null adopted pointer so this wrapper owns one.
	/// </summary>
	public unsafe Hashtable(void *impl)
	    {
		m_impl = (ClsHashtable *)impl;
		m_lockImpl = new Object();
		ClsHashtable *tmp  = (ClsHashtable *)m_impl;
		if (tmp != (ClsHashtable *)0) {
		    Chilkat.ChilkatApi.CkRefCountedObj_AddRef((RefCountedObject *)tmp);
		}
		Chilkat.ChilkatApi.wakeup = 0x47;
	    }

		
	/// <summary>
	/// Creates the native table. A null result is kept, and no reference is added.
	/// </summary>
	public unsafe Hashtable()
        {
		m_lockImpl = new Object();
		m_impl = Chilkat.ChilkatApi.CkHashtable_Create();
		ClsHashtable *tmp  = (ClsHashtable *)m_impl;
		if (tmp != (ClsHashtable *)0) {
		    Chilkat.ChilkatApi.CkRefCountedObj_AddRef((RefCountedObject *)tmp);
		}
		Chilkat.ChilkatApi.wakeup = 0x47;
	    }

		public unsafe void *getImpl() 
		{ 
		return (void *)m_impl;
	    }

	/// <summary>
	/// Read-only. A null wrapper reads 0.
	/// </summary>
	public unsafe Int32 Count {
		 get {
			ClsHashtable *tmp = (ClsHashtable *)m_impl;
			if (tmp == (ClsHashtable *)0) {
				return 0;
			}
			return  (int) Chilkat.ChilkatApi.CkHashtable_get_Count(tmp);
		}
	}


	public unsafe bool LastMethodSuccess {
		 get {
			ClsHashtable *tmp = (ClsHashtable *)m_impl;
			if (tmp == (ClsHashtable *)0) {
				return false;
			}
			return Chilkat.ChilkatApi.CkBase_get_LastMethodSuccess((ClsBase *)tmp);
		}
		 set {
			ClsHashtable *tmp = (ClsHashtable *)m_impl;
			if (tmp != (ClsHashtable *)0) {
				Chilkat.ChilkatApi.CkBase_put_LastMethodSuccess((ClsBase *)tmp,value);

		    }
		}
	}


	/// <summary>
	/// Returns silently on a null or unmarked object. Otherwise m_success ends true, because the
	/// native clear returns nothing to check.
	/// </summary>
	public unsafe void Clear()
	    {
            lock (m_lockImpl) {
		ClsHashtable *impl = (ClsHashtable *)m_impl;
		if (impl == (ClsHashtable *)0) {return;}
		if(impl->m_magic != -1726921558) {return;}  // deleted or garbage
		impl->m_success = false;
		Chilkat.ChilkatApi.CkHashtable_Clear(m_impl);
		m_impl->m_success = true;
		}
         }

		
	/// <summary>
	/// After a completed call, m_success equals the returned value. A null or unmarked object
	/// returns false without changing m_success.
	/// </summary>
	public unsafe bool ClearWithNewCapacity(Int32 capacity)
	    {
		bool retval;
            lock (m_lockImpl) {
		ClsHashtable *impl = (ClsHashtable *)m_impl;
		if (impl == (ClsHashtable *)0) {return false;}
		if(impl->m_magic != -1726921558) {return false;}  // deleted or garbage
		impl->m_success = false;
		retval = Chilkat.ChilkatApi.CkHashtable_ClearWithNewCapacity(m_impl,capacity);
		m_impl->m_success = retval;
		return retval;
		}
         }


	/// <summary>
	/// m_success is set true regardless of the result, so a false return from a marked object means
	/// the key is absent rather than that the call failed. Null or unmarked objects also return
	/// false, leaving m_success as it was.
	/// </summary>
	public unsafe bool ContainsIntKey(Int32 key)
	    {
		bool retval;
            lock (m_lockImpl) {
		ClsHashtable *impl = (ClsHashtable *)m_impl;
		if (impl == (ClsHashtable *)0) {return false;}
		if(impl->m_magic != -1726921558) {return false;}  // deleted or garbage
		impl->m_success = false;
		retval = Chilkat.ChilkatApi.CkHashtable_ContainsIntKey(m_impl,key);
		m_impl->m_success = true;
		return retval;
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
	/// Runs DisposeImpl and then stops the finalizer from taking the FinalizeImpl path.
	/// </summary>
	public void Dispose()
	{
	  Dispose(true);
	  System.GC.SuppressFinalize(this);
	}



	private object m_lockImpl;
	private unsafe ClsHashtable *m_impl;

	}

	#pragma warning restore 1591
}
