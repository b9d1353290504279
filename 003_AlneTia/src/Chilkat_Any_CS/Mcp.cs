namespace Chilkat {
using System;
using System.Runtime.InteropServices;

    // CLSID {5055121A-3FEE-46B1-BEFC-C11A131F47A8}
    /// <summary>
    /// Model Context Protocol (MCP) client for JSON-RPC servers over stdio or WebSocket.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0055:Fix formatting", Justification = "<Pending>")]
    public partial class Mcp : IDisposable {
    /// <summary>
    /// Wraps a native ClsMcp. Events fire only through the raise_ and Fire methods below, and
    /// properties call Module1 without the lock.
    /// </summary>
    private object m_lockImpl;
    private unsafe ClsMcp* m_impl;

    // *** BEGIN EVENTS ***
    public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
    public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
    public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
    public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
    public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
    public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

    // *** END EVENTS ***

    /// <summary>
    /// When EnableEvents=false, events do not fire and program execution is faster. When EnableEvents=true, events
    /// fire. The default setting for EnableEvents is true.
    /// </summary>
    public bool EnableEvents {
        // Always reads true, and the setter discards its value, so assigning false here has no
        // effect.
        [return: MarshalAs(UnmanagedType.U1)] get {
            return true;
        }
        [param: MarshalAs(UnmanagedType.U1)] set {
        }
    }

    /// <summary>
    /// A null pointer gives a wrapper whose properties read as defaults and whose writes are
    /// dropped.
    /// </summary>
    public unsafe Mcp(void* impl) {
        m_impl = (ClsMcp*)impl;
        m_lockImpl = new Object();
        ClsMcp* tmp_impl = m_impl;
        if (tmp_impl != null) {
            Module1.atq((RefCountedObject*) tmp_impl);
        }
        Module1.so = 71;
    }
    /// <summary>
    /// Base constructor
    /// </summary>
    public unsafe Mcp() {
        m_lockImpl = new Object();
        // If Module1.eyt yields null, the wrapper behaves like one built from a null pointer.
        m_impl = Module1.eyt();
        ClsMcp* tmp_impl = m_impl;
        if (tmp_impl != null) {
            Module1.atq((RefCountedObject*) tmp_impl);
        }
        Module1.so = 71;
    }

    public unsafe void* getImpl() {
        return (void*)m_impl;
    }

    public event AbortCheckEventHandler OnAbortCheck;
    protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1) {
        // With no subscribers this does nothing. Handlers run on the calling thread, and an
        // exception from one reaches the caller.
        if (OnAbortCheck != null) {
            OnAbortCheck(value0, value1);
        }
    }

    /// <summary>
    /// Internal Use Only.
    /// </summary>
    /// <param name="sender">Internal Use Only</param>
    /// <param name="args">Internal Use Only</param>
    ///
    public void FireAbortCheck(object sender, AbortCheckEventArgs args) {
        // Same behavior as raise_OnAbortCheck, but public.
        if (OnAbortCheck != null) {
            OnAbortCheck(sender, args);
        }
    }

    public event PercentDoneEventHandler OnPercentDone;
    protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1) {
        if (OnPercentDone != null) {
            OnPercentDone(value0, value1);
        }
    }

    /// <summary>
    /// Internal Use Only.
    /// </summary>
    /// <param name="sender">Internal Use Only</param>
    /// <param name="args">Internal Use Only</param>
    ///
    public void FirePercentDone(object sender, PercentDoneEventArgs args) {
        // Same behavior as raise_OnPercentDone, but public.
        if (OnPercentDone != null) {
            OnPercentDone(sender, args);
        }
    }

    public event ProgressInfoEventHandler OnProgressInfo;
    protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1) {
        if (OnProgressInfo != null) {
            OnProgressInfo(value0, value1);
        }
    }

    /// <summary>
    /// Internal Use Only.
    /// </summary>
    /// <param name="sender">Internal Use Only</param>
    /// <param name="args">Internal Use Only</param>
    ///
    public void FireProgressInfo(object sender, ProgressInfoEventArgs args) {
        // Same behavior as raise_OnProgressInfo, but public.
        if (OnProgressInfo != null) {
            OnProgressInfo(sender, args);
        }
    }

    public event TextDataEventHandler OnTextData;
    protected void raise_OnTextData(object value0, TextDataEventArgs value1) {
        if (OnTextData != null) {
            OnTextData(value0, value1);
        }
    }

    /// <summary>
    /// Internal Use Only.
    /// </summary>
    /// <param name="sender">Internal Use Only</param>
    /// <param name="args">Internal Use Only</param>
    ///
    public void FireTextData(object sender, TextDataEventArgs args) {
        // Same behavior as raise_OnTextData, but public.
        if (OnTextData != null) {
            OnTextData(sender, args);
        }
    }

    public event BinaryDataEventHandler OnBinaryData;
    protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1) {
        if (OnBinaryData != null) {
            OnBinaryData(value0, value1);
        }
    }

    /// <summary>
    /// Internal Use Only.
    /// </summary>
    /// <param name="sender">Internal Use Only</param>
    /// <param name="args">Internal Use Only</param>
    ///
    public void FireBinaryData(object sender, BinaryDataEventArgs args) {
        // Same behavior as raise_OnBinaryData, but public.
        if (OnBinaryData != null) {
            OnBinaryData(sender, args);
        }
    }

    public event TaskCompletedEventHandler OnTaskCompleted;
    protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1) {
        if (OnTaskCompleted != null) {
            OnTaskCompleted(value0, value1);
        }
    }

    /// <summary>
    /// Internal Use Only.
    /// </summary>
    /// <param name="sender">Internal Use Only</param>
    /// <param name="args">Internal Use Only</param>
    ///
    public void FireTaskCompleted(object sender, TaskCompletedEventArgs args) {
        // Same behavior as raise_OnTaskCompleted, but public.
        if (OnTaskCompleted != null) {
            OnTaskCompleted(sender, args);
        }
    }

    /// <summary>
    /// True when the client has an open connection (stdio child or WebSocket open). A stdio child can have exited; verify
    /// by sending a request.
    /// </summary>
    public unsafe bool Connected {
        [return: MarshalAs(UnmanagedType.U1)] get {
            ClsMcp* tmp_impl = m_impl;
            if (tmp_impl == null) {
                return false;
            }
            // Reports only that a connection is open. A stdio child that has exited can still read
            // true until a request is sent.
            return Module1.eyq(tmp_impl);
        }
    }

    /// <summary>
    /// Milliseconds to wait while opening the WebSocket connection (initial dial and subsequent reconnect attempts). 0
    /// means infinite (block until the server accepts the connection).
    /// </summary>
    public unsafe int ConnectTimeoutMs {
        get {
            ClsMcp* tmp_impl = m_impl;
            if (tmp_impl == null) {
                return 0;
            }
            // 0 means wait without limit, and the same 0 is returned when there is no native
            // object.
            return Module1.eyp(tmp_impl);
        }
        set {
            ClsMcp* tmp_impl = m_impl;
            if (tmp_impl == null) {
                return;
            }
            // Passed on unchecked, and negative values reach Module1.eyo as given.
            Module1.eyo(tmp_impl,value);
        }
    }

    /// <summary>
    /// Interval in milliseconds at which the client writes a Ping JSON-RPC notification while the WebSocket is open. 0
    /// disables heartbeats.
    /// </summary>
    public unsafe int HeartbeatMs {
        get {
            ClsMcp* tmp_impl = m_impl;
            if (tmp_impl == null) {
                return 0;
            }
            // 0 turns heartbeats off.
            return Module1.eyn(tmp_impl);
        }
        set {
            ClsMcp* tmp_impl = m_impl;
            if (tmp_impl == null) {
                return;
            }
            Module1.eym(tmp_impl,value);
        }
    }

    /// <summary>
    /// Milliseconds of idle time on an open connection before the next Send triggers a protocol header check. 0 disables
    /// the check.
    /// </summary>
    public unsafe int IdleTimeoutMs {
        get {
            ClsMcp* tmp_impl = m_impl;
            if (tmp_impl == null) {
                return 0;
            }
            // 0 turns off the idle header check.
            return Module1.eyl(tmp_impl);
        }
        set {
            ClsMcp* tmp_impl = m_impl;
            if (tmp_impl == null) {
                return;
            }
            Module1.eyk(tmp_impl,value);
        }
    }

    /// <summary>
    /// This property is set to indicate whether or not the last-called asynchronous task is a success or a failure. When
    /// a task completes, the OnTaskCompleted event callback will have taskSuccess = true or false. The TaskCompleted
    /// callback is the C# event handler that provides the callback for the C# programmer. Setting this property = true is
    /// done for testing.
    /// </summary>
    public unsafe bool LastMethodSuccess {
        [return: MarshalAs(UnmanagedType.U1)] get {
            ClsMcp* tmp_impl = m_impl;
            if (tmp_impl == null) {
                return false;
            }
            // Shares the ClsBase flag call used by every wrapper here.
            return Module1.asq((ClsBase*)tmp_impl);
        }
        [param: MarshalAs(UnmanagedType.U1)] set {
            ClsMcp* tmp_impl = m_impl;
            if (tmp_impl == null) {
                return;
            }
            Module1.asp((ClsBase*)tmp_impl, value);
        }
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Explicit disposal calls ipi, and the finalizer path calls ipj.
        if (disposing) {
                ipi();
        }
        else  {
            ipj();
        }
    }

    public void Dispose() {
        Dispose(true);
        // Runs after Dispose(true), so the object is not finalized again.
        System.GC.SuppressFinalize(this);
    }
    }

}
