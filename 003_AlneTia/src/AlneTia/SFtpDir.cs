using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Represents a directory listing.
	/// </summary>
	public partial class SFtpDir : IDisposable
	{
		private object m_lockImpl;

		private unsafe Chilkat.ClsSFtpDir *m_impl;

		/// <summary>
		/// Construct a wrapper around an existing implementation object.
		/// </summary>
		public unsafe SFtpDir(void *impl)
		{
			m_impl = (Chilkat.ClsSFtpDir *)impl;
			m_lockImpl = new object();
			if (m_impl != null) {
			// Unlike SFtp, the RefCountedObject and ClsBase views sit at offset 0 of ClsSFtpDir.
			// No offset is added anywhere in this class.
			Chilkat.Module1.atq((Chilkat.RefCountedObject *)m_impl);
			}
Chilkat.Module1.so = 71;
		}

		/// <summary>
		/// Constructor for the SFtpDir class.
		/// </summary>
		public unsafe SFtpDir()
		{
			m_lockImpl = new object();
			m_impl = Chilkat.Module1.gju();
			if (m_impl != null) {
			Chilkat.Module1.atq((Chilkat.RefCountedObject *)m_impl);
			}
Chilkat.Module1.so = 71;
		}


		/// <summary>
		/// Gets the internal implementation object. For internal use only.
		/// </summary>
		public unsafe void *getImpl()
		{
			if (m_impl == null) { return null; }

			return m_impl;
		}



		/// <summary>
		/// This property is set to true or false depending on whether the last method called on the object was successful or not. When
		///             this property equals false, check the contents of the LastErrorText property for a text description of the failure.
		/// </summary>
		public unsafe bool LastMethodSuccess
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				if (m_impl == null) { return false; }
				 bool retVal = (bool)Chilkat.Module1.asq((Chilkat.ClsBase *)m_impl);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				if (m_impl == null) { return; }
				 Chilkat.Module1.asp((Chilkat.ClsBase *)m_impl, value);
			}
		}

		/// <summary>
		/// The number of SFtpFile objects contained in the directory listing.
		/// </summary>
		public unsafe int NumFilesAndDirs
		{
			get {
				if (m_impl == null) { return 0; }
				return Chilkat.Module1.gjt((Chilkat.ClsSFtpDir *)m_impl);
			}
		}

		/// <summary>
		/// Returns an SFtpFile object containing a file and all of its properties. The index
		///             is 0 based. The first file has an index of 0.
		/// </summary>
		public unsafe SFtpFile GetFileObject(int index)
		{
			 System.Threading.Monitor.Enter(m_lockImpl);

			if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
			// A mismatched m_magic returns null with no call made, the same as a null
			// implementation.
			if (m_impl->m_magic != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
			m_impl->m_inUse = 0;
 // index is 0 based. When gjp returns null, no SFtpFile wrapper is created and null is returned.
 Chilkat.ClsSFtpFile *retObj = Chilkat.Module1.gjp((Chilkat.ClsSFtpDir *)m_impl,index);
			if (retObj != null) { m_impl->m_inUse = 1; }

			Chilkat.SFtpFile retWrapperObj = null;
			if (retObj != null) { retWrapperObj = new Chilkat.SFtpFile((void *)retObj); }

			System.Threading.Monitor.Exit(m_lockImpl);
			return retWrapperObj;
		}

		/// <summary>
		/// Loads the SFtpDir object from the Task.Result. Returns true for success, false for failure.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool LoadTaskResult(Chilkat.Task task)
		{
			if (task == null) { return false; }

			 Chilkat.ClsTask *taskImpl = (Chilkat.ClsTask *)task.getImpl();
			if (taskImpl == null) { return false; }

			 Chilkat.ClsSFtpDir *aSFtpDir = null;
			// If bcb returns null, the method returns false and the current m_impl is kept.
			aSFtpDir = (Chilkat.ClsSFtpDir *)Chilkat.Module1.bcb(taskImpl,19);
			if (aSFtpDir == null) { return false; }

			 if (m_impl != null) {
			 // The old implementation goes to axi before the new one is stored. The new one gets
			 // atq, as in the constructors.
			 Chilkat.Module1.axi((Chilkat.RefCountedObject *)m_impl);
			 }
			Chilkat.Module1.atq((Chilkat.RefCountedObject *)aSFtpDir);
			m_impl = aSFtpDir;

			return true;
		}



		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		/// <summary>
		/// For internal use only.
		/// </summary>
		protected virtual void Dispose(
			[MarshalAs(UnmanagedType.U1)]
			bool disposing	)
		{
			if (disposing)
				jcu();
			else
			{
				jcv();
			}
		}

		/// <summary>
		/// Releases the resources held by this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
