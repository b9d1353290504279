/*
 * Wraps a native ClsOAuth2 object. Managed properties and methods forward to Module1 routines on
 * the stored pointer, and six event types let managed handlers receive notifications. The pointer
 * arrives from a caller, from Module1.fnd, or from a Task through LoadTaskCaller, and from any of
 * these sources a non-null pointer is passed to Module1.atq before it is kept. Properties read
 * without locking and return false or 0 when the pointer is null. Cancel and SleepMs take the
 * m_lockImpl monitor and also check the magic field before calling native code. Each event keeps
 * its handlers in a private delegate field that both its raise_ and Fire methods invoke.
 */
using System;

namespace Chilkat {
	// CLASS: OAuth2
    public partial class OAuth2 : IDisposable
    {
		/// <summary>
		/// In this class only Cancel and SleepMs lock on this object; the properties and
		/// LoadTaskCaller run without it.
		/// </summary>
		private object m_lockImpl;
		/// <summary>
		/// Native object pointer. When it is null, every property returns its default and Cancel
		/// returns false.
		/// </summary>
		unsafe ClsOAuth2 *m_impl;

		// Native object alloc/delete/dispose
        public unsafe OAuth2(void *impl)
        {
			// The caller's pointer is taken as it is: the cast checks nothing, and a null pointer
			// is accepted and kept.
			m_impl = (ClsOAuth2 *)impl;
			m_lockImpl = new object();

			if (m_impl != null) {
				Module1.atq((RefCountedObject *)m_impl);
			}
			// Every constructor in these wrappers sets Module1.so to the same 71, and it does so
			// even when the pointer is null.
			Module1.so = 71;
        }

        /// <summary>
        /// disposing true selects m_dispose and false selects m_finalize; the public Dispose always
        /// passes true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
			if (disposing)
				m_dispose();
			else
				m_finalize();
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after an explicit Dispose keeps the runtime from running a
            // finalizer for this object afterwards.
            GC.SuppressFinalize(this);
        }

        public unsafe OAuth2()
        {
			m_lockImpl = new object();

			// Unlike the pointer constructor, this one gets its native object from Module1.fnd; a
			// null result leaves the wrapper in the null state described on m_impl.
			ClsOAuth2 *impl = Module1.fnd();
			m_impl = impl;
			if (impl != null) {
				Module1.atq((RefCountedObject *)m_impl);
			}
			Module1.so = 71;
        }

		/// <summary>
		/// Exposes the raw pointer so other wrappers can reach it, the same way LoadTaskCaller
		/// reads a Task's pointer through task.getImpl().
		/// </summary>
		public unsafe void * getImpl()
		{
			return m_impl;
		}

