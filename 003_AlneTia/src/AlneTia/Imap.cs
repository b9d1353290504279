/*
 * Wraps a pointer to a native IMAP client object, held in m_impl, and forwards each property get
 * or set and each method call to a Module1 function. Both constructors take one reference on the
 * native object: one adopts a given pointer and the other uses the result of ChilkatImap_Create.
 * LoadTaskCaller swaps in the object a Task produced, and Dispose releases through DestroyImpl.
 * Properties read m_impl without locking and fall back to false or 0 when it is null. Methods
 * serialize through m_lockImpl and call native code only when the object's m_baseSeedId matches a
 * fixed constant. Six events share one pattern: a public event, a protected raise_ method and a
 * public Fire method that invoke it.
 */
namespace Chilkat
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;

    
    public partial class Imap : IDisposable
    {
        /// <summary>
        /// The native object this wrapper holds one reference to. It can be null if creation failed
        /// or a null pointer was passed in; every member then returns its default (false, 0 or
        /// null) or does nothing.
        /// </summary>
        private unsafe ClsImap *m_impl;
    
        /// <summary>
        /// Taken only by the methods, never by the properties. It lets one thread at a time flip
        /// the chaining flag and call into the native object through this wrapper.
        /// </summary>
        private Object m_lockImpl;
    
        /// <summary>
        /// Adopts an existing native pointer, as GetSslServerCert does for Cert, and adds a
        /// reference so the object stays alive while this wrapper uses it. A null pointer is
        /// accepted and no reference is taken.
        /// </summary>
        public unsafe Imap(void *impl)
        {
            m_impl = (ClsImap *)impl;
            m_lockImpl = new System.Object();
            if (m_impl != null) 
            {
                // The reference count sits in base2 of the ClsRoot view of the object.
                // LoadTaskCaller releases this reference with DecRef when it replaces the pointer.
                Module1.chilkatRefCountedObjectAddRef((void *)&((ClsRoot *)m_impl)->base2.refCount);
            }

            Module1.s_debugParams = 71;
        }

        /// <summary>
        /// Creates a fresh native object and then adds one reference for this wrapper. If the
        /// create call returns null, the wrapper is inert: properties read false or 0, setters do
        /// nothing, and methods return false, null or nothing.
        /// </summary>
        public unsafe Imap()
        {
            m_lockImpl = new System.Object();
            ClsImap *tmp = Module1.ChilkatImap_Create();
            m_impl = tmp;
            if (m_impl != null) 
            {
                Module1.chilkatRefCountedObjectAddRef((void *)&((ClsRoot *)m_impl)->base2.refCount);
            }

            Module1.s_debugParams = 71;
        }

        /// <summary>
        /// Returns the raw pointer without adding a reference. The value can go stale once
        /// LoadTaskCaller swaps the pointer and drops its reference to the old object.
        /// </summary>
        public unsafe void *getImpl()
        {
            return (void *)m_impl;
        }

        public bool EnableEvents {
            [return: MarshalAs(UnmanagedType.U1)]            get {
                return true;
            }            [param: MarshalAs(UnmanagedType.U1)]            set {
            }
        }
    
        /// <summary>
        /// Handler signatures for the six events; each receives the sender and an event-specific
        /// args object.
        /// </summary>
        public delegate void AbortCheckEventHandler(System.Object sender, AbortCheckEventArgs args);
    
        public delegate void PercentDoneEventHandler(System.Object sender, PercentDoneEventArgs args);
    
        public delegate void ProgressInfoEventHandler(System.Object sender, ProgressInfoEventArgs args);
    
        public delegate void TextDataEventHandler(System.Object sender, TextDataEventArgs args);
    
        public delegate void BinaryDataEventHandler(System.Object sender, BinaryDataEventArgs args);
    
        public delegate void TaskCompletedEventHandler(System.Object sender, TaskCompletedEventArgs args);
    
        /// <summary>
        /// Starts null. Handlers attach with += and are invoked by raise_OnAbortCheck or
        /// FireAbortCheck.
        /// </summary>
        public event Imap.AbortCheckEventHandler OnAbortCheck = null;

        protected void raise_OnAbortCheck(System.Object value0, AbortCheckEventArgs value1)
        {
            // The delegate is copied to a local before the null test. If another thread removes
            // the last handler between the test and the call, the local still holds a non-null
            // delegate, so the invocation cannot hit null.
            Imap.AbortCheckEventHandler handler = OnAbortCheck;
            if (handler != null) 
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Public counterpart of raise_OnAbortCheck with the same behaviour, so code outside the
        /// class hierarchy can raise the event. With no subscribers it does nothing.
        /// </summary>
        public void FireAbortCheck(System.Object sender, AbortCheckEventArgs args)
        {
            Imap.AbortCheckEventHandler handler = OnAbortCheck;
            if (handler != null) 
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Same pattern as OnAbortCheck: a null default, a protected raiser and a public Fire
        /// method.
        /// </summary>
        public event Imap.PercentDoneEventHandler OnPercentDone = null;

        protected void raise_OnPercentDone(System.Object value0, PercentDoneEventArgs value1)
        {
            // Local copy for the same race-free null check as in raise_OnAbortCheck.
            Imap.PercentDoneEventHandler handler = OnPercentDone;
            if (handler != null) 
            {
                handler(value0, value1);
            }
        }

        public void FirePercentDone(System.Object sender, PercentDoneEventArgs args)
        {
            Imap.PercentDoneEventHandler handler = OnPercentDone;
            if (handler != null) 
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Follows the OnAbortCheck pattern, carrying a ProgressInfoEventArgs payload.
        /// </summary>
        public event Imap.ProgressInfoEventHandler OnProgressInfo = null;

        protected void raise_OnProgressInfo(System.Object value0, ProgressInfoEventArgs value1)
        {
            Imap.ProgressInfoEventHandler handler = OnProgressInfo;
            if (handler != null) 
            {
                handler(value0, value1);
            }
        }

        public void FireProgressInfo(System.Object sender, ProgressInfoEventArgs args)
        {
            Imap.ProgressInfoEventHandler handler = OnProgressInfo;
            if (handler != null) 
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Follows the OnAbortCheck pattern, carrying a TextDataEventArgs payload.
        /// </summary>
        public event Imap.TextDataEventHandler OnTextData = null;

        protected void raise_OnTextData(System.Object value0, TextDataEventArgs value1)
        {
            Imap.TextDataEventHandler handler = OnTextData;
            if (handler != null) 
            {
                handler(value0, value1);
            }
        }

        public void FireTextData(System.Object sender, TextDataEventArgs args)
        {
            Imap.TextDataEventHandler handler = OnTextData;
            if (handler != null) 
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Follows the OnAbortCheck pattern, carrying a BinaryDataEventArgs payload.
        /// </summary>
        public event Imap.BinaryDataEventHandler OnBinaryData = null;

        protected void raise_OnBinaryData(System.Object value0, BinaryDataEventArgs value1)
        {
            Imap.BinaryDataEventHandler handler = OnBinaryData;
            if (handler != null) 
            {
                handler(value0, value1);
            }
        }

        public void FireBinaryData(System.Object sender, BinaryDataEventArgs args)
        {
            Imap.BinaryDataEventHandler handler = OnBinaryData;
            if (handler != null) 
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Follows the OnAbortCheck pattern, carrying a TaskCompletedEventArgs payload.
        /// </summary>
        public event Imap.TaskCompletedEventHandler OnTaskCompleted = null;

        protected void raise_OnTaskCompleted(System.Object value0, TaskCompletedEventArgs value1)
        {
            Imap.TaskCompletedEventHandler handler = OnTaskCompleted;
            if (handler != null) 
            {
                handler(value0, value1);
            }
        }

        public void FireTaskCompleted(System.Object sender, TaskCompletedEventArgs args)
        {
            Imap.TaskCompletedEventHandler handler = OnTaskCompleted;
            if (handler != null) 
            {
                handler(sender, args);
            }
        }

        public unsafe bool AbortCurrent {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return false;
                }
                return Module1.ChilkatImap_get_AbortCurrent((ClsBase *)&impl->@base);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                ClsImap *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatImap_put_AbortCurrent((ClsBase *)&impl->@base, value);
                }
            }
        }

        /// <summary>
        /// Passes the ClsImap pointer itself. A null m_impl reads as false and quietly ignores
        /// writes.
        /// </summary>
        public unsafe bool AppendSeen {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return false;
                }
                return Module1.ChilkatImap_get_AppendSeen(impl);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                ClsImap *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatImap_put_AppendSeen(impl, value);
                }
            }
        }

        /// <summary>
        /// Read-only. A result of 0 comes both from a missing native object and from whatever the
        /// native getter returns, so 0 alone does not show which.
        /// </summary>
        public unsafe int AppendUid {
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return 0;
                }
                return Module1.ChilkatImap_get_AppendUid(impl);
            }
        }

        /// <summary>
        /// Read and written through the ClsImap pointer, with the usual false default when m_impl
        /// is null.
        /// </summary>
        public unsafe bool AutoDownloadAttachments {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return false;
                }
                return Module1.ChilkatImap_get_AutoDownloadAttachments(impl);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                ClsImap *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatImap_put_AutoDownloadAttachments(impl, value);
                }
            }
        }

        /// <summary>
        /// Same null handling as AutoDownloadAttachments; the value lives entirely on the native
        /// side.
        /// </summary>
        public unsafe bool AutoFix {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return false;
                }
                return Module1.ChilkatImap_get_AutoFix(impl);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                ClsImap *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatImap_put_AutoFix(impl, value);
                }
            }
        }

        /// <summary>
        /// The ClsImap pointer is cast straight to _clsTcp with no offset, so the TCP accessors
        /// work on the same address as the IMAP object rather than on a member field.
        /// </summary>
        public unsafe int ConnectTimeout {
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return 0;
                }
                return Module1.ChilkatTcp_get_ConnectTimeout((_clsTcp *)impl);
            }
            set {
                ClsImap *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatTcp_put_ConnectTimeout((_clsTcp *)impl, value);
                }
            }
        }

        /// <summary>
        /// Goes through the embedded base, like AbortCurrent and HeartbeatMs.
        /// </summary>
        public unsafe bool EnableSecrets {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return false;
                }
                return Module1.ChilkatImap_get_EnableSecrets((ClsBase *)&impl->@base);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                ClsImap *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatImap_put_EnableSecrets((ClsBase *)&impl->@base, value);
                }
            }
        }

        public unsafe int HeartbeatMs {
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return 0;
                }
                return Module1.ChilkatImap_get_HeartbeatMs((ClsBase *)&impl->@base);
            }
            set {
                ClsImap *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatImap_put_HeartbeatMs((ClsBase *)&impl->@base, value);
                }
            }
        }

        /// <summary>
        /// Unlike the TCP, TLS and SOCKS properties, which cast the whole object pointer, the proxy
        /// port is reached through the address of the embedded m_httpProxyClient member.
        /// </summary>
        public unsafe int HttpProxyPort {
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return 0;
                }
                return Module1.ChilkatHttpProxyClient_get_HttpProxyPort((_clsHttpProxyClient *)&impl->m_httpProxyClient);
            }
            set {
                ClsImap *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatHttpProxyClient_put_HttpProxyPort((_clsHttpProxyClient *)&impl->m_httpProxyClient, value);
                }
            }
        }

        /// <summary>
        /// Uses the ClsImap pointer directly; ClearSessionLog is the method that empties the log on
        /// the native side.
        /// </summary>
        public unsafe bool KeepSessionLog {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return false;
                }
                return Module1.ChilkatImap_get_KeepSessionLog(impl);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                ClsImap *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatImap_put_KeepSessionLog(impl, value);
                }
            }
        }

        /// <summary>
        /// Shared ChilkatBase accessor applied to the embedded base part. It is writable as well as
        /// readable, and reads false when m_impl is null.
        /// </summary>
        public unsafe bool LastMethodSuccess {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return false;
                }
                return Module1.ChilkatBase_get_LastMethodSuccess((ClsBase *)&impl->@base);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                ClsImap *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatBase_put_LastMethodSuccess((ClsBase *)&impl->@base, value);
                }
            }
        }

        /// <summary>
        /// Read-only, taken from the native object on each access; 0 without one.
        /// </summary>
        public unsafe int NumMessages {
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return 0;
                }
                return Module1.ChilkatImap_get_NumMessages(impl);
            }
        }

        /// <summary>
        /// Plain pass-through on the ClsImap pointer with the false default.
        /// </summary>
        public unsafe bool PeekMode {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return false;
                }
                return Module1.ChilkatImap_get_PeekMode(impl);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                ClsImap *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatImap_put_PeekMode(impl, value);
                }
            }
        }

        public unsafe int PercentDoneScale {
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return 0;
                }
                return Module1.ChilkatImap_get_PercentDoneScale((ClsBase *)&impl->@base);
            }
            set {
                ClsImap *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatImap_put_PercentDoneScale((ClsBase *)&impl->@base, value);
                }
            }
        }

        /// <summary>
        /// Pass-through to the native port value; reads 0 and ignores writes when m_impl is null.
        /// </summary>
        public unsafe int Port {
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return 0;
                }
                return Module1.ChilkatImap_get_Port(impl);
            }
            set {
                ClsImap *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatImap_put_Port(impl, value);
                }
            }
        }

        /// <summary>
        /// Another TCP-level setting reached by casting the whole object to _clsTcp.
        /// </summary>
        public unsafe bool PreferIpv6 {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return false;
                }
                return Module1.ChilkatTcp_get_PreferIpv6((_clsTcp *)impl);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                ClsImap *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatTcp_put_PreferIpv6((_clsTcp *)impl, value);
                }
            }
        }

        /// <summary>
        /// Unlike ConnectTimeout, this uses an IMAP-level accessor on the ClsImap pointer, not the
        /// TCP cast.
        /// </summary>
        public unsafe int ReadTimeout {
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return 0;
                }
                return Module1.ChilkatImap_get_ReadTimeout(impl);
            }
            set {
                ClsImap *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatImap_put_ReadTimeout(impl, value);
                }
            }
        }

        /// <summary>
        /// Cast to _clsTls with no offset, the same way the TCP properties cast to _clsTcp.
        /// </summary>
        public unsafe bool RequireSslCertVerify {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return false;
                }
                return Module1.ChilkatTls_get_RequireSslCertVerify((_clsTls *)impl);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                ClsImap *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatTls_put_RequireSslCertVerify((_clsTls *)impl, value);
                }
            }
        }

        /// <summary>
        /// IMAP-level accessor, distinct from the read-only SoSndBuf below, which comes from the
        /// TCP layer.
        /// </summary>
        public unsafe int SendBufferSize {
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return 0;
                }
                return Module1.ChilkatImap_get_SendBufferSize(impl);
            }
            set {
                ClsImap *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatImap_put_SendBufferSize(impl, value);
                }
            }
        }

        /// <summary>
        /// The whole pointer is cast to _clsSocksClient; SocksVersion below uses the same cast.
        /// </summary>
        public unsafe int SocksPort {
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return 0;
                }
                return Module1.ChilkatSocksClient_get_SocksPort((_clsSocksClient *)impl);
            }
            set {
                ClsImap *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatSocksClient_put_SocksPort((_clsSocksClient *)impl, value);
                }
            }
        }

        public unsafe int SocksVersion {
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return 0;
                }
                return Module1.ChilkatSocksClient_get_SocksVersion((_clsSocksClient *)impl);
            }
            set {
                ClsImap *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatSocksClient_put_SocksVersion((_clsSocksClient *)impl, value);
                }
            }
        }

        /// <summary>
        /// Read-only TCP value; no setter is exposed here.
        /// </summary>
        public unsafe int SoRcvBuf {
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return 0;
                }
                return Module1.ChilkatTcp_get_SoRcvBuf((_clsTcp *)impl);
            }
        }

        /// <summary>
        /// Read-only TCP value, paired with SoRcvBuf.
        /// </summary>
        public unsafe int SoSndBuf {
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return 0;
                }
                return Module1.ChilkatTcp_get_SoSndBuf((_clsTcp *)impl);
            }
        }

        /// <summary>
        /// IMAP-level accessor with the usual null default.
        /// </summary>
        public unsafe bool Ssl {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return false;
                }
                return Module1.ChilkatImap_get_Ssl(impl);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                ClsImap *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatImap_put_Ssl(impl, value);
                }
            }
        }

        /// <summary>
        /// Read-only and false without a native object, so false does not by itself distinguish
        /// "not verified" from "no object".
        /// </summary>
        public unsafe bool SslServerCertVerified {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return false;
                }
                return Module1.ChilkatImap_get_SslServerCertVerified(impl);
            }
        }

        /// <summary>
        /// IMAP-level accessor, read and written like Ssl.
        /// </summary>
        public unsafe bool StartTls {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return false;
                }
                return Module1.ChilkatImap_get_StartTls(impl);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                ClsImap *impl = m_impl;
                if (impl != null) {
                    Module1.ChilkatImap_put_StartTls(impl, value);
                }
            }
        }

        /// <summary>
        /// Unsigned 32-bit value read from the native object; 0 when m_impl is null.
        /// </summary>
        public unsafe System.UInt32 UidNext {
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return 0;
                }
                return Module1.ChilkatImap_get_UidNext(impl);
            }
        }

        /// <summary>
        /// Same shape as UidNext: read-only, unsigned, and 0 without a native object.
        /// </summary>
        public unsafe System.UInt32 UidValidity {
            get {
                ClsImap *impl = m_impl;
                if (impl == null) {
                    return 0;
                }
                return Module1.ChilkatImap_get_UidValidity(impl);
            }
        }

        /// <summary>
        /// The guarded sequence every method in this class uses: take m_lockImpl, then return a
        /// default if m_impl is null or its m_baseSeedId differs from the fixed constant. Otherwise
        /// clear m_bAllowMethodChainingTemp, make the native call, set the flag back to true and
        /// release the lock. Each early return releases the lock itself.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]        public unsafe bool CheckConnection()
        {
            System.Threading.Monitor.Enter(this.m_lockImpl);
            ClsImap *impl = m_impl;
            if (impl == null) {
                System.Threading.Monitor.Exit(this.m_lockImpl);
                return false;
            }
            // On a mismatch with this stored value, the method returns false without calling
            // native code.
            if (impl->m_baseSeedId != -1726921558) {
                System.Threading.Monitor.Exit(this.m_lockImpl);
                return false;
            }
            // Cleared only for the length of the native call; the next line after the call
            // restores it.
            impl->m_bAllowMethodChainingTemp = false;
            bool succeeded = Module1.ChilkatImap_CheckConnection(m_impl);
            m_impl->m_bAllowMethodChainingTemp = true;
            System.Threading.Monitor.Exit(this.m_lockImpl);
            return succeeded;
        }

        /// <summary>
        /// Same guarded sequence with no result. A missing object or a failed seed check simply
        /// returns.
        /// </summary>
        public unsafe void ClearSessionLog()
        {
            System.Threading.Monitor.Enter(this.m_lockImpl);
            ClsImap *impl = m_impl;
            if (impl == null) {
                System.Threading.Monitor.Exit(this.m_lockImpl);
                return;
            }
            if (impl->m_baseSeedId != -1726921558) {
                System.Threading.Monitor.Exit(this.m_lockImpl);
                return;
            }
            impl->m_bAllowMethodChainingTemp = false;
            Module1.ChilkatImap_ClearSessionLog(m_impl);
            m_impl->m_bAllowMethodChainingTemp = true;
            System.Threading.Monitor.Exit(this.m_lockImpl);
        }

        /// <summary>
        /// Returns a new managed Cert around the native certificate. It returns null when m_impl is
        /// missing, when the seed check fails, or when the native call yields no certificate.
        /// </summary>
        public unsafe Cert GetSslServerCert()
        {
            System.Threading.Monitor.Enter(this.m_lockImpl);
            ClsCert *retObj = null;
            ClsImap *impl = m_impl;
            if (impl == null) {
                System.Threading.Monitor.Exit(this.m_lockImpl);
                return null;
            }
            if (impl->m_baseSeedId != -1726921558) {
                System.Threading.Monitor.Exit(this.m_lockImpl);
                return null;
            }
            impl->m_bAllowMethodChainingTemp = false;
            retObj = Module1.ChilkatImap_GetSslServerCert(m_impl);
            if (retObj != null) {
                m_impl->m_bAllowMethodChainingTemp = true;
            }
            Cert retObj2 = null;
            if (retObj != null) {
                // The Cert(void*) constructor is the one that takes a reference on the returned
                // native pointer; this happens before the lock is released.
                retObj2 = new Cert((void *)retObj);
            }
            System.Threading.Monitor.Exit(this.m_lockImpl);
            return retObj2;
        }

        /// <summary>
        /// Guarded like CheckConnection: false when there is no object or the seed check fails,
        /// otherwise the native answer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]        public unsafe bool IsConnected()
        {
            System.Threading.Monitor.Enter(this.m_lockImpl);
            ClsImap *impl = m_impl;
            if (impl == null) {
                System.Threading.Monitor.Exit(this.m_lockImpl);
                return false;
            }
            if (impl->m_baseSeedId != -1726921558) {
                System.Threading.Monitor.Exit(this.m_lockImpl);
                return false;
            }
            impl->m_bAllowMethodChainingTemp = false;
            bool succeeded = Module1.ChilkatImap_IsConnected(m_impl);
            m_impl->m_bAllowMethodChainingTemp = true;
            System.Threading.Monitor.Exit(this.m_lockImpl);
            return succeeded;
        }

        /// <summary>
        /// Same guarded sequence; the result comes straight from ChilkatImap_IsLoggedIn.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]        public unsafe bool IsLoggedIn()
        {
            System.Threading.Monitor.Enter(this.m_lockImpl);
            ClsImap *impl = m_impl;
            if (impl == null) {
                System.Threading.Monitor.Exit(this.m_lockImpl);
                return false;
            }
            if (impl->m_baseSeedId != -1726921558) {
                System.Threading.Monitor.Exit(this.m_lockImpl);
                return false;
            }
            impl->m_bAllowMethodChainingTemp = false;
            bool succeeded = Module1.ChilkatImap_IsLoggedIn(m_impl);
            m_impl->m_bAllowMethodChainingTemp = true;
            System.Threading.Monitor.Exit(this.m_lockImpl);
            return succeeded;
        }
    
        /// <summary>
        /// Replaces this wrapper's native object with the one a finished Task holds. It returns
        /// false and keeps the current object when task is null, when the task has no native impl,
        /// or when no result comes back.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]        public unsafe bool LoadTaskCaller(Task task)
        {
            if (task == null) {
                return false;
            }
            ClsTask *task_impl = (ClsTask *)task.getImpl();
            if (task_impl == null) {
                return false;
            }
            // Asks the task for its base result with code 45u. The returned pointer is moved back
            // 2280 bytes before being used as a ClsImap. The null test comes first because
            // subtracting from a null pointer would give a non-null address.
            ClsImap *returnedImpl = (ClsImap *)Module1.Chilkat_Task_getTaskResultBase(task_impl, 45u);
            if (returnedImpl != null) {
                returnedImpl = (ClsImap *)((byte *)returnedImpl - 2280);
            }
            if (returnedImpl == null) {
                return false;
            }
            // Drops this wrapper's reference to the previous native object and then takes one on
            // the task's object. This keeps the rule that each wrapper holds exactly one reference
            // on whatever m_impl points to.
            ClsImap *tmp = m_impl;
            if (tmp != null) {
                Module1.chilkatRefCountedObjectDecRef((void *)&((ClsRoot *)tmp)->base2.refCount);
            }
            Module1.chilkatRefCountedObjectAddRef((void *)&((ClsRoot *)returnedImpl)->base2.refCount);
            m_impl = returnedImpl;
            return true;
        }
        /// <summary>
        /// When disposing is true, as from Dispose(), it runs DestroyImpl; when false it runs
        /// FinalizeImpl. The attribute marks the method as allowed to handle corrupted-state
        /// exceptions raised from native code on .NET Framework.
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
        /// Releases the native side now and suppresses finalization of this instance, since nothing
        /// is left for a finalizer to release.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

}
