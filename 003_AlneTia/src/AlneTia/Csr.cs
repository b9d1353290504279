/*
 * Wraps a pointer to a native ClsCsr object in a managed, disposable class. Both constructors
 * store the pointer and a lock object, and pass a non-null pointer to Module1.atq. Properties test
 * the pointer for zero and nothing else, so a wrapper built over a null pointer reads false and
 * ignores writes. VerifyCsr also takes the lock and checks the int at offset 688 before calling
 * native code. It then records the outcome in the byte at offset 692.
 */
namespace Chilkat {
    public partial class Csr : System.IDisposable
    {
        /// <summary>
        /// Monitor target for VerifyCsr. Each instance creates its own, so two wrappers built over
        /// the same pointer do not exclude each other.
        /// </summary>
        private object m_lockImpl;
        private unsafe ClsCsr *m_impl;

        /// <summary>
        /// Adopts a pointer obtained elsewhere. A null pointer gives a wrapper whose members all
        /// return false or do nothing.
        /// </summary>
        public unsafe Csr(void *impl)
        {
            m_impl = (ClsCsr *)impl;
            m_lockImpl = new object();
            if (m_impl != (ClsCsr *)0) {
                Module1.atq((RefCountedObject *)m_impl);
            }
            Module1.so = 71;
        }

        public unsafe Csr()
        {
            m_lockImpl = new object();
            // The native object comes from Module1.byz. If that yields zero, the wrapper still
            // constructs, but every member returns its default.
            m_impl = (ClsCsr *)Module1.byz();
            if (m_impl != (ClsCsr *)0) {
                Module1.atq((RefCountedObject *)m_impl);
            }
            Module1.so = 71;
        }

        public unsafe void *getImpl()
        {
            return (void *)m_impl;
        }

        public unsafe bool LastMethodSuccess
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_impl == (ClsCsr *)0 ? false : Module1.asq((ClsBase *)m_impl);
            }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if (m_impl != (ClsCsr *)0) {
                    Module1.asp((ClsBase *)m_impl, value);
                }
            }
        }

        /// <summary>
        /// Reads and writes go straight to Module1.byi and Module1.byh, guarded only by the null
        /// test, with no lock and no offset-688 check.
        /// </summary>
        public unsafe bool PssPadding
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_impl == (ClsCsr *)0 ? false : Module1.byi(m_impl);
            }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if (m_impl != (ClsCsr *)0) {
                    Module1.byh(m_impl, value);
                }
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool VerifyCsr()
        {
            System.Threading.Monitor.Enter(m_lockImpl);
            bool result;
            // A null pointer, or an int at offset 688 that differs from the expected constant,
            // returns false without calling native code and leaves the byte at 692 untouched. The
            // monitor is released separately in each branch.
            if (m_impl == (ClsCsr *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;
                // The byte at 692 was cleared just before this call and is then overwritten with
                // the call's result, so it ends equal to what the method returns.
                bool verifyCsr = Module1.bxu(m_impl);
                *(bool *)((nint)m_impl + 692L) = verifyCsr;
                System.Threading.Monitor.Exit(m_lockImpl);
                result = verifyCsr;
            }
            return result;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                iuc();
            }
            else
            {
                iud();
            }
        }

        public void Dispose()
        {
            // Passing true selects iuc. SuppressFinalize then tells the runtime not to run a
            // finalizer for this object.
            Dispose(true);
            System.GC.SuppressFinalize((object)this);
        }
    }
}
