namespace Chilkat {
	using System;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	
	//! A collection of IMAP mailbox folders.
	public partial class Mailboxes : IDisposable {
	    #region PInvoke Declarations

		    [DllImport(Module1.DLL_NAME)]
		    static extern IntPtr CkMailboxes_Create();

		    [DllImport(Module1.DLL_NAME)]
		    static extern int CkMailboxes_getCount(IntPtr objHandle);

		    [DllImport(Module1.DLL_NAME)]
		    static extern uint CkMailboxes_GetNumFlags(IntPtr objHandle, uint index);

		    [DllImport(Module1.DLL_NAME)]
		    [return: MarshalAs(UnmanagedType.I1)]
		    static extern bool CkMailboxes_HasInferiors(IntPtr objHandle, uint index);

		    [DllImport(Module1.DLL_NAME)]
		    [return: MarshalAs(UnmanagedType.I1)]
		    static extern bool CkMailboxes_IsMarked(IntPtr objHandle, uint index);

		    [DllImport(Module1.DLL_NAME)]
		    [return: MarshalAs(UnmanagedType.I1)]
		    static extern bool CkMailboxes_IsSelectable(IntPtr objHandle, uint index);

		    [DllImport(Module1.DLL_NAME)]
		    [return: MarshalAs(UnmanagedType.I1)]
		    static extern bool CkMailboxes_getLastMethodSuccess(IntPtr objHandle);

		    [DllImport(Module1.DLL_NAME)]
		    static extern void CkMailboxes_putLastMethodSuccess(IntPtr objHandle, [MarshalAs(UnmanagedType.I1)] bool newVal);

		    [DllImport(Module1.DLL_NAME)]
		    static extern IntPtr CkMailboxes_LoadTaskResult(IntPtr task);

		#endregion

		/// <summary>
		/// Before each locked call, the native object must hold ImplMagic at byte offset
		/// ImplMagicOffset. ImplSuccessOffset is the byte that records whether the last call
		/// succeeded.
		/// </summary>
		const int ImplMagicOffset = 688;
		const int ImplMagic = -1726921558;
		const int ImplSuccessOffset = 692;
		
		/// <summary>
		/// Makes the validity check, the success-flag writes and the native call run one caller at
		/// a time for this instance.
		/// </summary>
		private object m_lockImpl;

	private System.IntPtr m_impl;

	//! Don't call this constructor directly. Instead, return instances
	//! from other method calls.
	public unsafe Mailboxes(void* impl)
	    {
	        // The wrapper takes its own native reference only for a non-null handle. With a null
	        // handle every member returns its default (0, false or -1) without calling native
	        // code.
	        m_impl = (IntPtr)impl;
		if (m_impl != IntPtr.Zero)
		    {
			Module1.CkObject_addRef(m_impl);
		    }
		Module1.MostRecentCallLog = 71;
		m_lockImpl = new object();
	    }

