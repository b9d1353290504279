// This class is used for event callbacks.
namespace Chilkat {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

/// <summary>
/// Holds a byte count and rate fixed at construction. Dispose only calls the empty ReleaseManaged,
/// so disposing releases nothing.
/// </summary>
public class DataRateEventArgs : EventArgs, IDisposable {

	// member variables
	long m_byteCount;
	uint m_bytesPerSec;

	// constructor
	public DataRateEventArgs(long byteCount, uint bytesPerSec) {
		m_byteCount = byteCount;
		m_bytesPerSec = bytesPerSec;
	}

	private void ReleaseManaged() {
	}

	// properties

	
	// Wrapper for long ByteCount
	public long ByteCount {
		get { return m_byteCount; }
		
		
	}
	
	// Wrapper for unsigned int BytesPerSec
	public uint BytesPerSec {
		get { return m_bytesPerSec; }
		
		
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
