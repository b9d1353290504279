namespace Chilkat {
using System;
using System.Runtime.InteropServices;

    // CLSID {1EB43897-B04D-41D0-9225-1E9C24FB3305}
    /// <summary>
    /// Used to set the Azure Shared-Access-Signature authentication for an HTTP request.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0055:Fix formatting", Justification = "<Pending>")]
    public partial class AuthAzureSAS : IDisposable {
    /// <summary>
    /// Wraps a native ClsAuthAzureSAS. Clear is its only member that takes m_lockImpl.
    /// </summary>
    private object m_lockImpl;
    private unsafe ClsAuthAzureSAS* m_impl;

    /// <summary>
    /// A null pointer gives a wrapper on which Clear returns silently and LastMethodSuccess reads
    /// false.
    /// </summary>
    public unsafe AuthAzureSAS(void* impl) {
        m_impl = (ClsAuthAzureSAS*)impl;
        m_lockImpl = new Object();
        ClsAuthAzureSAS* tmp_impl = m_impl;
        if (tmp_impl != null) {
            Module1.atq((RefCountedObject*) tmp_impl);
        }
        Module1.so = 71;
    }
    /// <summary>
    /// Base constructor
    /// </summary>
    public unsafe AuthAzureSAS() {
        m_lockImpl = new Object();
        // If Module1.awt yields null, the wrapper behaves like one built from a null pointer.
        m_impl = Module1.awt();
        ClsAuthAzureSAS* tmp_impl = m_impl;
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
            ClsAuthAzureSAS* tmp_impl = m_impl;
            if (tmp_impl == null) {
                return false;
            }
            return Module1.asq((ClsBase*)tmp_impl);
        }
        [param: MarshalAs(UnmanagedType.U1)] set {
            ClsAuthAzureSAS* tmp_impl = m_impl;
            if (tmp_impl == null) {
                return;
            }
            Module1.asp((ClsBase*)tmp_impl, value);
        }
    }

    /// <summary>
    /// Causes the component to forget any token and or shared access signature that it may have cached.
    /// </summary>
    public void Clear() {
        unsafe {
            System.Threading.Monitor.Enter(m_lockImpl);
            // Clear on a wrapper with no native object returns without error and leaves no success
            // flag to read.
            if (m_impl == null) {
                System.Threading.Monitor.Exit(m_lockImpl);
                return;
            }
            if (m_impl->instanceId != unchecked((int)0x991144AA)) { System.Threading.Monitor.Exit(m_lockImpl); return; }
            m_impl->lastMethodSuccess = false;
            Module1.awo(m_impl);
            // Module1.awo returns no result, so success is recorded whenever it returns.
            m_impl->lastMethodSuccess = true;
            System.Threading.Monitor.Exit(m_lockImpl);
        }
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Explicit disposal calls ipo, and the finalizer path calls ipp.
        if (disposing) {
                ipo();
        }
        else  {
            ipp();
        }
    }

    public void Dispose() {
        Dispose(true);
        // Runs after Dispose(true), so the object is not finalized again.
        System.GC.SuppressFinalize(this);
    }
    }

}
