using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Chilkat {
	/// <summary>
	/// Chilkat BinData Component
	/// </summary>
	public partial class BinData : System.IDisposable 
		{

		/// <summary>
		/// Every locked method compares the native object's m_magic with this value. On a mismatch
		/// it returns its failure default without calling into native code and without touching
		/// LastMethodSuccess.
		/// </summary>
		private const int m_magicValue = -1726921558;
		private object m_lockImpl;
		/// <summary>
		/// Null is a valid state. Every member checks for it and returns a default (false, 0, -1 or
		/// nothing) instead of dereferencing.
		/// </summary>
		unsafe private ClsBinData* m_impl;

	/// <summary>
	/// Wraps an existing native object rather than creating one. A null impl yields a wrapper whose
	/// members all return their defaults.
	/// </summary>
	unsafe public BinData(void* impl)
	    {
	    m_impl = (ClsBinData*)impl;
	    m_lockImpl = new object();
	    if (m_impl != null) { Module1.atq((RefCountedObject*)m_impl); }
	    Module1.so = 71;
	    }

	unsafe public BinData()
	    {
	    m_lockImpl = new object();
	    ClsBinData* tmp = Module1.azu();
	    m_impl = tmp;
	    if (m_impl != null) { Module1.atq((RefCountedObject*)m_impl); }
	    Module1.so = 71;
	    }

		/// <summary>
		/// Returns the native impl pointer. Can be used to create a pointer to a C++ object.
		/// Do not attempt to use the value unless you know what it is.
		/// 
		/// WARNING: This method is internal only.  Internal methods may change at any time.
		/// </summary>
		unsafe public void* getImpl()
		    { return m_impl; }

	/// <summary>
	/// True if the last method called on this object instance was successful, otherwise false.
	/// </summary>
	unsafe public bool LastMethodSuccess
	    {
	    // Properties take no lock, unlike the methods below, so a read here can overlap a method
	    // running on another thread.
	    get {
		// A null impl gives false without anything having been called, so false here does not by
		// itself mean an operation failed.
		if (m_impl == null) { return (bool)false; }
		return Module1.asq((ClsBase*)m_impl);
		}
		[param:MarshalAs(UnmanagedType.U1)]
	    set { if (m_impl != null) { Module1.asp((ClsBase*)m_impl, value); }  }
	    }

	/// <summary>
	/// The number of bytes currently held in this object.
	/// </summary>
	unsafe public int NumBytes
	    {
		    get {
			    if (m_impl == null) { return 0; }
			    return Module1.azt(m_impl);
			}
	    }

		/// <summary>
		/// Appends a single byte to the end.
		/// </summary>
		unsafe public bool AppendByte(int byteValue)
		    {
		    // Each early return below exits the monitor itself. Every path out of the method must
		    // release it, or later calls on this object block.
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    // Cleared before the call so the flag reads false while the call runs, and stays false
		    // if the call never returns normally.
		    m_impl->m_lastMethodSuccess = false;
		    bool tmp = Module1.azp(m_impl, byteValue);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }


		/// <summary>
		/// The 2-byte integer to append.
		/// </summary>
		unsafe public bool AppendInt2(int value, [MarshalAs(UnmanagedType.U1)] bool littleEndian)
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    m_impl->m_lastMethodSuccess = false;
		    // With littleEndian true the low byte goes first: 0x1234 appends 0x34 then 0x12. With
		    // false it appends 0x12 then 0x34.
		    bool tmp = Module1.azk(m_impl, value, (bool)littleEndian);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }


		/// <summary>
		/// The 4-byte integer to append.
		/// </summary>
		unsafe public bool AppendInt4(int value, [MarshalAs(UnmanagedType.U1)] bool littleEndian)
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    m_impl->m_lastMethodSuccess = false;
		    // 0x01020304 appends 04 03 02 01 when littleEndian is true, and 01 02 03 04 when
		    // false.
		    bool tmp = Module1.azj(m_impl, value, (bool)littleEndian);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }

		/// <summary>
		/// Reverses the bytes in each contiguous chunk of N bytes, where N
		/// is the value of the size argument. This method allows
		/// sixteen, eight, four, and two byte ordering to be
		/// reversed. The size argument must have
		/// a value matching one of these values: 2, 4, 8, or 16. If the
		/// size is two, then every pair of bytes is reversed. If the
		/// size is four, then every group of four bytes is reversed.
		/// If the size is eight, every group of eight bytes is reversed.
		/// If the size is sixteen, every group of 16 bytes is reversed.
		/// </summary>
		unsafe public void ByteSwap(int size)
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return; }
		    m_impl->m_lastMethodSuccess = false;
		    // With size 2, bytes 01 02 03 04 become 02 01 04 03. With size 4 they become 04 03 02
		    // 01.
		    Module1.azf(m_impl, size);
		    // There is no result to check, so success is recorded whenever the native call
		    // returns, whatever size was passed.
		    m_impl->m_lastMethodSuccess = (bool)true;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return;
		
		    }

		/// <summary>
		/// Clears the binary data so that NumBytes = 0.
		/// </summary>
		unsafe public bool Clear()
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    m_impl->m_lastMethodSuccess = false;
		    bool tmp = Module1.azd(m_impl);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }


		/// <summary>
		/// Returns the byte (as an int value between 0 and 255) at the given index.
		/// The first byte is at index 0. The NumBytes property contains the number of bytes.
		/// </summary>
		unsafe public int GetByte(int index)
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    // -1 also comes back for a null impl or a failed magic check, and then
		    // LastMethodSuccess keeps its previous value.
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return -1; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return -1; }
		    m_impl->m_lastMethodSuccess = false;
		    int tmp = Module1.ayy(m_impl, index);
		    bool tmpb = true;
		    // A negative native result is the only failure signal; 0 through 255 are byte values.
		    if (tmp < 0) { tmpb = false; }
		    m_impl->m_lastMethodSuccess = tmpb;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }


		/// <summary>
		/// The 2-byte integer to get (interpreted as an unsigned value).
		/// </summary>
		unsafe public int GetInt2(int index, [MarshalAs(UnmanagedType.U1)] bool littleEndian)
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return -1; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return -1; }
		    m_impl->m_lastMethodSuccess = false;
		    int tmp = Module1.ayr(m_impl, index, (bool)littleEndian);
		    // Recorded as true for any returned value, so LastMethodSuccess cannot separate a
		    // failed read from real data.
		    m_impl->m_lastMethodSuccess = (bool)true;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		
		    }


		/// <summary>
		/// Gets the 4-byte signed integer at the given offset.
		/// </summary>
		unsafe public int GetInt4(int index, [MarshalAs(UnmanagedType.U1)] bool littleEndian)
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    // -1 is also a legitimate 4-byte signed value, so the return alone cannot tell this
		    // default from data.
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return -1; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return -1; }
		    m_impl->m_lastMethodSuccess = false;
		    int tmp = Module1.ayq(m_impl, index, (bool)littleEndian);
		    m_impl->m_lastMethodSuccess = (bool)true;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		
		    }


		/// <summary>
		/// Gets the 2-byte unsigned integer at the given offset.
		/// </summary>
		unsafe public uint GetUInt2(int index, [MarshalAs(UnmanagedType.U1)] bool littleEndian)
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    // 0 is also a valid unsigned value, so the return alone cannot tell this default from
		    // data.
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (uint)0; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (uint)0; }
		    m_impl->m_lastMethodSuccess = false;
		    uint tmp = Module1.ayn(m_impl, index, (bool)littleEndian);
		    m_impl->m_lastMethodSuccess = (bool)true;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		
		    }


		/// <summary>
		/// Gets the 4-byte unsigned integer at the given offset.
		/// </summary>
		unsafe public uint GetUInt4(int index, [MarshalAs(UnmanagedType.U1)] bool littleEndian)
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (uint)0; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (uint)0; }
		    m_impl->m_lastMethodSuccess = false;
		    uint tmp = Module1.aym(m_impl, index, (bool)littleEndian);
		    m_impl->m_lastMethodSuccess = (bool)true;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		
		    }

		/// <summary>
		/// Returns true if the bytes represent valid UTF-8. Otherwise, returns false (indicating that bytes represent another character set encoding, such as ANSI).
		/// </summary>
		unsafe public bool IsValidUtf8()
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    m_impl->m_lastMethodSuccess = false;
		    bool tmp = Module1.ayl(m_impl);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }


		/// <summary>
		/// Removes bytes of a specific value. The value is between 0 and 255.
		/// </summary>
		unsafe public void RemoveByteVal(int value)
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return; }
		    m_impl->m_lastMethodSuccess = false;
		    Module1.ayh(m_impl, value);
		    // Recorded as success whether or not any byte matched the value.
		    m_impl->m_lastMethodSuccess = (bool)true;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return;
		    }

		/// <summary>
		/// Removes the number of bytes (numBytes) starting at the byte offset (inclusively).
		/// </summary>
		unsafe public bool RemoveChunk(int offset, int numBytes)
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    m_impl->m_lastMethodSuccess = false;
		    bool tmp = Module1.ayg(m_impl, offset, numBytes);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }

		/// <summary>
		/// Features the same operation as Clear, except the existing memory is first overwritten with zeros before being returned to the heap. This is intended for clearing memory that contains sensitive or secret data.
		/// </summary>
		unsafe public bool SecureClear()
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    m_impl->m_lastMethodSuccess = false;
		    bool tmp = Module1.ayf(m_impl);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }


		/// <summary>
		/// Releases the internal C++ object.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		    {
		    // Dispose() passes true. The false branch is for a release not made through Dispose().
		    if (disposing) {
			    unsafe {
				ioq();
			    }
		    } else {
			    unsafe {
				    ior();
				}
		    }
		}

		/// <summary>
		/// Called to dispose of the internal C++ object.
		/// </summary>
		public void Dispose()
		    {
		    Dispose(true);
		    // Stops the GC from finalizing this object later, so the native release is not
		    // repeated through the other branch.
		    System.GC.SuppressFinalize(this); 
		    }

	}
}
