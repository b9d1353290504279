/*
 * Wraps a native date-time object whose fields (day, hour, minute, month, second, two StructTm
 * values, a Utc flag and year) are each read and written through their own pair of Module1
 * functions. The properties are independent: setting one calls only its own setter and does no
 * validation or normalization here, so Month = 13 goes straight to Module1.cft. Nothing in this
 * class takes m_lockImpl, so all accessors run unlocked. When m_impl is null they return 0 or
 * false, or ignore the write. Construction and disposal follow the same pattern as the other
 * wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
    // CLASS: DtObj
    // CPPCLASS: ClsDtObj
    public partial class DtObj : IDisposable
    {
		// member variables
	        // pointer to the internal C++ object
	    private object m_lockImpl;
	    /// <summary>
	    /// Null when the native constructor yields nothing or a null pointer is adopted, so every
	    /// property checks it on each access rather than once.
	    /// </summary>
	    private unsafe ClsDtObj* m_impl;


        // constructor
        public unsafe DtObj(void *impl)
        {
            m_impl = (ClsDtObj *)impl;

            m_lockImpl = new object();

            if (m_impl != null) {
                Module1.atq((RefCountedObject *)m_impl);
            }
            
            // Remember our .NET wrapper class environment..
            Chilkat.Module1.so = 71;
        }

        // constructor
	    public unsafe DtObj()
	    {
		    m_lockImpl = new object();

            // Module1.bkj creates the native object, and atq is called on it only if it is
            // non-null.
            m_impl = Module1.bkj();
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

		
// property: Day
        public unsafe int Day {
            get { 
            ClsDtObj *x = m_impl;
            if (x == null) { return (int)0; }
            // Each accessor copies m_impl into a local first, so the null test and the native call
            // use the same pointer value.
            return Module1.cga(x); }
            set { 
            ClsDtObj *x = m_impl;
            if (x != null) { Module1.cfz(x, value); }
        }    
        }
    
// property: Hour
        public unsafe int Hour {
            get { 
            ClsDtObj *x = m_impl;
            if (x == null) { return (int)0; }
            return Module1.cfy(x); }
            set { 
            ClsDtObj *x = m_impl;
            if (x != null) { Module1.cfx(x, value); }
        }    
        }
    
// property: LastMethodSuccess
        public unsafe bool LastMethodSuccess {
            [return: MarshalAs(UnmanagedType.U1)]
            get { 
            ClsDtObj *x = m_impl;
            if (x == null) { return false; }
            // The shared success flag goes through ClsBase* casts, as in the other wrappers.
            return Module1.asq((ClsBase *)x);
            }
            [param: MarshalAs(UnmanagedType.U1)] 
            set { 
            ClsDtObj *x = m_impl;
            if (x != null) { Module1.asp((ClsBase *)x, value); }
        }    
        }
    
// property: Minute
        public unsafe int Minute {
            get { 
            ClsDtObj *x = m_impl;
            if (x == null) { return (int)0; }
            return Module1.cfw(x); }
            set { 
            ClsDtObj *x = m_impl;
            if (x != null) { Module1.cfv(x, value); }
        }    
        }
    
// property: Month
        public unsafe int Month {
            get { 
            ClsDtObj *x = m_impl;
            if (x == null) { return (int)0; }
            return Module1.cfu(x); }
            set { 
            ClsDtObj *x = m_impl;
            if (x != null) { Module1.cft(x, value); }
        }    
        }
    
// property: Second
        public unsafe int Second {
            get { 
            ClsDtObj *x = m_impl;
            if (x == null) { return (int)0; }
            return Module1.cfs(x); }
            set { 
            ClsDtObj *x = m_impl;
            if (x != null) { Module1.cfr(x, value); }
        }    
        }
    
// property: StructTmMonth
        public unsafe int StructTmMonth {
            // StructTmMonth and StructTmYear have their own native getters and setters (cfq/cfp,
            // cfo/cfn), separate from Month and Year, and this class does no converting between
            // them.
            get { 
            ClsDtObj *x = m_impl;
            if (x == null) { return (int)0; }
            return Module1.cfq(x); }
            set { 
            ClsDtObj *x = m_impl;
            if (x != null) { Module1.cfp(x, value); }
        }    
        }
    
// property: StructTmYear
        public unsafe int StructTmYear {
            get { 
            ClsDtObj *x = m_impl;
            if (x == null) { return (int)0; }
            return Module1.cfo(x); }
            set { 
            ClsDtObj *x = m_impl;
            if (x != null) { Module1.cfn(x, value); }
        }    
        }
    
// property: Utc
        public unsafe bool Utc {
            [return: MarshalAs(UnmanagedType.U1)]
            get { 
            ClsDtObj *x = m_impl;
            if (x == null) { return false; }
            // Utc is declared as a one-byte bool in both directions by its MarshalAs(U1)
            // attributes, and it reads false when there is no native object.
            return Module1.cfm(x); }
            [param: MarshalAs(UnmanagedType.U1)] 
            set { 
            ClsDtObj *x = m_impl;
            if (x != null) { Module1.cfl(x, value); }
        }    
        }
    
// property: Year
        public unsafe int Year {
            get { 
            ClsDtObj *x = m_impl;
            if (x == null) { return (int)0; }
            // Year is forwarded unchanged, so any int, including negative ones, reaches
            // Module1.cfj.
            return Module1.cfk(x); }
            set { 
            ClsDtObj *x = m_impl;
            if (x != null) { Module1.cfj(x, value); }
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
		    // Suppresses finalization after the explicit path, as in the other wrappers.
		    System.GC.SuppressFinalize(this);
	    }
    }
}
