// This class wraps a native "ClsBase" object
namespace Chilkat {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

public partial class SecureString : IDisposable {

	// member variables
	Object m_lockImpl;
	/// <summary>
	/// ClsSecureString is passed straight to ChilkatRef and cast to ClsBase* for base-level calls.
	/// Unlike Crypt2, which uses an embedded baseData, this pointer itself serves as the ClsBase.
	/// </summary>
	unsafe ClsSecureString* m_impl;

	// constructor
	public unsafe SecureString(void* impl) {
		m_impl = (ClsSecureString*)impl;
		m_lockImpl = new Object();
		if (m_impl != null) {
			Chilkat.Global.ChilkatRef(m_impl);
		}
		
		Global.ck_flag = 71;
	}

	// constructor
	public unsafe SecureString() {
		m_lockImpl = new Object();
		// ClsSecureStringCreate may return null. The wrapper then stays empty and takes no
		// reference.
		m_impl = Chilkat.Global.ClsSecureStringCreate();
		if (m_impl != null) {
			Chilkat.Global.ChilkatRef(m_impl);
		}
		
		Global.ck_flag = 71;
	}

	// internal mechanism for accessing C++ ClsBase impl object
	// void* getImpl()
	public unsafe void* getImpl() {
		return m_impl;
	}


	// properties

	
	// bool LastMethodSuccess
	public unsafe bool LastMethodSuccess
	{
		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get {
			if (m_impl == null) return false;
			return Chilkat.Global.ClsBase_getLastMethodSuccess((ClsBase*)m_impl);
		}
		[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set {
			if (m_impl != null) Chilkat.Global.ClsBase_putLastMethodSuccess((ClsBase*)m_impl, value);
		}
	}
	
	// Wrapper for bool ReadOnly
	public unsafe bool ReadOnly {
		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get {
			if (m_impl == null) return false;
			// With no native object the getter returns false, which looks the same as a string
			// that is not read-only.
			return Chilkat.Global.ClsSecureString_getReadOnly(m_impl);
		}
		[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set {
			if (m_impl != null) Chilkat.Global.ClsSecureString_setReadOnly(m_impl, value);
		}
	}
	
	// void Dispose(bool A_0)
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0) {
		// A_0 is true when called from Dispose() and false on the finalizer path.
		if (A_0) {
			// Call this externally, when it is important the object
			// is deleted at a specific time, rather than waiting for the GC.
			DestroyWrapper();
		}
		else {
			FinalizeWrapper();
		}
	}

	
	// Wrapper for void Dispose()
	public void Dispose() {
		this.Dispose(true);
		// The explicit release path has already run, so the finalizer is not needed.
		System.GC.SuppressFinalize(this);
	}

}

}
