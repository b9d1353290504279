/*
 * Wraps a native object that Module1.bai creates or a caller supplies, using the same pattern as
 * the other wrappers. A nullable pointer sits in m_impl, defaults come back when it is null, and
 * six handler lists are filled through synchronized accessors and dispatched by the raise_ and
 * Fire methods. Its three properties all go through the ClsBase* view of the pointer.
 * LoadTaskCaller can rebind the pointer from a Task, and Dispose chooses iqi or iqj by the
 * disposing flag.
 */
namespace Chilkat
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class Bz2 : IDisposable
    {
        /// <summary>
        /// Created in both constructors. No method in this class takes it.
        /// </summary>
        private object m_lockImpl;
        /// <summary>
        /// Native object behind every property. When it is null, getters yield false or 0 and
        /// setters are ignored.
        /// </summary>
        private unsafe ClsBz2* m_impl;
        /// <summary>
        /// Handlers for OnAbortCheck. The field is null whenever no handler is subscribed, which is
        /// why each dispatch method tests it first.
        /// </summary>
        private AbortCheckEventHandler m_onAbortCheck;
        private PercentDoneEventHandler m_onPercentDone;
        private ProgressInfoEventHandler m_onProgressInfo;
        private TextDataEventHandler m_onTextData;
        private BinaryDataEventHandler m_onBinaryData;
        private TaskCompletedEventHandler m_onTaskCompleted;

        /// <summary>
        /// Wraps a pointer the caller already holds. Module1.atq is called only for a non-null
        /// pointer, and Module1.so is set whether or not the pointer is null.
        /// </summary>
        public unsafe Bz2(void* impl)
        {
            this.m_impl = (ClsBz2*) impl;
            this.m_lockImpl = new object();
            if (this.m_impl != null)
            {
                Module1.atq((RefCountedObject*) this.m_impl);
            }
            Module1.so = 0x47;
        }

        /// <summary>
        /// A null result from Module1.bai still produces a usable wrapper whose properties all fall
        /// back to defaults.
        /// </summary>
        public unsafe Bz2()
        {
            this.m_lockImpl = new object();
            this.m_impl = Module1.bai();
            if (this.m_impl != null)
            {
                Module1.atq((RefCountedObject*) this.m_impl);
            }
            Module1.so = 0x47;
        }

        /// <summary>
        /// May return null when no native object exists. Callers such as another wrapper's
        /// LoadTaskCaller have to check for that.
        /// </summary>
        public unsafe void* getImpl()
        {
            return (void*) this.m_impl;
        }

        /// <summary>
        /// The getter is fixed at true and the setter discards its argument, so assigning false
        /// does not stop any handler from running.
        /// </summary>
        public bool EnableEvents
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
            }
        }

        /// <summary>
        /// Synchronized accessors lock on this instance, so concurrent add and remove calls on
        /// OnAbortCheck are serialized. Combine with a null value leaves the list unchanged.
        /// </summary>
        public event AbortCheckEventHandler OnAbortCheck
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_onAbortCheck = (AbortCheckEventHandler) Delegate.Combine(this.m_onAbortCheck, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_onAbortCheck = (AbortCheckEventHandler) Delegate.Remove(this.m_onAbortCheck, value);
            }
        }

        /// <summary>
        /// Runs the subscribed handlers in the order they were added. When none are subscribed, it
        /// does nothing.
        /// </summary>
        [SpecialName]
        protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1)
        {
            if (this.m_onAbortCheck != null)
            {
                this.m_onAbortCheck(value0, value1);
            }
        }

        /// <summary>
        /// Lets code outside the class run the same handler list. An exception from one handler
        /// skips the rest and propagates.
        /// </summary>
        public void FireAbortCheck(object sender, AbortCheckEventArgs args)
        {
            if (this.m_onAbortCheck != null)
            {
                this.m_onAbortCheck(sender, args);
            }
        }

        /// <summary>
        /// Uses the same locking accessors as OnAbortCheck, applied to m_onPercentDone.
        /// </summary>
        public event PercentDoneEventHandler OnPercentDone
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_onPercentDone = (PercentDoneEventHandler) Delegate.Combine(this.m_onPercentDone, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_onPercentDone = (PercentDoneEventHandler) Delegate.Remove(this.m_onPercentDone, value);
            }
        }

        [SpecialName]
        protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1)
        {
            if (this.m_onPercentDone != null)
            {
                this.m_onPercentDone(value0, value1);
            }
        }

        public void FirePercentDone(object sender, PercentDoneEventArgs args)
        {
            if (this.m_onPercentDone != null)
            {
                this.m_onPercentDone(sender, args);
            }
        }

        /// <summary>
        /// Uses the same locking accessors, applied to m_onProgressInfo.
        /// </summary>
        public event ProgressInfoEventHandler OnProgressInfo
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_onProgressInfo = (ProgressInfoEventHandler) Delegate.Combine(this.m_onProgressInfo, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_onProgressInfo = (ProgressInfoEventHandler) Delegate.Remove(this.m_onProgressInfo, value);
            }
        }

        [SpecialName]
        protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1)
        {
            if (this.m_onProgressInfo != null)
            {
                this.m_onProgressInfo(value0, value1);
            }
        }

        public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
        {
            if (this.m_onProgressInfo != null)
            {
                this.m_onProgressInfo(sender, args);
            }
        }

        /// <summary>
        /// Uses the same locking accessors, applied to m_onTextData.
        /// </summary>
        public event TextDataEventHandler OnTextData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_onTextData = (TextDataEventHandler) Delegate.Combine(this.m_onTextData, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_onTextData = (TextDataEventHandler) Delegate.Remove(this.m_onTextData, value);
            }
        }

        [SpecialName]
        protected void raise_OnTextData(object value0, TextDataEventArgs value1)
        {
            if (this.m_onTextData != null)
            {
                this.m_onTextData(value0, value1);
            }
        }

        public void FireTextData(object sender, TextDataEventArgs args)
        {
            if (this.m_onTextData != null)
            {
                this.m_onTextData(sender, args);
            }
        }

        /// <summary>
        /// Uses the same locking accessors, applied to m_onBinaryData.
        /// </summary>
        public event BinaryDataEventHandler OnBinaryData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_onBinaryData = (BinaryDataEventHandler) Delegate.Combine(this.m_onBinaryData, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_onBinaryData = (BinaryDataEventHandler) Delegate.Remove(this.m_onBinaryData, value);
            }
        }

        [SpecialName]
        protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1)
        {
            if (this.m_onBinaryData != null)
            {
                this.m_onBinaryData(value0, value1);
            }
        }

        public void FireBinaryData(object sender, BinaryDataEventArgs args)
        {
            if (this.m_onBinaryData != null)
            {
                this.m_onBinaryData(sender, args);
            }
        }

        /// <summary>
        /// Uses the same locking accessors, applied to m_onTaskCompleted.
        /// </summary>
        public event TaskCompletedEventHandler OnTaskCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_onTaskCompleted = (TaskCompletedEventHandler) Delegate.Combine(this.m_onTaskCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_onTaskCompleted = (TaskCompletedEventHandler) Delegate.Remove(this.m_onTaskCompleted, value);
            }
        }

        [SpecialName]
        protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1)
        {
            if (this.m_onTaskCompleted != null)
            {
                this.m_onTaskCompleted(value0, value1);
            }
        }

        public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
        {
            if (this.m_onTaskCompleted != null)
            {
                this.m_onTaskCompleted(sender, args);
            }
        }

        /// <summary>
        /// Forwards through Module1.bah and bag on the ClsBase* view. Without a native object it
        /// reads false and ignores writes.
        /// </summary>
        public unsafe bool AbortCurrent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.m_impl == null)
                {
                    return false;
                }
                return Module1.bah((ClsBase*) this.m_impl);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_impl != null)
                {
                    Module1.bag((ClsBase*) this.m_impl, value);
                }
            }
        }

        /// <summary>
        /// Forwards through Module1.atb and ata on the ClsBase* view. Without a native object it
        /// reads 0 and ignores writes.
        /// </summary>
        public unsafe int HeartbeatMs
        {
            get
            {
                if (this.m_impl == null)
                {
                    return 0;
                }
                return Module1.atb((ClsBase*) this.m_impl);
            }
            set
            {
                if (this.m_impl != null)
                {
                    Module1.ata((ClsBase*) this.m_impl, value);
                }
            }
        }

        /// <summary>
        /// Uses the same Module1.asq and asp calls as the other wrappers, so this flag is read from
        /// the base view of the native object.
        /// </summary>
        public unsafe bool LastMethodSuccess
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.m_impl == null)
                {
                    return false;
                }
                return Module1.asq((ClsBase*) this.m_impl);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_impl != null)
                {
                    Module1.asp((ClsBase*) this.m_impl, value);
                }
            }
        }

        /// <summary>
        /// Each of three failures returns false and leaves m_impl unchanged: a null task, a task
        /// whose getImpl is null, or a null result from Module1.axj. This class asks axj with 0x34,
        /// where AuthGoogle uses 0x35.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool LoadTaskCaller(Task task)
        {
            if (task == null)
            {
                return false;
            }
            ClsTask* target = (ClsTask*) task.getImpl();
            if (target == null)
            {
                return false;
            }
            ClsBz2* objPtr = (ClsBz2*) Module1.axj(target, 0x34);
            if (objPtr == null)
            {
                return false;
            }
            // Passes the outgoing pointer to Module1.axi and the incoming one to Module1.atq
            // before storing it, in the same order as AuthGoogle.
            ClsBz2* oldImpl = this.m_impl;
            if (oldImpl != null)
            {
                Module1.axi((RefCountedObject*) oldImpl);
            }
            Module1.atq((RefCountedObject*) objPtr);
            this.m_impl = objPtr;
            return true;
        }

        /// <summary>
        /// Routes explicit disposal to iqi and any other call to iqj.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.iqi();
            }
            else
            {
                this.iqj();
            }
        }

        /// <summary>
        /// GC.SuppressFinalize follows the explicit disposal, so no finalizer runs afterwards for
        /// this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Signature for OnAbortCheck handlers. The other five delegates differ only in their args
        /// type.
        /// </summary>
        public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);

        public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);

        public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);

        public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);

        public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

        public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
    }
}
