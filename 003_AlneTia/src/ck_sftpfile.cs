/*
 * Wraps a native SFTP file entry through an unmanaged pointer and exposes its attributes as
 * read-only values: ownership ids, permission bits, sizes, flag tests and three timestamps. Every
 * property reads one value through a Module1 function and returns false or 0 when the pointer is
 * null. The three date methods instead lock m_lockImpl, check the pointer and its m_magic field,
 * clear m_inUseFlag, and wrap any returned native pointer in a new CkDateTime, which also sets the
 * flag back to 1. Dispose or the finalizer passes the pointer to Module1.atr and clears it, after
 * which all members return defaults.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {
    public class SFtpFile : IDisposable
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
        /// Null after Dispose or when glc returned null; the property getters check only for null,
        /// while the date methods also validate m_magic.
        /// </summary>
        private unsafe ClsSFtpFile *m_impl;

        /// <summary>
        /// Adopts an existing native pointer; a null argument yields an object whose members all
        /// report false, 0 or null.
        /// </summary>
        public unsafe SFtpFile(void* impl)
        {
            m_impl = (ClsSFtpFile *)impl;
            m_lockImpl = new Object();
            if (m_impl != null) {
                Chilkat.Module1.atq((Chilkat.RefCountedObject *)m_impl);
            }

            Chilkat.Module1.so = 71;
        }

        #endregion

		#region PublicMembers

		
		public unsafe SFtpFile()
		{
		  m_lockImpl = new object();
          m_impl = Chilkat.Module1.glc();
		  if (m_impl != null) {
		    Chilkat.Module1.atq((Chilkat.RefCountedObject *)m_impl);
		  }
		  Chilkat.Module1.so = 71; 
		}
		
        public unsafe void *getImpl()
        {
            return m_impl;
        }
        ~SFtpFile()
        {
			  Dispose(false);
        }
        
		public unsafe int Gid{
        
		    get
			{  
            if (m_impl == null) { return 0; }

			    
				    // Cast explicitly to int, as are Permissions, Size32 and Uid, while Size64
				    // returns gka's value without a cast.
				    return (int)Chilkat.Module1.gkx(m_impl);
			}
		}
		
		public unsafe bool IsAppendOnly{
            [return:MarshalAs(UnmanagedType.U1)] 
		    get
			{  
            if (m_impl == null) { return false; }

			    
				    return Chilkat.Module1.gkv(m_impl);
			}
		}
		
		public unsafe bool IsArchive{
            [return:MarshalAs(UnmanagedType.U1)] 
		    get
			{  
            if (m_impl == null) { return false; }

			    
				    return Chilkat.Module1.gku(m_impl);
			}
		}
		
		public unsafe bool IsCaseInsensitive{
            [return:MarshalAs(UnmanagedType.U1)] 
		    get
			{  
            if (m_impl == null) { return false; }

			    
				    return Chilkat.Module1.gkt(m_impl);
			}
		}
		
		public unsafe bool IsCompressed{
            [return:MarshalAs(UnmanagedType.U1)] 
		    get
			{  
            if (m_impl == null) { return false; }

			    
				    return Chilkat.Module1.gks(m_impl);
			}
		}
		
		public unsafe bool IsDirectory{
            [return:MarshalAs(UnmanagedType.U1)] 
		    get
			{  
            if (m_impl == null) { return false; }

			    
				    // The Is* flags are independent reads, so a caller that needs several of them
				    // pays one native call per property.
				    return Chilkat.Module1.gkr(m_impl);
			}
		}
		
		public unsafe bool IsEncrypted{
            [return:MarshalAs(UnmanagedType.U1)] 
		    get
			{  
            if (m_impl == null) { return false; }

			    
				    return Chilkat.Module1.gkq(m_impl);
			}
		}
		
		public unsafe bool IsHidden{
            [return:MarshalAs(UnmanagedType.U1)] 
		    get
			{  
            if (m_impl == null) { return false; }

			    
				    return Chilkat.Module1.gkp(m_impl);
			}
		}
		
		public unsafe bool IsImmutable{
            [return:MarshalAs(UnmanagedType.U1)] 
		    get
			{  
            if (m_impl == null) { return false; }

			    
				    return Chilkat.Module1.gko(m_impl);
			}
		}
		
		public unsafe bool IsReadOnly{
            [return:MarshalAs(UnmanagedType.U1)] 
		    get
			{  
            if (m_impl == null) { return false; }

			    
				    return Chilkat.Module1.gkn(m_impl);
			}
		}
		
		public unsafe bool IsRegular{
            [return:MarshalAs(UnmanagedType.U1)] 
		    get
			{  
            if (m_impl == null) { return false; }

			    
				    return Chilkat.Module1.gkm(m_impl);
			}
		}
		
		public unsafe bool IsSparse{
            [return:MarshalAs(UnmanagedType.U1)] 
		    get
			{  
            if (m_impl == null) { return false; }

			    
				    return Chilkat.Module1.gkl(m_impl);
			}
		}
		
		public unsafe bool IsSymLink{
            [return:MarshalAs(UnmanagedType.U1)] 
		    get
			{  
            if (m_impl == null) { return false; }

			    
				    return Chilkat.Module1.gkk(m_impl);
			}
		}
		
		public unsafe bool IsSync{
            [return:MarshalAs(UnmanagedType.U1)] 
		    get
			{  
            if (m_impl == null) { return false; }

			    
				    return Chilkat.Module1.gkj(m_impl);
			}
		}
		
		public unsafe bool IsSystem{
            [return:MarshalAs(UnmanagedType.U1)] 
		    get
			{  
            if (m_impl == null) { return false; }

			    
				    return Chilkat.Module1.gki(m_impl);
			}
		}
		
		public unsafe bool LastMethodSuccess{
            [return:MarshalAs(UnmanagedType.U1)] 
		    get
			{  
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
		
		public unsafe int Permissions{
        
		    get
			{  
            if (m_impl == null) { return 0; }

			    
				    // Returned as a plain int; splitting out individual permission bits is left to
				    // the caller.
				    return (int)Chilkat.Module1.gkc(m_impl);
			}
		}
		
		public unsafe int Size32{
        
		    get
			{  
            if (m_impl == null) { return 0; }

			    
				    // Narrowed with an int cast; Size64 gives the size as a long where it might
				    // exceed int range.
				    return (int)Chilkat.Module1.gkb(m_impl);
			}
		}
		
		public unsafe long Size64{
        
		    get
			{  
            if (m_impl == null) { return 0; }

			    
				    return Chilkat.Module1.gka(m_impl);
			}
		}
		
		public unsafe int Uid{
        
		    get
			{  
            if (m_impl == null) { return 0; }

			    
				    return (int)Chilkat.Module1.gjy(m_impl);
			}
		}
		
		public unsafe CkDateTime GetCreateDt()
		{ 
            System.Threading.Monitor.Enter(m_lockImpl);
			
			void  *retobj = null;
			
			
			if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
            // A pointer whose m_magic differs from 0x991144AA is treated like a null one, giving
            // null before any native call; the lock is released on each return path by hand.
            if ((uint)m_impl->m_magic != 0x991144AA) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
            m_impl->m_inUseFlag = 0;

			retobj = (void *)Chilkat.Module1.gjx(m_impl);

			// Stays null when gjx yields no pointer, and m_inUseFlag is then left at 0, so callers
			// must check for null rather than rely on an exception.
			CkDateTime ret = null;
			if (retobj != null) {
					m_impl->m_inUseFlag = 1;
					// A fresh CkDateTime is created on every call, so two calls return two
					// separate objects for the same timestamp.
					ret = new CkDateTime(retobj);
            }

			System.Threading.Monitor.Exit(m_lockImpl);
			return ret;
		}
		
		public unsafe CkDateTime GetLastAccessDt()
		{ 
            System.Threading.Monitor.Enter(m_lockImpl);
			
			void  *retobj = null;
			
			
			if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
            if ((uint)m_impl->m_magic != 0x991144AA) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
            m_impl->m_inUseFlag = 0;

			retobj = (void *)Chilkat.Module1.gjw(m_impl);

			CkDateTime ret = null;
			if (retobj != null) {
					// Set only once a non-null date pointer has come back, the same rule
					// GetCreateDt and GetLastModifiedDt follow.
					m_impl->m_inUseFlag = 1;
					ret = new CkDateTime(retobj);
            }

			System.Threading.Monitor.Exit(m_lockImpl);
			return ret;
		}
		
		public unsafe CkDateTime GetLastModifiedDt()
		{ 
            System.Threading.Monitor.Enter(m_lockImpl);
			
			void  *retobj = null;
			
			
			if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
            if ((uint)m_impl->m_magic != 0x991144AA) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
            m_impl->m_inUseFlag = 0;

			retobj = (void *)Chilkat.Module1.gjv(m_impl);

			CkDateTime ret = null;
			if (retobj != null) {
					// Same sequence as the other two date methods, differing only in calling gjv.
					m_impl->m_inUseFlag = 1;
					ret = new CkDateTime(retobj);
            }

			System.Threading.Monitor.Exit(m_lockImpl);
			return ret;
		}
		
		#endregion

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // Both branches release the same way, so the finalizer path still passes the pointer
            // to atr; nulling m_impl makes a repeated Dispose do nothing.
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
