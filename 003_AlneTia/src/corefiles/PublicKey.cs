using System;
using System.Runtime.InteropServices;

namespace Chilkat {
    public partial class PublicKey : System.IDisposable
    {
        private Object m_lockImpl;
        /// <summary>
        /// Native handle holding one reference; may be null when creation failed.
        /// </summary>
        private unsafe ClsPublicKey *m_impl;

        /// <summary>
        /// Provide the layer of indirection needed in case a user creates multiple
        /// wrapper objects for a given underlying implementation handle.  In such
        /// cases we cannot just simply add a reference to the wrapper we are copying
        /// to have the one underlying implementation outlive the wrappers.  An indirection
        /// object is used for this purpose.  Underlying implementation objects are
        /// reference counted, and when the reference count decrements to 0, they
        /// are deleted.
        /// </summary>
        public unsafe PublicKey(void *impl)
        {
            m_impl = (ClsPublicKey *)impl;
            m_lockImpl = new Object();

            // Only a non-null handle gains a reference. The GetPublicKey result reaches this
            // constructor and gains its reference here.
            if (m_impl != null) {
                Chilkat.Module1.CkObjectAddRef((RefCountedObject *)(m_impl));
            }
            Chilkat.Module1.CkInitState = 71;
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public unsafe PublicKey()
        {
            m_lockImpl = new Object();
            // Create may return null without throwing.
            ClsPublicKey *tmp = Chilkat.Module1.CkPublicKey_Create();
            m_impl = tmp;
            if (m_impl != null) {
                Chilkat.Module1.CkObjectAddRef((RefCountedObject *)(m_impl));
            }
            Chilkat.Module1.CkInitState = 71;
        }

        public unsafe void *getImpl()
        {
            return (void *)m_impl;
        }

        public unsafe bool Empty {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                // With no handle this reports false, so a missing key does not read as Empty.
                ClsPublicKey *m = m_impl;
                if (m == null) {
                    return false;
                }
                return Chilkat.Module1.CkPublicKey_getEmpty(m);
            }
        }

        public unsafe int KeySize {
            get {
                // A null handle gives a key size of 0 without calling native code.
                ClsPublicKey *m = m_impl;
                if (m == null) {
                    return 0;
                }
                return Chilkat.Module1.CkPublicKey_getKeySize(m);
            }
        }

        public unsafe bool LastMethodSuccess {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                ClsPublicKey *m = m_impl;
                if (m == null) {
                    return false;
                }
                return Chilkat.Module1.CkObjectLastMethodSuccess((ClsBase *)(m));
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                ClsPublicKey *m = m_impl;
                // Setting the value is ignored when there is no handle.
                if (m != null) {
                    Chilkat.Module1.CkObjectSetLastMethodSuccess((ClsBase *)(m), value);
                }
            }
        }

        /// <summary>
        /// For all finalizable Chilkat objects
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // true runs only ReleaseManaged and false runs only ReleaseUnmanaged.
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
            // Skips finalization because Dispose(true) has already run.
            System.GC.SuppressFinalize(this);
        }
    }
}
