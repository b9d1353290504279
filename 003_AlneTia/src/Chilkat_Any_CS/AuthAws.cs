namespace Chilkat {
using System;
using System.Runtime.InteropServices;

    // CLSID {E4591E9B-3B1E-426A-BFA8-F4A01906BB16}
    /// <summary>
    /// Used to set the AWS authentication for an HTTP request.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0055:Fix formatting", Justification = "<Pending>")]
    public partial class AuthAws : IDisposable {
    /// <summary>
    /// Wraps a native ClsAuthAws. Its properties call Module1 directly without the lock. They
    /// return defaults, or drop writes, when m_impl is null.
    /// </summary>
    private object m_lockImpl;
    private unsafe ClsAuthAws* m_impl;

    /// <summary>
    /// A null pointer is accepted and gives a wrapper whose properties read as defaults. Only a
    /// non-null pointer goes to Module1.atq.
    /// </summary>
    public unsafe AuthAws(void* impl) {
        m_impl = (ClsAuthAws*)impl;
        m_lockImpl = new Object();
        ClsAuthAws* tmp_impl = m_impl;
        if (tmp_impl != null) {
            Module1.atq((RefCountedObject*) tmp_impl);
        }
        Module1.so = 71;
    }
    /// <summary>
    /// Base constructor
    /// </summary>
    public unsafe AuthAws() {
        m_lockImpl = new Object();
        // If Module1.awk yields null, the wrapper behaves like one built from a null pointer.
        m_impl = Module1.awk();
        ClsAuthAws* tmp_impl = m_impl;
        if (tmp_impl != null) {
            Module1.atq((RefCountedObject*) tmp_impl);
        }
        Module1.so = 71;
    }

    public unsafe void* getImpl() {
        return (void*)m_impl;
    }

    /// <summary>
    /// When true, secret tokens are included in log data. Otherwise secret tokens are denoted by '*' characters in log
    /// data. By default, the value is false.
    /// </summary>
    public unsafe bool EnableSecrets {
        [return: MarshalAs(UnmanagedType.U1)] get {
            ClsAuthAws* tmp_impl = m_impl;
            if (tmp_impl == null) {
                return false;
            }
            // EnableSecrets goes through the shared ClsBase view, like LastMethodSuccess.
            return Module1.atg((ClsBase*)tmp_impl);
        }
        [param: MarshalAs(UnmanagedType.U1)] set {
            ClsAuthAws* tmp_impl = m_impl;
            if (tmp_impl == null) {
                return;
            }
            Module1.atf((ClsBase*)tmp_impl, value);
        }
    }

    /// <summary>
    /// This property is set to indicate whether or not the last-called method succeeded for Chilkat Android
    /// implementations. * Important: This property only applies to Chilkat Android C++ implementations. * * For .NET
    /// languages, we recommend to use exceptions instead of the LastMethodSuccess property. All Chilkat methods and
    /// properties are exposed as normal with the exception that LastMethodSuccess property always return true and failures
    /// will raise an exception that should be handled in a try / except, or try / catch, block as shown in the examples.
    /// This also applies to all other Chilkat languages as well.
    /// </summary>
    public unsafe bool LastMethodSuccess {
        [return: MarshalAs(UnmanagedType.U1)] get {
            ClsAuthAws* tmp_impl = m_impl;
            if (tmp_impl == null) {
                return false;
            }
            return Module1.asq((ClsBase*)tmp_impl);
        }
        [param: MarshalAs(UnmanagedType.U1)] set {
            ClsAuthAws* tmp_impl = m_impl;
            if (tmp_impl == null) {
                return;
            }
            Module1.asp((ClsBase*)tmp_impl, value);
        }
    }

    /// <summary>
    /// The signature version to use.
    /// </summary>
    public unsafe int SignatureVersion {
        get {
            ClsAuthAws* tmp_impl = m_impl;
            if (tmp_impl == null) {
                // Reads as 0 when there is no native object, not as a configured version.
                return 0;
            }
            return Module1.avv(tmp_impl);
        }
        set {
            ClsAuthAws* tmp_impl = m_impl;
            if (tmp_impl == null) {
                return;
            }
            // The value is passed on unchecked, and any range rule is left to Module1.avu.
            Module1.avu(tmp_impl,value);
        }
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Explicit disposal calls ipm, and the finalizer path calls ipn.
        if (disposing) {
                ipm();
        }
        else  {
            ipn();
        }
    }

    public void Dispose() {
        Dispose(true);
        // Runs after Dispose(true), so the object is not finalized again.
        System.GC.SuppressFinalize(this);
    }
    }

}
