/*
 * Wraps a native smart-card minidriver object that is reached through an unmanaged pointer, and
 * exposes a success flag, a container count and two delete operations on it. Either constructor
 * stores the pointer, passes it to Module1.atq when it is not null, and sets the shared static
 * Module1.so. Dispose or the finalizer later passes the pointer to Module1.atr and clears it. The
 * two delete methods serialize on m_lockImpl, check the pointer and its m_magic field, clear
 * m_inUseFlag, call into Module1, and set the flag back to 1 only when the call succeeds.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {
    public class ScMinidriver : IDisposable
    {

        #region Disposable

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

        // The native object can contain a pointer to a C++ object that we must call delete on.
        private object m_lockImpl;
        /// <summary>
        /// Null when creation returned null or after Dispose; every member checks it first and
        /// returns false or 0 rather than touching native memory.
        /// </summary>
        private unsafe ClsScMinidriver *m_impl;

        /// <summary>
        /// Adopts a pointer produced elsewhere; a null pointer gives a wrapper whose members all
        /// return their defaults.
        /// </summary>
        public unsafe ScMinidriver(void* impl)
        {
            m_impl = (ClsScMinidriver *)impl;
            m_lockImpl = new Object();
            if (m_impl != null) {
                Chilkat.Module1.atq((Chilkat.RefCountedObject *)m_impl);
            }

            Chilkat.Module1.so = 71;
        }

        #endregion

		#region PublicMembers

		
		public unsafe ScMinidriver()
		{
		  m_lockImpl = new object();
          m_impl = Chilkat.Module1.gmg();
		  if (m_impl != null) {
		    Chilkat.Module1.atq((Chilkat.RefCountedObject *)m_impl);
		  }
		  Chilkat.Module1.so = 71; 
		}
		
        public unsafe void *getImpl()
        {
            return m_impl;
        }
        ~ScMinidriver()
        {
			  Dispose(false);
        }
        
		public unsafe bool LastMethodSuccess{
            [return:MarshalAs(UnmanagedType.U1)] 
		    get
			{  
            // Reads and writes of LastMethodSuccess take no lock, unlike the delete methods.
            if (m_impl == null) { return false; }

			    
				    return Chilkat.Module1.asq((ClsBase *)m_impl);
			}
            [param:MarshalAs(UnmanagedType.U1)] 
			set
			{
			    if (m_impl != null) {
				    Chilkat.Module1.asp((ClsBase *)m_impl, value);
				}

			}
		}
		
		public unsafe int MaxContainers{
        
		    get
			{  
            if (m_impl == null) { return 0; }

			    
				    return Chilkat.Module1.gmd(m_impl);
			}
		}
		
        [return:MarshalAs(UnmanagedType.U1)] 
		public unsafe bool DeleteContext()
		{ 
            System.Threading.Monitor.Enter(m_lockImpl);
			
			
            if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            // Any pointer whose m_magic field differs from 0x991144AA is refused with false before
            // a native call is made; each early return releases the lock itself because no finally
            // block does it.
            if ((uint)m_impl->m_magic != 0x991144AA) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            // If glv reports failure the flag stays 0, so a failed call leaves the object marked
            // differently from a successful one.
            m_impl->m_inUseFlag = 0;
			
			bool retval = Chilkat.Module1.glv(m_impl);
			if (retval) { m_impl->m_inUseFlag = 1; }
			System.Threading.Monitor.Exit(m_lockImpl);
			return retval;

		}
        [return:MarshalAs(UnmanagedType.U1)] 
		public unsafe bool DeleteKeyContainer(int containerIndex)
		{ 
            System.Threading.Monitor.Enter(m_lockImpl);
			
			
            if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            if ((uint)m_impl->m_magic != 0x991144AA) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            m_impl->m_inUseFlag = 0;
			
			bool retval = Chilkat.Module1.glu(m_impl, containerIndex);
			if (retval) { m_impl->m_inUseFlag = 1; }
			System.Threading.Monitor.Exit(m_lockImpl);
			return retval;

		}
		
		#endregion

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // Both branches perform the same release, so a wrapper that is never disposed still
            // has its pointer passed to atr by the finalizer; nulling m_impl turns a second
            // Dispose into a no-op.
            if (disposing) {
                unsafe { 
                    if (m_impl != null) {
			            Chilkat.Module1.atr( (Chilkat.RefCountedObject *)m_impl);
			            m_impl = null;
			        }
                }
            }
            else {
                unsafe { 
                    if (m_impl != null) {
			            Chilkat.Module1.atr( (Chilkat.RefCountedObject *)m_impl);
			            m_impl = null;
			        }
                }
            }
        }
    }
}
