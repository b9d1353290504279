namespace Chilkat {
using System;
using System.Runtime.InteropServices;

    // CLSID {715E93AF-3202-4996-A7DE-8DF56A7104E7}
    /// <summary>
    /// Used to set the Azure Storage SharedKey authentication for an HTTP request.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0055:Fix formatting", Justification = "<Pending>")]
    public partial class AuthAzureStorage : IDisposable {
    /// <summary>
    /// Wraps a native ClsAuthAzureStorage. Noop is its only member that takes m_lockImpl.
    /// </summary>
    private object m_lockImpl;
    private unsafe ClsAuthAzureStorage* m_impl;

    /// <summary>
    /// A null pointer is accepted. Noop then returns silently and LastMethodSuccess reads false.
    /// </summary>
    public unsafe AuthAzureStorage(void* impl) {
        m_impl = (ClsAuthAzureStorage*)impl;
        m_lockImpl = new Object();
        ClsAuthAzureStorage* tmp_impl = m_impl;
        if (tmp_impl != null) {
            Module1.atq((RefCountedObject*) tmp_impl);
        }
        Module1.so = 71;
    }
    /// <summary>
    /// Base constructor
    /// </summary>
    public unsafe AuthAzureStorage() {
        m_lockImpl = new Object();
        // If Module1.axf yields null, the wrapper behaves like one built from a null pointer.
        m_impl = Module1.axf();
        ClsAuthAzureStorage* tmp_impl = m_impl;
        if (tmp_impl != null) {
            Module1.atq((RefCountedObject*) tmp_impl);
        }
        Module1.so = 71;
    }

    public unsafe void* getImpl() {
        return (void*)m_impl;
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
            ClsAuthAzureStorage* tmp_impl = m_impl;
            if (tmp_impl == null) {
                return false;
            }
            return Module1.asq((ClsBase*)tmp_impl);
        }
        [param: MarshalAs(UnmanagedType.U1)] set {
            ClsAuthAzureStorage* tmp_impl = m_impl;
            if (tmp_impl == null) {
                return;
            }
            Module1.asp((ClsBase*)tmp_impl, value);
        }
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    public void Noop() {
        unsafe {
            System.Threading.Monitor.Enter(m_lockImpl);
            if (m_impl == null) {
                System.Threading.Monitor.Exit(m_lockImpl);
                return;
            }
            // A native object without the expected instanceId marker is left untouched, including
            // its success flag.
            if (m_impl->instanceId != unchecked((int)0x991144AA)) { System.Threading.Monitor.Exit(m_lockImpl); return; }
            m_impl->lastMethodSuccess = false;
            Module1.awu(m_impl);
            // Module1.awu returns no result, so success is recorded whenever it returns.
            m_impl->lastMethodSuccess = true;
            System.Threading.Monitor.Exit(m_lockImpl);
        }
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Explicit disposal calls ipq, and the finalizer path calls ipr.
        if (disposing) {
                ipq();
        }
        else  {
            ipr();
        }
    }

    public void Dispose() {
        Dispose(true);
        // Runs after Dispose(true), so the object is not finalized again.
        System.GC.SuppressFinalize(this);
    }
    }

}
