/*
 * Wraps a native certificate-store object, held through the pointer m_impl, and forwards each
 * property and method to a Module1 function that takes that pointer. Both constructors end up with
 * a pointer that has been passed to Module1.atq if it is non-null, and getImpl hands that same
 * pointer to other wrappers. Properties run without locking and fall back to false or 0 when the
 * pointer is null. The store-opening and closing methods serialize on m_lockImpl, check the native
 * object's magic_ field, and record their outcome in its inUse_ flag. Dispose chooses between
 * ReleaseImpl and FinalizeImpl.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
    // CLASS: CertStore
    // CPPCLASS: ClsCertStore
    public partial class CertStore : IDisposable
    {
		// member variables
	        // pointer to the internal C++ object
	    private object m_lockImpl;
	    /// <summary>
	    /// May be null, and then every property returns its default and every method returns false
	    /// without calling into Module1. The lock object declared above is taken only by the
	    /// methods, never by the property accessors.
	    /// </summary>
	    private unsafe ClsCertStore* m_impl;


        // constructor
        public unsafe CertStore(void *impl)
        {
            // The caller's pointer is adopted as is, and a null pointer is accepted.
            m_impl = (ClsCertStore *)impl;

            m_lockImpl = new object();

            // A null pointer leaves the wrapper inert, so Module1.atq is only ever called for a
            // real object.
            if (m_impl != null) {
                Module1.atq((RefCountedObject *)m_impl);
            }
            
            // Remember our .NET wrapper class environment..
            Chilkat.Module1.so = 71;
        }

        // constructor
	    public unsafe CertStore()
	    {
		    m_lockImpl = new object();

            // If Module1.bhi yields null, the wrapper is still constructed and every member falls
            // back to its null-pointer default.
            m_impl = Module1.bhi();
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

		
// property: AvoidWindowsPkAccess
        public unsafe bool AvoidWindowsPkAccess {
            [return: MarshalAs(UnmanagedType.U1)]
            get { 
            ClsCertStore *x = m_impl;
            // With no native object, the getter reports false rather than throwing, and the setter
            // below silently drops the value.
            if (x == null) { return false; }
            return Module1.bhh(x); }
            [param: MarshalAs(UnmanagedType.U1)] 
            set { 
            ClsCertStore *x = m_impl;
            if (x != null) { Module1.bhg(x, value); }
        }    
        }
    
// property: LastMethodSuccess
        public unsafe bool LastMethodSuccess {
            [return: MarshalAs(UnmanagedType.U1)]
            get { 
            ClsCertStore *x = m_impl;
            if (x == null) { return false; }
            // LastMethodSuccess goes through the shared ClsBase* entry points Module1.asq and asp,
            // the same pair every wrapper here uses, rather than a store-specific function.
            return Module1.asq((ClsBase *)x);
            }
            [param: MarshalAs(UnmanagedType.U1)] 
            set { 
            ClsCertStore *x = m_impl;
            if (x != null) { Module1.asp((ClsBase *)x, value); }
        }    
        }
    
// property: NumCertificates
        public unsafe int NumCertificates {
            // Read-only, with no setter, and a null pointer reads as 0 certificates.
            get { 
            ClsCertStore *x = m_impl;
            if (x == null) { return (int)0; }
            return Module1.bhf(x); }
        }
    
// method: CloseCertStore
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CloseCertStore()
        {
            // Enter and Exit are paired by hand, so each early return below must release the
            // monitor itself before leaving.
            System.Threading.Monitor.Enter(m_lockImpl);
            ClsCertStore *x = m_impl;
            if (x == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            // A native object whose magic_ field differs from the fixed constant is treated as
            // unusable, and false is returned without calling Module1.bhb.
            if ((*x).magic_ != 2568045738) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            (*x).inUse_ = false;

            // inUse_ is cleared before the call and then set to its result, so afterwards it is
            // true only if the close succeeded; a failing bhb leaves inUse_ false and returns
            // false.
            bool retbool = Module1.bhb(m_impl);
            (*m_impl).inUse_ = retbool;

            System.Threading.Monitor.Exit(m_lockImpl);
            return retbool;
    
        }
    
// method: CreateMemoryStore
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CreateMemoryStore()
        {
            // Same locking, magic_ check and inUse_ bookkeeping as CloseCertStore, with
            // Module1.bgz as the native call.
            System.Threading.Monitor.Enter(m_lockImpl);
            ClsCertStore *x = m_impl;
            if (x == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            if ((*x).magic_ != 2568045738) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            (*x).inUse_ = false;

            bool retbool = Module1.bgz(m_impl);
            (*m_impl).inUse_ = retbool;

            System.Threading.Monitor.Exit(m_lockImpl);
            return retbool;
    
        }
    
// method: OpenCurrentUserStore
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OpenCurrentUserStore([MarshalAs(UnmanagedType.U1)] bool bReadOnly)
        {
            System.Threading.Monitor.Enter(m_lockImpl);
            ClsCertStore *x = m_impl;
            if (x == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            if ((*x).magic_ != 2568045738) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            (*x).inUse_ = false;

            // bReadOnly is passed straight through to Module1.bgr and is not checked here.
            bool retbool = Module1.bgr(m_impl, bReadOnly);
            (*m_impl).inUse_ = retbool;

            System.Threading.Monitor.Exit(m_lockImpl);
            return retbool;
	
        }
    
// method: OpenLocalSystemStore
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OpenLocalSystemStore([MarshalAs(UnmanagedType.U1)] bool bReadOnly)
        {
            System.Threading.Monitor.Enter(m_lockImpl);
            ClsCertStore *x = m_impl;
            if (x == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            if ((*x).magic_ != 2568045738) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            (*x).inUse_ = false;

            // Same pattern, with Module1.bgp doing the work and inUse_ mirroring its result.
            bool retbool = Module1.bgp(m_impl, bReadOnly);
            (*m_impl).inUse_ = retbool;

            System.Threading.Monitor.Exit(m_lockImpl);
            return retbool;
	
        }
    
// method: OpenOutlookStore
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OpenOutlookStore([MarshalAs(UnmanagedType.U1)] bool bReadOnly)
        {
            System.Threading.Monitor.Enter(m_lockImpl);
            ClsCertStore *x = m_impl;
            if (x == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            if ((*x).magic_ != 2568045738) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            (*x).inUse_ = false;

            // Same pattern again, through Module1.bgo.
            bool retbool = Module1.bgo(m_impl, bReadOnly);
            (*m_impl).inUse_ = retbool;

            System.Threading.Monitor.Exit(m_lockImpl);
            return retbool;
	
        }
    

	    /// <summary>
	    /// The attribute marks this method as able to handle corrupted-state exceptions from native
	    /// code on runtimes that honor it. The flag is true on the explicit Dispose path.
	    /// </summary>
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
		    // Once the explicit path has run, finalization is suppressed so the garbage collector
		    // does not also finalize this object.
		    System.GC.SuppressFinalize(this);
	    }
    }
}
