/*
 * Wraps a native upload object, held as a raw ClsUpload pointer, in a managed IDisposable class
 * that exposes its settings as properties, its operations as methods and six events. Each property
 * that reaches native code, and each of AbortUpload, BeginUpload, ClearFileReferences, ClearParams
 * and SleepMs, checks the pointer for null first and returns 0 or false, or does nothing, when it
 * is null. Some property accessors pass Module1 the object's start and others pass the address
 * 0x8e8 bytes into it. The five operation methods also hold m_lockImpl, require a fixed 32-bit
 * value at offset 0xb98, and write a byte at offset 0xb9c around the native call. LoadTaskCaller
 * can swap the wrapped pointer for one reached through a Task.
 */
namespace Chilkat {

    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Threading;

    public partial class Upload : IDisposable
    {
        /// <summary>
        /// Monitor object held by the five operation methods for their whole body. Property
        /// accessors and LoadTaskCaller do not take it, so they can run while one of those methods
        /// holds it.
        /// </summary>
        private object m_lockImpl;
        /// <summary>
        /// Raw native pointer, or null. Every null check in this class reads this field.
        /// LoadTaskCaller is the only member outside the constructors that reassigns it.
        /// </summary>
        private unsafe ClsUpload* m_impl;
        /// <summary>
        /// One delegate field per event kind. Add and remove combine into it, and raise_ and Fire
        /// read it.
        /// </summary>
        private AbortCheckEventHandler m_abortCheck;
        private PercentDoneEventHandler m_percentDone;
        private ProgressInfoEventHandler m_progressInfo;
        private TextDataEventHandler m_textData;
        private BinaryDataEventHandler m_binaryData;
        private TaskCompletedEventHandler m_taskCompleted;

        /// <summary>
        /// Wraps a pointer the caller already has. A null pointer is accepted, and then every
        /// native-backed member falls back to its default result.
        /// </summary>
        public unsafe Upload(void* impl)
        {
            this.m_impl = (ClsUpload*) impl;
            this.m_lockImpl = new object();
            ClsUpload* upload = this.m_impl;
            // Only a non-null pointer is passed on, as the address 0x8e8 bytes past its start, the
            // same address later given to the ClsBase-typed Module1 calls.
            if (upload != null)
            {
                Module1.atq((RefCountedObject*) ((IntPtr) upload + 0x8e8));
            }
            // Both constructors end by storing this same value into the static Module1.so, whether
            // or not the pointer is null.
            Module1.so = 0x47;
        }

        /// <summary>
        /// Gets its native object from Module1.hrr instead of from the caller. A null result leaves
        /// the wrapper in the same default-returning state as the other constructor with null.
        /// </summary>
        public unsafe Upload()
        {
            this.m_lockImpl = new object();
            ClsUpload* upload = Module1.hrr();
            this.m_impl = upload;
            if (upload != null)
            {
                Module1.atq((RefCountedObject*) ((IntPtr) upload + 0x8e8));
            }
            Module1.so = 0x47;
        }

        /// <summary>
        /// Returns the wrapped pointer untyped. LoadTaskCaller reads a Task's pointer through that
        /// class's getImpl in the same way.
        /// </summary>
        public unsafe void* getImpl()
        {
            return (void*) this.m_impl;
        }

        /// <summary>
        /// Reaches no native code. The getter always reports true, and the setter discards the
        /// value it is given.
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
        /// The Synchronized attribute makes add and remove lock on this instance, so two concurrent
        /// subscriptions cannot lose one another's delegate during Delegate.Combine or
        /// Delegate.Remove.
        /// </summary>
        public event AbortCheckEventHandler OnAbortCheck
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_abortCheck = (AbortCheckEventHandler) Delegate.Combine(this.m_abortCheck, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_abortCheck = (AbortCheckEventHandler) Delegate.Remove(this.m_abortCheck, value);
            }
        }

