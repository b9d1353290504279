/*
 * Wraps a native spider object from AlneTia.dll in a managed class. m_impl holds the native
 * pointer, and the native-backed properties and void methods forward to Cdecl P/Invoke entry
 * points declared near the end. The two constructors here each take a reference on the native
 * object through ChilkatAddRef. LoadTaskCaller swaps m_impl for the object behind a Task,
 * releasing the old reference first. Properties read and write without locking and fall back to
 * false or 0 when m_impl is null, while the void methods serialize on m_lockImpl, check a header
 * value and clear fastFuncsAllowed around each native call.
 */
namespace Chilkat {
    using System;
    using System.Threading;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.CompilerServices;

    public partial class Spider : IDisposable {

        /// <summary>
        /// Lock held by the void methods for the whole native call; the properties and
        /// LoadTaskCaller don't take it, so they aren't serialized with those methods.
        /// </summary>
        object m_lockImpl;
        /// <summary>
        /// Null when opening failed or when the wrapping constructor got a null pointer, and then
        /// properties return false or 0 and void methods return at once. Reference counting never
        /// uses this pointer directly, only offsetCls(m_impl, 2280).
        /// </summary>
        unsafe ClsSpider *m_impl = null;
        
        
        /// <summary>
        /// Wraps a native object that already exists instead of opening one, and adds a reference
        /// so this wrapper holds a count of its own. A null impl is accepted and gives a wrapper
        /// whose members fall back to their defaults.
        /// </summary>
        public unsafe Spider(void* impl)
        {
            m_impl = (ClsSpider*)impl;
            m_lockImpl = new object();
            if (m_impl != null)
            {
                // The reference is taken on the offsetCls pointer, the same form LoadTaskCaller
                // releases and re-adds, so the 2280 must stay identical wherever AddRef or Release
                // is done.
                CkUtil.ChilkatAddRef(CkUtil.offsetCls(m_impl, 2280));
            }

            // Assigned the same value in both constructors, even when m_impl is null.
            CkUtil.moduleState = 71;
        }

        /// <summary>
        /// Opens a new native object. If Spider_OpenChilkatObject returns null the wrapper still
        /// constructs, no reference is added, and later calls quietly do nothing.
        /// </summary>
        public unsafe Spider() 
        {
            m_lockImpl = new object();
            m_impl = (ClsSpider*)Spider_OpenChilkatObject();
            if (m_impl != null)
            {
                CkUtil.ChilkatAddRef(CkUtil.offsetCls(m_impl, 2280));
            }

            CkUtil.moduleState = 71;
        }
        
        /// <summary>
        /// Returns the stored pointer with no AddRef, so the caller gets no reference of its own.
        /// </summary>
        public unsafe void *getImpl()
        {
            return (void *)m_impl;
        }