		public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
		/// <summary>
		/// Private backing field for OnAbortCheck. It is null while no handler is attached,
		/// including after the last one is removed, because Delegate.Remove then returns null.
		/// </summary>
		private AbortCheckEventHandler OnAbortCheckEvent;
		protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1)
        {
			// The field is copied into a local first, so a handler removed on another thread
			// between the null check and the call cannot turn the invocation into a null
			// dereference.
			AbortCheckEventHandler eh = OnAbortCheckEvent;
			if (eh != null)
				eh(value0,value1);
        }
		/// <summary>
		/// Public counterpart of raise_OnAbortCheck with the same body, so code outside the class
		/// and its subclasses can raise the event too.
		/// </summary>
		public void FireAbortCheck(object sender, AbortCheckEventArgs args)
		{
			AbortCheckEventHandler eh = OnAbortCheckEvent;
			if (eh != null)
				eh(sender,args);
		}		
		/// <summary>
		/// This event fires to notify the application of the abort status during lengthy HTTPS communications (i.e. for sending/receiving data). 
		/// </summary>
		public event AbortCheckEventHandler OnAbortCheck {
		    // Synchronized makes add and remove lock on this instance, so concurrent subscriptions
		    // do not lose a Combine or Remove; raising the event reads the field without that
		    // lock.
		    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { OnAbortCheckEvent = (AbortCheckEventHandler)System.Delegate.Combine(OnAbortCheckEvent, value); }
		    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { OnAbortCheckEvent = (AbortCheckEventHandler)System.Delegate.Remove(OnAbortCheckEvent, value); }
		}

		/// <summary>
		/// The five events from here on repeat the AbortCheck pattern exactly and differ only in
		/// their delegate and argument types.
		/// </summary>
		public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
		private PercentDoneEventHandler OnPercentDoneEvent;
		protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1)
        {
			PercentDoneEventHandler eh = OnPercentDoneEvent;
			if (eh != null)
				eh(value0,value1);
        }
		public void FirePercentDone(object sender, PercentDoneEventArgs args)
		{
			PercentDoneEventHandler eh = OnPercentDoneEvent;
			if (eh != null)
				eh(sender,args);
		}		
		/// <summary>
		/// This event fires repeatedly to notify the application of the percent-done during lengthy HTTPS communications (i.e. sending/receiving data). 
		/// </summary>
		public event PercentDoneEventHandler OnPercentDone {
		    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { OnPercentDoneEvent = (PercentDoneEventHandler)System.Delegate.Combine(OnPercentDoneEvent, value); }
		    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { OnPercentDoneEvent = (PercentDoneEventHandler)System.Delegate.Remove(OnPercentDoneEvent, value); }
		}

		public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
		private ProgressInfoEventHandler OnProgressInfoEvent;
		protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1)
        {
			ProgressInfoEventHandler eh = OnProgressInfoEvent;
			if (eh != null)
				eh(value0,value1);
        }
		public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
		{
			ProgressInfoEventHandler eh = OnProgressInfoEvent;
			if (eh != null)
				eh(sender,args);
		}		
		/// <summary>
		/// This event fires repeatedly to pass information on lengthy HTTPS communications (i.e. sending/receiving data).
		/// </summary>
		public event ProgressInfoEventHandler OnProgressInfo {
		    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { OnProgressInfoEvent = (ProgressInfoEventHandler)System.Delegate.Combine(OnProgressInfoEvent, value); }
		    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { OnProgressInfoEvent = (ProgressInfoEventHandler)System.Delegate.Remove(OnProgressInfoEvent, value); }
		}

		public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
		private TextDataEventHandler OnTextDataEvent;
		protected void raise_OnTextData(object value0, TextDataEventArgs value1)
        {
			TextDataEventHandler eh = OnTextDataEvent;
			if (eh != null)
				eh(value0,value1);
        }
		public void FireTextData(object sender, TextDataEventArgs args)
		{
			TextDataEventHandler eh = OnTextDataEvent;
			if (eh != null)
				eh(sender,args);
		}		
		/// <summary>
		/// This event fires to pass text data from the HTTPS session.
		/// </summary>
		public event TextDataEventHandler OnTextData {
		    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { OnTextDataEvent = (TextDataEventHandler)System.Delegate.Combine(OnTextDataEvent, value); }
		    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { OnTextDataEvent = (TextDataEventHandler)System.Delegate.Remove(OnTextDataEvent, value); }
		}

		public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
		private BinaryDataEventHandler OnBinaryDataEvent;
		protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1)
        {
			BinaryDataEventHandler eh = OnBinaryDataEvent;
			if (eh != null)
				eh(value0,value1);
        }
		public void FireBinaryData(object sender, BinaryDataEventArgs args)
		{
			BinaryDataEventHandler eh = OnBinaryDataEvent;
			if (eh != null)
				eh(sender,args);
		}		
		/// <summary>
		/// This event fires to pass binary data from the HTTPS session.
		/// </summary>
		public event BinaryDataEventHandler OnBinaryData {
		    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { OnBinaryDataEvent = (BinaryDataEventHandler)System.Delegate.Combine(OnBinaryDataEvent, value); }
		    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { OnBinaryDataEvent = (BinaryDataEventHandler)System.Delegate.Remove(OnBinaryDataEvent, value); }
		}

		/// <summary>
		/// Combine appends, so a handler attached twice runs twice per raise, and a single remove
		/// takes off only the last matching entry.
		/// </summary>
		public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
		private TaskCompletedEventHandler OnTaskCompletedEvent;
		protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1)
        {
			TaskCompletedEventHandler eh = OnTaskCompletedEvent;
			if (eh != null)
				eh(value0,value1);
        }
		public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
		{
			TaskCompletedEventHandler eh = OnTaskCompletedEvent;
			if (eh != null)
				eh(sender,args);
		}		
		/// <summary>
		/// This event fires when an asynchronous task completes.
		/// </summary>
		public event TaskCompletedEventHandler OnTaskCompleted {
		    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { OnTaskCompletedEvent = (TaskCompletedEventHandler)System.Delegate.Combine(OnTaskCompletedEvent, value); }
		    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { OnTaskCompletedEvent = (TaskCompletedEventHandler)System.Delegate.Remove(OnTaskCompletedEvent, value); }
		}

		// EnableEvents is ignored because this class always fires events.
		public bool EnableEvents
        {
			get { 
				// The getter always returns true and the setter discards its value, so setting
				// false does not stop any event from being raised.
				return true;
			}
		    set { 
				// Do nothing..
			}
        }


        /// <summary>
        /// Read-only: there is no setter, and a null pointer reads as 0.
        /// </summary>
        public unsafe int AuthFlowState { 
		    get { 
				ClsOAuth2 *k_ref = m_impl;
				if (k_ref == null)  { 
					return 0; 
				}
				return Module1.fmx(k_ref);
			}
        }


        public unsafe bool CodeChallenge { 
		    get { 
				ClsOAuth2 *k_ref = m_impl;
				if (k_ref == null)  {
					return false;
				}
				return Module1.fmp(k_ref);
			}
		    set { 
				ClsOAuth2 *k_ref = m_impl;
				if (k_ref != null) {
					Module1.fmo(k_ref,value);
				}
			} 
        }


        public unsafe bool EnableSecrets {
		    get { 
				ClsOAuth2 *k_ref = m_impl;
				if (k_ref == null)  {
					return false;
				}
				// EnableSecrets goes through the ClsBase view of the pointer, as LastMethodSuccess
				// does, using atg and atf rather than routines specific to this class.
				return Module1.atg((ClsBase *)k_ref);
			}
		    set { 
				ClsOAuth2 *k_ref = m_impl;
				if (k_ref != null) {
					Module1.atf((ClsBase *)k_ref,value);
				}
			} 
        }


        public unsafe bool IncludeNonce {
		    get { 
				ClsOAuth2 *k_ref = m_impl;
				if (k_ref == null)  {
					return false;
				}
				return Module1.fmk(k_ref);
			}
		    set { 
				ClsOAuth2 *k_ref = m_impl;
				if (k_ref != null) {
					Module1.fmj(k_ref,value);
				}
			} 
        }


        public unsafe bool LastMethodSuccess {
		    get { 
				ClsOAuth2 *k_ref = m_impl;
				if (k_ref == null)  {
					return false;
				}
				return Module1.asq((ClsBase *)k_ref);
			}
		    set { 
				ClsOAuth2 *k_ref = m_impl;
				if (k_ref != null) {
					Module1.asp((ClsBase *)k_ref,value);
				}
			} 
        }


        public unsafe int ListenPort { 
		    get { 
				ClsOAuth2 *k_ref = m_impl;
				if (k_ref == null)  { 
					return 0; 
				}
				// ListenPort and ListenPortRangeEnd are stored independently, and nothing here
				// keeps the end at or above the start, so any pair of ints reaches native code.
				return Module1.fmi(k_ref);
			}
		    set { 
				ClsOAuth2 *k_ref = m_impl;
				if (k_ref != null) {
					Module1.fmh(k_ref,value);
				}
			} 
        }


        public unsafe int ListenPortRangeEnd { 
		    get { 
				ClsOAuth2 *k_ref = m_impl;
				if (k_ref == null)  { 
					return 0; 
				}
				return Module1.fmg(k_ref);
			}
		    set { 
				ClsOAuth2 *k_ref = m_impl;
				if (k_ref != null) {
					Module1.fmf(k_ref,value);
				}
			} 
        }


        /// <summary>
        /// Unlike ListenPort this is read-only, and it returns 0 when the pointer is null, which a
        /// caller cannot tell apart from a native 0.
        /// </summary>
        public unsafe int ListenPortSelected { 
		    get { 
				ClsOAuth2 *k_ref = m_impl;
				if (k_ref == null)  { 
					return 0; 
				}
				return Module1.fme(k_ref);
			}
        }


        public unsafe int NonceLength { 
		    get { 
				ClsOAuth2 *k_ref = m_impl;
				if (k_ref == null)  { 
					return 0; 
				}
				return Module1.fmb(k_ref);
			}
		    set { 
				// A value set while the pointer is null is dropped, so a later read still returns
				// 0 rather than the value that was written.
				ClsOAuth2 *k_ref = m_impl;
				if (k_ref != null) {
					Module1.fma(k_ref,value);
				}
			} 
        }


        public unsafe bool Oob {
		    get { 
				ClsOAuth2 *k_ref = m_impl;
				if (k_ref == null)  {
					return false;
				}
				return Module1.flz(k_ref);
			}
		    set { 
				ClsOAuth2 *k_ref = m_impl;
				if (k_ref != null) {
					Module1.fly(k_ref,value);
				}
			} 
        }


        public unsafe bool UseBasicAuth {
		    get { 
				ClsOAuth2 *k_ref = m_impl;
				if (k_ref == null)  {
					return false;
				}
				return Module1.flc(k_ref);
			}
		    set { 
				ClsOAuth2 *k_ref = m_impl;
				if (k_ref != null) {
					Module1.flb(k_ref,value);
				}
			} 
        }

        /// <summary>
        /// Cancels a pending OAuth2 operation if there is one in progress.
        /// </summary>
        /// <returns>TRUE for success, FALSE for failure</returns>
        public unsafe bool Cancel() {
            object obj = m_lockImpl;
            System.Threading.Monitor.Enter(obj);
            if (m_impl == null) {
                bool bRetVal = false;
                System.Threading.Monitor.Exit(obj);
                return bRetVal;
            }
            // A non-null pointer whose magic field is not 0x991144AA is rejected the same way as
            // null, before any native call is made.
            if (m_impl->magic != unchecked((int)0x991144AA)) {
                bool bRetVal = false;
                System.Threading.Monitor.Exit(obj);
                return bRetVal;
            }
            m_impl->inCall = (sbyte)0;
            bool methodResult = Module1.fkx(m_impl);
            // inCall is 0 during the call and then records the result; for example, it holds 1
            // after Cancel returns true.
            m_impl->inCall = (sbyte)(methodResult ? 1 : 0);
            System.Threading.Monitor.Exit(obj);
            return methodResult;
        }

        /// <summary>
        /// Replaces this object's native implementation with the one held by the given task.
        /// </summary>
        /// <param name="task">The task holding the implementation to load.</param>
        /// <returns>TRUE for success, FALSE for failure</returns>
        public unsafe bool LoadTaskCaller(Task task) {
            // Three guards return false and leave m_impl untouched: a null task, a task with no
            // native object, or Module1.axj returning null for that task and the selector 42.
            if (task == null) {
                return false;
            }
            ClsTask *antiTaskr = (ClsTask *)task.getImpl();
            if (antiTaskr == null) {
                return false;
            }
            ClsOAuth2 *antiSelfr = (ClsOAuth2 *)Module1.axj(antiTaskr,42);
            if (antiSelfr == null) {
                return false;
            }
            // The current pointer, if there is one, goes to Module1.axi before the replacement
            // goes to Module1.atq and is stored; with no prior object only the second step runs.
            ClsOAuth2 *preSlot = m_impl;
            if (preSlot != null) {
                Module1.axi((RefCountedObject *)preSlot);
            }
            Module1.atq((RefCountedObject *)antiSelfr);
            m_impl = antiSelfr;
            return true;
        }

        /// <summary>
        /// Sleeps for a number of milliseconds.
        /// </summary>
        public unsafe void SleepMs(int millisec) {
            // SleepMs returns nothing, so when the pointer is null or the magic check fails it
            // returns at once, without sleeping and without any signal to the caller.
            object obj = m_lockImpl;
            System.Threading.Monitor.Enter(obj);
            if (m_impl != null) {
                if (m_impl->magic == unchecked((int)0x991144AA)) {
                    m_impl->inCall = (sbyte)0;
                    Module1.fkq(m_impl,millisec);
                    // Unlike the boolean methods, this sets inCall to 1 unconditionally, since
                    // there is no result to record.
                    m_impl->inCall = (sbyte)1;
                }
            }
            // The monitor stays held for the whole sleep, so Cancel on this object waits until the
            // sleep ends.
            System.Threading.Monitor.Exit(obj);
        }
    }
}
