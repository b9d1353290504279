/*
 * StreamConnector holds no state: its constructor and its release and dispose methods have empty
 * bodies, so disposing one frees nothing.
 */
using System;
using System.Runtime.InteropServices;



using System.Runtime.ExceptionServices;

namespace Chilkat {
	/// <summary>
	/// CLASS: StreamConnector
	/// </summary>
	public class StreamConnector : IDisposable {
		/// <summary>
		/// Default constructor.
		/// </summary>
		public StreamConnector()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		private void ReleaseManaged() {
		}

		[HandleProcessCorruptedStateExceptions]
		private void ReleaseNative() {
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
		}

		/// <summary>
		/// Dispose pattern.
		/// </summary>
    	public void Dispose() {
        	// Passing true calls the virtual overload, so a subclass that overrides it can release
        	// its resources.
        	Dispose(true);
        	GC.SuppressFinalize(this);
    	}
	}
}