		//! Creates an instance of the Mailboxes object.
		//! For internal use. Do not use directly.
		public Mailboxes()
		{
			// If creation fails, m_impl stays zero and the object behaves as empty instead of
			// throwing.
			m_impl = CkMailboxes_Create();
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

	/// <summary>
	/// Reads 4 bytes at ImplMagicOffset. Callers test m_impl for zero first, because reading
	/// through a zero pointer would fault.
	/// </summary>
	private bool implIsValid()
	    {
		return Marshal.ReadInt32(m_impl, ImplMagicOffset) == ImplMagic;
	    }

	/// <summary>
	/// Writes one byte, 1 or 0, into the native success flag that LastMethodSuccess reads back.
	/// </summary>
	private void setImplSuccess(bool success)
	    {
		Marshal.WriteByte(m_impl, ImplSuccessOffset, success ? (byte)1 : (byte)0);
	    }

	//! The number of mailbox folders in this collection.
	public int Count
	    {
		get {
		    
		    if (m_impl == IntPtr.Zero)
			{
			    return (int)0;
			}
			return (int)CkMailboxes_getCount(m_impl);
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
			return CkMailboxes_getLastMethodSuccess(m_impl);
	    }
		set {
		    
		    if (m_impl != IntPtr.Zero)
			{
			    CkMailboxes_putLastMethodSuccess(m_impl,value);
			}
	    }
	}


	//! Returns the number of attribute flags for the mailbox at index. (Note:
	//! There is a similar flags property for the Mailbox itself. as returned
	//! by Imap.SelectMailbox.)
	public int GetNumFlags(int index)
	    {
		lock (m_lockImpl)
		{
		    if (m_impl == IntPtr.Zero || !implIsValid())
			{
			    // -1 means there is no usable native object, which is distinct from a real flag
			    // count of 0.
			    return -1;
			}
		    setImplSuccess(false);
		    // A negative index is cast to uint, so -1 reaches native code as 4294967295.
		    uint retval = CkMailboxes_GetNumFlags(m_impl, (uint)index);
		    // Success is set to true once the native call returns, whatever value it gave. A false
		    // result from the bool queries below still leaves LastMethodSuccess true.
		    setImplSuccess(true);
		    return (int)retval;
		}
	    }

	//! Returns true if the mailbox at the specified index has the attribute \HasChildren.
	//! Returns false if it has the attribute \HasNoChildren. If the Imap.HaveChildrenExtended
	//! is false or the server does not support this feature, then the LastErrorText will
	//! indicate the failure reason.
	public bool HasInferiors(int index)
	    {
		lock (m_lockImpl)
		{
		    if (m_impl == IntPtr.Zero || !implIsValid())
			{
			    return false;
			}
		    setImplSuccess(false);
		    bool retval = CkMailboxes_HasInferiors(m_impl, (uint)index);
		    setImplSuccess(true);
		    return retval;
		}
	    }

	//! Indicates the mailbox at the specified index is "marked". If the Imap.HaveChildrenExtended
	//! is false or the server does not support this feature, then the LastErrorText will
	//! indicate the failure reason.
	public bool IsMarked(int index)
	    {
		lock (m_lockImpl)
		{
		    if (m_impl == IntPtr.Zero || !implIsValid())
			{
			    return false;
			}
		    setImplSuccess(false);
		    bool retval = CkMailboxes_IsMarked(m_impl, (uint)index);
		    setImplSuccess(true);
		    return retval;
		}
	    }

	//! Indicates whether the mailbox at the specified index is selectable.
	public bool IsSelectable(int index)
	    {
		lock (m_lockImpl)
		{
		    if (m_impl == IntPtr.Zero || !implIsValid())
			{
			    return false;
			}
		    setImplSuccess(false);
		    bool retval = CkMailboxes_IsSelectable(m_impl, (uint)index);
		    setImplSuccess(true);
		    return retval;
		}
	    }

		//! Loads the asynchronous task result into this object. The task passed as an argument must be
		//! a task that was created by an asynchronous method that returns a Mailboxes.
		//! Returns false if the task passed in is not a task that returns a Mailboxes.
		//! On success, the resulting Mailboxes
		//! is accessed via the task's LoadResultObject method. On failure, the task object
		//! failed and the reason is to be found in the task's LastErrorText method.
		public unsafe bool LoadTaskResult(Chilkat.Task task)
		{
			if (task == null) {
				return false;
			}

			IntPtr hTask = (IntPtr)task.getImpl();
			if (hTask == IntPtr.Zero) {
				return false;
			}

			// On failure the current handle is left alone, so the object keeps its previous
			// contents when the task holds no Mailboxes.
			IntPtr h = CkMailboxes_LoadTaskResult(hTask);
			if (h == IntPtr.Zero) {
				return false;
			}

			// The old handle is released before the new one gets its reference, and m_impl is
			// assigned last.
			IntPtr tempImplObj = m_impl;
				if (tempImplObj != IntPtr.Zero)
				{
				    Module1.Release(tempImplObj);
				}
				Module1.CkObject_addRef(h);
			m_impl = h;

			return true;
			
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
		{
			// true releases the native reference through ReleaseImpl; false takes the FinalizeImpl
			// path instead.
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
