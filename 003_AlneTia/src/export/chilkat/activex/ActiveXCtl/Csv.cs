namespace Chilkat {
	using System;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	/// <summary>
	///  
	/// 
	///  Represents a CSV formatted text document. Parses CSV into an internal
	///             redefinable row/column structure.
	///  
	/// 
	/// </summary>
	public partial class Csv : System.IDisposable
	{
		/// <summary>
		/// Guards the native object for the method calls below. The property accessors never take
		/// it.
		/// </summary>
		internal object m_lockImpl;


		// Pointer to the external C++ implementation that is
		//  wrapped
		unsafe internal ClsCsv *m_impl;

		
		//  Constructor
		unsafe public Csv(void *impl)
		{
			// Wraps an existing native pointer instead of creating one. Null is accepted; every
			// member then falls back to false, 0 or -1 and setters do nothing.
			m_impl = (ClsCsv *)impl;
			m_lockImpl = new Object();
			if (m_impl != null) {
				// Only a non-null pointer is passed on, cast to RefCountedObject.
				Module1.atq((RefCountedObject *)m_impl);
			}
			Module1.so = 71;	
		}

		//  Default Constructor
		unsafe public Csv()
		{
			m_lockImpl = new Object();
			// The new native object comes from Module1.cao. If it yields null, the instance stays
			// usable but inert, as with the pointer constructor.
			ClsCsv *tmp = Module1.cao();
			m_impl = tmp;
			if (m_impl != null) {
				Module1.atq((RefCountedObject *)m_impl);
			}
			Module1.so = 71;	
		}

		/// <summary>
		/// Hands out the raw native pointer without locking. The caller must not use it after this
		/// instance is disposed.
		/// </summary>
		unsafe public void *getImpl()
		{
			void *retval;
			retval = (void *)m_impl;
			return retval;	
		}

		// If 1 (true), the values loaded are automatically trimmed of leading and
		/// trailing spaces.
		unsafe public bool AutoTrim {
			[return : MarshalAs(UnmanagedType.U1)]
			get{
				// Property getters read native state without m_lockImpl and without the marker
				// check that the methods perform.
				if (m_impl == null) {
					return false;
				}
				bool r = Module1.can(m_impl);
				return r;
			}
			[param : MarshalAs(UnmanagedType.U1)]
			set{
				// With no native object the assignment is silently dropped, so a later read
				// returns false rather than the value set.
				if (m_impl != null) {
					Module1.cam(m_impl,value);
				}
			}
		}

		unsafe public bool Crlf {
			[return : MarshalAs(UnmanagedType.U1)]
			get{
				if (m_impl == null) {
					return false;
				}
				bool r = Module1.cal(m_impl);
				return r;
			}
			[param : MarshalAs(UnmanagedType.U1)]
			set{
				if (m_impl != null) {
					Module1.cak(m_impl,value);
				}
			}
		}

		/// <summary>
		///  
		/// 
		///  If 1 (true), then quoted values are allowed, otherwise quoted values are NOT
		///             allowed and the quote characters are taken as literals.
		///  
		/// 
		/// </summary>
		unsafe public bool EnableQuotes {
			[return : MarshalAs(UnmanagedType.U1)]
			get{
				if (m_impl == null) {
					return false;
				}
				bool r = Module1.cah(m_impl);
				return r;
			}
			[param : MarshalAs(UnmanagedType.U1)]
			set{
				if (m_impl != null) {
					Module1.cag(m_impl,value);
				}
			}
		}

		/// <summary>
		///  
		/// 
		///  If 1 (true), then a backslash character within a quoted string indicates that
		///             the next character should be treated literally. For example, the 2-character
		///             sequence "\&quot;" would be treated as a single literal quote character
		///             embedded in the value. If 0 (false), then a backslash is always interpreted as a
		///             literal backslash character.
		///  
		/// 
		/// </summary>
		unsafe public bool EscapeBackslash {
			[return : MarshalAs(UnmanagedType.U1)]
			get{
				if (m_impl == null) {
					return false;
				}
				bool r = Module1.caf(m_impl);
				return r;
			}
			[param : MarshalAs(UnmanagedType.U1)]
			set{
				if (m_impl != null) {
					Module1.cae(m_impl,value);
				}
			}
		}

		/// <summary>
		///  
		/// 
		///  If 1 (true), indicates that the first row in a CSV document consists of Column
		///             names. If 0 (false), the first row is treated just like any other row
		///             containing data values.
		///  
		/// 
		/// </summary>
		unsafe public bool HasColumnNames {
			[return : MarshalAs(UnmanagedType.U1)]
			get{
				if (m_impl == null) {
					return false;
				}
				bool r = Module1.cad(m_impl);
				return r;
			}
			[param : MarshalAs(UnmanagedType.U1)]
			set{
				if (m_impl != null) {
					Module1.cac(m_impl,value);
				}
			}
		}

		/// <summary>
		///  
		/// 
		///  This property is set to true or false depending on whether the last method call was successful. 
		///              It is reset to false when a method is called, and then set to true upon successful
		///             completion of the method.
		///  
		/// 
		/// </summary>
		unsafe public bool LastMethodSuccess {
			[return : MarshalAs(UnmanagedType.U1)]
			get{
				if (m_impl == null) {
					return false;
				}
				// Reads through the ClsBase view of the same pointer rather than the ClsCsv one.
				bool r = Module1.asq((ClsBase *)m_impl);
				return r;
			}
			[param : MarshalAs(UnmanagedType.U1)]
			set{
				if (m_impl != null) {
					Module1.asp((ClsBase *)m_impl,value);
				}
			}
		}

		/// <summary>
		///  
		/// 
		///  Return the total number of columns in the currently loaded CSV file.
		///  
		/// 
		/// </summary>
		unsafe public int NumColumns {
			get{
				if (m_impl == null) {
					// 0 here can mean either an empty document or no native object at all.
					return 0;
				}
				int r = Module1.cab(m_impl);
				return r;
			}
		}

		/// <summary>
		///  
		/// 
		///  Return the total number of rows in the currently loaded CSV file.
		///  
		/// 
		/// </summary>
		unsafe public int NumRows {
			get{
				if (m_impl == null) {
					return 0;
				}
				int r = Module1.caa(m_impl);
				return r;
			}
		}

		/// <summary>
		///  
		/// 
		///  Deletes an entire column (from all rows) in the CSV.
		/// 
		///  If HasColumnNames is true, the column containing the
		///  column name is also deleted.
		///  
		/// 
		/// </summary>
		/// <param name="index">Zero-based index of the column to be deleted.</param>
		/// <returns>true for success, false for failure.</returns>
		[return : MarshalAs(UnmanagedType.U1)]
		unsafe public bool DeleteColumn(int index)
		{
			// Every exit path must call Monitor.Exit on m_lockImpl before returning. A new early
			// return without it would leave the lock held and block later calls on this instance.
			System.Threading.Monitor.Enter(this.m_lockImpl);
			if (m_impl == null) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return false;
			}
			// The management code will automatically reject calls if the object is disposed. 
			if (*((int *)m_impl + 688/4) != -1726921558) {
				// The marker is read as an int at byte offset 688 (688/4 = 172 ints into the
				// object). Any other value makes the call return false without reaching native
				// code or touching the flag byte.
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return false;
			}
			*((sbyte *)m_impl + 692) = (sbyte)0;
			bool result;
			// The flag byte at offset 692 is cleared just before this call and rewritten from its
			// result right after, so a failed or refused delete leaves it at 0. Keep the clear
			// ahead of the call or a stale 1 from an earlier call would survive a failure.
			result = Module1.bzx(m_impl,index);
			*((sbyte *)((void *)m_impl) + 692) = (sbyte)(result ? 1 : 0);
			System.Threading.Monitor.Exit(this.m_lockImpl);
			return result;
		}

		/// <summary>
		///  
		/// 
		///  Deletes a row in the CSV.
		/// 
		///  If HasColumnNames is true, and the first row is deleted,
		///  this effectively changes the column names.
		///  
		/// 
		/// </summary>
		/// <param name="index">Zero-based index of the row to be deleted.</param>
		/// <returns>true for success, false for failure.</returns>
		[return : MarshalAs(UnmanagedType.U1)]
		unsafe public bool DeleteRow(int index)
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			if (m_impl == null) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return false;
			}
			// The management code will automatically reject calls if the object is disposed. 
			if (*((int *)m_impl + 688/4) != -1726921558) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return false;
			}
			*((sbyte *)m_impl + 692) = (sbyte)0;
			bool result;
			// Deleting row 0 while HasColumnNames is true changes the column names, so read names
			// again after such a call.
			result = Module1.bzv(m_impl,index);
			*((sbyte *)((void *)m_impl) + 692) = (sbyte)(result ? 1 : 0);
			System.Threading.Monitor.Exit(this.m_lockImpl);
			return result;
		}

		/// <summary>
		///  
		/// 
		///  Returns the number of columns in the specified row.
		///  
		/// 
		/// </summary>
		/// <param name="row">Zero-based index of the row.</param>
		unsafe public int GetNumCols(int row)
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			if (m_impl == null) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				// -1 rather than 0 is returned when there is no object or the marker check fails,
				// so callers can tell that apart from a row with zero columns.
				return -1;
			}
			// The management code will automatically reject calls if the object is disposed. 
			if (*((int *)m_impl + 688/4) != -1726921558) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return -1;
			}
			*((sbyte *)m_impl + 692) = (sbyte)0;
			int result;
			// Unlike the bool methods, this always stores 1 in the flag byte afterwards, whatever
			// count comes back.
			result = Module1.bzq(m_impl,row);
			*((sbyte *)((void *)m_impl) + 692) = (sbyte)1;
			System.Threading.Monitor.Exit(this.m_lockImpl);
			return result;
		}

		/// <summary>
		///  
		/// 
		///  Inserts a new column into the CSV.
		/// 
		///  If HasColumnNames is true, and the index is 0, this effectively
		///  changes the column names.
		///  
		/// 
		/// </summary>
		/// <param name="index">Zero-based index where the new column should be inserted.</param>
		/// <returns>true for success, false for failure.</returns>
		[return : MarshalAs(UnmanagedType.U1)]
		unsafe public bool InsertColumn(int index)
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			if (m_impl == null) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return false;
			}
			// The management code will automatically reject calls if the object is disposed. 
			if (*((int *)m_impl + 688/4) != -1726921558) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return false;
			}
			*((sbyte *)m_impl + 692) = (sbyte)0;
			bool result;
			// Inserting at index 0 while HasColumnNames is true changes the column names.
			result = Module1.bzp(m_impl,index);
			*((sbyte *)((void *)m_impl) + 692) = (sbyte)(result ? 1 : 0);
			System.Threading.Monitor.Exit(this.m_lockImpl);
			return result;
		}

		/// <summary>
		///  
		/// 
		///  Sorts a CSV by a column. If HasColumnNames is true, the
		///  existing first row is excluded from the sort, and then inserted back into
		///  the sorted CSV.
		///  
		/// 
		/// </summary>
		/// <param name="index">Zero-based index of the column to sort by.</param>
		/// <param name="ascending">Whether to sort in ascending (or descending) order.</param>
		/// <param name="caseSensitive">Whether to perform a case sensitive comparison.</param>
		/// <returns>true for success, false for failure.</returns>
		[return : MarshalAs(UnmanagedType.U1)]
		unsafe public bool SortByColumnIndex(int index, [MarshalAs(UnmanagedType.U1)] bool ascending, [MarshalAs(UnmanagedType.U1)] bool caseSensitive)
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			if (m_impl == null) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return false;
			}
			// The management code will automatically reject calls if the object is disposed. 
			if (*((int *)m_impl + 688/4) != -1726921558) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return false;
			}
			*((sbyte *)m_impl + 692) = (sbyte)0;
			bool result;
			// Both bools are marshalled as single bytes to match the native signature.
			result = Module1.bzc(m_impl,index,ascending,caseSensitive);
			*((sbyte *)((void *)m_impl) + 692) = (sbyte)(result ? 1 : 0);
			System.Threading.Monitor.Exit(this.m_lockImpl);
			return result;
		}



		// IDisposable
		[HandleProcessCorruptedStateExceptions]
		virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// Dispose() passes true and takes the first path. Any caller passing false takes the
			// other one.
			if (A_0) {
				iug();
			}
			else {
				iuh();
			}
		}


		public void Dispose()
		{
			Dispose(true);
			// After an explicit Dispose the runtime no longer needs to finalize this object.
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	///  
	/// 
	///  EventArgs sent with the ToBeAdded event which fires
	///  before an individual file is added by an asynchronous archive operation.
	///  
	/// 
	/// </summary>
	public class ToBeAddedEventArgs : System.EventArgs, System.IDisposable
	{
		string m_fileName;
		long m_fileSize;
		bool m_exclude;

		unsafe public ToBeAddedEventArgs(sbyte *fileName, long fileSize)
		{
			m_fileSize = fileSize;
			// Starts false, so a handler that never sets Exclude leaves the file in the archive.
			m_exclude = false;
			// The UTF-8 name from native code is converted once here, and FileName returns that
			// string from then on.
			m_fileName = CkMarshal.Utf8ToString(fileName);	
		}



		/// <summary>
		/// Has no body, so Dispose on this class only suppresses finalization.
		/// </summary>
		private void DisposeManaged()
		{
		}


		/// <summary>
		///  
		/// 
		///  The filepath that is about to be added to the archive.
		///  
		/// 
		/// </summary>
		public string FileName {
			get {
				return m_fileName;
			}
		}

		/// <summary>
		///  
		/// 
		///  The filesize that is about to be added to the archive. 
		///  If the archive is being updated, the file specified by
		///  the FileName property might already exist in the
		///  archive. If so, this is the size of the potentially
		///  updated file (the source file being added).
		///  
		/// 
		/// </summary>
		public long FileSize {
			get {
				return m_fileSize;
			}
		}

		/// 
		/// 
		///  Setting Exclude to true will cause the subject file to be excluded from the archive.
		///  
		/// 
		public bool Exclude {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				return m_exclude;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				m_exclude = value;
			}
		}


		virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0) {
				DisposeManaged();
			}
		}


		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	///  
	/// 
	///  EventArgs sent with the ToBeAddedDir event which fires
	///  before an individual directory is added by an asynchronous archive operation.
	///  
	/// 
	/// </summary>
	public class DirToBeAddedEventArgs : System.EventArgs, System.IDisposable
	{
		string m_dirName;
		bool m_exclude;

		unsafe public DirToBeAddedEventArgs(sbyte *dirName)
		{
			// Starts false, so the directory and its descendants are added unless a handler sets
			// Exclude.
			m_exclude = false;
			m_dirName = CkMarshal.Utf8ToString(dirName);	
		}



		private void DisposeManaged()
		{
		}


		/// <summary>
		///  
		/// 
		///  The directory that is about to be added to the archive.
		///  
		/// 
		/// </summary>
		public string DirName {
			get {
				return m_dirName;
			}
		}

		/// 
		/// 
		///  Setting Exclude to true will cause the subject directory and all of its descendants
		///  to be excluded from the archive.
		///  
		/// 
		public bool Exclude {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				return m_exclude;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				m_exclude = value;
			}
		}


		virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0) {
				DisposeManaged();
			}
		}


		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	///  
	/// 
	///  EventArgs sent with the FileAdded event which fires
	///  after a file has been added by an asynchronous archive operation.
	///  
	/// 
	/// </summary>
	public class FileAddedEventArgs : System.EventArgs, System.IDisposable
	{
		string m_fileName;
		long m_fileSize;
		bool m_abort;

		unsafe public FileAddedEventArgs(sbyte *fileName, long fileSize)
		{
			m_fileSize = fileSize;
			// Starts false, so the operation continues unless a handler sets Abort.
			m_abort = false;
			m_fileName = CkMarshal.Utf8ToString(fileName);	
		}



		private void DisposeManaged()
		{
		}


		/// <summary>
		///  
		/// 
		///  The filepath that has just been added to the archive.
		///  
		/// 
		/// </summary>
		public string FileName {
			get {
				return m_fileName;
			}
		}

		/// <summary>
		///  
		/// 
		///  The uncompressed filesize that has just been added to the archive. 
		///  If the archive is being updated, the file specified by
		///  the FileName property might already exist in the
		///  archive, and is replaced with the source file being added.
		///  
		/// 
		/// </summary>
		public long FileSize {
			get {
				return m_fileSize;
			}
		}

		/// 
		/// 
		///  Setting Abort to true will abort the operation.
		///  
		/// 
		public bool Abort {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				return m_abort;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				m_abort = value;
			}
		}


		virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0) {
				DisposeManaged();
			}
		}


		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	///  
	/// 
	///  EventArgs sent with the ToBeZipped event which fires
	///  before an individual output file is zipped by an asynchronous archive operation.
	///  
	/// 
	/// </summary>
	public class ToBeZippedEventArgs : System.EventArgs, System.IDisposable
	{
		string m_fileName;
		long m_fileSize;
		bool m_exclude;

		unsafe public ToBeZippedEventArgs(sbyte *fileName, long fileSize)
		{
			m_fileSize = fileSize;
			// Starts false, so the file is zipped unless a handler sets Exclude.
			m_exclude = false;
			m_fileName = CkMarshal.Utf8ToString(fileName);	
		}



		private void DisposeManaged()
		{
		}


		/// <summary>
		///  
		/// 
		///  The filepath that is about to be zipped.
		///  
		/// 
		/// </summary>
		public string FileName {
			get {
				return m_fileName;
			}
		}

		/// <summary>
		///  
		/// 
		///  The filesize that is about to be zipped.
		///  
		/// 
		/// </summary>
		public long FileSize {
			get {
				return m_fileSize;
			}
		}

		/// 
		/// 
		///  Setting Exclude to true will cause the subject file to be excluded from the zip.
		///  
		/// 
		public bool Exclude {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				return m_exclude;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				m_exclude = value;
			}
		}


		virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0) {
				DisposeManaged();
			}
		}


		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	///  
	/// 
	///  EventArgs sent with the FileZipped event which fires
	///  after a file has been added to a zip by an asynchronous archive operation.
	///  
	/// 
	/// </summary>
	public class FileZippedEventArgs : System.EventArgs, System.IDisposable
	{
		string m_fileName;
		long m_compressedSize;
		long m_fileSize;
		bool m_abort;

		unsafe public FileZippedEventArgs(sbyte *fileName, long fileSize, long compressedSize)
		{
			// Both sizes are stored as given. Nothing checks that compressedSize is at most
			// fileSize.
			m_compressedSize = compressedSize;
			m_fileSize = fileSize;
			m_abort = false;
			m_fileName = CkMarshal.Utf8ToString(fileName);	
		}



		private void DisposeManaged()
		{
		}


		/// <summary>
		///  
		/// 
		///  The file path inside the .zip.
		///  
		/// 
		/// </summary>
		public string FileName {
			get {
				return m_fileName;
			}
		}

		/// <summary>
		///  
		/// 
		///  The compressed size inside the .zip.
		///  
		/// 
		/// </summary>
		public long CompressedSize {
			get {
				return m_compressedSize;
			}
		}

		/// <summary>
		///  
		/// 
		///  The uncompressed file size.
		///  
		/// 
		/// </summary>
		public long FileSize {
			get {
				return m_fileSize;
			}
		}

		/// 
		/// 
		///  Setting Abort to true will abort the operation.
		///  
		/// 
		public bool Abort {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				return m_abort;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				m_abort = value;
			}
		}


		virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0) {
				DisposeManaged();
			}
		}


		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	///  
	/// 
	///  EventArgs sent with the ToBeUnzipped event which fires
	///  before an individual output file is unzipped by an asynchronous archive operation.
	///  
	/// 
	/// </summary>
	public class ToBeUnzippedEventArgs : System.EventArgs, System.IDisposable
	{
		string m_fileName;
		long m_compressedSize;
		long m_fileSize;
		bool m_isDirectory;
		bool m_exclude;

		unsafe public ToBeUnzippedEventArgs(sbyte *fileName, long compressedSize, long fileSize, [MarshalAs(UnmanagedType.U1)] bool isDirectory)
		{
			m_compressedSize = compressedSize;
			m_fileSize = fileSize;
			m_isDirectory = isDirectory;
			// Starts false, so the entry is unzipped unless a handler sets Exclude.
			m_exclude = false;
			m_fileName = CkMarshal.Utf8ToString(fileName);	
		}



		private void DisposeManaged()
		{
		}


		/// <summary>
		///  
		/// 
		///  The file path that is about to be unzipped.
		///  
		/// 
		/// </summary>
		public string FileName {
			get {
				return m_fileName;
			}
		}

		/// <summary>
		///  
		/// 
		///  The compressed file size that is about to be unzipped.
		///  
		/// 
		/// </summary>
		public long CompressedSize {
			get {
				return m_compressedSize;
			}
		}

		/// <summary>
		///  
		/// 
		///  The uncompressed file size that is about to be unzipped.
		///  
		/// 
		/// </summary>
		public long FileSize {
			get {
				return m_fileSize;
			}
		}

		/// 
		/// 
		///  Indicates whether the subject is a directory or plain file.
		///  
		/// 
		public bool IsDirectory {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				return m_isDirectory;
			}
		}

		/// 
		/// 
		///  Setting Exclude to true will exclude the subject file from being unzipped.
		///  
		/// 
		public bool Exclude {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				return m_exclude;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				m_exclude = value;
			}
		}


		virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0) {
				DisposeManaged();
			}
		}


		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	///  
	/// 
	///  EventArgs sent with the FileUnzipped event which fires
	///  after a file has been unzipped by an asynchronous archive operation.
	///  
	/// 
	/// </summary>
	public class FileUnzippedEventArgs : System.EventArgs, System.IDisposable
	{
		string m_fileName;
		long m_compressedSize;
		long m_fileSize;
		bool m_isDirectory;
		bool m_abort;

		unsafe public FileUnzippedEventArgs(sbyte *fileName, long compressedSize, long fileSize, [MarshalAs(UnmanagedType.U1)] bool isDirectory)
		{
			m_compressedSize = compressedSize;
			m_fileSize = fileSize;
			m_isDirectory = isDirectory;
			// Starts false, so unzipping continues unless a handler sets Abort.
			m_abort = false;
			m_fileName = CkMarshal.Utf8ToString(fileName);	
		}



		private void DisposeManaged()
		{
		}


		/// <summary>
		///  
		/// 
		///  The file path that was just unzipped.
		///  
		/// 
		/// </summary>
		public string FileName {
			get {
				return m_fileName;
			}
		}

		/// <summary>
		///  
		/// 
		///  The compressed file size that just unzipped.
		///  
		/// 
		/// </summary>
		public long CompressedSize {
			get {
				return m_compressedSize;
			}
		}

		/// <summary>
		///  
		/// 
		///  The uncompressed file size that just unzipped.
		///  
		/// 
		/// </summary>
		public long FileSize {
			get {
				return m_fileSize;
			}
		}

		/// 
		/// 
		///  Indicates whether the subject is a directory or plain file.
		///  
		/// 
		public bool IsDirectory {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				return m_isDirectory;
			}
		}

		/// 
		/// 
		///  Setting Abort to true will abort the operation.
		///  
		/// 
		public bool Abort {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				return m_abort;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				m_abort = value;
			}
		}


		virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0) {
				DisposeManaged();
			}
		}


		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

}
