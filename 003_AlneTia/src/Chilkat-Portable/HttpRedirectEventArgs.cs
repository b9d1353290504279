// This class is used for event callbacks.
namespace Chilkat {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

public class HttpRedirectEventArgs : EventArgs, IDisposable {

	// member variables
	string m_originalUrl;
	string m_redirectUrl;
	/// <summary>
	/// Abort starts false and is the only member a handler can change.
	/// </summary>
	bool m_abort;

	// constructor
	public unsafe HttpRedirectEventArgs(sbyte* originalUrl, sbyte* redirectUrl) {
		m_abort = false;
		// Both URLs are converted from native UTF-8 to managed strings here, so the object keeps
		// no native pointers after construction.
		m_originalUrl = Chilkat.CkMarshal.Utf8ToString(originalUrl);
		m_redirectUrl = Chilkat.CkMarshal.Utf8ToString(redirectUrl);
	}

	private void ReleaseManaged() {
	}

	// properties

	
	// Wrapper for char* OriginalUrl
	public string OriginalUrl {
		get { return m_originalUrl; }
		
		
	}
	
	// Wrapper for char* RedirectUrl
	public string RedirectUrl {
		get { return m_redirectUrl; }
		
		
	}
	
	// bool Abort
	public bool Abort
	{
		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return m_abort; }
		[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set { m_abort = value; }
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
