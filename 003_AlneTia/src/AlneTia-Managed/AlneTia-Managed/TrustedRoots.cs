/*
 * Wraps a native object that holds a set of certificates. It exposes a count and two flags as
 * properties, Activate and Deactivate, GetCert to fetch one certificate as a new Cert wrapper, and
 * LoadTaskCaller to swap in a native object obtained from a Task. The methods that call into
 * native code hold m_lockImpl, check magic_ and record success in inUse_, while the properties and
 * LoadTaskCaller do not lock. Six delegate types and six events are declared, each with a
 * protected raise_ method and a public Fire method that run subscribed handlers synchronously on
 * the caller's thread.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
    // CLASS: TrustedRoots
    // CPPCLASS: ClsTrustedRoots
    public partial class TrustedRoots : IDisposable
    {
		// member variables
	        // pointer to the internal C++ object
	    private object m_lockImpl;
	    /// <summary>
	    /// Can be replaced by LoadTaskCaller after construction, so code must re-read it rather
	    /// than keep a copy across calls, and it may be null.
	    /// </summary>
	    private unsafe ClsTrustedRoots* m_impl;


		// Methods related to receiving callbacks for events
        public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
        public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
        public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
        public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
        public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
        public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);

        // constructor
        public unsafe TrustedRoots(void *impl)
        {
            m_impl = (ClsTrustedRoots *)impl;

            m_lockImpl = new object();

            if (m_impl != null) {
                Module1.atq((RefCountedObject *)m_impl);
            }
            
            // Remember our .NET wrapper class environment..
            Chilkat.Module1.so = 71;
        }

        // constructor
	    public unsafe TrustedRoots()
	    {
		    m_lockImpl = new object();

            // Module1.hpi supplies the native object, and a null result leaves every member at its
            // fallback.
            m_impl = Module1.hpi();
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

		// EnableEvents
		public bool EnableEvents {
			// EnableEvents is fixed: the getter returns true whatever is assigned, because the
			// setter discards its value.
			[return: MarshalAs(UnmanagedType.U1)]
			get { return true; }
			[param: MarshalAs(UnmanagedType.U1)]
			set {  }
		}
		
// property: LastMethodSuccess
        public unsafe bool LastMethodSuccess {
            [return: MarshalAs(UnmanagedType.U1)]
            get { 
            ClsTrustedRoots *x = m_impl;
            if (x == null) { return false; }
            return Module1.asq((ClsBase *)x);
            }
            [param: MarshalAs(UnmanagedType.U1)] 
            set { 
            ClsTrustedRoots *x = m_impl;
            if (x != null) { Module1.asp((ClsBase *)x, value); }
        }    
        }
    
// property: NumCerts
        public unsafe int NumCerts {
            get { 
            ClsTrustedRoots *x = m_impl;
            if (x == null) { return (int)0; }
            // A read-only count that is 0 both for an empty set and for a missing native object,
            // so the two cases cannot be told apart here.
            return Module1.hph(x); }
        }
    
// property: RejectSelfSignedCerts
        public unsafe bool RejectSelfSignedCerts {
            [return: MarshalAs(UnmanagedType.U1)]
            get { 
            ClsTrustedRoots *x = m_impl;
            if (x == null) { return false; }
            return Module1.hpg(x); }
            [param: MarshalAs(UnmanagedType.U1)] 
            set { 
            ClsTrustedRoots *x = m_impl;
            // When there is no native object, the value is dropped with no error reported.
            if (x != null) { Module1.hpf(x, value); }
        }    
        }
    
// property: TrustSystemCaRoots
        public unsafe bool TrustSystemCaRoots {
            [return: MarshalAs(UnmanagedType.U1)]
            get { 
            ClsTrustedRoots *x = m_impl;
            if (x == null) { return false; }
            return Module1.hpe(x); }
            [param: MarshalAs(UnmanagedType.U1)] 
            set { 
            ClsTrustedRoots *x = m_impl;
            if (x != null) { Module1.hpd(x, value); }
        }    
        }
    
// method: Activate
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Activate()
        {
            System.Threading.Monitor.Enter(m_lockImpl);
            ClsTrustedRoots *x = m_impl;
            if (x == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            // magic_ must equal the fixed constant before hpc is called; otherwise Activate
            // releases the lock and returns false.
            if ((*x).magic_ != 2568045738) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            (*x).inUse_ = false;

            // inUse_ ends up equal to the result, so it is true after a successful activation and
            // false after a failed one.
            bool retbool = Module1.hpc(m_impl);
            (*m_impl).inUse_ = retbool;

            System.Threading.Monitor.Exit(m_lockImpl);
            return retbool;
    
        }
    
// method: Deactivate
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Deactivate()
        {
            System.Threading.Monitor.Enter(m_lockImpl);
            ClsTrustedRoots *x = m_impl;
            if (x == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            if ((*x).magic_ != 2568045738) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            (*x).inUse_ = false;

            // Deactivate uses Module1.hoy with identical locking and inUse_ handling.
            bool retbool = Module1.hoy(m_impl);
            (*m_impl).inUse_ = retbool;

            System.Threading.Monitor.Exit(m_lockImpl);
            return retbool;
    
        }
    
// method: GetCert
        public unsafe Chilkat.Cert GetCert(int index)
        {
            System.Threading.Monitor.Enter(m_lockImpl);
            // Unlike the other methods, GetCert tests m_impl directly rather than a local copy,
            // and a null pointer or a wrong magic_ yields a null Cert.
            if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
            if ((*m_impl).magic_ != 2568045738) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
            (*m_impl).inUse_ = false;
            // index is not range-checked here, so whatever Module1.hox returns decides the
            // outcome, and a null result leaves inUse_ false.
            ClsCert *x = Module1.hox(m_impl, index);
            if (x != null) { (*m_impl).inUse_ = true; }
            // A non-null pointer is wrapped in a new Cert while the lock is still held, and a null
            // one gives the caller null.
            Chilkat.Cert tmp = (x != null) ? new Chilkat.Cert(x) : null;
            System.Threading.Monitor.Exit(m_lockImpl);
            return tmp;
	
        }
    
// method: LoadTaskCaller
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool LoadTaskCaller(Chilkat.Task task)
        {
            // Runs without m_lockImpl and returns false, leaving m_impl unchanged, if the task,
            // its native pointer, or the object Module1.axj returns for the argument 33 is null.
            if (task == null) { return false; }
            ClsTask *tm = (ClsTask *)task.getImpl();
            if (tm == null) { return false; }
            ClsTrustedRoots *tx = (ClsTrustedRoots *)Module1.axj(tm, 33);
            if (tx == null) { return false; }

            
            // Delete the current internal C++ implementation object:
            if (m_impl != null) {
                Module1.axi((RefCountedObject *)m_impl);
            }
            // axi receives the old pointer before m_impl is overwritten, because after the
            // assignment it can no longer be reached; the new pointer gets the same atq call the
            // constructors make.
            Module1.atq((RefCountedObject *)tx);
            m_impl = tx;
            return true;
	
        }
    

	    /// <summary>
	    /// True comes from the explicit Dispose and leads to ReleaseImpl, and any other value leads
	    /// to FinalizeImpl.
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
		    // Stops the garbage collector from finalizing this object after explicit disposal.
		    System.GC.SuppressFinalize(this);
	    }

		// events
		
        public event AbortCheckEventHandler OnAbortCheck;
        /// <summary>
        /// The event is copied into a local before the test, so a handler removed on another thread
        /// between the test and the call cannot leave a null delegate being invoked.
        /// </summary>
        protected void raise_OnAbortCheck(object value0, Chilkat.AbortCheckEventArgs value1) {
            AbortCheckEventHandler handler = OnAbortCheck;
            if (handler != null) { handler(value0, value1); }
        }

        /// <summary>
        /// The public counterpart invokes every attached handler with the given sender and args,
        /// and does nothing when none are attached.
        /// </summary>
        public void FireAbortCheck(object sender, AbortCheckEventArgs args)
	    {
			if (OnAbortCheck != null)
				OnAbortCheck(sender,args);
		}
			
// CLASS: TrustedRoots
		
        public event PercentDoneEventHandler OnPercentDone;
        /// <summary>
        /// Percent-done uses the same snapshot-then-invoke pattern, and if one handler throws, the
        /// exception reaches the caller and later handlers do not run.
        /// </summary>
        protected void raise_OnPercentDone(object value0, Chilkat.PercentDoneEventArgs value1) {
            PercentDoneEventHandler handler = OnPercentDone;
            if (handler != null) { handler(value0, value1); }
        }

        public void FirePercentDone(object sender, PercentDoneEventArgs args)
	    {
			if (OnPercentDone != null)
				OnPercentDone(sender,args);
		}
			
// CLASS: TrustedRoots
		
        public event ProgressInfoEventHandler OnProgressInfo;
        protected void raise_OnProgressInfo(object value0, Chilkat.ProgressInfoEventArgs value1) {
            ProgressInfoEventHandler handler = OnProgressInfo;
            if (handler != null) { handler(value0, value1); }
        }

        /// <summary>
        /// Progress-info notifications are delivered synchronously on whichever thread calls
        /// FireProgressInfo.
        /// </summary>
        public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
	    {
			if (OnProgressInfo != null)
				OnProgressInfo(sender,args);
		}
			
// CLASS: TrustedRoots
		
        public event TextDataEventHandler OnTextData;
        /// <summary>
        /// Text-data events follow the same raise_ and Fire pairing as the events above.
        /// </summary>
        protected void raise_OnTextData(object value0, Chilkat.TextDataEventArgs value1) {
            TextDataEventHandler handler = OnTextData;
            if (handler != null) { handler(value0, value1); }
        }

        public void FireTextData(object sender, TextDataEventArgs args)
	    {
			if (OnTextData != null)
				OnTextData(sender,args);
		}
			
// CLASS: TrustedRoots
		
        public event BinaryDataEventHandler OnBinaryData;
        protected void raise_OnBinaryData(object value0, Chilkat.BinaryDataEventArgs value1) {
            BinaryDataEventHandler handler = OnBinaryData;
            if (handler != null) { handler(value0, value1); }
        }

        /// <summary>
        /// Binary-data handlers receive the args object unchanged, so any change one handler makes
        /// is seen by handlers that run after it.
        /// </summary>
        public void FireBinaryData(object sender, BinaryDataEventArgs args)
	    {
			if (OnBinaryData != null)
				OnBinaryData(sender,args);
		}
			
// CLASS: TrustedRoots
		
        public event TaskCompletedEventHandler OnTaskCompleted;
        protected void raise_OnTaskCompleted(object value0, Chilkat.TaskCompletedEventArgs value1) {
            TaskCompletedEventHandler handler = OnTaskCompleted;
            if (handler != null) { handler(value0, value1); }
        }

        /// <summary>
        /// Task-completed handlers also run directly on the calling thread, with no switch to
        /// another thread before they are invoked.
        /// </summary>
        public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
	    {
			if (OnTaskCompleted != null)
				OnTaskCompleted(sender,args);
		}
			
    }
}