        public bool EnableEvents
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return true;
            }
            set
            {
                return;
            }
        }

        public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
        public event AbortCheckEventHandler OnAbortCheck;
        /// <summary>
        /// raise_ and Fire variants below are identical except for visibility: both snapshot the
        /// delegate and invoke it with the given sender and args.
        /// </summary>
        protected void raise_OnAbortCheck(object value0,AbortCheckEventArgs value1)
        {
            // Copying the event to a local before the null check means a handler removed on
            // another thread between the check and the call can't turn the invocation into a
            // NullReferenceException.
            var handlers = this.OnAbortCheck;
            if (handlers != null)
                handlers(value0, value1);
        }
        /// <summary>
        /// Public counterpart of raise_OnAbortCheck, letting outside code deliver args to this
        /// object's subscribers; handlers run synchronously on the calling thread.
        /// </summary>
        public void FireAbortCheck(object sender, AbortCheckEventArgs args)
        {
            var handlers = this.OnAbortCheck;
            if (handlers != null)
                handlers(sender, args);
        }

        public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
        public event PercentDoneEventHandler OnPercentDone;
        /// <summary>
        /// Handlers run in subscription order; if one throws, the rest are skipped and the
        /// exception reaches whoever called this method.
        /// </summary>
        protected void raise_OnPercentDone(object value0,PercentDoneEventArgs value1)
        {
            var handlers = this.OnPercentDone;
            if (handlers != null)
                handlers(value0, value1);
        }
        /// <summary>
        /// With no subscribers the call does nothing; args are passed through unchanged, so any
        /// value a handler sets on them is visible to the caller afterwards.
        /// </summary>
        public void FirePercentDone(object sender, PercentDoneEventArgs args)
        {
            var handlers = this.OnPercentDone;
            if (handlers != null)
                handlers(sender, args);
        }

        public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
        public event ProgressInfoEventHandler OnProgressInfo;
        /// <summary>
        /// Same snapshot-then-invoke pattern as the other events; nothing here checks EnableEvents
        /// before invoking.
        /// </summary>
        protected void raise_OnProgressInfo(object value0,ProgressInfoEventArgs value1)
        {
            var handlers = this.OnProgressInfo;
            if (handlers != null)
                handlers(value0, value1);
        }
        public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
        {
            var handlers = this.OnProgressInfo;
            if (handlers != null)
                handlers(sender, args);
        }

        public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
        public event TextDataEventHandler OnTextData;
        /// <summary>
        /// A null args object is passed on as is; whether that is acceptable is up to the handlers.
        /// </summary>
        protected void raise_OnTextData(object value0,TextDataEventArgs value1)
        {
            var handlers = this.OnTextData;
            if (handlers != null)
                handlers(value0, value1);
        }
        public void FireTextData(object sender, TextDataEventArgs args)
        {
            var handlers = this.OnTextData;
            if (handlers != null)
                handlers(sender, args);
        }

        public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
        public event BinaryDataEventHandler OnBinaryData;
        /// <summary>
        /// Same snapshot-then-invoke pattern; the sender given by the caller is forwarded, not
        /// this.
        /// </summary>
        protected void raise_OnBinaryData(object value0,BinaryDataEventArgs value1)
        {
            var handlers = this.OnBinaryData;
            if (handlers != null)
                handlers(value0, value1);
        }
        public void FireBinaryData(object sender, BinaryDataEventArgs args)
        {
            var handlers = this.OnBinaryData;
            if (handlers != null)
                handlers(sender, args);
        }

        public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
        public event TaskCompletedEventHandler OnTaskCompleted;
        /// <summary>
        /// Same snapshot-then-invoke pattern, run on whichever thread calls it.
        /// </summary>
        protected void raise_OnTaskCompleted(object value0,TaskCompletedEventArgs value1)
        {
            var handlers = this.OnTaskCompleted;
            if (handlers != null)
                handlers(value0, value1);
        }
        public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
        {
            var handlers = this.OnTaskCompleted;
            if (handlers != null)
                handlers(sender, args);
        }


        //  ----------------------------------------------------
        //  Properties
        //  ----------------------------------------------------

        public unsafe bool AbortCurrent
        {
            // AbortCurrent, HeartbeatMs and LastMethodSuccess pass offsetCls(m_impl, 2280) to
            // native code, while the other properties pass m_impl itself or a cast of it; a new
            // property must use the pointer form its entry point expects.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Reads return false without calling native code when no object is held;
                // properties perform neither the lock nor the nativeHeapMagic check the void
                // methods do.
                if (m_impl == null) { return false; }
                return Spider_getAbortCurrent(CkUtil.offsetCls(m_impl, 2280));
            }
            
            set
            {
                // Writes are dropped silently when m_impl is null, so a setter gives no sign the
                // value wasn't stored.
                if (m_impl == null) { return; }
                Spider_putAbortCurrent(CkUtil.offsetCls(m_impl, 2280), value);
            }
        }

        public unsafe bool AvoidHttps
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_impl == null) { return false; }
                // Passes m_impl unchanged, unlike the offsetCls form used by AbortCurrent.
                return Spider_getAvoidHttps(m_impl);
            }
            
            set
            {
                if (m_impl == null) { return; }
                Spider_putAvoidHttps(m_impl, value);
            }
        }

        public unsafe bool ChopAtQuery
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_impl == null) { return false; }
                return Spider_getChopAtQuery(m_impl);
            }
            
            set
            {
                if (m_impl == null) { return; }
                Spider_putChopAtQuery(m_impl, value);
            }
        }

        public unsafe int ConnectTimeout
        {
            get
            {
                if (m_impl == null) { return 0; }
                // The _clsTcp* cast only retypes the pointer; a C# pointer cast keeps the address,
                // so native code receives the same address as m_impl.
                return Spider_getConnectTimeout((_clsTcp *)((ClsSpider *)(m_impl)));
            }
            
            set
            {
                if (m_impl == null) { return; }
                Spider_putConnectTimeout((_clsTcp *)((ClsSpider *)(m_impl)), value);
            }
        }

        public unsafe bool FetchFromCache
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_impl == null) { return false; }
                // Same address as m_impl, retyped as _clsHttp* to match the entry point's view of
                // the object.
                return Spider_getFetchFromCache((_clsHttp *)((ClsSpider *)(m_impl)));
            }
            
            set
            {
                if (m_impl == null) { return; }
                Spider_putFetchFromCache((_clsHttp *)((ClsSpider *)(m_impl)), value);
            }
        }

        public unsafe int HeartbeatMs
        {
            get
            {
                if (m_impl == null) { return 0; }
                return Spider_getHeartbeatMs(CkUtil.offsetCls(m_impl, 2280));
            }
            
            set
            {
                if (m_impl == null) { return; }
                Spider_putHeartbeatMs(CkUtil.offsetCls(m_impl, 2280), value);
            }
        }

        public unsafe bool LastFromCache
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_impl == null) { return false; }
                return Spider_getLastFromCache(m_impl);
            }
        }

        public unsafe bool LastMethodSuccess
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_impl == null) { return false; }
                // Writable from managed code, so a caller can reset it before a call; none of the
                // void methods below read or set it.
                return Spider_getLastMethodSuccess(CkUtil.offsetCls(m_impl, 2280));
            }
            
            set
            {
                if (m_impl == null) { return; }
                Spider_putLastMethodSuccess(CkUtil.offsetCls(m_impl, 2280), value);
            }
        }

        public unsafe int MaxResponseSize
        {
            get
            {
                if (m_impl == null) { return 0; }
                // Native value is uint and the cast wraps: 3000000000 comes back as -1294967296 in
                // the default unchecked context.
                return (int)Spider_getMaxResponseSize((_clsHttp *)((ClsSpider *)(m_impl)));
            }
            
            set
            {
                if (m_impl == null) { return; }
                // A negative int wraps to a large uint: -1 becomes 4294967295.
                Spider_putMaxResponseSize((_clsHttp *)((ClsSpider *)(m_impl)), (uint)value);
            }
        }

        public unsafe int MaxUrlLen
        {
            get
            {
                if (m_impl == null) { return 0; }
                return Spider_getMaxUrlLen((_clsHttp *)((ClsSpider *)(m_impl)));
            }
            
            set
            {
                if (m_impl == null) { return; }
                Spider_putMaxUrlLen((_clsHttp *)((ClsSpider *)(m_impl)), value);
            }
        }

        public unsafe int NumAvoidPatterns
        {
            get
            {
                if (m_impl == null) { return 0; }
                // The count properties read native state on each access without m_lockImpl, so
                // they aren't serialized with the Clear methods that run under it.
                return Spider_getNumAvoidPatterns(m_impl);
            }
        }

        public unsafe int NumFailed
        {
            get
            {
                if (m_impl == null) { return 0; }
                return Spider_getNumFailed(m_impl);
            }
        }

        public unsafe int NumOutboundLinks
        {
            get
            {
                if (m_impl == null) { return 0; }
                return Spider_getNumOutboundLinks(m_impl);
            }
        }

        public unsafe int NumSpidered
        {
            get
            {
                if (m_impl == null) { return 0; }
                return Spider_getNumSpidered(m_impl);
            }
        }

        public unsafe int NumUnspidered
        {
            get
            {
                if (m_impl == null) { return 0; }
                return Spider_getNumUnspidered(m_impl);
            }
        }

        public unsafe bool PreferIpv6
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_impl == null) { return false; }
                return Spider_getPreferIpv6((_clsTcp *)((ClsSpider *)(m_impl)));
            }
            
            set
            {
                if (m_impl == null) { return; }
                Spider_putPreferIpv6((_clsTcp *)((ClsSpider *)(m_impl)), value);
            }
        }

        public unsafe int ProxyPort
        {
            get
            {
                if (m_impl == null) { return 0; }
                // No range check on the managed side; any int, including negative values, is
                // handed straight to native code.
                return Spider_getProxyPort((_clsHttp *)((ClsSpider *)(m_impl)));
            }
            
            set
            {
                if (m_impl == null) { return; }
                // Same: the value goes to native code as is, and a null m_impl drops it.
                Spider_putProxyPort((_clsHttp *)((ClsSpider *)(m_impl)), value);
            }
        }

        public unsafe int ReadTimeout
        {
            get
            {
                if (m_impl == null) { return 0; }
                return Spider_getReadTimeout((_clsHttp *)((ClsSpider *)(m_impl)));
            }
            
            set
            {
                if (m_impl == null) { return; }
                Spider_putReadTimeout((_clsHttp *)((ClsSpider *)(m_impl)), value);
            }
        }

        public unsafe bool UpdateCache
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_impl == null) { return false; }
                return Spider_getUpdateCache((_clsHttp *)((ClsSpider *)(m_impl)));
            }
            
            set
            {
                if (m_impl == null) { return; }
                Spider_putUpdateCache((_clsHttp *)((ClsSpider *)(m_impl)), value);
            }
        }

        public unsafe bool WasRedirected
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_impl == null) { return false; }
                return Spider_getWasRedirected((_clsHttp *)((ClsSpider *)(m_impl)));
            }
        }

        public unsafe int WindDownCount
        {
            get
            {
                if (m_impl == null) { return 0; }
                // Read-write, passing m_impl directly like the other count-related properties.
                return Spider_getWindDownCount(m_impl);
            }
            
            set
            {
                if (m_impl == null) { return; }
                Spider_putWindDownCount(m_impl, value);
            }
        }

        //  ----------------------------------------------------
        //  Methods
        //  ----------------------------------------------------

        public unsafe void ClearFailedUrls()
        {
            // Sequence shared by every void method: take the lock, bail out on a null pointer or
            // wrong header, clear fastFuncsAllowed, call native code, set it back, release the
            // lock.
            Monitor.Enter(m_lockImpl);
            // Every return path calls Monitor.Exit by hand, so an added early return must do the
            // same or later locked calls on this instance will block.
            if (m_impl == null) { Monitor.Exit(m_lockImpl); return; }
            // Continues only when nativeHeapMagic equals this exact constant; any other value
            // makes the method return with no effect and no error.
            if (m_impl->nativeHeapMagic != unchecked((int)0x991144AA)) { Monitor.Exit(m_lockImpl); return; }
            // fastFuncsAllowed reads 0 for the duration of the native call and is set to 1
            // afterwards whatever it held before.
            m_impl->fastFuncsAllowed = (sbyte)(0);
            // The int result of the native call is discarded, so the method reports nothing back.
            Spider_ClearFailedUrls(m_impl);
            m_impl->fastFuncsAllowed = (sbyte)(1);
            Monitor.Exit(m_lockImpl);
            return;
        }

        public unsafe void ClearOutboundLinks()
        {
            // Same lock, header check and flag sequence as ClearFailedUrls, wrapped around
            // Spider_ClearOutboundLinks.
            Monitor.Enter(m_lockImpl);
            if (m_impl == null) { Monitor.Exit(m_lockImpl); return; }
            if (m_impl->nativeHeapMagic != unchecked((int)0x991144AA)) { Monitor.Exit(m_lockImpl); return; }
            m_impl->fastFuncsAllowed = (sbyte)(0);
            Spider_ClearOutboundLinks(m_impl);
            m_impl->fastFuncsAllowed = (sbyte)(1);
            Monitor.Exit(m_lockImpl);
            return;
        }

        public unsafe void ClearSpideredUrls()
        {
            // Same sequence again around Spider_ClearSpideredUrls; its int result is ignored too.
            Monitor.Enter(m_lockImpl);
            if (m_impl == null) { Monitor.Exit(m_lockImpl); return; }
            if (m_impl->nativeHeapMagic != unchecked((int)0x991144AA)) { Monitor.Exit(m_lockImpl); return; }
            m_impl->fastFuncsAllowed = (sbyte)(0);
            Spider_ClearSpideredUrls(m_impl);
            m_impl->fastFuncsAllowed = (sbyte)(1);
            Monitor.Exit(m_lockImpl);
            return;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool LoadTaskCaller(Task task)
        {
            // Each failure check returns false before m_impl is touched, so a failed load leaves
            // the current object and its reference as they were.
            if (task == null) { return false; }
            ClsTask *impl_task = (ClsTask *)task.getImpl();
            if (impl_task == null) { return false; }
            // Asks CkUtil for an object reachable from the task, selected by 38; null means the
            // task has none and the load fails.
            ClsBase *base_impl = CkUtil.ClsTask_chilkatPathToObject(impl_task, 38);
            if (base_impl == null) { return false; }
            // Applies -2280, the negative of the offset used for reference counting, so task_impl
            // is kept in the same form as m_impl.
            ClsSpider *task_impl = (ClsSpider *)CkUtil.offsetClsBase(base_impl, -(int)2280);
            if (task_impl == null) { return false; }
            ClsSpider *oldObj = this.m_impl;
            // Releases this wrapper's reference on the previous object, if any, before taking one
            // on the task's object, so the wrapper holds at most one reference at a time.
            if (oldObj != null) { CkUtil.ChilkatRelease(CkUtil.offsetCls(oldObj, 2280)); }
            CkUtil.ChilkatAddRef(CkUtil.offsetCls(task_impl, 2280));
            this.m_impl = task_impl;
            return true;
        }

        /// <summary>
        /// index reaches native code without any managed range check, and the native return value
        /// is ignored.
        /// </summary>
        public unsafe void SkipUnspidered(int index)
        {
            Monitor.Enter(m_lockImpl);
            if (m_impl == null) { Monitor.Exit(m_lockImpl); return; }
            if (m_impl->nativeHeapMagic != unchecked((int)0x991144AA)) { Monitor.Exit(m_lockImpl); return; }
            m_impl->fastFuncsAllowed = (sbyte)(0);
            Spider_SkipUnspidered(m_impl, index);
            m_impl->fastFuncsAllowed = (sbyte)(1);
            Monitor.Exit(m_lockImpl);
            return;
        }

        /// <summary>
        /// The lock is held across the native call, so other locked methods on this instance wait
        /// until it returns.
        /// </summary>
        public unsafe void SleepMs(int numMilliseconds)
        {
            Monitor.Enter(m_lockImpl);
            if (m_impl == null) { Monitor.Exit(m_lockImpl); return; }
            if (m_impl->nativeHeapMagic != unchecked((int)0x991144AA)) { Monitor.Exit(m_lockImpl); return; }
            m_impl->fastFuncsAllowed = (sbyte)(0);
            Spider_SleepMs(m_impl, numMilliseconds);
            m_impl->fastFuncsAllowed = (sbyte)(1);
            Monitor.Exit(m_lockImpl);
            return;
        }

        /// <summary>
        /// Used by the default constructor; a null result leaves the wrapper without a native
        /// object.
        /// </summary>
        [DllImport("AlneTia.dll", EntryPoint="Spider_OpenChilkatObject", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe void *Spider_OpenChilkatObject();
        /// <summary>
        /// Every import uses Cdecl; bool returns are marshalled as U1, one byte, instead of the
        /// four-byte default for bool in P/Invoke.
        /// </summary>
        [DllImport("AlneTia.dll", EntryPoint="Spider_getAbortCurrent", CallingConvention=CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.U1)] private static extern unsafe bool Spider_getAbortCurrent(void *objRef);
        [DllImport("AlneTia.dll", EntryPoint="Spider_getAvoidHttps", CallingConvention=CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.U1)] private static extern unsafe bool Spider_getAvoidHttps(void *objRef);
        [DllImport("AlneTia.dll", EntryPoint="Spider_getChopAtQuery", CallingConvention=CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.U1)] private static extern unsafe bool Spider_getChopAtQuery(void *objRef);
        [DllImport("AlneTia.dll", EntryPoint="Spider_getConnectTimeout", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe int Spider_getConnectTimeout(void *objRef);
        [DllImport("AlneTia.dll", EntryPoint="Spider_getFetchFromCache", CallingConvention=CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.U1)] private static extern unsafe bool Spider_getFetchFromCache(void *objRef);
        [DllImport("AlneTia.dll", EntryPoint="Spider_getHeartbeatMs", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe int Spider_getHeartbeatMs(void *objRef);
        [DllImport("AlneTia.dll", EntryPoint="Spider_getLastFromCache", CallingConvention=CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.U1)] private static extern unsafe bool Spider_getLastFromCache(void *objRef);
        [DllImport("AlneTia.dll", EntryPoint="Spider_getLastMethodSuccess", CallingConvention=CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.U1)] private static extern unsafe bool Spider_getLastMethodSuccess(void *objRef);
        /// <summary>
        /// Declared uint here; the MaxResponseSize property converts to and from int.
        /// </summary>
        [DllImport("AlneTia.dll", EntryPoint="Spider_getMaxResponseSize", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe uint Spider_getMaxResponseSize(void *objRef);
        [DllImport("AlneTia.dll", EntryPoint="Spider_getMaxUrlLen", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe int Spider_getMaxUrlLen(void *objRef);
        [DllImport("AlneTia.dll", EntryPoint="Spider_getNumAvoidPatterns", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe int Spider_getNumAvoidPatterns(void *objRef);
        [DllImport("AlneTia.dll", EntryPoint="Spider_getNumFailed", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe int Spider_getNumFailed(void *objRef);
        [DllImport("AlneTia.dll", EntryPoint="Spider_getNumOutboundLinks", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe int Spider_getNumOutboundLinks(void *objRef);
        [DllImport("AlneTia.dll", EntryPoint="Spider_getNumSpidered", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe int Spider_getNumSpidered(void *objRef);
        [DllImport("AlneTia.dll", EntryPoint="Spider_getNumUnspidered", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe int Spider_getNumUnspidered(void *objRef);
        [DllImport("AlneTia.dll", EntryPoint="Spider_getPreferIpv6", CallingConvention=CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.U1)] private static extern unsafe bool Spider_getPreferIpv6(void *objRef);
        [DllImport("AlneTia.dll", EntryPoint="Spider_getProxyPort", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe int Spider_getProxyPort(void *objRef);
        [DllImport("AlneTia.dll", EntryPoint="Spider_getReadTimeout", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe int Spider_getReadTimeout(void *objRef);
        [DllImport("AlneTia.dll", EntryPoint="Spider_getUpdateCache", CallingConvention=CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.U1)] private static extern unsafe bool Spider_getUpdateCache(void *objRef);
        [DllImport("AlneTia.dll", EntryPoint="Spider_getWasRedirected", CallingConvention=CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.U1)] private static extern unsafe bool Spider_getWasRedirected(void *objRef);
        [DllImport("AlneTia.dll", EntryPoint="Spider_getWindDownCount", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe int Spider_getWindDownCount(void *objRef);
        /// <summary>
        /// bool parameters get the same one-byte U1 marshalling as the getters' return values.
        /// </summary>
        [DllImport("AlneTia.dll", EntryPoint="Spider_putAbortCurrent", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe void Spider_putAbortCurrent(void *objRef, [MarshalAs(UnmanagedType.U1)] bool newPropVal);
        [DllImport("AlneTia.dll", EntryPoint="Spider_putAvoidHttps", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe void Spider_putAvoidHttps(void *objRef, [MarshalAs(UnmanagedType.U1)] bool newPropVal);
        [DllImport("AlneTia.dll", EntryPoint="Spider_putChopAtQuery", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe void Spider_putChopAtQuery(void *objRef, [MarshalAs(UnmanagedType.U1)] bool newPropVal);
        [DllImport("AlneTia.dll", EntryPoint="Spider_putConnectTimeout", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe void Spider_putConnectTimeout(void *objRef, int newPropVal);
        [DllImport("AlneTia.dll", EntryPoint="Spider_putFetchFromCache", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe void Spider_putFetchFromCache(void *objRef, [MarshalAs(UnmanagedType.U1)] bool newPropVal);
        [DllImport("AlneTia.dll", EntryPoint="Spider_putHeartbeatMs", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe void Spider_putHeartbeatMs(void *objRef, int newPropVal);
        [DllImport("AlneTia.dll", EntryPoint="Spider_putLastMethodSuccess", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe void Spider_putLastMethodSuccess(void *objRef, [MarshalAs(UnmanagedType.U1)] bool newPropVal);
        [DllImport("AlneTia.dll", EntryPoint="Spider_putMaxResponseSize", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe void Spider_putMaxResponseSize(void *objRef, uint newPropVal);
        [DllImport("AlneTia.dll", EntryPoint="Spider_putMaxUrlLen", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe void Spider_putMaxUrlLen(void *objRef, int newPropVal);
        [DllImport("AlneTia.dll", EntryPoint="Spider_putPreferIpv6", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe void Spider_putPreferIpv6(void *objRef, [MarshalAs(UnmanagedType.U1)] bool newPropVal);
        [DllImport("AlneTia.dll", EntryPoint="Spider_putProxyPort", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe void Spider_putProxyPort(void *objRef, int newPropVal);
        [DllImport("AlneTia.dll", EntryPoint="Spider_putReadTimeout", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe void Spider_putReadTimeout(void *objRef, int newPropVal);
        [DllImport("AlneTia.dll", EntryPoint="Spider_putUpdateCache", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe void Spider_putUpdateCache(void *objRef, [MarshalAs(UnmanagedType.U1)] bool newPropVal);
        [DllImport("AlneTia.dll", EntryPoint="Spider_putWindDownCount", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe void Spider_putWindDownCount(void *objRef, int newPropVal);
        /// <summary>
        /// The method entry points return int, which every wrapper above ignores.
        /// </summary>
        [DllImport("AlneTia.dll", EntryPoint="Spider_ClearFailedUrls", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe int Spider_ClearFailedUrls(void *objRef);
        [DllImport("AlneTia.dll", EntryPoint="Spider_ClearOutboundLinks", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe int Spider_ClearOutboundLinks(void *objRef);
        [DllImport("AlneTia.dll", EntryPoint="Spider_ClearSpideredUrls", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe int Spider_ClearSpideredUrls(void *objRef);
        [DllImport("AlneTia.dll", EntryPoint="Spider_SkipUnspidered", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe int Spider_SkipUnspidered(void *objRef, int index);
        [DllImport("AlneTia.dll", EntryPoint="Spider_SleepMs", CallingConvention=CallingConvention.Cdecl)] private static extern unsafe int Spider_SleepMs(void *objRef, int numMilliseconds);

        /// <summary>
        /// true routes to DisposeManaged and false to DisposeUnmanaged, so a single call never runs
        /// both.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0) {
                this.DisposeManaged();
            }
            else {
                this.DisposeUnmanaged();
            }
        }

        /// <summary>
        /// Takes the true path, so only DisposeManaged runs here, then GC.SuppressFinalize stops
        /// the runtime from finalizing this object afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
