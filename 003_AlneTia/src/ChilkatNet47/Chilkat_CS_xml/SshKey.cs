namespace Chilkat {
	using System;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	
	//! Represents SSH public and private keys.
	public partial class SshKey : IDisposable {
	    #region PInvoke Declarations

		    [DllImport(Module1.DLL_NAME)]
		    static extern IntPtr CkSshKey_Create();

		    [DllImport(Module1.DLL_NAME)]
		    [return: MarshalAs(UnmanagedType.I1)]
		    static extern bool CkSshKey_getIsDsaKey(IntPtr objHandle);

		    [DllImport(Module1.DLL_NAME)]
		    [return: MarshalAs(UnmanagedType.I1)]
		    static extern bool CkSshKey_getIsPrivateKey(IntPtr objHandle);

		    [DllImport(Module1.DLL_NAME)]
		    [return: MarshalAs(UnmanagedType.I1)]
		    static extern bool CkSshKey_getIsRsaKey(IntPtr objHandle);

		    [DllImport(Module1.DLL_NAME)]
		    [return: MarshalAs(UnmanagedType.I1)]
		    static extern bool CkSshKey_getLastMethodSuccess(IntPtr objHandle);

		    [DllImport(Module1.DLL_NAME)]
		    static extern void CkSshKey_putLastMethodSuccess(IntPtr objHandle, [MarshalAs(UnmanagedType.I1)] bool newVal);

		    [DllImport(Module1.DLL_NAME)]
		    [return: MarshalAs(UnmanagedType.I1)]
		    static extern bool CkSshKey_GenerateDsaKey(IntPtr objHandle, int numBits);

		    [DllImport(Module1.DLL_NAME)]
		    [return: MarshalAs(UnmanagedType.I1)]
		    static extern bool CkSshKey_GenerateEd25519Key(IntPtr objHandle);

		    [DllImport(Module1.DLL_NAME)]
		    [return: MarshalAs(UnmanagedType.I1)]
		    static extern bool CkSshKey_GenerateRsaKey(IntPtr objHandle, int numBits, int exponent);
		#endregion

		/// <summary>
		/// These are the same marker and success-flag offsets as in Mailboxes. Each locked method
		/// checks the marker before calling native code.
		/// </summary>
		const int ImplMagicOffset = 688;
		const int ImplMagic = -1726921558;
		const int ImplSuccessOffset = 692;
		
		private object m_lockImpl;

	private System.IntPtr m_impl;

	//! Don't call this constructor directly. Instead, return instances
	//! from other method calls.
	public unsafe SshKey(void* impl)
	    {
	        // A native reference is taken only for a non-null handle.
	        m_impl = (IntPtr)impl;
		if (m_impl != IntPtr.Zero)
		    {
			Module1.CkObject_addRef(m_impl);
		    }
		Module1.MostRecentCallLog = 71;
		m_lockImpl = new object();
	    }

		//! Creates an instance of the SshKey object.
		//! For internal use. Do not use directly.
		public SshKey()
		{
			// A failed create leaves m_impl zero. Every property then reads false and every
			// Generate method returns false.
			m_impl = CkSshKey_Create();
			if (m_impl != IntPtr.Zero)
			{
				Module1.CkObject_addRef(m_impl);
			}
			Module1.MostRecentCallLog = 71;
			m_lockImpl = new object();
		}

	
	//! Returns the underlying C++ implementation object pointer.
	//! This is for internal use. Do not use directly.
	public unsafe void* getImpl()
	    {
	        return (void*)m_impl;
	    }

	private bool implIsValid()
	    {
		return Marshal.ReadInt32(m_impl, ImplMagicOffset) == ImplMagic;
	    }

	private void setImplSuccess(bool success)
	    {
		Marshal.WriteByte(m_impl, ImplSuccessOffset, success ? (byte)1 : (byte)0);
	    }

	//! Indicates whether the loaded key is a DSA key.
	public bool IsDsaKey
	    {
		get {
		    
		    // With no native object, IsDsaKey, IsPrivateKey and IsRsaKey all read false. A false
		    // value alone does not show the key is of another kind.
		    if (m_impl == IntPtr.Zero)
			{
			    return false;
			}
			return CkSshKey_getIsDsaKey(m_impl);
	    }
	}


	//! Indicates whether the loaded key is a private key.
	public bool IsPrivateKey
	    {
		get {
		    
		    if (m_impl == IntPtr.Zero)
			{
			    return false;
			}
			return CkSshKey_getIsPrivateKey(m_impl);
	    }
	}


	//! Indicates whether the loaded key is an RSA key.
	public bool IsRsaKey
	    {
		get {
		    
		    if (m_impl == IntPtr.Zero)
			{
			    return false;
			}
			return CkSshKey_getIsRsaKey(m_impl);
	    }
	}


	//! Indicates whether the method succeeded or not. If it failed, then the failure
	//! should be indicated by information reported in the the LastErrorText.
	public bool LastMethodSuccess
	    {
		get {
		    
		    if (m_impl == IntPtr.Zero)
			{
			    return false;
			}
			return CkSshKey_getLastMethodSuccess(m_impl);
	    }
		set {
		    
		    if (m_impl != IntPtr.Zero)
			{
			    CkSshKey_putLastMethodSuccess(m_impl,value);
			}
	    }
	}
	

	//! Generates a new DSA key where numBits specifies the number of bits. 
	public bool GenerateDsaKey(int numBits)
	    {
		lock (m_lockImpl)
		{
		    if (m_impl == IntPtr.Zero || !implIsValid())
			{
			    return false;
			}
		    // The flag is cleared before the call, so failure stays recorded if the call throws.
		    // Afterwards the flag holds the call's own result.
		    setImplSuccess(false);
		    // numBits is passed through with no range check here.
		    bool retval = CkSshKey_GenerateDsaKey(m_impl, numBits);
		    setImplSuccess(retval);
		    return retval;
		}
	    }

	//! Generates a new Ed25519 key.
	public bool GenerateEd25519Key()
	    {
		lock (m_lockImpl)
		{
		    if (m_impl == IntPtr.Zero || !implIsValid())
			{
			    return false;
			}
		    setImplSuccess(false);
		    bool retval = CkSshKey_GenerateEd25519Key(m_impl);
		    setImplSuccess(retval);
		    return retval;
		}
	    }

	//! Generates a new RSA key where numBits specifies the number of bits and exponent
	//! specifies the exponent.
	public bool GenerateRsaKey(int numBits, int exponent)
	    {
		lock (m_lockImpl)
		{
		    if (m_impl == IntPtr.Zero || !implIsValid())
			{
			    return false;
			}
		    setImplSuccess(false);
		    // numBits and exponent are passed through unchanged, with no range check here.
		    bool retval = CkSshKey_GenerateRsaKey(m_impl, numBits, exponent);
		    setImplSuccess(retval);
		    return retval;
		}
	    }

	
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseImpl();
			}
			else
			{
				FinalizeImpl();
			}
		
		}
	    public void Dispose() {
			Dispose(true);
			// Dispose(true) has already dealt with the native reference, so finalization is no
			// longer needed.
			GC.SuppressFinalize(this);
		}

	}
}
