/*
 * Holds one email's header fields as event data. The constructor decodes six UTF-8 native strings
 * once, and the read-only properties return those stored strings and the size.
 */
using System;
using Chilkat;
using System.Runtime.InteropServices;

namespace Chilkat
{
	public class EmailEventArgs : System.EventArgs, IDisposable
	{
		private string m_subject;
		private string m_fromName;
		private string m_fromAddr;
		private string m_uidl;
		private string m_date;
		private string m_returnPath;
		private int m_size;

		/// <summary>
		/// The parameter order differs from the field order: s1 is the subject, s2 the from
		/// address, s3 the from name, s4 the return path, s5 the date and s6 the uidl. Swapping
		/// pointers at a call site mislabels fields without any error.
		/// </summary>
		public unsafe EmailEventArgs(sbyte* s1, sbyte* s2, sbyte* s3,
			sbyte* s4, sbyte* s5, sbyte* s6, int sz)
		{
			m_size = sz;
			m_subject = CkMarshal.Utf8ToString(s1);
			m_fromName = CkMarshal.Utf8ToString(s3);
			m_fromAddr = CkMarshal.Utf8ToString(s2);
			m_uidl = CkMarshal.Utf8ToString(s6);
			m_date = CkMarshal.Utf8ToString(s5);
			m_returnPath = CkMarshal.Utf8ToString(s4);
		}

		private void DisposeManaged()
		{
		}

		public string Subject {
			get { return m_subject; }
		}

		public string FromName {
			get { return m_fromName; }
		}

		public string FromAddr {
			get { return m_fromAddr; }
		}

		public string Uidl {
			get { return m_uidl; }
		}

		public string ReturnPath {
			get { return m_returnPath; }
		}

		public string Date {
			get { return m_date; }
		}

		/// <summary>
		/// Returns the sz value given to the constructor, unchanged.
		/// </summary>
		public int Size {
			get { return m_size; }
		}

		/// <summary>
		/// A_0 is true when called from Dispose(), and then DisposeManaged runs; with false the
		/// method does nothing.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0) {
				this.DisposeManaged();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
		}
	}

}
