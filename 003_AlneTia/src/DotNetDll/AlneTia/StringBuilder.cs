using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Chilkat {

	/// <summary>
	/// Chilkat StringBuilder Component
	/// </summary>
	public partial class StringBuilder : System.IDisposable 
		{

		/// <summary>
		/// Every locked method refuses a native object whose m_magic differs from this value. It
		/// returns its default without calling into native code or updating LastMethodSuccess.
		/// </summary>
		private const int m_magicValue = -1726921558;
		private object m_lockImpl;
		unsafe private ClsStringBuilder* m_impl;

	/// <summary>
	/// Wraps an existing native object rather than creating one. A null impl leaves every member
	/// returning its default.
	/// </summary>
	unsafe public StringBuilder(void* impl)
	    {
	    m_impl = (ClsStringBuilder*)impl;
	    m_lockImpl = new object();
	    if (m_impl != null) { Module1.atq((RefCountedObject*)m_impl); }
	    Module1.so = 71;
	    }

	unsafe public StringBuilder()
	    {
	    m_lockImpl = new object();
	    ClsStringBuilder* tmp = Module1.hjx();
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
	/// Indicates whether or not at least one emoji sequence is present in the string.
	/// </summary>
	unsafe public bool HasEmojis
	    {
		    // Properties take no lock, unlike the methods below, so a read can overlap a method
		    // running on another thread.
		    get {
			    if (m_impl == null) { return (bool)false; }
			    return Module1.hjw(m_impl);
			}
	    }

	/// <summary>
	/// If the string is "true", "yes", "on", "1", "false", "no", "off", "0" or an empty string, then the value of this property is the int representation, where "true", "yes", "on", and "1", are considered true (or 1) and the rest are false (0).
	/// </summary>
	unsafe public int IntValue
	    {
		    // 0 comes back both for a null impl and for a false-like string, so 0 does not show
		    // which case occurred.
		    get {
			    if (m_impl == null) { return 0; }
			    return Module1.hjv(m_impl);
			}
		    // Does nothing when impl is null, and never updates LastMethodSuccess.
		    set { if (m_impl != null) { Module1.hju(m_impl, value); } }
	    }

	/// <summary>
	/// True if the string is base64, otherwise false.
	/// </summary>
	unsafe public bool IsBase64
	    {
		    get {
			    if (m_impl == null) { return (bool)false; }
			    return Module1.hjt(m_impl);
			}
	    }

	/// <summary>
	/// True if the last method called on this object instance was successful, otherwise false.
	/// </summary>
	unsafe public bool LastMethodSuccess
	    {
	    get {
		if (m_impl == null) { return (bool)false; }
		return Module1.asq((ClsBase*)m_impl);
		}
		[param:MarshalAs(UnmanagedType.U1)]
	    set { if (m_impl != null) { Module1.asp((ClsBase*)m_impl, value); }  }
	    }

	/// <summary>
	/// The number C#'s "String.Length" property would have if the contained string were assigned to a System.String.
	/// </summary>
	unsafe public int Length
	    {
		    // Counts UTF-16 code units as System.String does: "a" followed by U+1F600 gives 3,
		    // since that code point is stored as a surrogate pair.
		    get {
			    if (m_impl == null) { return 0; }
			    return Module1.hjs(m_impl);
			}
	    }

		/// <summary>
		/// Appends the int value as a string to the object.
		/// </summary>
		unsafe public bool AppendInt(int value)
		    {
		    // Each early return exits the monitor itself. Every path out must release it, or later
		    // calls on this object block.
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    // Cleared before the call so the flag reads false while the call runs, and stays false
		    // if the call never returns normally.
		    m_impl->m_lastMethodSuccess = false;
		    bool tmp = Module1.hjo(m_impl, value);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }

		/// <summary>
		/// Appends the int64 value as a string to the object.
		/// </summary>
		unsafe public bool AppendInt64(long value)
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    m_impl->m_lastMethodSuccess = false;
		    bool tmp = Module1.hjn(m_impl, value);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }

		/// <summary>
		/// Appends a newly generated UUID string (i.e. a random UUID).
		/// UUID's with "Version 4" and "Variant 1". A UUID is represented as a sequence
		/// of hexadecimal digits, in groups separated by hyphens. The syntax of a version
		/// 4 UUID is xxxxxxxx-xxxx-Mxxx-Nxxx-xxxxxxxxxxxx, where M is 4, and N is 8, 9, A, or B.
		/// 
		/// Multiple UUIDs generated here do not repeat.
		/// </summary>
		unsafe public bool AppendUuid([MarshalAs(UnmanagedType.U1)] bool lowerCase)
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    m_impl->m_lastMethodSuccess = false;
		    // lowerCase only picks the case of the hex digits. The layout is always 36 characters:
		    // 32 hex digits plus 4 hyphens.
		    bool tmp = Module1.hji(m_impl, (bool)lowerCase);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }

		/// <summary>
		/// Appends a newly generated version 7 UUID string.
		/// A UUID is represented as a sequence of hexadecimal digits, in groups separated by hyphens.
		/// </summary>
		unsafe public bool AppendUuid7([MarshalAs(UnmanagedType.U1)] bool lowerCase)
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    m_impl->m_lastMethodSuccess = false;
		    // Same 36-character hyphenated layout as AppendUuid. lowerCase again affects only
		    // letter case.
		    bool tmp = Module1.hjh(m_impl, (bool)lowerCase);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }

		/// <summary>
		/// Clears the string.
		/// </summary>
		unsafe public void Clear()
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return; }
		    m_impl->m_lastMethodSuccess = false;
		    Module1.hjg(m_impl);
		    // There is no result to check, so success is recorded as soon as the native call
		    // returns.
		    m_impl->m_lastMethodSuccess = (bool)true;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return;
		
		    }

		/// <summary>
		/// HTML decodes the string (HTML entities are converted into the characters they represent).
		/// </summary>
		unsafe public bool EntityDecode()
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    m_impl->m_lastMethodSuccess = false;
		    bool tmp = Module1.hix(m_impl);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }

		/// <summary>
		/// Transforms an HTML string into a markdown representation
		/// </summary>
		unsafe public bool HtmlToMarkdown()
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    m_impl->m_lastMethodSuccess = false;
		    bool tmp = Module1.hil(m_impl);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }

		/// <summary>
		/// Obfuscates the contained string.
		/// </summary>
		unsafe public void Obfuscate()
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return; }
		    m_impl->m_lastMethodSuccess = false;
		    Module1.hif(m_impl);
		    m_impl->m_lastMethodSuccess = (bool)true;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return;
		
		    }

		/// <summary>
		/// Decodes a Punycode ascii string (for internationalized domain names - RFC 3490).
		/// </summary>
		unsafe public bool PunyDecode()
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    m_impl->m_lastMethodSuccess = false;
		    bool tmp = Module1.hid(m_impl);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }


		/// <summary>
		/// Encode to an ascii string using Punycode (for internationalized domain names - RFC 3490)
		/// Note: Only Unicode characters U+0080 and greater are encoded (i.e. only non-ascii characters).
		/// If the input string is already all ascii, then it is returned unchanged.
		/// All ascii chars less than 0x80, are returned unchanged.
		/// 
		/// </summary>
		unsafe public bool PunyEncode()
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    m_impl->m_lastMethodSuccess = false;
		    // Per the summary, an all-ASCII string such as "example.com" comes back unchanged, and
		    // that still counts as success.
		    bool tmp = Module1.hic(m_impl);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }


		/// <summary>
		/// Replaces all UTF-8 characters containing accents with equivalent ascii chars.
		/// </summary>
		unsafe public bool RemoveAccents()
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    m_impl->m_lastMethodSuccess = false;
		    bool tmp = Module1.hhz(m_impl);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }


		/// <summary>
		/// Remove characters starting at a specific index based on indexing by Unicode code points. 
		/// Each emoji consists of possibly more than one Unicode code point. Each counts as a 1 character when calculating 
		/// the index. If this method is called on a string without emojis, the behavior is identical to CkString.removeCharsAt.
		/// </summary>
		unsafe public bool RemoveCharsAt(int startIndex, int numChars)
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    m_impl->m_lastMethodSuccess = false;
		    // startIndex and numChars count code points, with each emoji as one, whereas Length
		    // counts UTF-16 units. An index taken from Length can therefore land past the intended
		    // spot once emojis precede it.
		    bool tmp = Module1.hhw(m_impl, startIndex, numChars);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }

		/// <summary>
		/// Remove emojis (if present) from the contained string. If no emojis are present, the contained string is unchanged.
		/// </summary>
		unsafe public void RemoveEmojis()
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return; }
		    m_impl->m_lastMethodSuccess = false;
		    Module1.hhv(m_impl);
		    // Recorded as success even when no emoji was present and nothing was removed.
		    m_impl->m_lastMethodSuccess = (bool)true;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return;
		
		    }

		/// <summary>
		/// Clears the string, except the internal buffer is first overwritten with zeros before being returned to the heap. This is intended for clearing memory that contains sensitive or secret data.
		/// </summary>
		unsafe public void SecureClear()
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return; }
		    m_impl->m_lastMethodSuccess = false;
		    Module1.hhl(m_impl);
		    // Unlike BinData.SecureClear this returns nothing. Success is recorded whenever the
		    // native call returns.
		    m_impl->m_lastMethodSuccess = (bool)true;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return;
		
		    }


		/// <summary>
		/// Truncates the string to numChars number of characters.
		/// </summary>
		unsafe public bool Shorten(int numChars)
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    m_impl->m_lastMethodSuccess = false;
		    bool tmp = Module1.hhi(m_impl, numChars);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }

		/// <summary>
		/// Converts all line endings to CRLF.
		/// </summary>
		unsafe public bool ToCRLF()
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    m_impl->m_lastMethodSuccess = false;
		    // Example: "a\nb" becomes "a\r\nb". Text already using CRLF is the expected no-change
		    // case.
		    bool tmp = Module1.hhg(m_impl);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }


		/// <summary>
		/// Converts all line endings to LF.
		/// </summary>
		unsafe public bool ToLF()
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    m_impl->m_lastMethodSuccess = false;
		    // Example: "a\r\nb" becomes "a\nb".
		    bool tmp = Module1.hhf(m_impl);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }

		/// <summary>
		/// Converts all characters to lowercase.
		/// </summary>
		unsafe public bool ToLowercase()
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    m_impl->m_lastMethodSuccess = false;
		    bool tmp = Module1.hhe(m_impl);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }


		/// <summary>
		/// Converts all characters to uppercase.
		/// </summary>
		unsafe public bool ToUppercase()
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    m_impl->m_lastMethodSuccess = false;
		    bool tmp = Module1.hhd(m_impl);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }


		/// <summary>
		/// Trims leading and trailing whitespace characters.
		/// </summary>
		unsafe public bool Trim()
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    m_impl->m_lastMethodSuccess = false;
		    // Example: "  x  " becomes "x".
		    bool tmp = Module1.hhc(m_impl);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }


		/// <summary>
		/// Replaces all occurrences of 2 or more contiguous spaces with a single space.
		/// </summary>
		unsafe public bool TrimInsideSpaces()
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return (bool)false; }
		    m_impl->m_lastMethodSuccess = false;
		    // Example: "a   b  c" becomes "a b c"; single spaces are left alone.
		    bool tmp = Module1.hhb(m_impl);
		    m_impl->m_lastMethodSuccess = tmp;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return tmp;
		    }

		/// <summary>
		/// The inverse of Obfuscate.
		/// </summary>
		unsafe public void Unobfuscate()
		    {
		    System.Threading.Monitor.Enter(this.m_lockImpl);
		    if (m_impl == null) { System.Threading.Monitor.Exit(this.m_lockImpl); return; }
		    if (m_impl->m_magic != m_magicValue) { System.Threading.Monitor.Exit(this.m_lockImpl); return; }
		    m_impl->m_lastMethodSuccess = false;
		    Module1.hha(m_impl);
		    m_impl->m_lastMethodSuccess = (bool)true;
		    System.Threading.Monitor.Exit(this.m_lockImpl);
		    return;
		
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
				ios();
			    }
		    } else {
			    unsafe {
				    iot();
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
