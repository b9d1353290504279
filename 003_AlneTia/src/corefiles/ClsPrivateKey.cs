/*
 * Wraps a reference-counted native private-key object in a managed, disposable class. Either
 * constructor gets a native pointer (passed in, or newly created through Module1), adds one
 * reference to it and writes a shared module state value. Every member then reads m_impl and
 * returns a neutral default when it is null. GetPublicKey does its native work under m_lockImpl,
 * checks the native object's marker field, and hands the returned native pointer to a new
 * PublicKey wrapper. Six callback events are kept in private delegate fields, and matching raise_
 * and Fire methods invoke whatever handlers are attached at that moment.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
    public partial class PrivateKey : System.IDisposable
    {
        /// <summary>
        /// Private lock used with Monitor around native calls; it is separate from the event
        /// accessors, which lock on the instance itself.
        /// </summary>
        private Object m_lockImpl;
        /// <summary>
        /// Native object pointer, null when creation failed or a null handle was passed in; members
        /// copy it into a local so the null test and the call see the same value.
        /// </summary>
        private unsafe ClsPrivateKey *m_impl;

        /// <summary>
        /// Provide the layer of indirection needed in case a user creates multiple
        /// wrapper objects for a given underlying implementation handle.  In such
        /// cases we cannot just simply add a reference to the wrapper we are copying
        /// to have the one underlying implementation outlive the wrappers.  An indirection
        /// object is used for this purpose.  Underlying implementation objects are
        /// reference counted, and when the reference count decrements to 0, they
        /// are deleted.
        /// </summary>
        public unsafe PrivateKey(void *impl)
        {
            // The handle is cast as is with no type check, so the caller must pass a ClsPrivateKey
            // pointer or null.
            m_impl = (ClsPrivateKey *)impl;
            m_lockImpl = new Object();

            if (m_impl != null) {
                // Each wrapper adds a reference of its own, so several wrappers over one handle
                // each hold a separate count; a null handle adds none.
                Chilkat.Module1.CkObjectAddRef((RefCountedObject *)(m_impl));
            }
            // Written on every construction, whether or not a native object exists, and shared
            // across the whole module.
            Chilkat.Module1.CkInitState = 71;
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public unsafe PrivateKey()
        {
            m_lockImpl = new Object();
            // Creation may return null; every later member then returns false, 0 or null instead
            // of calling into the module.
            ClsPrivateKey *tmp = Chilkat.Module1.CkPrivateKey_Create();
            m_impl = tmp;
            if (m_impl != null) {
                // The newly created object gets an explicit reference here, exactly as a passed-in
                // handle does in the other constructor.
                Chilkat.Module1.CkObjectAddRef((RefCountedObject *)(m_impl));
            }
            Chilkat.Module1.CkInitState = 71;
        }

        /// <summary>
        /// Returns the raw pointer without taking the lock or adding a reference; it may be null.
        /// </summary>
        public unsafe void *getImpl()
        {
            return (void *)m_impl;
        }

        public bool EnableEvents {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return true; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { }
        }

        /// <summary>
        /// Holds the combined AbortCheck handlers; it is null when none are attached, and removing
        /// the last handler sets it back to null.
        /// </summary>
        private PrivateKey.AbortCheckEventHandler _cb_OnAbortCheck;
        public event PrivateKey.AbortCheckEventHandler OnAbortCheck {
            // Synchronized accessors lock on the instance, so concurrent add and remove calls
            // cannot lose a handler while the immutable combined delegate is being replaced.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _cb_OnAbortCheck = (PrivateKey.AbortCheckEventHandler)System.Delegate.Combine(_cb_OnAbortCheck, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _cb_OnAbortCheck = (PrivateKey.AbortCheckEventHandler)System.Delegate.Remove(_cb_OnAbortCheck, value); }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_OnAbortCheck(object sender, AbortCheckEventArgs e)
        {
            // Copying the field first means a handler removed on another thread after the null
            // test cannot leave a null delegate to invoke.
            PrivateKey.AbortCheckEventHandler handler = _cb_OnAbortCheck;
            if (handler != null) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Public counterpart of raise_OnAbortCheck with the same behavior, so code outside the
        /// class can deliver the event.
        /// </summary>
        public void FireAbortCheck(object sender, AbortCheckEventArgs args)
        {
            PrivateKey.AbortCheckEventHandler handler = _cb_OnAbortCheck;
            if (handler != null) {
                handler(sender, args);
            }
        }

        public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
        /// <summary>
        /// Percent-done handlers use the same storage, accessor and invoke pattern as AbortCheck.
        /// </summary>
        private PrivateKey.PercentDoneEventHandler _cb_OnPercentDone;
        /// <summary>
        /// Provides percentage progress notifications for long-running operations.
        /// </summary>
        public event PrivateKey.PercentDoneEventHandler OnPercentDone {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _cb_OnPercentDone = (PrivateKey.PercentDoneEventHandler)System.Delegate.Combine(_cb_OnPercentDone, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _cb_OnPercentDone = (PrivateKey.PercentDoneEventHandler)System.Delegate.Remove(_cb_OnPercentDone, value); }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_OnPercentDone(object sender, PercentDoneEventArgs e)
        {
            PrivateKey.PercentDoneEventHandler handler = _cb_OnPercentDone;
            if (handler != null) {
                // Handlers run synchronously on the calling thread in the order they were added,
                // and an exception from one stops the ones after it.
                handler(sender, e);
            }
        }

        /// <summary>
        /// With no handlers attached this does nothing and the event args are discarded.
        /// </summary>
        public void FirePercentDone(object sender, PercentDoneEventArgs args)
        {
            PrivateKey.PercentDoneEventHandler handler = _cb_OnPercentDone;
            if (handler != null) {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Delegate to a callback method that provides progress information on a method that is currently running.
        /// </summary>
        public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
        /// <summary>
        /// Progress-info handlers follow the same pattern; a null field means nothing is listening.
        /// </summary>
        private PrivateKey.ProgressInfoEventHandler _cb_OnProgressInfo;
        /// <summary>
        /// Provides progress information on a method that is currently running.
        /// </summary>
        public event PrivateKey.ProgressInfoEventHandler OnProgressInfo {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _cb_OnProgressInfo = (PrivateKey.ProgressInfoEventHandler)System.Delegate.Combine(_cb_OnProgressInfo, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _cb_OnProgressInfo = (PrivateKey.ProgressInfoEventHandler)System.Delegate.Remove(_cb_OnProgressInfo, value); }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_OnProgressInfo(object sender, ProgressInfoEventArgs e)
        {
            PrivateKey.ProgressInfoEventHandler handler = _cb_OnProgressInfo;
            if (handler != null) {
                handler(sender, e);
            }
        }

        public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
        {
            PrivateKey.ProgressInfoEventHandler handler = _cb_OnProgressInfo;
            if (handler != null) {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Delegate to a callback method that provides general event feedback information.
        /// </summary>
        public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
        /// <summary>
        /// Text-data handlers follow the same pattern, with the string carried in
        /// TextDataEventArgs.
        /// </summary>
        private PrivateKey.TextDataEventHandler _cb_OnTextData;
        /// <summary>
        /// Provides string data to a caller
        /// </summary>
        public event PrivateKey.TextDataEventHandler OnTextData {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _cb_OnTextData = (PrivateKey.TextDataEventHandler)System.Delegate.Combine(_cb_OnTextData, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _cb_OnTextData = (PrivateKey.TextDataEventHandler)System.Delegate.Remove(_cb_OnTextData, value); }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_OnTextData(object sender, TextDataEventArgs e)
        {
            PrivateKey.TextDataEventHandler handler = _cb_OnTextData;
            if (handler != null) {
                handler(sender, e);
            }
        }

        public void FireTextData(object sender, TextDataEventArgs args)
        {
            PrivateKey.TextDataEventHandler handler = _cb_OnTextData;
            if (handler != null) {
                handler(sender, args);
            }
        }

        public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
        /// <summary>
        /// Binary-data handlers follow the same pattern, with the byte buffer carried in
        /// BinaryDataEventArgs.
        /// </summary>
        private PrivateKey.BinaryDataEventHandler _cb_OnBinaryData;
        /// <summary>
        /// Provides buffer of bytes to a caller for processing.
        /// </summary>
        public event PrivateKey.BinaryDataEventHandler OnBinaryData {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _cb_OnBinaryData = (PrivateKey.BinaryDataEventHandler)System.Delegate.Combine(_cb_OnBinaryData, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _cb_OnBinaryData = (PrivateKey.BinaryDataEventHandler)System.Delegate.Remove(_cb_OnBinaryData, value); }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_OnBinaryData(object sender, BinaryDataEventArgs e)
        {
            PrivateKey.BinaryDataEventHandler handler = _cb_OnBinaryData;
            if (handler != null) {
                handler(sender, e);
            }
        }

        public void FireBinaryData(object sender, BinaryDataEventArgs args)
        {
            PrivateKey.BinaryDataEventHandler handler = _cb_OnBinaryData;
            if (handler != null) {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Delegate to a callback method to receive a chunk of bytes.
        /// </summary>
        public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
        /// <summary>
        /// Task-completed handlers follow the same pattern as the other five events.
        /// </summary>
        private PrivateKey.TaskCompletedEventHandler _cb_OnTaskCompleted;
        /// <summary>
        /// Indicates that an asynchronous task has completed.
        /// </summary>
        public event PrivateKey.TaskCompletedEventHandler OnTaskCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _cb_OnTaskCompleted = (PrivateKey.TaskCompletedEventHandler)System.Delegate.Combine(_cb_OnTaskCompleted, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _cb_OnTaskCompleted = (PrivateKey.TaskCompletedEventHandler)System.Delegate.Remove(_cb_OnTaskCompleted, value); }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_OnTaskCompleted(object sender, TaskCompletedEventArgs e)
        {
            PrivateKey.TaskCompletedEventHandler handler = _cb_OnTaskCompleted;
            if (handler != null) {
                handler(sender, e);
            }
        }

        public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
        {
            PrivateKey.TaskCompletedEventHandler handler = _cb_OnTaskCompleted;
            if (handler != null) {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Delegate to a callback method that provides information when a task has completed.
        /// </summary>
        public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
        /// <summary>
        /// Returns 0 when no native object is held, so a 0 cannot tell a missing key apart from a
        /// length the module reports as 0.
        /// </summary>
        public unsafe int BitLength {
            get {
                ClsPrivateKey *m = m_impl;
                if (m == null) {
                    return 0;
                }
                return Chilkat.Module1.CkPrivateKey_getBitLength(m);
            }
        }

        public unsafe bool LastMethodSuccess {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                // With no native object this reports false, even though no method ran.
                ClsPrivateKey *m = m_impl;
                if (m == null) {
                    return false;
                }
                return Chilkat.Module1.CkObjectLastMethodSuccess((ClsBase *)(m));
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                // Assignments are silently dropped when no native object is held.
                ClsPrivateKey *m = m_impl;
                if (m != null) {
                    Chilkat.Module1.CkObjectSetLastMethodSuccess((ClsBase *)(m), value);
                }
            }
        }

        /// <summary>
        /// Returns the public key corresponding to the private key.
        /// </summary>
        public unsafe PublicKey GetPublicKey()
        {
            // The lock is held across the whole native call, and each return path below releases
            // it explicitly before returning.
            System.Threading.Monitor.Enter(m_lockImpl);

            ClsPublicKey *tmp;
            ClsPrivateKey *m = m_impl;
            if (m == null) {
                System.Threading.Monitor.Exit(m_lockImpl);
                return null;
            }
            // A native object whose marker field does not equal this constant is rejected with
            // null before any native call is made.
            if ((m->m_magic) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
                return null;
            }

            // The flag is cleared for the duration of the call and set back to 1 only when a
            // public key comes back; after a null result it stays 0.
            m->m_autoDestruct = 0;
            tmp = Chilkat.Module1.CkPrivateKey_GetPublicKey(m_impl);
            if (tmp != null) {
                m_impl->m_autoDestruct = 1;
            }

            PublicKey rtn = null;
            if (tmp != null) {
                // The new wrapper adds its own reference to the returned native object through the
                // pointer constructor.
                rtn = new Chilkat.PublicKey((void *)tmp);
            }

            System.Threading.Monitor.Exit(m_lockImpl);
            return rtn;
        }

        /// <summary>
        /// For all finalizable Chilkat objects
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // True comes from the public Dispose and routes to ReleaseManaged; false routes to
            // ReleaseUnmanaged.
            if (A_0)
            {
                ReleaseManaged();
            }
            else
            {
                ReleaseUnmanaged();
            }
        } // Dispose

        public void Dispose()
        {
            Dispose(true);
            // Tells the garbage collector not to run a finalizer for this object once it has been
            // disposed explicitly.
            System.GC.SuppressFinalize(this);
        }
    }
}
