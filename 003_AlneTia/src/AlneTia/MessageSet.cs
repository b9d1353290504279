/*
 * Wraps a reference-counted native set of unsigned 32-bit message ids, plus a HasUids flag, using
 * the same ownership and locking scheme as Imap. Constructors take one reference, LoadTaskResult
 * swaps in the set a Task produced, and Dispose releases through DestroyImpl. Properties read or
 * write the native object without locking and default to 0 or false when it is null. The id
 * methods take m_lockImpl, compare m_seedCode with a fixed constant, and clear m_allowMethodChain
 * only while the native call runs.
 */
namespace Chilkat
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;

    
    public partial class MessageSet : IDisposable
    {
        /// <summary>
        /// Native set this wrapper holds one reference to. Unlike Imap, its count sits directly in
        /// the ClsRoot view rather than in base2.
        /// </summary>
        private unsafe ClsMessageSet *m_impl;
    
        private Object m_lockImpl;
    
        /// <summary>
        /// Adopts a native pointer and adds one reference; a null pointer is kept as null without a
        /// reference.
        /// </summary>
        public unsafe MessageSet(void *impl)
        {
            m_impl = (ClsMessageSet *)impl;
            m_lockImpl = new System.Object();
            if (m_impl != null) 
            {
                Module1.chilkatRefCountedObjectAddRef((void *)&((ClsRoot *)m_impl)->refCount);
            }

            Module1.s_debugParams = 71;
        }

        /// <summary>
        /// Creates an empty native set. If the create call returns null, every member falls back to
        /// 0, false or a no-op.
        /// </summary>
        public unsafe MessageSet()
        {
            m_lockImpl = new System.Object();
            ClsMessageSet *tmp = Module1.ChilkatMessageSet_Create();
            m_impl = tmp;
            if (m_impl != null) 
            {
                Module1.chilkatRefCountedObjectAddRef((void *)&((ClsRoot *)m_impl)->refCount);
            }

            Module1.s_debugParams = 71;
        }

        /// <summary>
        /// Raw pointer handed out without an extra reference. It can go stale once LoadTaskResult
        /// swaps the pointer and drops its reference.
        /// </summary>
        public unsafe void *getImpl()
        {
            return (void *)m_impl;
        }

        /// <summary>
        /// Number of ids, read from the native set on each access; 0 when there is no set.
        /// </summary>
        public unsafe int Count {
            get {
                ClsMessageSet *impl = m_impl;
                if (impl == null) {
                    return 0;
                }
                return Module1.ChilkatMessageSet_get_Count(impl);
            }
        }

        public unsafe bool HasUids {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                ClsMessageSet *impl = m_impl;
                if (impl == null) {
                    return false;
                }
                return Module1.ChilkatMessageSet_get_HasUids(impl);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                ClsMessageSet *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatMessageSet_put_HasUids(impl, value);
                }
            }
        }

        public unsafe bool LastMethodSuccess {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                ClsMessageSet *impl = m_impl;
                if (impl == null) {
                    return false;
                }
                // Here the whole object pointer is cast to ClsBase, whereas Imap passes the
                // address of its embedded base member.
                return Module1.ChilkatBase_get_LastMethodSuccess((ClsBase *)impl);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                ClsMessageSet *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatBase_put_LastMethodSuccess((ClsBase *)impl, value);
                }
            }
        }

        /// <summary>
        /// Returns false when the set is missing or the seed check fails, so false covers both
        /// "absent id" and "no usable set".
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]        public unsafe bool ContainsId(System.UInt32 msgId)
        {
            System.Threading.Monitor.Enter(this.m_lockImpl);
            ClsMessageSet *impl = m_impl;
            if (impl == null) {
                System.Threading.Monitor.Exit(this.m_lockImpl);
                return false;
            }
            if (impl->m_seedCode != -1726921558) {
                System.Threading.Monitor.Exit(this.m_lockImpl);
                return false;
            }
            impl->m_allowMethodChain = false;
            bool succeeded = Module1.ChilkatMessageSet_ContainsId(m_impl, msgId);
            m_impl->m_allowMethodChain = true;
            System.Threading.Monitor.Exit(this.m_lockImpl);
            return succeeded;
        }

        /// <summary>
        /// Returns 0 when the set is missing or fails the seed check, which cannot be told apart
        /// from a stored id of 0. Out-of-range index handling is left to the native call.
        /// </summary>
        public unsafe System.UInt32 GetId(int index)
        {
            System.Threading.Monitor.Enter(this.m_lockImpl);
            ClsMessageSet *impl = m_impl;
            if (impl == null) {
                System.Threading.Monitor.Exit(this.m_lockImpl);
                return 0;
            }
            if (impl->m_seedCode != -1726921558) {
                System.Threading.Monitor.Exit(this.m_lockImpl);
                return 0;
            }
            impl->m_allowMethodChain = false;
            System.UInt32 retVal = Module1.ChilkatMessageSet_GetId(m_impl, index);
            m_impl->m_allowMethodChain = true;
            System.Threading.Monitor.Exit(this.m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Adds an id under the lock; with no set or a failed seed check the call does nothing.
        /// </summary>
        public unsafe void InsertId(System.UInt32 id)
        {
            System.Threading.Monitor.Enter(this.m_lockImpl);
            ClsMessageSet *impl = m_impl;
            if (impl == null) {
                System.Threading.Monitor.Exit(this.m_lockImpl);
                return;
            }
            if (impl->m_seedCode != -1726921558) {
                System.Threading.Monitor.Exit(this.m_lockImpl);
                return;
            }
            impl->m_allowMethodChain = false;
            Module1.ChilkatMessageSet_InsertId(m_impl, id);
            m_impl->m_allowMethodChain = true;
            System.Threading.Monitor.Exit(this.m_lockImpl);
        }
    
        /// <summary>
        /// Replaces the native set with a finished Task's result, fetched with code 12u. Unlike
        /// Imap.LoadTaskCaller, no pointer offset is applied. It returns false and keeps the
        /// current set when the task, its impl or its result is null.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]        public unsafe bool LoadTaskResult(Task task)
        {
            if (task == null) {
                return false;
            }
            ClsTask *task_impl = (ClsTask *)task.getImpl();
            if (task_impl == null) {
                return false;
            }
            ClsMessageSet *returnedImpl = (ClsMessageSet *)Module1.Chilkat_Task_getTaskResult(task_impl, 12u);
            if (returnedImpl == null) {
                return false;
            }
            // Releases the reference on the old set before taking one on the new set, so the
            // wrapper still owns exactly one.
            ClsMessageSet *tmp = m_impl;
            if (tmp != null) {
                Module1.chilkatRefCountedObjectDecRef((void *)&((ClsRoot *)tmp)->refCount);
            }
            Module1.chilkatRefCountedObjectAddRef((void *)&((ClsRoot *)returnedImpl)->refCount);
            m_impl = returnedImpl;
            return true;
        }

        /// <summary>
        /// Mirror of InsertId, with the same silent no-op on a missing set or a failed seed check.
        /// </summary>
        public unsafe void RemoveId(System.UInt32 id)
        {
            System.Threading.Monitor.Enter(this.m_lockImpl);
            ClsMessageSet *impl = m_impl;
            if (impl == null) {
                System.Threading.Monitor.Exit(this.m_lockImpl);
                return;
            }
            if (impl->m_seedCode != -1726921558) {
                System.Threading.Monitor.Exit(this.m_lockImpl);
                return;
            }
            impl->m_allowMethodChain = false;
            Module1.ChilkatMessageSet_RemoveId(m_impl, id);
            m_impl->m_allowMethodChain = true;
            System.Threading.Monitor.Exit(this.m_lockImpl);
        }
        /// <summary>
        /// When disposing is true it runs DestroyImpl; when false it runs FinalizeImpl, as in Imap.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) 
            {
                DestroyImpl();
            }
            else 
            {
                FinalizeImpl();
            }
        }

        /// <summary>
        /// Releases the native set now and suppresses finalization of this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

}
