using System;
using System.Runtime.InteropServices;



using System.Runtime.ExceptionServices;

namespace Chilkat {
	/// <summary>
	/// Event arguments for the OnNextFile event.
	/// </summary>
	public class NextTarFileEventArgs : EventArgs, IDisposable {
		/// <summary>
		/// Only m_skip changes after construction. The other three fields are fixed by the
		/// constructor.
		/// </summary>
		private string m_fileName;
		private long m_fileSize;
		private bool m_isDirectory;
		private bool m_skip;

		/// <summary>
		/// Constructor.
		/// </summary>
		public unsafe NextTarFileEventArgs(sbyte *fileName, long fileSize, [MarshalAs(UnmanagedType.U1)] bool bIsDirectory)
		{
			m_fileSize = fileSize;
			m_isDirectory = bIsDirectory;
			m_skip = false;
			// The name is converted to a managed string once, here. FileName never reads the
			// native pointer afterwards, so the pointer only has to be valid during this call.
			m_fileName = CkMarshal.Utf8ToString(fileName);
		}

		private void ReleaseManaged() {
		}

		/// <summary>
		/// The filename. This indicates the local disk path where the file will be saved.
		/// </summary>
		public String FileName {
			get { return m_fileName; }
		}

		/// <summary>
		/// The size of the file being extracted.
		/// </summary>
		public long FileSize {
			get { return m_fileSize; }
		}

		/// <summary>
		/// Indicates if the FileName refers to a directory, or a file.
		/// </summary>
		public bool IsDirectory {
			// U1 marshals the bool as a single byte across the native boundary.
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_isDirectory; }
		}

		/// <summary>
		/// (Default = False) Set this flag to True to skip this file.
		/// </summary>
		public bool Skip {
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_skip; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { m_skip = value; }
		}


		/// <summary>
		/// ReleaseManaged is empty, so disposing leaves every field unchanged and the properties
		/// stay readable afterwards.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			if (disposing) {
				ReleaseManaged();
			}
		}

		/// <summary>
		/// Dispose pattern.
		/// </summary>
    	public void Dispose() {
        	Dispose(true);
        	GC.SuppressFinalize(this);
    	}
	}
}
