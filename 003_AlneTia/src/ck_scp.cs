/*
 * Wraps a native SCP object through an unmanaged pointer and gives it .NET events for abort
 * checks, percent done, progress info, text data, binary data and task completion. Each event can
 * be raised either through a protected raise_ method or through a public Fire method, and both
 * invoke the same subscribers. Properties pass straight through to Module1 functions when the
 * pointer is set and fall back to false or 0 when it is null. LoadTaskCaller swaps in a native
 * object taken from a Task, and Dispose or the finalizer passes the current pointer to Module1.atr
 * and clears it.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {
    public class Scp : IDisposable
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
        /// Null when creation failed or after Dispose; LoadTaskCaller can replace it with a
        /// different native object during the wrapper's lifetime.
        /// </summary>
        private unsafe ClsScp *m_impl;

        /// <summary>
        /// Adopts a pointer produced elsewhere; it is passed to atq here and to atr later in
        /// Dispose, so each adopted pointer goes through the same pair of calls.
        /// </summary>
        public unsafe Scp(void* impl)
        {
            m_impl = (ClsScp *)impl;
            m_lockImpl = new Object();
            if (m_impl != null) {
                Chilkat.Module1.atq((Chilkat.RefCountedObject *)m_impl);
            }

            Chilkat.Module1.so = 71;
        }

        #endregion

		#region PublicMembers

		
		public unsafe Scp()
		{
		  m_lockImpl = new object();
          m_impl = Chilkat.Module1.gnj();
		  if (m_impl != null) {
		    Chilkat.Module1.atq((Chilkat.RefCountedObject *)m_impl);
		  }
		  Chilkat.Module1.so = 71; 
		}
		
        public unsafe void *getImpl()
        {
            return m_impl;
        }
        ~Scp()
        {
			  Dispose(false);
        }

        //---------------------------------------------------------------------------
        // AbortCheckEventHandler delegate type and event.
        //
        public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
		
		public event AbortCheckEventHandler OnAbortCheck;

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnAbortCheck(object value0,AbortCheckEventArgs value1)		{
			
			// The delegate is copied into a local before the null check, so a subscriber removed
			// on another thread between the check and the call cannot cause a null invocation.
			AbortCheckEventHandler handler = OnAbortCheck;
			if (handler == null) { return; }
			handler(value0,value1);
		}
		
		/// <summary>
		/// The public twin of raise_OnAbortCheck lets outside code, such as whatever relays native
		/// callbacks, deliver the event to this object's subscribers; it does nothing when nobody
		/// is subscribed.
		/// </summary>
		public void FireAbortCheck(object sender,AbortCheckEventArgs args)
		{
			AbortCheckEventHandler handler = OnAbortCheck;
			if (handler == null) { return; }
			handler(sender,args);
		}

        //---------------------------------------------------------------------------
        // PercentDoneEventHandler delegate type and event.
        //
        public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
		
		public event PercentDoneEventHandler OnPercentDone;

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnPercentDone(object value0,PercentDoneEventArgs value1)		{
			
			PercentDoneEventHandler handler = OnPercentDone;
			if (handler == null) { return; }
			handler(value0,value1);
		}
		
		/// <summary>
		/// Like the other Fire methods, it is a no-op without subscribers and runs handlers
		/// synchronously on the caller's thread.
		/// </summary>
		public void FirePercentDone(object sender,PercentDoneEventArgs args)
		{
			PercentDoneEventHandler handler = OnPercentDone;
			if (handler == null) { return; }
			handler(sender,args);
		}

        //---------------------------------------------------------------------------
        // ProgressInfoEventHandler delegate type and event.
        //
        public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
		
		public event ProgressInfoEventHandler OnProgressInfo;

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnProgressInfo(object value0,ProgressInfoEventArgs value1)		{
			
			ProgressInfoEventHandler handler = OnProgressInfo;
			if (handler == null) { return; }
			handler(value0,value1);
		}
		
		public void FireProgressInfo(object sender,ProgressInfoEventArgs args)
		{
			ProgressInfoEventHandler handler = OnProgressInfo;
			if (handler == null) { return; }
			handler(sender,args);
		}

        //---------------------------------------------------------------------------
        // TextDataEventHandler delegate type and event.
        //
        public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
		
		public event TextDataEventHandler OnTextData;

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnTextData(object value0,TextDataEventArgs value1)		{
			
			TextDataEventHandler handler = OnTextData;
			if (handler == null) { return; }
			handler(value0,value1);
		}
		
		public void FireTextData(object sender,TextDataEventArgs args)
		{
			TextDataEventHandler handler = OnTextData;
			if (handler == null) { return; }
			handler(sender,args);
		}

        //---------------------------------------------------------------------------
        // BinaryDataEventHandler delegate type and event.
        //
        public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
		
		public event BinaryDataEventHandler OnBinaryData;

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnBinaryData(object value0,BinaryDataEventArgs value1)		{
			
			BinaryDataEventHandler handler = OnBinaryData;
			if (handler == null) { return; }
			handler(value0,value1);
		}
		
		public void FireBinaryData(object sender,BinaryDataEventArgs args)
		{
			BinaryDataEventHandler handler = OnBinaryData;
			if (handler == null) { return; }
			handler(sender,args);
		}

        //---------------------------------------------------------------------------
        // TaskCompletedEventHandler delegate type and event.
        //
        public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
		
		public event TaskCompletedEventHandler OnTaskCompleted;

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnTaskCompleted(object value0,TaskCompletedEventArgs value1)		{
			
			TaskCompletedEventHandler handler = OnTaskCompleted;
			if (handler == null) { return; }
			handler(value0,value1);
		}
		
		/// <summary>
		/// Handlers run in subscription order, and an exception from one of them propagates to the
		/// caller and stops the rest from running.
		/// </summary>
		public void FireTaskCompleted(object sender,TaskCompletedEventArgs args)
		{
			TaskCompletedEventHandler handler = OnTaskCompleted;
			if (handler == null) { return; }
			handler(sender,args);
		}
		
		/// <summary>
		/// The getter always returns true and the setter discards its value, so events cannot be
		/// switched off through this property.
		/// </summary>
		public bool EnableEvents
		{
            [return:MarshalAs(UnmanagedType.U1)] 
			get { return true; }	 
            [param:MarshalAs(UnmanagedType.U1)] 
			set { ; }
		}
		public unsafe bool AbortCurrent{
            [return:MarshalAs(UnmanagedType.U1)] 
		    get
			{  
            if (m_impl == null) { return false; }

			    
				    // The pointer is cast to ClsBase for this call, as it is for the other shared
				    // properties HeartbeatMs, LastMethodSuccess and PercentDoneScale.
				    return Chilkat.Module1.bah((ClsBase *)m_impl);
			}
            [param:MarshalAs(UnmanagedType.U1)] 
			set
			{
			    if (m_impl != null) {
				    Chilkat.Module1.bag((ClsBase *)m_impl, value);
				}

			}
		}
		
		public unsafe int HeartbeatMs{
        
		    get
			{  
            // With no native object, HeartbeatMs reads as 0 and assignments are silently dropped.
            if (m_impl == null) { return 0; }

			    
				    return Chilkat.Module1.atb((ClsBase *)m_impl);
			}
			set
			{
			    if (m_impl != null) {
				    Chilkat.Module1.ata((ClsBase *)m_impl, value);
				}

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
		
		public unsafe int PercentDoneScale{
        
		    get
			{  
            // Reads as 0 after Dispose regardless of any value set earlier, because the value
            // lives only on the native side.
            if (m_impl == null) { return 0; }

			    
				    return Chilkat.Module1.dbh((ClsBase *)m_impl);
			}
			set
			{
			    if (m_impl != null) {
				    Chilkat.Module1.dbg((ClsBase *)m_impl, value);
				}

			}
		}
		
        [return:MarshalAs(UnmanagedType.U1)] 
		public unsafe bool LoadTaskCaller(Task task)
		{
			// Each failure path returns false before m_impl is touched, so a null task, a task
			// with no native object, or a null result from axj leaves this wrapper unchanged.
			if (task == null) {
		    return false;
			}

			ClsTask *impl = (ClsTask *)task.getImpl();
		    if (impl == null) {
		    return false;
			}

			// Passes the task's native pointer and the constant 39 to axj and treats whatever
			// comes back as a ClsScp.
			ClsScp  *retObj = (ClsScp *)Chilkat.Module1.axj(impl,39);
			if (retObj == null) {
		    return false;
			}
			// The old pointer goes to axi rather than atr, and only after the replacement is known
			// to be non-null; the new pointer then gets the same atq call that the constructors
			// make.
			if (m_impl != null) {
				Chilkat.Module1.axi((Chilkat.RefCountedObject *)m_impl);
			}
			Chilkat.Module1.atq((Chilkat.RefCountedObject *)retObj);
			m_impl = retObj;
			return true;
		}
		
		#endregion

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // Both branches do the same thing, so a finalized wrapper releases its pointer exactly
            // as an explicitly disposed one does.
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
