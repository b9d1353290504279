using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace Chilkat {
	/// <summary>
	/// Provides low-level file access.
	/// </summary>
	public partial class FileAccess : IDisposable
	{
		/// <summary>
		/// Wraps a reference-counted native file handle object. While m_impl is null, every member
		/// returns false, 0 or -1 without calling native code.
		/// </summary>
		private object m_lockImpl;
		private unsafe ClsFileAccess *m_impl;

		/// <summary>
		/// This constructor is for Chilkat internal use only.
		/// </summary>
		public unsafe FileAccess(void *impl)
		{
			// Adds this wrapper's own reference to a non-null pointer. A null pointer is kept as
			// is, and all calls then return empty values.
			this.m_impl = (ClsFileAccess *)impl;
			this.m_lockImpl = new Object();
			if (this.m_impl != null) {
				Chilkat.Global.AddRefObject((RefCountedObject *)this.m_impl);
			}
			Chilkat.Global.XmlError = 71;
		}

		/// <summary>
		/// Default constructor of FileAccess class.
		/// </summary>
		public unsafe FileAccess()
		{
			this.m_lockImpl = new Object();
			// A failed create leaves m_impl null rather than throwing.
			ClsFileAccess *tempObj = Chkt_FileAccess.CkFileAccess_Create();
			this.m_impl = tempObj;
			if (this.m_impl != null) {
				Chilkat.Global.AddRefObject((RefCountedObject *)this.m_impl);
			}
			Chilkat.Global.XmlError = 71;
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		public unsafe void *getImpl()
		{
			// Returns the raw pointer without adding a reference.
			return this.m_impl;
		}

		/// <summary>
		/// Returns true if at the end of a file.
		/// </summary>
		public unsafe bool EndOfFile
		{
			get {
				// Property accessors skip m_lockImpl and the offset 688 check. A null object reads
				// as false or 0, and writes to it are dropped.
				ClsFileAccess *impl = m_impl;
				if (impl == null) { return false; }
				bool propVal = Chkt_FileAccess.CkFileAccess_getEndOfFile(impl);
				return propVal;
			}
		}

		/// <summary>
		/// The error that occurred while attempting to open a file in the most
		/// recent call.
		/// </summary>
		public unsafe int FileOpenError
		{
			get {
				// Reads 0 when there is no native object, the same value as when no open error was
				// reported.
				ClsFileAccess *impl = m_impl;
				if (impl == null) { return 0; }
				int propVal = Chkt_FileAccess.CkFileAccess_getFileOpenError(impl);
				return propVal;
			}
		}

		/// <summary>
		/// Indicates if true if the last method called succeeded, false if it failed. This is for internal use only.
		/// </summary>
		public unsafe bool LastMethodSuccess
		{
			get {
				ClsFileAccess *impl = m_impl;
				if (impl == null) { return false; }
				bool propVal = Chkt_Base.CkBase_getLastMethodSuccess((ClsBase *)impl);
				return propVal;
			}
			set {
				ClsFileAccess *impl = m_impl;
				if (impl == null) { return; }
				Chkt_Base.CkBase_putLastMethodSuccess((ClsBase *)impl,value);
			}
		}

		/// <summary>
		/// If true, attempts an exclusive file open.
		/// </summary>
		public unsafe bool LockFileOnOpen
		{
			get {
				ClsFileAccess *impl = m_impl;
				if (impl == null) { return false; }
				bool propVal = Chkt_FileAccess.CkFileAccess_getLockFileOnOpen(impl);
				return propVal;
			}
			set {
				ClsFileAccess *impl = m_impl;
				if (impl == null) { return; }
				Chkt_FileAccess.CkFileAccess_putLockFileOnOpen(impl,value);
			}
		}

		/// <summary>
		/// Appends a Unicode (UTF-16) BOM (byte order mark).
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool AppendUnicodeBOM()
		{
			// Every exit path below releases m_lockImpl explicitly, so any added early return
			// needs a matching Monitor.Exit.
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsFileAccess *tempThis = this.m_impl;
			if (tempThis == null) { 
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return false;
			}
			// Make sure the native object is still valid.
			if (*(int *)((byte *)tempThis + 688) != -1726921558) {
				// A mismatch at offset 688 returns false before native code runs and before the
				// byte at offset 692 changes.
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return false;
			}
			*(sbyte *)((byte *)tempThis + 692) = 0;
			
			// The byte at 692 is cleared before this call and then set to the returned bool, so a
			// failed append leaves it at 0.
			bool returnVal = Chkt_FileAccess.CkFileAccess_AppendUnicodeBOM(this.m_impl);
			
			*(bool *)((byte *)this.m_impl + 692) = returnVal;
			System.Threading.Monitor.Exit(this.m_lockImpl);
			return returnVal;
		}

		/// <summary>
		/// Appends a Utf-8 BOM (byte order mark)
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool AppendUtf8BOM()
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsFileAccess *tempThis = this.m_impl;
			if (tempThis == null) { 
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return false;
			}
			// Make sure the native object is still valid.
			if (*(int *)((byte *)tempThis + 688) != -1726921558) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return false;
			}
			*(sbyte *)((byte *)tempThis + 692) = 0;
			
			bool returnVal = Chkt_FileAccess.CkFileAccess_AppendUtf8BOM(this.m_impl);
			
			*(bool *)((byte *)this.m_impl + 692) = returnVal;
			System.Threading.Monitor.Exit(this.m_lockImpl);
			return returnVal;
		}

		/// <summary>
		/// Closes the file.
		/// </summary>
		public unsafe void FileClose()
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsFileAccess *tempThis = this.m_impl;
			if (tempThis == null) { 
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return;
			}
			// Make sure the native object is still valid.
			if (*(int *)((byte *)tempThis + 688) != -1726921558) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return;
			}
			*(sbyte *)((byte *)tempThis + 692) = 0;
			
			// FileClose has no result, so the byte at 692 is set back to 1 whenever the native
			// call returns.
			Chkt_FileAccess.CkFileAccess_FileClose(this.m_impl);
			
			*(sbyte *)((byte *)this.m_impl + 692) = 1;
			System.Threading.Monitor.Exit(this.m_lockImpl);
		}

		/// <summary>
		/// Moves the file position by offset relative to origin.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool FileSeek(int offset, int origin)
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsFileAccess *tempThis = this.m_impl;
			if (tempThis == null) { 
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return false;
			}
			// Make sure the native object is still valid.
			if (*(int *)((byte *)tempThis + 688) != -1726921558) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return false;
			}
			*(sbyte *)((byte *)tempThis + 692) = 0;
			
			// offset and origin are passed through unchanged. Only the native side checks their
			// range.
			bool returnVal = Chkt_FileAccess.CkFileAccess_FileSeek(this.m_impl,offset,origin);
			
			*(bool *)((byte *)this.m_impl + 692) = returnVal;
			System.Threading.Monitor.Exit(this.m_lockImpl);
			return returnVal;
		}

		public unsafe int GetNumBlocks(int blockSize)
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsFileAccess *tempThis = this.m_impl;
			if (tempThis == null) { 
				System.Threading.Monitor.Exit(this.m_lockImpl);
				// -1 marks both a null object and a failed offset 688 check, so callers must treat
				// -1 as "no count".
				return -1;
			}
			// Make sure the native object is still valid.
			if (*(int *)((byte *)tempThis + 688) != -1726921558) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return -1;
			}
			*(sbyte *)((byte *)tempThis + 692) = 0;
			
			// The byte at 692 goes back to 1 whatever count comes back, so it does not record a
			// native failure here.
			int returnVal = Chkt_FileAccess.CkFileAccess_getNumBlocks(this.m_impl,blockSize);
			
			*(sbyte *)((byte *)this.m_impl + 692) = 1;
			System.Threading.Monitor.Exit(this.m_lockImpl);
			return returnVal;
		}

		/// <summary>
		/// Truncates the open file at the current position.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Truncate()
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsFileAccess *tempThis = this.m_impl;
			if (tempThis == null) { 
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return false;
			}
			// Make sure the native object is still valid.
			if (*(int *)((byte *)tempThis + 688) != -1726921558) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return false;
			}
			*(sbyte *)((byte *)tempThis + 692) = 0;
			
			// As with the other bool methods, a false result leaves the byte at 692 at 0.
			bool returnVal = Chkt_FileAccess.CkFileAccess_Truncate(this.m_impl);
			
			*(bool *)((byte *)this.m_impl + 692) = returnVal;
			System.Threading.Monitor.Exit(this.m_lockImpl);
			return returnVal;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) {
				// An explicit Dispose goes through ReleaseImpl, while the finalizer path uses
				// FinalizeImpl.
				this.ReleaseImpl();
			} else {
				this.FinalizeImpl();
			}
		}

		~FileAccess()
		{
			Dispose(false);
		}

		/// <summary>
		/// Releases the underlying native object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// Suppresses finalization so that FinalizeImpl is not called after ReleaseImpl.
			GC.SuppressFinalize(this);
		}
	}
}
