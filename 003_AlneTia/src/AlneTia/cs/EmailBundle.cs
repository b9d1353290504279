using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace Chilkat {
	/// <summary>
	/// Holds a bundle of Email objects.
	/// </summary>
	public partial class EmailBundle : IDisposable
	{
		/// <summary>
		/// Wraps a reference-counted native bundle. While m_impl is null, every member returns its
		/// empty value (false, 0 or null) and never calls into native code.
		/// </summary>
		private object m_lockImpl;
		private unsafe ClsEmailBundle *m_impl;

		/// <summary>
		/// This constructor is for Chilkat internal use only.
		/// </summary>
		public unsafe EmailBundle(void *impl)
		{
			// Adds this wrapper's own reference to a non-null pointer. A null pointer still yields
			// a usable wrapper whose members all return empty values.
			this.m_impl = (ClsEmailBundle *)impl;
			this.m_lockImpl = new Object();
			if (this.m_impl != null) {
				Chilkat.Global.AddRefObject((RefCountedObject *)this.m_impl);
			}
			Chilkat.Global.XmlError = 71;
		}

		/// <summary>
		/// Default constructor of EmailBundle class.
		/// </summary>
		public unsafe EmailBundle()
		{
			this.m_lockImpl = new Object();
			// A failed create leaves m_impl null rather than throwing, so later calls quietly
			// return empty values.
			ClsEmailBundle *tempObj = Chkt_EmailBundle.CkEmailBundle_Create();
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
			// Hands out the raw pointer without adding a reference, so the caller gets no
			// reference of its own.
			return this.m_impl;
		}

		/// <summary>
		/// Indicates if true if the last method called succeeded, false if it failed. This is for internal use only.
		/// </summary>
		public unsafe bool LastMethodSuccess
		{
			get {
				// Properties read m_impl without taking m_lockImpl. A null object reads as false,
				// and writes to it are dropped.
				ClsEmailBundle *impl = m_impl;
				if (impl == null) { return false; }
				bool propVal = Chkt_Base.CkBase_getLastMethodSuccess((ClsBase *)impl);
				return propVal;
			}
			set {
				ClsEmailBundle *impl = m_impl;
				if (impl == null) { return; }
				Chkt_Base.CkBase_putLastMethodSuccess((ClsBase *)impl,value);
			}
		}

		/// <summary>
		/// The number of emails in this email bundle.
		/// </summary>
		public unsafe int MessageCount
		{
			get {
				ClsEmailBundle *impl = m_impl;
				if (impl == null) { return 0; }
				int propVal = Chkt_EmailBundle.CkEmailBundle_getMessageCount(impl);
				return propVal;
			}
		}

		/// <summary>
		/// Removes all emails, thereby making the email count = 0.
		/// </summary>
		public unsafe void Clear()
		{
			// Every exit path below releases m_lockImpl explicitly, so any new early return needs
			// its own Monitor.Exit.
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsEmailBundle *tempThis = this.m_impl;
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
			
			// The byte at offset 692 is cleared just before this call and set to 1 after it. Clear
			// has no result, so that byte always ends at 1 once the call returns.
			Chkt_EmailBundle.CkEmailBundle_Clear(this.m_impl);
			
			*(sbyte *)((byte *)this.m_impl + 692) = 1;
			System.Threading.Monitor.Exit(this.m_lockImpl);
		}

		/// <summary>
		/// Returns the email object in the bundle at the given zero-based index.
		/// </summary>
		public unsafe Email GetEmail(int index)
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsEmailBundle *tempThis = this.m_impl;
			if (tempThis == null) { 
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return null;
			}
			// Make sure the native object is still valid.
			if (*(int *)((byte *)tempThis + 688) != -1726921558) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return null;
			}
			*(sbyte *)((byte *)tempThis + 692) = 0;
			
			ClsEmail *tempObj;
			// If the result is null, the byte at 692 stays 0 and null is returned. Only a non-null
			// result is wrapped in a new Email.
			tempObj = Chkt_EmailBundle.CkEmailBundle_GetEmail(this.m_impl,index);
			if (tempObj != null) {
				*(sbyte *)((byte *)this.m_impl + 692) = 1;
			}
			Email tempRet = null;
			if (tempObj != null) { tempRet = new Email((void *)tempObj); }
			System.Threading.Monitor.Exit(this.m_lockImpl);
			return tempRet;
		}

		/// <summary>
		/// Returns a StringArray containing all the UIDLs.
		/// </summary>
		public unsafe StringArray GetUidls()
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsEmailBundle *tempThis = this.m_impl;
			if (tempThis == null) { 
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return null;
			}
			// Make sure the native object is still valid.
			if (*(int *)((byte *)tempThis + 688) != -1726921558) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return null;
			}
			*(sbyte *)((byte *)tempThis + 692) = 0;
			
			ClsStringArray *tempObj;
			// As in GetEmail, a null result leaves the byte at 692 at 0 and gives null instead of
			// an empty StringArray.
			tempObj = Chkt_EmailBundle.CkEmailBundle_GetUidls(this.m_impl);
			if (tempObj != null) {
				*(sbyte *)((byte *)this.m_impl + 692) = 1;
			}
			StringArray tempRet = null;
			if (tempObj != null) { tempRet = new StringArray((void *)tempObj); }
			System.Threading.Monitor.Exit(this.m_lockImpl);
			return tempRet;
		}

		/// <summary>
		/// Loads the EmailBundle from the result of a completed task.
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

			// A null result returns false before the old object is released, so the bundle keeps
			// its contents on failure.
			ClsEmailBundle *tmp = (ClsEmailBundle *)Chkt_Task.CkTask_GetResultObject(pTask,9);
			if (tmp == null) {
				return false;
			}

			// The old object is released before the task result is referenced and stored.
			// Afterwards this wrapper holds one reference, and it is to the task result.
			ClsEmailBundle *oldObj = this.m_impl;
			if (oldObj != null) {
				Chilkat.Global.ReleaseObject((RefCountedObject *)oldObj);
			}

			Chilkat.Global.AddRefObject((RefCountedObject *)tmp);
			this.m_impl = tmp;
			return true;

		}

		/// <summary>
		/// Removes an email by index. Returns true for success, false for failure.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool RemoveEmailByIndex(int index)
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsEmailBundle *tempThis = this.m_impl;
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
			
			// Here the byte at 692 mirrors the result: false leaves it at 0 and true sets it to 1.
			bool returnVal = Chkt_EmailBundle.CkEmailBundle_RemoveEmailByIndex(this.m_impl,index);
			
			*(bool *)((byte *)this.m_impl + 692) = returnVal;
			System.Threading.Monitor.Exit(this.m_lockImpl);
			return returnVal;
		}

		/// <summary>
		/// Sorts the email bundle by date.
		/// If ascending = true, the sort is in ascending order, otherwise it is descending order.
		/// </summary>
		public unsafe void SortByDate(bool ascending)
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsEmailBundle *tempThis = this.m_impl;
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
			
			// The sort methods have no result, so the byte at 692 returns to 1 whenever the native
			// call returns.
			Chkt_EmailBundle.CkEmailBundle_SortByDate(this.m_impl,ascending);
			
			*(sbyte *)((byte *)this.m_impl + 692) = 1;
			System.Threading.Monitor.Exit(this.m_lockImpl);
		}

		/// <summary>
		/// Sorts the email bundle by recipient.
		/// If ascending = true, the sort is in ascending order, otherwise it is descending order.
		/// </summary>
		public unsafe void SortByRecipient(bool ascending)
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsEmailBundle *tempThis = this.m_impl;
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
			
			Chkt_EmailBundle.CkEmailBundle_SortByRecipient(this.m_impl,ascending);
			
			*(sbyte *)((byte *)this.m_impl + 692) = 1;
			System.Threading.Monitor.Exit(this.m_lockImpl);
		}

		/// <summary>
		/// Sorts the email bundle by sender.
		/// If ascending = true, the sort is in ascending order, otherwise it is descending order.
		/// </summary>
		public unsafe void SortBySender(bool ascending)
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsEmailBundle *tempThis = this.m_impl;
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
			
			Chkt_EmailBundle.CkEmailBundle_SortBySender(this.m_impl,ascending);
			
			*(sbyte *)((byte *)this.m_impl + 692) = 1;
			System.Threading.Monitor.Exit(this.m_lockImpl);
		}

		/// <summary>
		/// Sorts the email bundle by subject.
		/// If ascending = true, the sort is in ascending order, otherwise it is descending order.
		/// </summary>
		public unsafe void SortBySubject(bool ascending)
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsEmailBundle *tempThis = this.m_impl;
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
			
			Chkt_EmailBundle.CkEmailBundle_SortBySubject(this.m_impl,ascending);
			
			*(sbyte *)((byte *)this.m_impl + 692) = 1;
			System.Threading.Monitor.Exit(this.m_lockImpl);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) {
				// An explicit Dispose goes through ReleaseImpl, while the finalizer path uses
				// FinalizeImpl instead.
				this.ReleaseImpl();
			} else {
				this.FinalizeImpl();
			}
		}

		~EmailBundle()
		{
			Dispose(false);
		}

		/// <summary>
		/// Releases the underlying native object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// Suppresses finalization so that FinalizeImpl is not called after ReleaseImpl has
			// already run.
			GC.SuppressFinalize(this);
		}
	}
}