        /// <summary>
        /// Copies the field into a local before the null check. If another thread unsubscribes the
        /// last handler between the check and the call, the local still holds the old delegate
        /// instead of becoming null.
        /// </summary>
        [SpecialName]
        protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1)
        {
            AbortCheckEventHandler handler = this.m_abortCheck;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Public counterpart of raise_OnAbortCheck with the same body, so code outside the class
        /// and its subclasses can raise the event.
        /// </summary>
        public void FireAbortCheck(object sender, AbortCheckEventArgs args)
        {
            AbortCheckEventHandler handler = this.m_abortCheck;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Same add, remove, raise_ and Fire pattern as OnAbortCheck. The four events that follow
        /// repeat it too, each with its own field.
        /// </summary>
        public event PercentDoneEventHandler OnPercentDone
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_percentDone = (PercentDoneEventHandler) Delegate.Combine(this.m_percentDone, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_percentDone = (PercentDoneEventHandler) Delegate.Remove(this.m_percentDone, value);
            }
        }

        [SpecialName]
        protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1)
        {
            PercentDoneEventHandler handler = this.m_percentDone;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public void FirePercentDone(object sender, PercentDoneEventArgs args)
        {
            PercentDoneEventHandler handler = this.m_percentDone;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public event ProgressInfoEventHandler OnProgressInfo
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_progressInfo = (ProgressInfoEventHandler) Delegate.Combine(this.m_progressInfo, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_progressInfo = (ProgressInfoEventHandler) Delegate.Remove(this.m_progressInfo, value);
            }
        }

        [SpecialName]
        protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1)
        {
            ProgressInfoEventHandler handler = this.m_progressInfo;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
        {
            ProgressInfoEventHandler handler = this.m_progressInfo;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public event TextDataEventHandler OnTextData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_textData = (TextDataEventHandler) Delegate.Combine(this.m_textData, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_textData = (TextDataEventHandler) Delegate.Remove(this.m_textData, value);
            }
        }

        [SpecialName]
        protected void raise_OnTextData(object value0, TextDataEventArgs value1)
        {
            TextDataEventHandler handler = this.m_textData;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public void FireTextData(object sender, TextDataEventArgs args)
        {
            TextDataEventHandler handler = this.m_textData;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public event BinaryDataEventHandler OnBinaryData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_binaryData = (BinaryDataEventHandler) Delegate.Combine(this.m_binaryData, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_binaryData = (BinaryDataEventHandler) Delegate.Remove(this.m_binaryData, value);
            }
        }

        [SpecialName]
        protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1)
        {
            BinaryDataEventHandler handler = this.m_binaryData;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public void FireBinaryData(object sender, BinaryDataEventArgs args)
        {
            BinaryDataEventHandler handler = this.m_binaryData;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Last of the six events. Like the others, a handler runs on whichever thread calls
        /// FireTaskCompleted or raise_OnTaskCompleted.
        /// </summary>
        public event TaskCompletedEventHandler OnTaskCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_taskCompleted = (TaskCompletedEventHandler) Delegate.Combine(this.m_taskCompleted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_taskCompleted = (TaskCompletedEventHandler) Delegate.Remove(this.m_taskCompleted, value);
            }
        }

        [SpecialName]
        protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1)
        {
            TaskCompletedEventHandler handler = this.m_taskCompleted;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
        {
            TaskCompletedEventHandler handler = this.m_taskCompleted;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Forwards to Module1.bah and bag through the 0x8e8-offset address. A null pointer makes
        /// the getter return false and the setter ignore the value.
        /// </summary>
        public unsafe bool AbortCurrent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsUpload* upload = this.m_impl;
                if (upload == null)
                {
                    return false;
                }
                return Module1.bah((ClsBase*) ((IntPtr) upload + 0x8e8));
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ClsUpload* upload = this.m_impl;
                if (upload != null)
                {
                    Module1.bag((ClsBase*) ((IntPtr) upload + 0x8e8), value);
                }
            }
        }

        /// <summary>
        /// Read-only. Unlike most properties, this one passes the object's start address
        /// reinterpreted as _clsTcp, not the 0x8e8 offset.
        /// </summary>
        public unsafe int BandwidthThrottleUp
        {
            get
            {
                ClsUpload* upload = this.m_impl;
                if (upload == null)
                {
                    return 0;
                }
                return Module1.ddp((_clsTcp*) upload);
            }
        }

        /// <summary>
        /// Getter and setter forward the int unchanged to hrq and hrp. This wrapper applies no
        /// range check of its own.
        /// </summary>
        public unsafe int ChunkSize
        {
            get
            {
                ClsUpload* upload = this.m_impl;
                if (upload == null)
                {
                    return 0;
                }
                return Module1.hrq(upload);
            }
            set
            {
                ClsUpload* upload = this.m_impl;
                if (upload != null)
                {
                    Module1.hrp(upload, value);
                }
            }
        }

        public unsafe bool Expect100Continue
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsUpload* upload = this.m_impl;
                if (upload == null)
                {
                    return false;
                }
                return Module1.hrn(upload);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ClsUpload* upload = this.m_impl;
                if (upload != null)
                {
                    Module1.hrm(upload, value);
                }
            }
        }

        /// <summary>
        /// Stored through the 0x8e8-offset address, like AbortCurrent, LastMethodSuccess and
        /// PercentDoneScale.
        /// </summary>
        public unsafe int HeartbeatMs
        {
            get
            {
                ClsUpload* upload = this.m_impl;
                if (upload == null)
                {
                    return 0;
                }
                return Module1.atb((ClsBase*) ((IntPtr) upload + 0x8e8));
            }
            set
            {
                ClsUpload* upload = this.m_impl;
                if (upload != null)
                {
                    Module1.ata((ClsBase*) ((IntPtr) upload + 0x8e8), value);
                }
            }
        }

        /// <summary>
        /// Unlike HeartbeatMs, this one passes the object's start address to hri and hrj.
        /// </summary>
        public unsafe int IdleTimeoutMs
        {
            get
            {
                ClsUpload* upload = this.m_impl;
                if (upload == null)
                {
                    return 0;
                }
                return Module1.hrj(upload);
            }
            set
            {
                ClsUpload* upload = this.m_impl;
                if (upload != null)
                {
                    Module1.hri(upload, value);
                }
            }
        }

        /// <summary>
        /// Read and written through asq and asp at the 0x8e8 offset. None of the operation methods
        /// in this class touch it directly; they write the byte at 0xb9c instead.
        /// </summary>
        public unsafe bool LastMethodSuccess
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsUpload* upload = this.m_impl;
                if (upload == null)
                {
                    return false;
                }
                return Module1.asq((ClsBase*) ((IntPtr) upload + 0x8e8));
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ClsUpload* upload = this.m_impl;
                if (upload != null)
                {
                    Module1.asp((ClsBase*) ((IntPtr) upload + 0x8e8), value);
                }
            }
        }

        /// <summary>
        /// Read-only unsigned count. With a null pointer it reads 0, the same as an object that has
        /// sent nothing.
        /// </summary>
        public unsafe uint NumBytesSent
        {
            get
            {
                ClsUpload* upload = this.m_impl;
                if (upload == null)
                {
                    return 0;
                }
                return Module1.hrf(upload);
            }
        }

        /// <summary>
        /// Read and written at the 0x8e8 offset via dbh and dbg.
        /// </summary>
        public unsafe int PercentDoneScale
        {
            get
            {
                ClsUpload* upload = this.m_impl;
                if (upload == null)
                {
                    return 0;
                }
                return Module1.dbh((ClsBase*) ((IntPtr) upload + 0x8e8));
            }
            set
            {
                ClsUpload* upload = this.m_impl;
                if (upload != null)
                {
                    Module1.dbg((ClsBase*) ((IntPtr) upload + 0x8e8), value);
                }
            }
        }

        /// <summary>
        /// Read-only. With a null pointer it reads 0, which a caller cannot tell apart from a real
        /// value of 0.
        /// </summary>
        public unsafe uint PercentUploaded
        {
            get
            {
                ClsUpload* upload = this.m_impl;
                if (upload == null)
                {
                    return 0;
                }
                return Module1.hra(upload);
            }
        }

        public unsafe int Port
        {
            get
            {
                ClsUpload* upload = this.m_impl;
                if (upload == null)
                {
                    return 0;
                }
                return Module1.hqz(upload);
            }
            set
            {
                ClsUpload* upload = this.m_impl;
                if (upload != null)
                {
                    Module1.hqy(upload, value);
                }
            }
        }

        /// <summary>
        /// Like BandwidthThrottleUp, this passes the start address reinterpreted as _clsTcp to dbd
        /// and dbc.
        /// </summary>
        public unsafe bool PreferIpv6
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsUpload* upload = this.m_impl;
                if (upload == null)
                {
                    return false;
                }
                return Module1.dbd((_clsTcp*) upload);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ClsUpload* upload = this.m_impl;
                if (upload != null)
                {
                    Module1.dbc((_clsTcp*) upload, value);
                }
            }
        }

        public unsafe int ProxyPort
        {
            get
            {
                ClsUpload* upload = this.m_impl;
                if (upload == null)
                {
                    return 0;
                }
                return Module1.hqr(upload);
            }
            set
            {
                ClsUpload* upload = this.m_impl;
                if (upload != null)
                {
                    Module1.hqq(upload, value);
                }
            }
        }

        /// <summary>
        /// Read-only. It returns 0 when there is no native object.
        /// </summary>
        public unsafe int ResponseStatus
        {
            get
            {
                ClsUpload* upload = this.m_impl;
                if (upload == null)
                {
                    return 0;
                }
                return Module1.hqm(upload);
            }
        }

        public unsafe bool Ssl
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsUpload* upload = this.m_impl;
                if (upload == null)
                {
                    return false;
                }
                return Module1.hql(upload);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ClsUpload* upload = this.m_impl;
                if (upload != null)
                {
                    Module1.hqk(upload, value);
                }
            }
        }

        /// <summary>
        /// Read-only unsigned value from hqj, or 0 for a null pointer.
        /// </summary>
        public unsafe uint TotalUploadSize
        {
            get
            {
                ClsUpload* upload = this.m_impl;
                if (upload == null)
                {
                    return 0;
                }
                return Module1.hqj(upload);
            }
        }

        /// <summary>
        /// Read-only. False covers both an absent native object and whatever hqi reports.
        /// </summary>
        public unsafe bool UploadInProgress
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsUpload* upload = this.m_impl;
                if (upload == null)
                {
                    return false;
                }
                return Module1.hqi(upload);
            }
        }

        /// <summary>
        /// Read-only. As with UploadInProgress, a null pointer reads as false.
        /// </summary>
        public unsafe bool UploadSuccess
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsUpload* upload = this.m_impl;
                if (upload == null)
                {
                    return false;
                }
                return Module1.hqh(upload);
            }
        }

        /// <summary>
        /// Each of the five operation methods follows one sequence: take m_lockImpl, leave at once
        /// if the pointer is null or the int at offset 0xb98 is not the fixed constant, clear the
        /// byte at 0xb9c, make the native call, then write the byte and release the lock.
        /// </summary>
        public unsafe void AbortUpload()
        {
            Monitor.Enter(this.m_lockImpl);
            ClsUpload* upload = this.m_impl;
            if (upload == null)
            {
                Monitor.Exit(this.m_lockImpl);
            }
            else if (*((int*) ((IntPtr) upload + 0xb98)) != -1726921558)
            {
                Monitor.Exit(this.m_lockImpl);
            }
            else
            {
                *((sbyte*) ((IntPtr) this.m_impl + 0xb9c)) = 0;
                // The byte at 0xb9c is 0 during this call and is set to 1 after it, because there
                // is no result to record.
                Module1.hqg(this.m_impl);
                *((sbyte*) ((IntPtr) this.m_impl + 0xb9c)) = 1;
                Monitor.Exit(this.m_lockImpl);
            }
        }

        /// <summary>
        /// The only operation method with a result. It returns false without touching native state
        /// when the pointer is null or the 0xb98 check fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool BeginUpload()
        {
            Monitor.Enter(this.m_lockImpl);
            ClsUpload* upload = this.m_impl;
            if (upload == null)
            {
                Monitor.Exit(this.m_lockImpl);
                return false;
            }
            if (*((int*) ((IntPtr) upload + 0xb98)) != -1726921558)
            {
                Monitor.Exit(this.m_lockImpl);
                return false;
            }
            *((sbyte*) ((IntPtr) this.m_impl + 0xb9c)) = 0;
            // The byte at 0xb9c is cleared first, then overwritten with hqc's result. A successful
            // call therefore leaves 1 there and a failed one leaves 0.
            bool flag = Module1.hqc(this.m_impl);
            *((bool*) ((IntPtr) this.m_impl + 0xb9c)) = flag;
            // The lock is released before returning, so a caller that checks status right
            // afterwards does not wait on m_lockImpl.
            Monitor.Exit(this.m_lockImpl);
            return flag;
        }

        /// <summary>
        /// Same guarded sequence as AbortUpload, calling hqa. It returns nothing, so a failed 0xb98
        /// check is silent.
        /// </summary>
        public unsafe void ClearFileReferences()
        {
            Monitor.Enter(this.m_lockImpl);
            ClsUpload* upload = this.m_impl;
            if (upload == null)
            {
                Monitor.Exit(this.m_lockImpl);
            }
            else if (*((int*) ((IntPtr) upload + 0xb98)) != -1726921558)
            {
                Monitor.Exit(this.m_lockImpl);
            }
            else
            {
                *((sbyte*) ((IntPtr) this.m_impl + 0xb9c)) = 0;
                Module1.hqa(this.m_impl);
                *((sbyte*) ((IntPtr) this.m_impl + 0xb9c)) = 1;
                Monitor.Exit(this.m_lockImpl);
            }
        }

        /// <summary>
        /// Same guarded sequence, calling hpz. The byte at 0xb9c ends as 1 whenever the call is
        /// reached.
        /// </summary>
        public unsafe void ClearParams()
        {
            Monitor.Enter(this.m_lockImpl);
            ClsUpload* upload = this.m_impl;
            if (upload == null)
            {
                Monitor.Exit(this.m_lockImpl);
            }
            else if (*((int*) ((IntPtr) upload + 0xb98)) != -1726921558)
            {
                Monitor.Exit(this.m_lockImpl);
            }
            else
            {
                *((sbyte*) ((IntPtr) this.m_impl + 0xb9c)) = 0;
                Module1.hpz(this.m_impl);
                *((sbyte*) ((IntPtr) this.m_impl + 0xb9c)) = 1;
                Monitor.Exit(this.m_lockImpl);
            }
        }

        /// <summary>
        /// Rebinds this wrapper to a native upload object reached through a Task. It does not take
        /// m_lockImpl and does not check offset 0xb98.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool LoadTaskCaller(Task task)
        {
            // A null Task, a Task with a null pointer, or a null result from axj leaves m_impl
            // unchanged and returns false.
            if (task == null)
            {
                return false;
            }
            ClsTask* impl = (ClsTask*) task.getImpl();
            if (impl == null)
            {
                return false;
            }
            // axj hands back an address typed as ClsBase. It is treated as lying 0x8e8 bytes into
            // an upload object, the reverse of the +0x8e8 used everywhere else.
            ClsBase* objectRef = Module1.axj(impl, 0x1f);
            ClsUpload* newupload2 = null;
            // Worked case: if axj returns address A, newupload2 is A - 0x8e8, and the later atq
            // call gets newupload2 + 0x8e8 = A again.
            if ((objectRef != null) && (newupload2 = (ClsUpload*) ((IntPtr) objectRef - 0x8e8)) != null)
            {
                // Any previously wrapped object has its 0x8e8-offset address passed to axi before
                // the field is overwritten. A null m_impl skips that call.
                ClsUpload* upload2 = this.m_impl;
                if (upload2 != null)
                {
                    Module1.axi((RefCountedObject*) ((IntPtr) upload2 + 0x8e8));
                }
                // The new object goes through atq, just as a constructor would pass its pointer,
                // before it becomes m_impl.
                Module1.atq((RefCountedObject*) ((IntPtr) newupload2 + 0x8e8));
                this.m_impl = newupload2;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same guarded sequence as the other operation methods. The lock stays held for the whole
        /// hpy call, so other operation methods on this instance wait for it.
        /// </summary>
        public unsafe void SleepMs(int millisec)
        {
            Monitor.Enter(this.m_lockImpl);
            ClsUpload* upload = this.m_impl;
            if (upload == null)
            {
                Monitor.Exit(this.m_lockImpl);
            }
            else if (*((int*) ((IntPtr) upload + 0xb98)) != -1726921558)
            {
                Monitor.Exit(this.m_lockImpl);
            }
            else
            {
                *((sbyte*) ((IntPtr) this.m_impl + 0xb9c)) = 0;
                Module1.hpy(this.m_impl, millisec);
                *((sbyte*) ((IntPtr) this.m_impl + 0xb9c)) = 1;
                Monitor.Exit(this.m_lockImpl);
            }
        }

        /// <summary>
        /// The standard dispose pattern. True means a call from Dispose(), and false would come
        /// from a finalizer path.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Only the disposing branch calls jfo. The other branch calls jfp.
                this.jfo();
            }
            else
            {
                this.jfp();
            }
        }

        /// <summary>
        /// Public entry point. It runs the disposing branch before suppressing finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Stops the runtime from later calling a finalizer for an object already disposed
            // here.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Handler signatures for the six events above. Each takes a sender and an event-specific
        /// argument object, matching the Fire and raise_ methods.
        /// </summary>
        public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);

        public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);

        public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);

        public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);

        public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

        public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
    }
}
