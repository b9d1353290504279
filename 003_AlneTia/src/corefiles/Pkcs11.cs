/*
 * Wraps a reference-counted native object and forwards its operations to Module1 functions one
 * call at a time. Construction takes or creates the native pointer and adds one reference;
 * NumCerts and LastMethodSuccess read it without locking. Each boolean operation enters
 * m_lockImpl, returns false without a native call when the pointer is null or its marker field is
 * wrong, clears m_autoDestruct, calls the module, and then sets m_autoDestruct to match the
 * result. The wrapper enforces no order between Initialize, OpenSession, FindAllCerts, Logout and
 * CloseSession; any sequencing is left to the native side.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
    public partial class Pkcs11 : System.IDisposable
    {
        /// <summary>
        /// Serializes the operation methods; the read-only properties do not take it.
        /// </summary>
        private Object m_lockImpl;
        /// <summary>
        /// Null when creation failed or a null handle was passed in, in which case every method
        /// returns false.
        /// </summary>
        private unsafe ClsPkcs11 *m_impl;

        /// <summary>
        /// Provide the layer of indirection needed in case a user creates multiple
        /// wrapper objects for a given underlying implementation handle.  In such
        /// cases we cannot just simply add a reference to the wrapper we are copying
        /// to have the one underlying implementation outlive the wrappers.  An indirection
        /// object is used for this purpose.  Underlying implementation objects are
        /// reference counted, and when the reference count decrements to 0, they
        /// are deleted.
        /// </summary>
        public unsafe Pkcs11(void *impl)
        {
            m_impl = (ClsPkcs11 *)impl;
            m_lockImpl = new Object();

            if (m_impl != null) {
                // Adds this wrapper's own reference; a null handle adds none.
                Chilkat.Module1.CkObjectAddRef((RefCountedObject *)(m_impl));
            }
            Chilkat.Module1.CkInitState = 71;
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public unsafe Pkcs11()
        {
            m_lockImpl = new Object();
            // Creation may return null, which leaves all operations returning false and NumCerts
            // returning 0.
            ClsPkcs11 *tmp = Chilkat.Module1.CkPkcs11_Create();
            m_impl = tmp;
            if (m_impl != null) {
                Chilkat.Module1.CkObjectAddRef((RefCountedObject *)(m_impl));
            }
            Chilkat.Module1.CkInitState = 71;
        }

        /// <summary>
        /// Raw pointer, returned without locking or adding a reference.
        /// </summary>
        public unsafe void *getImpl()
        {
            return (void *)m_impl;
        }

        public unsafe bool LastMethodSuccess {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                ClsPkcs11 *m = m_impl;
                if (m == null) {
                    return false;
                }
                return Chilkat.Module1.CkObjectLastMethodSuccess((ClsBase *)(m));
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                ClsPkcs11 *m = m_impl;
                if (m != null) {
                    Chilkat.Module1.CkObjectSetLastMethodSuccess((ClsBase *)(m), value);
                }
            }
        }

        public unsafe int NumCerts {
            get {
                ClsPkcs11 *m = m_impl;
                if (m == null) {
                    return 0;
                }
                // Returns 0 both when no native object exists and when the module counts none.
                return Chilkat.Module1.CkPkcs11_getNumCerts(m);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CloseSession()
        {
            // Every early return below exits the monitor explicitly before returning.
            System.Threading.Monitor.Enter(m_lockImpl);

            ClsPkcs11 *m = m_impl;
            if (m == null) {
                System.Threading.Monitor.Exit(m_lockImpl);
                return false;
            }
            // A wrong marker value means false is returned with no native call and the flag
            // untouched.
            if ((m->m_magic) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
                return false;
            }

            m->m_autoDestruct = 0;
            bool rtnVal = Chilkat.Module1.CkPkcs11_CloseSession(m_impl);
            // The flag follows the result: a successful CloseSession leaves it at 1, a failed one
            // leaves it at 0.
            m_impl->m_autoDestruct = (sbyte)(rtnVal ? 1 : 0);


            System.Threading.Monitor.Exit(m_lockImpl);
            return rtnVal;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DestroyObject(uint hObject)
        {
            System.Threading.Monitor.Enter(m_lockImpl);

            ClsPkcs11 *m = m_impl;
            if (m == null) {
                System.Threading.Monitor.Exit(m_lockImpl);
                return false;
            }
            if ((m->m_magic) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
                return false;
            }

            m->m_autoDestruct = 0;
            // hObject is passed through unchanged; the wrapper does not check it against any
            // handle it has seen.
            bool rtnVal = Chilkat.Module1.CkPkcs11_DestroyObject(m_impl, hObject);
            m_impl->m_autoDestruct = (sbyte)(rtnVal ? 1 : 0);


            System.Threading.Monitor.Exit(m_lockImpl);
            return rtnVal;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool FindAllCerts()
        {
            System.Threading.Monitor.Enter(m_lockImpl);

            ClsPkcs11 *m = m_impl;
            if (m == null) {
                System.Threading.Monitor.Exit(m_lockImpl);
                return false;
            }
            if ((m->m_magic) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
                return false;
            }

            m->m_autoDestruct = 0;
            // The certificate count reported by NumCerts comes from the module; this wrapper keeps
            // no list of its own.
            bool rtnVal = Chilkat.Module1.CkPkcs11_FindAllCerts(m_impl);
            m_impl->m_autoDestruct = (sbyte)(rtnVal ? 1 : 0);


            System.Threading.Monitor.Exit(m_lockImpl);
            return rtnVal;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Initialize()
        {
            System.Threading.Monitor.Enter(m_lockImpl);

            ClsPkcs11 *m = m_impl;
            if (m == null) {
                System.Threading.Monitor.Exit(m_lockImpl);
                return false;
            }
            if ((m->m_magic) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
                return false;
            }

            m->m_autoDestruct = 0;
            bool rtnVal = Chilkat.Module1.CkPkcs11_Initialize(m_impl);
            m_impl->m_autoDestruct = (sbyte)(rtnVal ? 1 : 0);


            System.Threading.Monitor.Exit(m_lockImpl);
            return rtnVal;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Logout()
        {
            System.Threading.Monitor.Enter(m_lockImpl);

            ClsPkcs11 *m = m_impl;
            if (m == null) {
                System.Threading.Monitor.Exit(m_lockImpl);
                return false;
            }
            if ((m->m_magic) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
                return false;
            }

            m->m_autoDestruct = 0;
            bool rtnVal = Chilkat.Module1.CkPkcs11_Logout(m_impl);
            m_impl->m_autoDestruct = (sbyte)(rtnVal ? 1 : 0);


            System.Threading.Monitor.Exit(m_lockImpl);
            return rtnVal;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OpenSession(int slotId, [MarshalAs(UnmanagedType.U1)] bool readWrite)
        {
            System.Threading.Monitor.Enter(m_lockImpl);

            ClsPkcs11 *m = m_impl;
            if (m == null) {
                System.Threading.Monitor.Exit(m_lockImpl);
                return false;
            }
            if ((m->m_magic) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
                return false;
            }

            m->m_autoDestruct = 0;
            // slotId and readWrite go straight to the module; a negative slotId is not rejected
            // here.
            bool rtnVal = Chilkat.Module1.CkPkcs11_OpenSession(m_impl, slotId, readWrite);
            m_impl->m_autoDestruct = (sbyte)(rtnVal ? 1 : 0);


            System.Threading.Monitor.Exit(m_lockImpl);
            return rtnVal;
        }

        /// <summary>
        /// For all finalizable Chilkat objects
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                // Reached from the public Dispose with true; false routes to ReleaseUnmanaged
                // instead.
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
            // Tells the garbage collector not to finalize this object once it has been disposed
            // explicitly.
            System.GC.SuppressFinalize(this);
        }
    }
}
