using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace Chilkat {
	/// <summary>
	/// This class wraps an array of strings.
	/// </summary>
	public partial class StringArray : IDisposable
	{
		/// <summary>
		/// Wraps a reference-counted native string list. While m_impl is null, Count and Length
		/// read 0, the flags read false, and methods return false or -1.
		/// </summary>
		private object m_lockImpl;
		private unsafe ClsStringArray *m_impl;

		/// <summary>
		/// This constructor is for Chilkat internal use only.
		/// </summary>
		public unsafe StringArray(void *impl)
		{
			// Adds this wrapper's own reference to a non-null pointer. A null pointer leaves every
			// member returning empty values.
			this.m_impl = (ClsStringArray *)impl;
			this.m_lockImpl = new Object();
			if (this.m_impl != null) {
				Chilkat.Global.AddRefObject((RefCountedObject *)this.m_impl);
			}
			Chilkat.Global.XmlError = 71;
		}

		/// <summary>
		/// Default constructor of StringArray class.
		/// </summary>
		public unsafe StringArray()
		{
			this.m_lockImpl = new Object();
			// A failed create leaves m_impl null rather than throwing.
			ClsStringArray *tempObj = Chkt_StringArray.CkStringArray_Create();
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
		/// The number of strings in the array.
		/// </summary>
		public unsafe int Count
		{
			get {
				// Property accessors skip m_lockImpl and the offset 688 check.
				ClsStringArray *impl = m_impl;
				if (impl == null) { return 0; }
				int propVal = Chkt_StringArray.CkStringArray_getCount(impl);
				return propVal;
			}
		}

		/// <summary>
		/// Gets or sets the CRLF mode of the array.
		/// </summary>
		public unsafe bool Crlf
		{
			get {
				ClsStringArray *impl = m_impl;
				if (impl == null) { return false; }
				bool propVal = Chkt_StringArray.CkStringArray_getCrlf(impl);
				return propVal;
			}
			set {
				ClsStringArray *impl = m_impl;
				// A write to a wrapper with no native object is silently dropped.
				if (impl == null) { return; }
				Chkt_StringArray.CkStringArray_putCrlf(impl,value);
			}
		}

		/// <summary>
		/// Indicates if true if the last method called succeeded, false if it failed. This is for internal use only.
		/// </summary>
		public unsafe bool LastMethodSuccess
		{
			get {
				ClsStringArray *impl = m_impl;
				if (impl == null) { return false; }
				bool propVal = Chkt_Base.CkBase_getLastMethodSuccess((ClsBase *)impl);
				return propVal;
			}
			set {
				ClsStringArray *impl = m_impl;
				if (impl == null) { return; }
				Chkt_Base.CkBase_putLastMethodSuccess((ClsBase *)impl,value);
			}
		}

		/// <summary>
		/// The number of strings in the array.
		/// </summary>
		public unsafe int Length
		{
			get {
				ClsStringArray *impl = m_impl;
				if (impl == null) { return 0; }
				int propVal = Chkt_StringArray.CkStringArray_getLength(impl);
				return propVal;
			}
		}

		/// <summary>
		/// Gets or sets whether appended strings are trimmed.
		/// </summary>
		public unsafe bool Trim
		{
			get {
				ClsStringArray *impl = m_impl;
				if (impl == null) { return false; }
				bool propVal = Chkt_StringArray.CkStringArray_getTrim(impl);
				return propVal;
			}
			set {
				ClsStringArray *impl = m_impl;
				if (impl == null) { return; }
				Chkt_StringArray.CkStringArray_putTrim(impl,value);
			}
		}

		/// <summary>
		/// If true, then appending a string that matches an existing string in the array will result in the append operation being
		/// a no-op.
		/// </summary>
		public unsafe bool Unique
		{
			get {
				ClsStringArray *impl = m_impl;
				if (impl == null) { return false; }
				bool propVal = Chkt_StringArray.CkStringArray_getUnique(impl);
				return propVal;
			}
			set {
				ClsStringArray *impl = m_impl;
				if (impl == null) { return; }
				Chkt_StringArray.CkStringArray_putUnique(impl,value);
			}
		}

		/// <summary>
		/// Removes all strings in the array.
		/// </summary>
		public unsafe void Clear()
		{
			// Every exit path below releases m_lockImpl explicitly, so any new early return needs
			// its own Monitor.Exit.
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsStringArray *tempThis = this.m_impl;
			if (tempThis == null) { 
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return;
			}
			// Make sure the native object is still valid.
			if (*(int *)((byte *)tempThis + 688) != -1726921558) {
				// A mismatch at offset 688 returns before native code runs and before the byte at
				// offset 692 is touched.
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return;
			}
			*(sbyte *)((byte *)tempThis + 692) = 0;
			
			// The byte at 692 is cleared before this call and set to 1 after it, because Clear has
			// no result to report.
			Chkt_StringArray.CkStringArray_Clear(this.m_impl);
			
			*(sbyte *)((byte *)this.m_impl + 692) = 1;
			System.Threading.Monitor.Exit(this.m_lockImpl);
		}

		/// <summary>
		/// Returns the length of the string specified by a 0-based index.
		/// </summary>
		public unsafe int GetStringLen(int index)
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsStringArray *tempThis = this.m_impl;
			if (tempThis == null) { 
				System.Threading.Monitor.Exit(this.m_lockImpl);
				// -1 is returned for both a null object and a failed offset 688 check, so a caller
				// cannot tell these apart from the return value.
				return -1;
			}
			// Make sure the native object is still valid.
			if (*(int *)((byte *)tempThis + 688) != -1726921558) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return -1;
			}
			*(sbyte *)((byte *)tempThis + 692) = 0;
			
			// The byte at 692 is set back to 1 whatever length comes back, including for an index
			// out of range.
			int returnVal = Chkt_StringArray.CkStringArray_getStringLen(this.m_impl,index);
			
			*(sbyte *)((byte *)this.m_impl + 692) = 1;
			System.Threading.Monitor.Exit(this.m_lockImpl);
			return returnVal;
		}

		/// <summary>
		/// Loads the StringArray from the result of a completed task.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool LoadTaskResult(Task task)
		{
			// Runs without m_lockImpl. Each null check returns false and leaves the current native
			// object in place.
			if (task == null) {
				return false;
			}

			ClsTask *pTask = (Chilkat.ClsTask *)task.getImpl();
			if (pTask == null) {
				return false;
			}

			// A null result returns false before the old array is released, so the strings already
			// held survive a failed load.
			ClsStringArray *tmp = (ClsStringArray *)Chkt_Task.CkTask_GetResultObject(pTask,23);
			if (tmp == null) {
				return false;
			}

			// The old object is released before the task result is referenced and stored.
			// Afterwards this wrapper holds one reference, and it is to the task result.
			ClsStringArray *oldObj = this.m_impl;
			if (oldObj != null) {
				Chilkat.Global.ReleaseObject((RefCountedObject *)oldObj);
			}

			Chilkat.Global.AddRefObject((RefCountedObject *)tmp);
			this.m_impl = tmp;
			return true;

		}

		/// <summary>
		/// Removes the string at the specified 0-based index.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool RemoveAt(int index)
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsStringArray *tempThis = this.m_impl;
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
			
			// The byte at 692 takes the returned bool, so a failed removal leaves it at 0.
			bool returnVal = Chkt_StringArray.CkStringArray_RemoveAt(this.m_impl,index);
			
			*(bool *)((byte *)this.m_impl + 692) = returnVal;
			System.Threading.Monitor.Exit(this.m_lockImpl);
			return returnVal;
		}

		/// <summary>
		/// Sorts the strings in ascending or descending order according to the ascending flag.
		/// </summary>
		public unsafe void Sort(bool ascending)
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsStringArray *tempThis = this.m_impl;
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
			
			// Sort has no result, so the byte at 692 returns to 1 once the call completes.
			Chkt_StringArray.CkStringArray_Sort(this.m_impl,ascending);
			
			*(sbyte *)((byte *)this.m_impl + 692) = 1;
			System.Threading.Monitor.Exit(this.m_lockImpl);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) {
				// An explicit Dispose goes through ReleaseImpl, while the finalizer uses
				// FinalizeImpl.
				this.ReleaseImpl();
			} else {
				this.FinalizeImpl();
			}
		}

		~StringArray()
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
