// This class is used for event callbacks.
namespace Chilkat {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

/// <summary>
/// Carries only a success flag fixed at construction. Dispose calls the empty ReleaseManaged, so
/// there is nothing to release.
/// </summary>
public class StatusEventArgs : EventArgs, IDisposable {

	// member variables
	bool m_success;

	// constructor
	public StatusEventArgs([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool success) {
		m_success = success;
	}

	private void ReleaseManaged() {
	}


	// properties

	
	// Wrapper for bool Success
	public bool Success {
		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return m_success; }
		
		
	}
	
	// void Dispose(bool A_0)
	protected virtual  void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
	{
		if (A_0)
		{
			ReleaseManaged();
		}
	}

	// Wrapper for void Dispose()
	public void Dispose() {
		this.Dispose(true);
		System.GC.SuppressFinalize(this);
	}
}

}
