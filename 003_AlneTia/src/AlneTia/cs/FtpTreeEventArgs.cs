using System;
using System.Runtime.InteropServices;

namespace Chilkat {
	/// <summary>
	/// Event arguments for downloading FTP directory trees.
	/// </summary>
	public class FtpTreeEventArgs : EventArgs, IDisposable
	{
		/// <summary>
		/// Holds a managed copy of the path, so Path stays readable after the native buffer it came
		/// from goes away.
		/// </summary>
		private String m_path;
		private bool m_skip;
		private long m_numBytes;

		public unsafe FtpTreeEventArgs(sbyte *path, long numBytes)
		{
			this.m_path = CkMarshal.Utf8ToString(path);
			this.m_numBytes = numBytes;
			// Skip starts false, so a file is downloaded unless a handler sets Skip to true.
			this.m_skip = false;
		}

		public unsafe FtpTreeEventArgs(sbyte *path)
		{
			this.m_path = CkMarshal.Utf8ToString(path);
			// When built from a path only, NumBytes reads 0.
			this.m_numBytes = 0;
			this.m_skip = false;
		}

		private void ReleaseResources()
		{
		}

		/// <summary>
		/// The path of the file to be downloaded or not.
		/// </summary>
		public String Path
		{
			get { return this.m_path; }
		}

		/// <summary>
		/// The number of bytes in the file.
		/// </summary>
		public long NumBytes
		{
			get { return this.m_numBytes; }
		}

		/// <summary>
		/// Set to true to skip downloading the file named in Path.
		/// </summary>
		public bool Skip
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return this.m_skip; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { this.m_skip = value; }
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) {
				this.ReleaseResources();
			}
		}

		/// <summary>
		/// Releases the resources held by this object.
		/// </summary>
		public void Dispose()
		{
			// There is no finalizer here, and ReleaseResources holds nothing native.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
