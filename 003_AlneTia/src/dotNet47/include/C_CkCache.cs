/*
 * Wraps a native cache object held by pointer and forwards property reads, property writes and two
 * delete operations to Module1 functions. Both constructors take a reference on a non-null native
 * object, and Dispose or the finalizer releases it and clears the pointer. After that, the getters
 * return false or 0 and the delete methods return -1.
 */
namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;
	using System.Threading;
	public class Cache: IDisposable {
		/// <summary>
		/// Private lock taken only by DeleteAll and DeleteAllExpired; the property accessors do not
		/// use it.
		/// </summary>
		object m_lockImpl;
		unsafe private ClsCache* m_impl;
		/// <summary>
		/// Adopts an existing native pointer and takes a reference on it, as the default
		/// constructor does with a freshly created one.
		/// </summary>
		unsafe public Cache(void* impl)
			{ m_impl = (ClsCache*)impl; m_lockImpl = new object();
			  if (m_impl != null) { Module1.CkObjectRefCounting(m_impl);} 
			  Module1.g_NativeFinalizeHits = 71; }

		unsafe public Cache()
			{ m_lockImpl = new object(); m_impl = Module1.ck_cache_Create(); 
			  if (m_impl != null) { Module1.CkObjectRefCounting(m_impl);} 
			  Module1.g_NativeFinalizeHits = 71; }

		unsafe public void *getImpl()
			{ return m_impl; }

		unsafe public bool LastHitExpired
			{ [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			  get { return (m_impl == null) ? false : Module1.ck_cache_get_LastHitExpired(m_impl); }
			}

		unsafe public bool LastMethodSuccess
			{ [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			  set { if (m_impl != null) { Module1.ck_cache_put_LastMethodSuccess(m_impl, value); } }
			  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			  get { return (m_impl == null) ? false : Module1.ck_cache_get_LastMethodSuccess(m_impl); }
			}

		unsafe public int Level
			{ set { if (m_impl != null) { Module1.ck_cache_put_Level(m_impl, value); } }
			  get { return (m_impl == null) ? 0 : Module1.ck_cache_get_Level(m_impl); }
			}

		unsafe public int NumRoots
			{ get { return (m_impl == null) ? 0 : (int)Module1.ck_cache_get_NumRoots(m_impl); }
			}

		/// <summary>
		/// Holds the lock for the whole call. Returns -1 without any native call when the pointer
		/// is null or its marker field does not match; otherwise returns the native result, with
		/// m_inCalbackContext set to 0 during the call and 1 afterwards.
		/// </summary>
		unsafe public int DeleteAll()
			{ Monitor.Enter(m_lockImpl);
			  if (m_impl == null) { Monitor.Exit(m_lockImpl); return -1; }
			  if (((ClsCache*)m_impl)->m_magic != unchecked((int)0x991144AA)) { Monitor.Exit(m_lockImpl); return -1; }
			  ((ClsCache*)m_impl)->m_inCalbackContext = 0;
			  int returnVal = Module1.ck_cache_DeleteAll(m_impl);
			  ((ClsCache*)m_impl)->m_inCalbackContext = 1;
			  Monitor.Exit(m_lockImpl);
			  return returnVal; }


		/// <summary>
		/// Same locking, checks and flag toggling as DeleteAll, but forwards to
		/// ck_cache_DeleteAllExpired.
		/// </summary>
		unsafe public int DeleteAllExpired()
			{ Monitor.Enter(m_lockImpl);
			  if (m_impl == null) { Monitor.Exit(m_lockImpl); return -1; }
			  if (((ClsCache*)m_impl)->m_magic != unchecked((int)0x991144AA)) { Monitor.Exit(m_lockImpl); return -1; }
			  ((ClsCache*)m_impl)->m_inCalbackContext = 0;
			  int returnVal = Module1.ck_cache_DeleteAllExpired(m_impl);
			  ((ClsCache*)m_impl)->m_inCalbackContext = 1;
			  Monitor.Exit(m_lockImpl);
			  return returnVal; }
		~Cache() { Dispose(false); }
		/// <summary>
		/// Both branches do the same work: they delete the native object if it is still held and
		/// null the pointer, so a second call does nothing.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		unsafe protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
			{ if (A_0) { if (m_impl != null) { Module1.ckIntDeleteObject(m_impl); m_impl = null; } }
			  else { if (m_impl != null) { Module1.ckIntDeleteObject(m_impl); m_impl = null; } } }

		public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
	}
}
