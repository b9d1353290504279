/*
 * Wraps a native ClsSCard object in a managed class that offers six event types and four boolean
 * operations. A constructor either adopts a pointer from the caller or obtains one from
 * Module1.gdo, and passes any non-null pointer to Module1.atq. Each operation takes the
 * per-instance lock and returns false when the pointer is null or when a fixed int at byte offset
 * 688 of the native object does not hold the expected value. Otherwise it clears the byte at
 * offset 692, calls one Module1 function, and stores that result back at 692 before returning it.
 * Event handlers live in private delegate fields and are invoked only through the matching raise_
 * and Fire methods.
 */
namespace Chilkat {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Threading;

    public partial class SCard : IDisposable {
        /// <summary>
        /// Six handler signatures, each taking a sender and one args type; each one backs one
        /// event, one private field and one raise_/Fire pair below.
        /// </summary>
        public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);

        public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);

        public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);

        public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);

        public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

        public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);

        // member variables
        private object m_lockImpl;
        /// <summary>
        /// Native object that every member forwards to; it may be null, and each member checks for
        /// that before dereferencing it. The m_lockImpl field declared just above serializes the
        /// four operations that use it.
        /// </summary>
        private unsafe ClsSCard* m_impl;
        /// <summary>
        /// Multicast handler lists, one per event. The synchronized accessors replace each list as
        /// a whole through Delegate.Combine or Delegate.Remove, so a reader sees either the old
        /// list or the new one.
        /// </summary>
        private AbortCheckEventHandler m_abortCheck;
        private PercentDoneEventHandler m_percentDone;
        private ProgressInfoEventHandler m_progressInfo;
        private TextDataEventHandler m_textData;
        private BinaryDataEventHandler m_binaryData;
        private TaskCompletedEventHandler m_taskCompleted;
        /// <summary>
        /// Adopts an existing native pointer; the cast assumes it points to a ClsSCard. A null
        /// pointer is accepted and leaves every operation returning false.
        /// </summary>
        public unsafe SCard(void* impl) {
            m_impl = (ClsSCard*)impl;
            m_lockImpl = new object();
            ClsSCard* c = m_impl;
            if (c != null) {
                // Only non-null pointers reach Module1.atq.
                Module1.atq((RefCountedObject*)c);
            }
            // Module1.so is reached through the type rather than this instance, and both
            // constructors write the same value to it.
            Module1.so = 71;
        }
        // default constructor
        public unsafe SCard() {
            m_lockImpl = new object();
            // Gets the native object from Module1.gdo instead of from the caller; a null result is
            // kept and treated like a null pointer given to the other constructor.
            ClsSCard* c = Module1.gdo();
            m_impl = c;
            if (c != null) {
                Module1.atq((RefCountedObject*)c);
            }
            Module1.so = 71;
        }
        /// <summary>
        /// Returns the raw pointer without taking the lock; the result is null when no native
        /// object exists.
        /// </summary>
        public unsafe void* getImpl() {
            return (void*)m_impl;
        }
        // EnableEvents
        public bool EnableEvents {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                // Reads true in every state, and the setter below ignores what it is given.
                return true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                ;
            }
        }
        // OnAbortCheck event.
        public event AbortCheckEventHandler OnAbortCheck {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot
            // overwrite each other's changes to m_abortCheck.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_abortCheck = (AbortCheckEventHandler)Delegate.Combine(m_abortCheck, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_abortCheck = (AbortCheckEventHandler)Delegate.Remove(m_abortCheck, value);
            }
        }
        // raise_OnAbortCheck - used to fire the OnAbortCheck event.
        protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1) {
            // Copies the field first, so a remove on another thread between the null check and the
            // call cannot leave a null to invoke. Handlers run on the caller's thread, in the
            // order they were added.
            AbortCheckEventHandler c = m_abortCheck;
            if (c != null) {
                c (value0, value1);
            }
        }
        // FireAbortCheck - a public method used to fire the OnAbortCheck event.
        public void FireAbortCheck(object sender, AbortCheckEventArgs args) {
            // Same body as raise_OnAbortCheck but public, so outside code can fire the event; with
            // no handlers it does nothing.
            AbortCheckEventHandler c = m_abortCheck;
            if (c != null) {
                c (sender, args);
            }
        }
        // OnPercentDone event.
        public event PercentDoneEventHandler OnPercentDone {
            // Same synchronized Combine/Remove pattern as OnAbortCheck, applied to m_percentDone.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_percentDone = (PercentDoneEventHandler)Delegate.Combine(m_percentDone, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_percentDone = (PercentDoneEventHandler)Delegate.Remove(m_percentDone, value);
            }
        }
        // raise_OnPercentDone - used to fire the OnPercentDone event.
        protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1) {
            PercentDoneEventHandler c = m_percentDone;
            if (c != null) {
                c (value0, value1);
            }
        }
        // FirePercentDone - a public method used to fire the OnPercentDone event.
        public void FirePercentDone(object sender, PercentDoneEventArgs args) {
            // Public twin of raise_OnPercentDone; it reads the field once into a local before
            // invoking it.
            PercentDoneEventHandler c = m_percentDone;
            if (c != null) {
                c (sender, args);
            }
        }
        // OnProgressInfo event.
        public event ProgressInfoEventHandler OnProgressInfo {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_progressInfo = (ProgressInfoEventHandler)Delegate.Combine(m_progressInfo, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_progressInfo = (ProgressInfoEventHandler)Delegate.Remove(m_progressInfo, value);
            }
        }
        // raise_OnProgressInfo - used to fire the OnProgressInfo event.
        protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1) {
            ProgressInfoEventHandler c = m_progressInfo;
            if (c != null) {
                c (value0, value1);
            }
        }
        // FireProgressInfo - a public method used to fire the OnProgressInfo event.
        public void FireProgressInfo(object sender, ProgressInfoEventArgs args) {
            // Public twin of raise_OnProgressInfo with the same copy-then-invoke step.
            ProgressInfoEventHandler c = m_progressInfo;
            if (c != null) {
                c (sender, args);
            }
        }
        // OnTextData event.
        public event TextDataEventHandler OnTextData {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_textData = (TextDataEventHandler)Delegate.Combine(m_textData, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_textData = (TextDataEventHandler)Delegate.Remove(m_textData, value);
            }
        }
        // raise_OnTextData - used to fire the OnTextData event.
        protected void raise_OnTextData(object value0, TextDataEventArgs value1) {
            TextDataEventHandler c = m_textData;
            if (c != null) {
                c (value0, value1);
            }
        }
        // FireTextData - a public method used to fire the OnTextData event.
        public void FireTextData(object sender, TextDataEventArgs args) {
            // Public twin of raise_OnTextData; it is a no-op when no handler is attached.
            TextDataEventHandler c = m_textData;
            if (c != null) {
                c (sender, args);
            }
        }
        // OnBinaryData event.
        public event BinaryDataEventHandler OnBinaryData {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_binaryData = (BinaryDataEventHandler)Delegate.Combine(m_binaryData, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_binaryData = (BinaryDataEventHandler)Delegate.Remove(m_binaryData, value);
            }
        }
        // raise_OnBinaryData - used to fire the OnBinaryData event.
        protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1) {
            BinaryDataEventHandler c = m_binaryData;
            if (c != null) {
                c (value0, value1);
            }
        }
        // FireBinaryData - a public method used to fire the OnBinaryData event.
        public void FireBinaryData(object sender, BinaryDataEventArgs args) {
            // Public twin of raise_OnBinaryData; it is a no-op when no handler is attached.
            BinaryDataEventHandler c = m_binaryData;
            if (c != null) {
                c (sender, args);
            }
        }
        // OnTaskCompleted event.
        public event TaskCompletedEventHandler OnTaskCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_taskCompleted = (TaskCompletedEventHandler)Delegate.Combine(m_taskCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_taskCompleted = (TaskCompletedEventHandler)Delegate.Remove(m_taskCompleted, value);
            }
        }
        // raise_OnTaskCompleted - used to fire the OnTaskCompleted event.
        protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1) {
            TaskCompletedEventHandler c = m_taskCompleted;
            if (c != null) {
                c (value0, value1);
            }
        }
        // FireTaskCompleted - a public method used to fire the OnTaskCompleted event.
        public void FireTaskCompleted(object sender, TaskCompletedEventArgs args) {
            // Public twin of raise_OnTaskCompleted with the same copy-then-invoke step.
            TaskCompletedEventHandler c = m_taskCompleted;
            if (c != null) {
                c (sender, args);
            }
        }
        // methods/properties of this object
        // LastMethodSuccess
        public unsafe bool LastMethodSuccess {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                // A missing native object reads as false instead of throwing; otherwise
                // Module1.asq supplies the value. Neither accessor takes m_lockImpl, unlike the
                // operations below.
                ClsSCard* c = m_impl;
                if (c == null) {
                    return false;
                }
                return Module1.asq((ClsBase*)c);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                ClsSCard* c = m_impl;
                if (c != null) {
                    // Writes are dropped when there is no native object.
                    Module1.asp((ClsBase*)c, value);
                }
            }
        }
        // BeginTransaction
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool BeginTransaction() {
            // Held for the whole call, so the four operations never overlap on one instance; each
            // early return releases it before leaving.
            Monitor.Enter(m_lockImpl);
            ClsSCard* c = m_impl;
            if (c == null) {
                Monitor.Exit(m_lockImpl);
                return false;
            }
            // The int at byte offset 688 must equal this exact value; any other value makes the
            // call return false without writing to the object.
            if (*(int*)((byte*)c + 688) != -1726921558) {
                Monitor.Exit(m_lockImpl);
                return false;
            }
            *(sbyte*)((byte*)c + 692) = 0;
            // The byte at 692 was zeroed first, so it still reads 0 if this call throws; otherwise
            // the result replaces it. Example: Module1.gdf returns true, so offset 692 becomes 1
            // and the method returns true.
            bool d = Module1.gdf(m_impl);
            *(bool*)((byte*)m_impl + 692) = d;
            Monitor.Exit(m_lockImpl);
            return d;
        }
        // CheckStatus
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CheckStatus() {
            // Same lock, null check, offset-688 guard and offset-692 handling as BeginTransaction;
            // only the called function differs, here Module1.gde.
            Monitor.Enter(m_lockImpl);
            ClsSCard* c = m_impl;
            if (c == null) {
                Monitor.Exit(m_lockImpl);
                return false;
            }
            if (*(int*)((byte*)c + 688) != -1726921558) {
                Monitor.Exit(m_lockImpl);
                return false;
            }
            *(sbyte*)((byte*)c + 692) = 0;
            bool d = Module1.gde(m_impl);
            *(bool*)((byte*)m_impl + 692) = d;
            Monitor.Exit(m_lockImpl);
            return d;
        }
        // GetStatusChangeCancel
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetStatusChangeCancel() {
            // Same sequence as BeginTransaction, calling Module1.gcu.
            Monitor.Enter(m_lockImpl);
            ClsSCard* c = m_impl;
            if (c == null) {
                Monitor.Exit(m_lockImpl);
                return false;
            }
            if (*(int*)((byte*)c + 688) != -1726921558) {
                Monitor.Exit(m_lockImpl);
                return false;
            }
            *(sbyte*)((byte*)c + 692) = 0;
            bool d = Module1.gcu(m_impl);
            *(bool*)((byte*)m_impl + 692) = d;
            Monitor.Exit(m_lockImpl);
            return d;
        }
        // ReleaseContext
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ReleaseContext() {
            // Same sequence as BeginTransaction, calling Module1.gcq; m_impl itself is not cleared
            // afterward.
            Monitor.Enter(m_lockImpl);
            ClsSCard* c = m_impl;
            if (c == null) {
                Monitor.Exit(m_lockImpl);
                return false;
            }
            if (*(int*)((byte*)c + 688) != -1726921558) {
                Monitor.Exit(m_lockImpl);
                return false;
            }
            *(sbyte*)((byte*)c + 692) = 0;
            bool d = Module1.gcq(m_impl);
            *(bool*)((byte*)m_impl + 692) = d;
            Monitor.Exit(m_lockImpl);
            return d;
        }
        // dispose pattern
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
            // The public Dispose below passes true, which runs jck; a false argument runs jcl
            // instead.
            if (A_0) {
                jck();
            } else {
                jcl();
            }
        }
        public void Dispose() {
            Dispose(true);
            // Runs after the disposal call, so any finalizer is skipped once explicit disposal has
            // happened.
            GC.SuppressFinalize((object)this);
        }
    }

}
