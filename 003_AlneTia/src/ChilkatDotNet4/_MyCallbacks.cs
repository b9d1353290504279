/*
 * Defines an internal struct that native interop sees as a fixed 32-byte block.
 */
namespace Chilkat {
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;
	
	#pragma warning disable 1591

	/// <summary>
	/// Size pads the single 8-byte long field out to 32 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	internal struct _Pkcs11Callback {
		long jce;
	}

	#pragma warning restore 1591
}
