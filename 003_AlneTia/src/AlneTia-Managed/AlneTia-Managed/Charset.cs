/*
 * Wraps a native charset object through m_impl and exposes three properties that forward to
 * Module1 functions, using the same construction and Dispose scheme as the other wrappers. The
 * class has no methods, so m_lockImpl is created but never taken, and every accessor runs
 * unlocked. A null native pointer makes the getters return 0 or false and the setters do nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
    // CLASS: Charset
    // CPPCLASS: ClsCharset
    public partial class Charset : IDisposable
    {
		// member variables
	        // pointer to the internal C++ object
	    private object m_lockImpl;
	    private unsafe ClsCharset* m_impl;


        // constructor
        public unsafe Charset(void *impl)
        {
            // The pointer is adopted without a null check, and a null pointer leaves the wrapper
            // inert rather than failing.
            m_impl = (ClsCharset *)impl;

            m_lockImpl = new object();

            if (m_impl != null) {
                Module1.atq((RefCountedObject *)m_impl);
            }
            
            // Remember our .NET wrapper class environment..
            Chilkat.Module1.so = 71;
        }

        // constructor
	    public unsafe Charset()
	    {
		    m_lockImpl = new object();

            // Module1.biz produces the native object, which is passed to Module1.atq only if it is
            // non-null.
            m_impl = Module1.biz();
            if (m_impl != null) {
                Module1.atq((RefCountedObject *)m_impl);
            }
            // Remember our .NET wrapper class environment..
            Chilkat.Module1.so = 71;
	    }
    
        // Return the internal implementation pointer.
	    public unsafe void *getImpl()
	    {
		    return m_impl;
	    }

		
// property: ErrorAction
        public unsafe int ErrorAction {
            get { 
            ClsCharset *x = m_impl;
            // ErrorAction is a plain int forwarded to Module1.biw and biv, and no range is
            // enforced here, so any value reaches the native side.
            if (x == null) { return (int)0; }
            return Module1.biw(x); }
            set { 
            ClsCharset *x = m_impl;
            if (x != null) { Module1.biv(x, value); }
        }    
        }
    
// property: LastMethodSuccess
        public unsafe bool LastMethodSuccess {
            [return: MarshalAs(UnmanagedType.U1)]
            get { 
            ClsCharset *x = m_impl;
            if (x == null) { return false; }
            return Module1.asq((ClsBase *)x);
            }
            [param: MarshalAs(UnmanagedType.U1)] 
            set { 
            ClsCharset *x = m_impl;
            if (x != null) { Module1.asp((ClsBase *)x, value); }
        }    
        }
    
// property: SaveLast
        public unsafe bool SaveLast {
            [return: MarshalAs(UnmanagedType.U1)]
            get { 
            ClsCharset *x = m_impl;
            if (x == null) { return false; }
            // SaveLast reads and writes through Module1.bio and bin, and defaults to false when no
            // native object exists.
            return Module1.bio(x); }
            [param: MarshalAs(UnmanagedType.U1)] 
            set { 
            ClsCharset *x = m_impl;
            if (x != null) { Module1.bin(x, value); }
        }    
        }
    

	    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0) {
                ReleaseImpl();
            }
            else {
                FinalizeImpl();
            }
        }

	    public void Dispose()
	    {
		    // Do not re-create Dispose clean-up code here.
		    Dispose(true);
		    // Finalization is suppressed after the explicit path, so the finalizer does not run
		    // for this object afterwards.
		    System.GC.SuppressFinalize(this);
	    }
    }
}
