using System;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;

namespace Chilkat {


	/// <summary>
	/// Zip class.
	/// </summary>
	public unsafe partial class Zip : IDisposable
	
	{
		/// <summary>
		/// m_lockImpl serializes the method calls below. m_impl is the native object this wrapper
		/// holds a reference on, or null.
		/// </summary>
		private object m_lockImpl;
		private ClsZip* m_impl;
		/// <summary>
		/// Expected value of the native object's magic field. Each method compares the field
		/// against this before its native call. On any other value the method returns its default
		/// (nothing, null or false) and makes no native call.
		/// </summary>
		private const int MagicValue = -1726921558;

		/// <summary>
		/// Creates and owns a fresh native zip object. Any failure shows up only as a null m_impl.
		/// </summary>
		public
		Zip() 
		{
			m_lockImpl = new object();
			// Native creation may return null. The wrapper still works, but every getter then
			// returns 0, false or null, and every setter and method does nothing.
			ClsZip* tmp = COMUtils.ChilkatZip_CreateNew();
			m_impl = tmp;
			// A reference is taken only for a non-null pointer, so the wrapper holds exactly one
			// count on the object it wraps.
			if (tmp != null)
				Chilkat.COMUtils.ChilkatObject_AddRef((RefCountedObject*)tmp);
			// Both constructors set the same value. It is stored in a static field of COMUtils
			// that every wrapper writes, so it reflects only the most recently created object.
			COMUtils.LastCreatedObjectType = 71;
		}

	/// <summary>
	/// Returns the raw native pointer without adding a reference. It is null when creation failed.
	/// After a successful LoadTaskCaller it is the task's object.
	/// </summary>
	public void* getImpl()
	{ return m_impl; }
	
	public
	Zip(void* impl)
	{
		// Wraps an existing native object instead of creating one. A reference is added below, so
		// whatever reference the caller already holds stays the caller's.
		m_impl = (ClsZip*)impl;
		m_lockImpl = new object();
		ClsZip* tmp = m_impl;
		if (tmp != null)
			Chilkat.COMUtils.ChilkatObject_AddRef((RefCountedObject*)tmp);
		COMUtils.LastCreatedObjectType = 71;
	}

	/// <summary>
	/// Always true. Setting this property has no effect.
	/// </summary>
	public bool EnableEvents {
		set { }
		get { return true; }
	}

    
	#region Custom Class Callback Methods
	
	/// <summary>
	/// Delegate type for AbortCheckEvent events.
	/// </summary>
	public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
    
	/// <summary>
	/// This event is fired each time the object checks whether it should abort.
	/// </summary>
	public event AbortCheckEventHandler OnAbortCheck;
	/// <summary>
	/// The null test is needed because invoking an event with no subscribers throws
	/// NullReferenceException. With no handler attached, the call does nothing. Each public Fire
	/// method repeats this and lets code outside the class raise the event with any sender. The
	/// same pair pattern holds for every event below.
	/// </summary>
	protected void raise_OnAbortCheck(object value0, Chilkat.AbortCheckEventArgs value1)
		{
			if (OnAbortCheck != null)
				OnAbortCheck(value0, value1);
		}


	public void FireAbortCheck(object sender, Chilkat.AbortCheckEventArgs args)
		{
			if (OnAbortCheck != null) {
				OnAbortCheck(sender,args);
			}
		}

	/// <summary>
	/// Delegate type for PercentDoneEvent events.
	/// </summary>
	public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
    
	/// <summary>
	/// This event is fired by asynchronous methods to indicate how much progress has been made.
	/// </summary>
	public event PercentDoneEventHandler OnPercentDone;
	protected void raise_OnPercentDone(object value0, Chilkat.PercentDoneEventArgs value1)
		{
			if (OnPercentDone != null)
				OnPercentDone(value0, value1);
		}


	public void FirePercentDone(object sender, Chilkat.PercentDoneEventArgs args)
		{
			if (OnPercentDone != null) {
				OnPercentDone(sender,args);
			}
		}

	/// <summary>
	/// Delegate type for ProgressInfoEvent events.
	/// </summary>
	public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
    
	/// <summary>
	/// To receive progress information. (i.e. descriptions of what the object is doing internally such as socket connecting, waiting for response, etc.)
	/// </summary>
	public event ProgressInfoEventHandler OnProgressInfo;
	protected void raise_OnProgressInfo(object value0, Chilkat.ProgressInfoEventArgs value1)
		{
			if (OnProgressInfo != null)
				OnProgressInfo(value0, value1);
		}


	public void FireProgressInfo(object sender, Chilkat.ProgressInfoEventArgs args)
		{
			if (OnProgressInfo != null) {
				OnProgressInfo(sender,args);
			}
		}

	/// <summary>
	/// Delegate type for TaskCompletedEvent events.
	/// </summary>
	public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
    
	/// <summary>
	/// Called when an asynchronous task completes.
	/// </summary>
	public event TaskCompletedEventHandler OnTaskCompleted;
	protected void raise_OnTaskCompleted(object value0, Chilkat.TaskCompletedEventArgs value1)
		{
			if (OnTaskCompleted != null)
				OnTaskCompleted(value0, value1);
		}


	public void FireTaskCompleted(object sender, Chilkat.TaskCompletedEventArgs args)
		{
			if (OnTaskCompleted != null) {
				OnTaskCompleted(sender,args);
			}
		}

	/// <summary>
	/// Delegate type for ToBeAddedEvent events.
	/// </summary>
	public delegate void ToBeAddedEventHandler(object sender, ToBeAddedEventArgs args);
    
	/// <summary>
	/// This event is periodically by AppendFiles and WriteZip methods, and indicates the file about to be added.  It gives the caller a chance a change the filepath to be stored in the zip or change the compression that will be applied to the file.
	/// </summary>
	public event ToBeAddedEventHandler OnToBeAdded;
	protected void raise_OnToBeAdded(object value0, Chilkat.ToBeAddedEventArgs value1)
		{
			if (OnToBeAdded != null)
				OnToBeAdded(value0, value1);
		}


	public void FireToBeAdded(object sender, Chilkat.ToBeAddedEventArgs args)
		{
			if (OnToBeAdded != null) {
				OnToBeAdded(sender,args);
			}
		}

	/// <summary>
	/// Delegate type for DirToBeAddedEvent events.
	/// </summary>
	public delegate void DirToBeAddedEventHandler(object sender, DirToBeAddedEventArgs args);
    
	/// <summary>
	/// This event is fired when a directory is about to be added to _this_ zip.
	/// LocalPath is the local directory about to be added.
	/// RelativePath is the relative path to be stored within the zip.  This can be modified by the user to change the relative path to be stored in the zip.
	/// Skip = 0 means the user didn't change the Skip property, so the directory will be added.
	/// Skip=1 means the directory will be skipped over and not added to the zip.
	/// </summary>
	public event DirToBeAddedEventHandler OnDirToBeAdded;
	protected void raise_OnDirToBeAdded(object value0, Chilkat.DirToBeAddedEventArgs value1)
		{
			if (OnDirToBeAdded != null)
				OnDirToBeAdded(value0, value1);
		}


	public void FireDirToBeAdded(object sender, Chilkat.DirToBeAddedEventArgs args)
		{
			if (OnDirToBeAdded != null) {
				OnDirToBeAdded(sender,args);
			}
		}

	/// <summary>
	/// Delegate type for FileAddedEvent events.
	/// </summary>
	public delegate void FileAddedEventHandler(object sender, FileAddedEventArgs args);
    
	/// <summary>
	/// This event is fired after a file has been added to _this_ zip.
	/// </summary>
	public event FileAddedEventHandler OnFileAdded;
	protected void raise_OnFileAdded(object value0, Chilkat.FileAddedEventArgs value1)
		{
			if (OnFileAdded != null)
				OnFileAdded(value0, value1);
		}


	public void FireFileAdded(object sender, Chilkat.FileAddedEventArgs args)
		{
			if (OnFileAdded != null) {
				OnFileAdded(sender,args);
			}
		}

	/// <summary>
	/// Delegate type for ToBeZippedEvent events.
	/// </summary>
	public delegate void ToBeZippedEventHandler(object sender, ToBeZippedEventArgs args);
    
	/// <summary>
	/// This event is periodically fired as a file is being added to _this_ zip.  It also indicates the name of the file about to be added to the zip.  This gives the caller a chance to change the name or the compression that will be applied to the file.
	/// </summary>
	public event ToBeZippedEventHandler OnToBeZipped;
	protected void raise_OnToBeZipped(object value0, Chilkat.ToBeZippedEventArgs value1)
		{
			if (OnToBeZipped != null)
				OnToBeZipped(value0, value1);
		}


	public void FireToBeZipped(object sender, Chilkat.ToBeZippedEventArgs args)
		{
			if (OnToBeZipped != null) {
				OnToBeZipped(sender,args);
			}
		}

	/// <summary>
	/// Delegate type for FileZippedEvent events.
	/// </summary>
	public delegate void FileZippedEventHandler(object sender, FileZippedEventArgs args);
    
	/// <summary>
	/// This event is fired after a file has been added to _this_ zip.
	/// </summary>
	public event FileZippedEventHandler OnFileZipped;
	protected void raise_OnFileZipped(object value0, Chilkat.FileZippedEventArgs value1)
		{
			if (OnFileZipped != null)
				OnFileZipped(value0, value1);
		}


	public void FireFileZipped(object sender, Chilkat.FileZippedEventArgs args)
		{
			if (OnFileZipped != null) {
				OnFileZipped(sender,args);
			}
		}

	/// <summary>
	/// Delegate type for ToBeUnzippedEvent events.
	/// </summary>
	public delegate void ToBeUnzippedEventHandler(object sender, ToBeUnzippedEventArgs args);
    
	/// <summary>
	/// Fired when a file is about to be unzipped.  Gives the caller a chance to skip over or prevent the file from being unzipped.
	/// </summary>
	public event ToBeUnzippedEventHandler OnToBeUnzipped;
	protected void raise_OnToBeUnzipped(object value0, Chilkat.ToBeUnzippedEventArgs value1)
		{
			if (OnToBeUnzipped != null)
				OnToBeUnzipped(value0, value1);
		}


	public void FireToBeUnzipped(object sender, Chilkat.ToBeUnzippedEventArgs args)
		{
			if (OnToBeUnzipped != null) {
				OnToBeUnzipped(sender,args);
			}
		}

	/// <summary>
	/// Delegate type for SkippedForUnzipEvent events.
	/// </summary>
	public delegate void SkippedForUnzipEventHandler(object sender, ToBeUnzippedEventArgs args);
    
	/// <summary>
	/// Fired when a file is skipped over during unzip.
	/// </summary>
	public event SkippedForUnzipEventHandler OnSkippedForUnzip;
	/// <summary>
	/// This event reuses ToBeUnzippedEventArgs, so its handlers receive the same argument type as
	/// OnToBeUnzipped handlers.
	/// </summary>
	protected void raise_OnSkippedForUnzip(object value0, Chilkat.ToBeUnzippedEventArgs value1)
		{
			if (OnSkippedForUnzip != null)
				OnSkippedForUnzip(value0, value1);
		}


	public void FireSkippedForUnzip(object sender, Chilkat.ToBeUnzippedEventArgs args)
		{
			if (OnSkippedForUnzip != null) {
				OnSkippedForUnzip(sender,args);
			}
		}

	/// <summary>
	/// Delegate type for FileUnzippedEvent events.
	/// </summary>
	public delegate void FileUnzippedEventHandler(object sender, FileUnzippedEventArgs args);
    
	/// <summary>
	/// This event is fired after a file has been unzipped.
	/// </summary>
	public event FileUnzippedEventHandler OnFileUnzipped;
	protected void raise_OnFileUnzipped(object value0, Chilkat.FileUnzippedEventArgs value1)
		{
			if (OnFileUnzipped != null)
				OnFileUnzipped(value0, value1);
		}


	public void FireFileUnzipped(object sender, Chilkat.FileUnzippedEventArgs args)
		{
			if (OnFileUnzipped != null) {
				OnFileUnzipped(sender,args);
			}
		}

	/// <summary>
	/// Delegate type for AddFilesBeginEvent events.
	/// </summary>
	public delegate void AddFilesBeginEventHandler(object sender, System.EventArgs args);
    
	/// <summary>
	/// This event fires when an AppendFiles task has started.
	/// </summary>
	public event AddFilesBeginEventHandler OnAddFilesBegin;
	protected void raise_OnAddFilesBegin(object value0, System.EventArgs value1)
		{
			if (OnAddFilesBegin != null)
				OnAddFilesBegin(value0, value1);
		}


	public void FireAddFilesBegin(object sender, System.EventArgs args)
		{
			if (OnAddFilesBegin != null) {
				OnAddFilesBegin(sender,args);
			}
		}

	/// <summary>
	/// Delegate type for AddFilesEndEvent events.
	/// </summary>
	public delegate void AddFilesEndEventHandler(object sender, System.EventArgs args);
    
	/// <summary>
	/// This event fires when an AppendFiles task has ended.
	/// </summary>
	public event AddFilesEndEventHandler OnAddFilesEnd;
	protected void raise_OnAddFilesEnd(object value0, System.EventArgs value1)
		{
			if (OnAddFilesEnd != null)
				OnAddFilesEnd(value0, value1);
		}


	public void FireAddFilesEnd(object sender, System.EventArgs args)
		{
			if (OnAddFilesEnd != null) {
				OnAddFilesEnd(sender,args);
			}
		}

	/// <summary>
	/// Delegate type for WriteZipBeginEvent events.
	/// </summary>
	public delegate void WriteZipBeginEventHandler(object sender, System.EventArgs args);
    
	/// <summary>
	/// This event fires when a WriteZip task has started.
	/// </summary>
	public event WriteZipBeginEventHandler OnWriteZipBegin;
	protected void raise_OnWriteZipBegin(object value0, System.EventArgs value1)
		{
			if (OnWriteZipBegin != null)
				OnWriteZipBegin(value0, value1);
		}


	public void FireWriteZipBegin(object sender, System.EventArgs args)
		{
			if (OnWriteZipBegin != null) {
				OnWriteZipBegin(sender,args);
			}
		}

	/// <summary>
	/// Delegate type for WriteZipEndEvent events.
	/// </summary>
	public delegate void WriteZipEndEventHandler(object sender, System.EventArgs args);
    
	/// <summary>
	/// This event fires when a WriteZip task has ended.
	/// </summary>
	public event WriteZipEndEventHandler OnWriteZipEnd;
	protected void raise_OnWriteZipEnd(object value0, System.EventArgs value1)
		{
			if (OnWriteZipEnd != null)
				OnWriteZipEnd(value0, value1);
		}


	public void FireWriteZipEnd(object sender, System.EventArgs args)
		{
			if (OnWriteZipEnd != null) {
				OnWriteZipEnd(sender,args);
			}
		}

	/// <summary>
	/// Delegate type for UnzipBeginEvent events.
	/// </summary>
	public delegate void UnzipBeginEventHandler(object sender, System.EventArgs args);
    
	/// <summary>
	/// This event fires when an Unzip task has started.
	/// </summary>
	public event UnzipBeginEventHandler OnUnzipBegin;
	protected void raise_OnUnzipBegin(object value0, System.EventArgs value1)
		{
			if (OnUnzipBegin != null)
				OnUnzipBegin(value0, value1);
		}


	public void FireUnzipBegin(object sender, System.EventArgs args)
		{
			if (OnUnzipBegin != null) {
				OnUnzipBegin(sender,args);
			}
		}

	/// <summary>
	/// Delegate type for UnzipEndEvent events.
	/// </summary>
	public delegate void UnzipEndEventHandler(object sender, System.EventArgs args);
    
	/// <summary>
	/// This event fires when an Unzip task has ended.
	/// </summary>
	public event UnzipEndEventHandler OnUnzipEnd;
	protected void raise_OnUnzipEnd(object value0, System.EventArgs value1)
		{
			if (OnUnzipEnd != null)
				OnUnzipEnd(value0, value1);
		}


	public void FireUnzipEnd(object sender, System.EventArgs args)
		{
			if (OnUnzipEnd != null) {
				OnUnzipEnd(sender,args);
			}
		}

	#endregion

	/// <summary>
	/// Provides a way for the caller to abort a method, such as AppendFiles, WriteZip, and Unzip.  These methods internally check for application aborts.
	/// </summary>
	public bool AbortCurrent {
		// Without a native object the value is dropped silently, and the getter returns false.
		// AbortCurrent goes through the shared ChilkatObject accessors with a ClsBase* cast, as do
		// HeartbeatMs, LastMethodSuccess and PercentDoneScale. The other properties use the
		// ChilkatZip accessors on ClsZip*.
		set {
		if (m_impl == null)
			return;
		ClsZip* tmp = m_impl;
		Chilkat.COMUtils.ChilkatObject_put_AbortCurrent((ClsBase*)m_impl,value);
		}
		get {
		if (m_impl == null)
			return false; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatObject_get_AbortCurrent((ClsBase*)tmp);
		}
	}
	/// <summary>
	/// If true, then zipping (and unzipping) is performed using a temporary file - which will be moved over the actual destination file at the end of the operation.   In this case, no partially zipped corrupt zip data is left.  If false, then zipping is performed directly to the destination file - which will have corrupt zip data until zipping is complete.
	/// </summary>
	public bool AutoTemp {
		// Without a native object the setter does nothing and the getter returns false. The same
		// rule applies to every bool property below.
		set {
		if (m_impl == null)
			return;
		ClsZip* tmp = m_impl;
		Chilkat.COMUtils.ChilkatZip_put_AutoTemp(m_impl,value);
		}
		get {
		if (m_impl == null)
			return false; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatZip_get_AutoTemp(tmp);
		}
	}
	/// <summary>
	/// When accessing zip entries by name, should case matter?
	/// </summary>
	public bool CaseSensitive {
		set {
		if (m_impl == null)
			return;
		ClsZip* tmp = m_impl;
		Chilkat.COMUtils.ChilkatZip_put_CaseSensitive(m_impl,value);
		}
		get {
		if (m_impl == null)
			return false; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatZip_get_CaseSensitive(tmp);
		}
	}
	/// <summary>
	/// If true, then the archive attribute will be cleared (set to zero) for files zipped.
	/// </summary>
	public bool ClearArchiveAttribute {
		set {
		if (m_impl == null)
			return;
		ClsZip* tmp = m_impl;
		Chilkat.COMUtils.ChilkatZip_put_ClearArchiveAttribute(m_impl,value);
		}
		get {
		if (m_impl == null)
			return false; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatZip_get_ClearArchiveAttribute(tmp);
		}
	}
	/// <summary>
	/// If true, then the ReadOnly attribute will be cleared (set to zero) for files zipped.
	/// </summary>
	public bool ClearReadOnlyAttr {
		set {
		if (m_impl == null)
			return;
		ClsZip* tmp = m_impl;
		Chilkat.COMUtils.ChilkatZip_put_ClearReadOnlyAttr(m_impl,value);
		}
		get {
		if (m_impl == null)
			return false; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatZip_get_ClearReadOnlyAttr(tmp);
		}
	}
	/// <summary>
	/// Discards any paths contained in zipped files (applies to both zipping and unzipping). Zipping and unzipping preserves the base file name, but not the local path.
	/// </summary>
	public bool DiscardPaths {
		set {
		if (m_impl == null)
			return;
		ClsZip* tmp = m_impl;
		Chilkat.COMUtils.ChilkatZip_put_DiscardPaths(m_impl,value);
		}
		get {
		if (m_impl == null)
			return false; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatZip_get_DiscardPaths(tmp);
		}
	}
	/// <summary>
	/// The kind of encryption applied when zipping.  If 0, then encryption is not used.
	/// </summary>
	public int Encryption {
		// A value of 0 means no encryption. The getter also returns 0 when there is no native
		// object, so a read of 0 covers both cases.
		set {
		if (m_impl == null)
			return ;
		ClsZip* tmp = m_impl;
		Chilkat.COMUtils.ChilkatZip_put_Encryption(m_impl,value);
		}
		get {
		if (m_impl == null)
			return 0; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatZip_get_Encryption(tmp);
		}
	}
	/// <summary>
	/// The key length, in bits, used for encryption.
	/// </summary>
	public int EncryptKeyLength {
		set {
		if (m_impl == null)
			return ;
		ClsZip* tmp = m_impl;
		Chilkat.COMUtils.ChilkatZip_put_EncryptKeyLength(m_impl,value);
		}
		get {
		if (m_impl == null)
			return 0; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatZip_get_EncryptKeyLength(tmp);
		}
	}
	public bool ExeFinishNotifier {
		set {
		if (m_impl == null)
			return;
		ClsZip* tmp = m_impl;
		Chilkat.COMUtils.ChilkatZip_put_ExeFinishNotifier(m_impl,value);
		}
		get {
		if (m_impl == null)
			return false; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatZip_get_ExeFinishNotifier(tmp);
		}
	}
	/// <summary>
	/// Make EXE have no user interface (other than possibly a progress display). When -nointerface is used, the EXE will not prompt for the target directory to decompress into.
	/// </summary>
	public bool ExeNoInterface {
		set {
		if (m_impl == null)
			return;
		ClsZip* tmp = m_impl;
		Chilkat.COMUtils.ChilkatZip_put_ExeNoInterface(m_impl,value);
		}
		get {
		if (m_impl == null)
			return false; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatZip_get_ExeNoInterface(tmp);
		}
	}
	/// <summary>
	/// Progress information minimized output. If this parameter is missing, the EXE will run in standard output mode, displaying each file and directory name that it processes. When -silent is used, the EXE displays only information regarding number of files/ directories extracted, error messages, missing input files etc.
	/// </summary>
	public bool ExeSilentProgress {
		set {
		if (m_impl == null)
			return;
		ClsZip* tmp = m_impl;
		Chilkat.COMUtils.ChilkatZip_put_ExeSilentProgress(m_impl,value);
		}
		get {
		if (m_impl == null)
			return false; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatZip_get_ExeSilentProgress(tmp);
		}
	}
	/// <summary>
	/// Makes the EXE wait for the user to hit a key to close the command-line window. This is useful when the EXE is run as a start-up program during Windows installation, but the developer wants a chance to read error messages.
	/// </summary>
	public bool ExeWaitForSetup {
		set {
		if (m_impl == null)
			return;
		ClsZip* tmp = m_impl;
		Chilkat.COMUtils.ChilkatZip_put_ExeWaitForSetup(m_impl,value);
		}
		get {
		if (m_impl == null)
			return false; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatZip_get_ExeWaitForSetup(tmp);
		}
	}
	/// <summary>
	/// The number of files that are part of the most recent reading of the zip.
	/// </summary>
	public int FileCount {
		// 0 is returned both for a zip with no files and when there is no native object.
		get {
		if (m_impl == null)
			return 0; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatZip_get_FileCount(tmp);
		}
	}
	/// <summary>
	/// Is set to True if errors were encountered in the zip format of the most recently loaded zip.
	/// Can be used to determine if a zip was damaged during copying or transmission, and unzip is not possible.
	/// </summary>
	public bool HasZipFormatErrors {
		get {
		if (m_impl == null)
			return false; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatZip_get_HasZipFormatErrors(tmp);
		}
	}
	/// <summary>
	/// The minimum interval of time (in milliseconds) between each firing of the ProgressInfo event.
	/// </summary>
	public int HeartbeatMs {
		set {
		if (m_impl == null)
			return;
		ClsZip* tmp = m_impl;
		Chilkat.COMUtils.ChilkatObject_put_HeartbeatMs((ClsBase*)m_impl,value);
		}
		get {
		// Without a native object the getter returns 0.
		if (m_impl == null)
			return 0; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatObject_get_HeartbeatMs((ClsBase*)tmp);
		}
	}
	/// <summary>
	/// If True, then "Access was denied" errors are ignored and processing continues on the next file, if any. If False, then an "Access was denied" error is returned and processing will not continue.
	/// </summary>
	public bool IgnoreAccessDenied {
		set {
		if (m_impl == null)
			return;
		ClsZip* tmp = m_impl;
		Chilkat.COMUtils.ChilkatZip_put_IgnoreAccessDenied(m_impl,value);
		}
		get {
		if (m_impl == null)
			return false; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatZip_get_IgnoreAccessDenied(tmp);
		}
	}
	/// <summary>
	/// True if the most recently called method was successful, otherwise False.  A newly instantiated object method is in the failed state until a method is called and succeeds.
	/// </summary>
	public bool LastMethodSuccess {
		set {
		if (m_impl == null)
			return;
		ClsZip* tmp = m_impl;
		Chilkat.COMUtils.ChilkatObject_put_LastMethodSuccess((ClsBase*)m_impl,value);
		}
		// Without a native object this reads false, which matches the failed state a new object
		// starts in.
		get {
		if (m_impl == null)
			return false; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatObject_get_LastMethodSuccess((ClsBase*)tmp);
		}
	}
	/// <summary>
	/// The maximum allowed uncompress file size which is used to detect zip bombs. A zip bomb is a small zip file that has been created to uncompress to a massive size, and can be constructed to do this for the purpose of a denial of service attack.
	/// </summary>
	public uint MaxUncompressSize {
		set {
		if (m_impl == null)
			return ;
		ClsZip* tmp = m_impl;
		Chilkat.COMUtils.ChilkatZip_put_MaxUncompressSize(m_impl,value);
		}
		// Without a native object the getter returns 0, which is indistinguishable from a native
		// value of 0.
		get {
		if (m_impl == null)
			return 0; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatZip_get_MaxUncompressSize(tmp);
		}
	}
	/// <summary>
	/// The number of entries in the zip.
	/// </summary>
	public int NumEntries {
		// 0 is returned both for an empty zip and when there is no native object.
		get {
		if (m_impl == null)
			return 0; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatZip_get_NumEntries(tmp);
		}
	}
	/// <summary>
	/// The OEM Codepage that is applied for zipped filenames if Unicode (UTF-8) is not used.  OEM Codepages are described here: https://en.wikipedia.org/wiki/List_of_DOS_code_pages
	/// In general, filenames in a zip are encoded with the DOS OEM Codepage of the user who created the zip.  There is usually no other way of knowing the encoding used for filenames other than knowing a priori the DOS code page that was likely in effect at the time and place where the zip was created.
	/// </summary>
	public int OemCodePage {
		set {
		if (m_impl == null)
			return ;
		ClsZip* tmp = m_impl;
		Chilkat.COMUtils.ChilkatZip_put_OemCodePage(m_impl,value);
		}
		// Without a native object the getter returns 0 rather than any code page number.
		get {
		if (m_impl == null)
			return 0; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatZip_get_OemCodePage(tmp);
		}
	}
	/// <summary>
	/// If True then an existing file at the same path will be overwritten by a newly created file.
	/// </summary>
	public bool OverwriteExisting {
		set {
		if (m_impl == null)
			return;
		ClsZip* tmp = m_impl;
		Chilkat.COMUtils.ChilkatZip_put_OverwriteExisting(m_impl,value);
		}
		get {
		if (m_impl == null)
			return false; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatZip_get_OverwriteExisting(tmp);
		}
	}
	/// <summary>
	/// If true, then a zipped/unzipped file will be password protected.
	/// </summary>
	public bool PasswordProtect {
		set {
		if (m_impl == null)
			return;
		ClsZip* tmp = m_impl;
		Chilkat.COMUtils.ChilkatZip_put_PasswordProtect(m_impl,value);
		}
		get {
		if (m_impl == null)
			return false; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatZip_get_PasswordProtect(tmp);
		}
	}
	/// <summary>
	/// Determines the scale used when reporting progress through the PercentDone event.
	/// </summary>
	public int PercentDoneScale {
		set {
		if (m_impl == null)
			return;
		ClsZip* tmp = m_impl;
		Chilkat.COMUtils.ChilkatObject_put_PercentDoneScale((ClsBase*)m_impl,value);
		}
		get {
		// Without a native object the getter returns 0.
		if (m_impl == null)
			return 0; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatObject_get_PercentDoneScale((ClsBase*)tmp);
		}
	}
	/// <summary>
	/// Set to false to create a zip with old-style ".zip" suffix.  Set to true to create a zip with new-style ".zipx" suffix.
	/// </summary>
	public bool Zipx {
		set {
		if (m_impl == null)
			return;
		ClsZip* tmp = m_impl;
		Chilkat.COMUtils.ChilkatZip_put_Zipx(m_impl,value);
		}
		get {
		if (m_impl == null)
			return false; // return default value.
		ClsZip* tmp = m_impl;
		return Chilkat.COMUtils.ChilkatZip_get_Zipx(tmp);
		}
	}
    
	/// <summary>
	/// Forces the loaded zip to close.
	/// <p><b><font color="#008800">Visual Basic 6.0</font></b></p>
	/// <pre>
	/// Dim success As Long
	/// 
	/// success = zip.CloseZip()
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">VBScript</font></b></p>
	/// <pre>
	/// success = zip.CloseZip()
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">Visual FoxPro</font></b></p>
	/// <pre>
	/// LOCAL success
	/// success = 0
	/// success = zip.CloseZip()
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">Xojo Plugin</font></b></p>
	/// <pre>
	/// Dim success As Int32
	/// success = zip.CloseZip()
	/// </pre>
	/// </summary>
	public void CloseZip()
	{
		// This test is done without the lock, so a wrapper with no native object returns at once.
		// After Monitor.Enter, m_impl is read again into tmp and tested again.
		if (m_impl == null)
			return;
		// m_lockImpl lets only one thread at a time run the magic check and native call on this
		// wrapper. Each return path after Monitor.Enter has its own Monitor.Exit, so an added
		// early return must exit too.
		Monitor.Enter(m_lockImpl);
		ClsZip* tmp = m_impl;
		if (tmp == null)
		{
			Monitor.Exit(m_lockImpl);
			return;
		}
		if (tmp->magic != MagicValue)
		{
			Monitor.Exit(m_lockImpl);
			return;
		}
		// inUseFlag holds 0 while the native call runs and is set back to 1 after it returns. The
		// same pattern surrounds every locked native call in this class.
		tmp->inUseFlag = 0;
		// CloseZip returns nothing, so the caller cannot tell whether the native close ran or the
		// magic check skipped it.
		Chilkat.COMUtils.ChilkatZip_CloseZip(m_impl);
		m_impl->inUseFlag = 1;

		Monitor.Exit(m_lockImpl);
	}
	/// <summary>
	/// Returns an interator for iterating the zip entries.  To iterate the zip entries:
	/// <p><b><font color="#008800">Visual Basic 6.0</font></b></p>
	/// <pre>
	/// Dim success As Long
	/// 
	/// success = zip.Unzip(".")
	/// If (success = 0) Then
	///     Exit Function
	/// End If
	/// 
	/// Dim entry As Chilkat.ZipEntry
	/// Set entry = zip.FirstEntry()
	/// While entry.IsNull = 0
	///     Text1.Text = Text1.Text & entry.FileName & vbCrLf
	///     Text1.Text = Text1.Text & "Uncompressed Size: " & Str(entry.UncompSize) & vbCrLf
	///     Text1.Text = Text1.Text & "--" & vbCrLf
	/// 
	///     Set entry = entry.NextEntry()
	/// Wend
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">VBScript</font></b></p>
	/// <pre>
	/// success = zip.Unzip(".")
	/// If success = 0 Then
	///     WScript.Quit
	/// End If
	/// 
	/// Dim entry
	/// Set entry = zip.FirstEntry
	/// While entry.IsNull = 0
	///         WScript.Echo entry.FileName
	///         WScript.Echo "Uncompressed Size: " & entry.UncompSize
	///         WScript.Echo "--"
	/// 
	///         Set entry = entry.NextEntry
	/// Wend
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">Visual FoxPro</font></b></p>
	/// <pre>
	/// LOCAL success, entry
	/// success = 0
	/// success = zip.Unzip(".")
	/// IF (success = 0) THEN
	///     RETURN
	/// ENDIF
	/// 
	/// entry = zip.FirstEntry()
	/// DO WHILE entry.IsNull = 0
	///         && Print out information for the current zip entry.
	///         ?entry.FileName
	///         ?"Uncompressed Size: " + INT(entry.UncompSize)
	///         ?"--"
	/// 
	///         && Go to the next zip entry.
	///         entry = entry.NextEntry()
	/// ENDDO
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">Xojo Plugin</font></b></p>
	/// <pre>
	/// Dim success As Int32
	/// Dim ok As Boolean
	/// success = zip.Unzip(".")
	/// If success <> 1 Then Exit Sub
	/// 
	/// Dim entry As ChilkatZipEntryW
	/// entry = zip.FirstEntry
	/// While entry.IsNull = 0
	///     TextField1.Text = TextField1.Text + entry.FileName + EndOfLine
	///     TextField1.Text = TextField1.Text + "Uncompressed Size: " + Str(entry.UncompSize) + EndOfLine
	///     TextField1.Text = TextField1.Text + "--" + EndOfLine
	/// 
	///     entry = entry.NextEntry
	/// Wend
	/// </pre>
	/// </summary>
	public ZipEntry FirstEntry()
	{
		if (m_impl == null)
			return null;
		Monitor.Enter(m_lockImpl);
		ClsZip* tmp = m_impl;
		if (tmp == null)
		{
			Monitor.Exit(m_lockImpl);
			return null;
		}
		if (tmp->magic != MagicValue)
		{
			Monitor.Exit(m_lockImpl);
			return null;
		}
		tmp->inUseFlag = 0;
		ClsZipEntry* retObj =  Chilkat.COMUtils.ChilkatZip_FirstEntry(m_impl);
		if (retObj != null)
			m_impl->inUseFlag = 1;

		// A new ZipEntry wrapper is built on each call. Null is returned when there is no native
		// object, when the magic check fails, or when the native call returns null.
		Chilkat.ZipEntry returnObj = null;
		if (retObj != null)
			returnObj = new Chilkat.ZipEntry(retObj);

		Monitor.Exit(m_lockImpl);
		return returnObj;
	}
	/// <summary>
	/// Returns the zip entry object for the specified entry index (specified by entryID).  For example:
	/// <p><b><font color="#008800">Visual Basic 6.0</font></b></p>
	/// <pre>
	/// entry = zip.GetEntryByID(6)
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">VBScript</font></b></p>
	/// <pre>
	/// Set entry = zip.GetEntryByID(6)
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">Visual FoxPro</font></b></p>
	/// <pre>
	/// LOCAL entry
	/// entry = zip.GetEntryByID(6)
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">Xojo Plugin</font></b></p>
	/// <pre>
	/// Dim entry As ChilkatZipEntryW
	/// entry = zip.GetEntryByID(6)
	/// </pre>
	/// </summary>
	public ZipEntry GetEntryByID(int entryID)
	{
		if (m_impl == null)
			return null;
		Monitor.Enter(m_lockImpl);
		ClsZip* tmp = m_impl;
		if (tmp == null)
		{
			Monitor.Exit(m_lockImpl);
			return null;
		}
		if (tmp->magic != MagicValue)
		{
			Monitor.Exit(m_lockImpl);
			return null;
		}
		tmp->inUseFlag = 0;
		// The ID is cast to uint, so a negative entryID reaches the native call as a large
		// unsigned value. For example, -1 becomes 4294967295. GetEntryByIndex passes its int index
		// through unchanged.
		ClsZipEntry* retObj =  Chilkat.COMUtils.ChilkatZip_GetEntryByID(m_impl, (uint)entryID);
		if (retObj != null)
			m_impl->inUseFlag = 1;

		// A new ZipEntry wrapper is built on each call. Null is returned when there is no native
		// object, when the magic check fails, or when no entry comes back for this ID.
		Chilkat.ZipEntry returnObj = null;
		if (retObj != null)
			returnObj = new Chilkat.ZipEntry(retObj);

		Monitor.Exit(m_lockImpl);
		return returnObj;
	}
	/// <summary>
	/// Returns the zip entry object for the specified entry index (zero: based).  To iterate over the zip entry objects:
	/// <p><b><font color="#008800">Visual Basic 6.0</font></b></p>
	/// <pre>
	/// Dim i As Long
	/// Dim icount As Long
	/// 
	/// icount = zip.NumEntries
	/// i = 0
	/// While i &lt; icount
	///     Dim entry As Chilkat.ZipEntry
	///     Set entry = zip.GetEntryByIndex(i)
	///     Text1.Text = Text1.Text & entry.FileName & vbCrLf
	///     Text1.Text = Text1.Text & "Uncompressed Size: " & Str(entry.UncompSize) & vbCrLf
	///     Text1.Text = Text1.Text & "--" & vbCrLf
	/// 
	///     i = i + 1
	/// Wend
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">VBScript</font></b></p>
	/// <pre>
	/// Dim icount, i
	/// icount = zip.NumEntries
	/// i = 0
	/// While i &lt; icount
	///     Dim entry
	///     Set entry = zip.GetEntryByIndex(i)
	///     WScript.Echo entry.FileName
	///     WScript.Echo "Uncompressed Size: " &amp; entry.UncompSize
	///     WScript.Echo "--"
	/// 
	///     i = i + 1
	/// Wend
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">Visual FoxPro</font></b></p>
	/// <pre>
	/// LOCAL i, icount
	/// icount = zip.NumEntries
	/// i = 0
	/// DO WHILE i &lt; icount
	///         LOCAL entry
	///         entry = zip.GetEntryByIndex(i)
	///         ?entry.FileName
	///         ?"Uncompressed Size: " + INT(entry.UncompSize)
	///         ?"--"
	/// 
	///         i = i + 1
	/// ENDDO
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">Xojo Plugin</font></b></p>
	/// <pre>
	/// Dim i, icount As Int32
	/// icount = zip.NumEntries
	/// i = 0
	/// While i &lt; icount
	///     Dim entry As ChilkatZipEntryW
	///     entry = zip.GetEntryByIndex(i)
	///     TextField1.Text = TextField1.Text + entry.FileName + EndOfLine
	///     TextField1.Text = TextField1.Text + "Uncompressed Size: " + Str(entry.UncompSize) + EndOfLine
	///     TextField1.Text = TextField1.Text + "--" + EndOfLine
	/// 
	///     i = i + 1
	/// Wend
	/// </pre>
	/// </summary>
	public ZipEntry GetEntryByIndex(int index)
	{
		if (m_impl == null)
			return null;
		Monitor.Enter(m_lockImpl);
		ClsZip* tmp = m_impl;
		if (tmp == null)
		{
			Monitor.Exit(m_lockImpl);
			return null;
		}
		if (tmp->magic != MagicValue)
		{
			Monitor.Exit(m_lockImpl);
			return null;
		}
		tmp->inUseFlag = 0;
		ClsZipEntry* retObj =  Chilkat.COMUtils.ChilkatZip_GetEntryByIndex(m_impl, index);
		if (retObj != null)
			m_impl->inUseFlag = 1;

		// A new ZipEntry wrapper is built on each call. Null is returned when there is no native
		// object, when the magic check fails, or when no entry comes back for this index.
		Chilkat.ZipEntry returnObj = null;
		if (retObj != null)
			returnObj = new Chilkat.ZipEntry(retObj);

		Monitor.Exit(m_lockImpl);
		return returnObj;
	}
	/// <summary>
	/// Returns a string array object containing the file exclusions used when appending or updating a zip.
	/// <p><b><font color="#008800">Visual Basic 6.0</font></b></p>
	/// <pre>
	/// Dim sa As Chilkat.StringArray
	/// Dim i As Long
	/// Dim icount As Long
	/// Set sa = zip.GetExclusions
	/// 
	/// icount = sa.Count
	/// i = 0		'They are zero-based
	/// While i &lt; icount
	///     Debug.Print sa.GetString(i)
	///     i = i + 1
	/// Wend
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">VBScript</font></b></p>
	/// <pre>
	/// Dim sa
	/// Dim i, icount
	/// Set sa = zip.GetExclusions
	/// 
	/// icount = sa.Count
	/// i = 0         'They are zero-based
	/// While i &lt; icount
	///     WScript.Echo sa.GetString(i)
	///     i = i + 1
	/// Wend
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">Visual FoxPro</font></b></p>
	/// <pre>
	/// LOCAL sa
	/// LOCAL i, icount
	/// sa = zip.GetExclusions()
	/// 
	/// icount = sa.Count
	/// i = 0		&& they are zero-based
	/// DO WHILE i &lt; icount
	///     ?sa.GetString(i)
	///     i = i + 1
	/// ENDDO
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">Xojo Plugin</font></b></p>
	/// <pre>
	/// Dim sa As ChilkatStringArray
	/// Dim i, icount As Int32
	/// sa = zip.GetExclusions
	/// 
	/// icount = sa.Count
	/// i = 0
	/// While i &lt; icount
	///     System.DebugLog(sa.GetString(i))
	///     i = i + 1
	/// Wend
	/// </pre>
	/// </summary>
	public StringArray GetExclusions()
	{
		if (m_impl == null)
			return null;
		Monitor.Enter(m_lockImpl);
		ClsZip* tmp = m_impl;
		if (tmp == null)
		{
			Monitor.Exit(m_lockImpl);
			return null;
		}
		if (tmp->magic != MagicValue)
		{
			Monitor.Exit(m_lockImpl);
			return null;
		}
		tmp->inUseFlag = 0;
		ClsStringArray* retObj =  Chilkat.COMUtils.ChilkatZip_GetExclusions(m_impl);
		if (retObj != null)
			m_impl->inUseFlag = 1;

		// A new StringArray wrapper is built on each call. Null is returned when there is no
		// native object, when the magic check fails, or when the native call returns null.
		Chilkat.StringArray returnObj = null;
		if (retObj != null)
			returnObj = new Chilkat.StringArray(retObj);

		Monitor.Exit(m_lockImpl);
		return returnObj;
	}
	/// <summary>
	/// Loads a task returned by one of the asynchronous functions.  (In Visual Basic 6.0, for example, asynchronous functions end in "Begin".)
	/// <p><b><font color="#008800">Visual Basic 6.0</font></b></p>
	/// <pre>
	/// Dim success As Long
	/// success = zip.LoadTaskCaller(task)
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">VBScript</font></b></p>
	/// <pre>
	/// success = zip.LoadTaskCaller(task)
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">Visual FoxPro</font></b></p>
	/// <pre>
	/// LOCAL success
	/// success = 0
	/// success = zip.LoadTaskCaller(task)
	/// </pre>
	/// </summary>
	public bool LoadTaskCaller(Task task)
	{
		if (task == null)
			return false;
		// getImpl may return null for a task whose native object was never created. In that case
		// false is returned and m_impl is left as it was.
		ClsTask* task2 = (ClsTask*)task.getImpl();
		if (task2 == null)
			return false;
		// The number 28 is passed exactly as written. The result is only tested for null before it
		// becomes the new m_impl.
		ClsZip* worker = (ClsZip*)Chilkat.COMUtils.ChilkatTask_GetObjectCallerSubObj(task2,28);
		if (worker == null)
			return false;
		// The wrapper drops its reference on the native object it held and takes one on the task's
		// object. From here on, every property and method acts on the task's object. If the task,
		// its native handle or the looked-up object is null, false is returned before this point
		// and m_impl keeps its old value. This swap does not take m_lockImpl.
		ClsZip* obj = m_impl;
		// Decrement the ref count of existing object.
		if (obj != null)
			Chilkat.COMUtils.ChilkatObject_Release((RefCountedObject*)obj);
		Chilkat.COMUtils.ChilkatObject_AddRef((RefCountedObject*)worker);
		m_impl = worker;
    		return true;


    	}

	/// <summary>
	/// Sets the compression level to be used for zipped files. Valid levels are 0 through 9. A level of 0 indicates no compression, where the zip is created with STORED method.  Level 1 is the least amount of compression, and level 9 is the maximum amount of compression.
	/// <p><b><font color="#008800">Visual Basic 6.0</font></b></p>
	/// <pre>
	/// zip.SetCompressionLevel(9)
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">VBScript</font></b></p>
	/// <pre>
	/// zip.SetCompressionLevel 9
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">Visual FoxPro</font></b></p>
	/// <pre>
	/// zip.SetCompressionLevel(9)
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">Xojo Plugin</font></b></p>
	/// <pre>
	/// zip.SetCompressionLevel(9)
	/// </pre>
	/// </summary>
	public void SetCompressionLevel(int level)
	{
		if (m_impl == null)
			return;
		Monitor.Enter(m_lockImpl);
		ClsZip* tmp = m_impl;
		if (tmp == null)
		{
			Monitor.Exit(m_lockImpl);
			return;
		}
		if (tmp->magic != MagicValue)
		{
			Monitor.Exit(m_lockImpl);
			return;
		}
		tmp->inUseFlag = 0;
		// level reaches the native call unchanged. This wrapper does no range check on it.
		Chilkat.COMUtils.ChilkatZip_SetCompressionLevel(m_impl, level);
		m_impl->inUseFlag = 1;

		Monitor.Exit(m_lockImpl);
	}
	/// <summary>
	/// Examines the zip to see if using the correct password (the value of the Password property).  This method can only be called after the zip has been opened by ReadZip (or a similar method).
	/// Returns true if the supplied password is the correct password, otherwise false.
	/// <p><b><font color="#008800">Visual Basic 6.0</font></b></p>
	/// <pre>
	/// 'Set the Password property to insure
	/// 'VerifyPassword knows which password to try...
	/// zip.Password = "zip_password"
	/// 
	/// 'Call one of the ReadZip methods to open the zip...
	/// success = zip.ReadZip("test.zip")
	/// 
	/// 'Examine the zip to see if the correct Password was supplied.
	/// 'If success is 1, then the correct password was supplied,
	/// 'otherwise the supplied password is wrong.
	/// success = zip.VerifyPassword()
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">VBScript</font></b></p>
	/// <pre>
	/// 'Set the Password property to insure
	/// 'VerifyPassword knows which password to try...
	/// zip.Password = "zip_password"
	/// 
	/// 'Call one of the ReadZip methods to open the zip...
	/// success = zip.ReadZip("test.zip")
	/// 
	/// 'Examine the zip to see if the correct Password was supplied.
	/// 'If success is 1, then the correct password was supplied,
	/// 'otherwise the supplied password is wrong.
	/// success = zip.VerifyPassword()
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">Visual FoxPro</font></b></p>
	/// <pre>
	/// *Set the Password property to insure
	/// *VerifyPassword knows which password to try...
	/// zip.Password = "zip_password"
	/// 
	/// *Call one of the ReadZip methods to open the zip...
	/// success = zip.ReadZip("test.zip")
	/// 
	/// *Examine the zip to see if the correct Password was supplied.
	/// *If success is .T., then the correct password was supplied,
	/// *otherwise the supplied password is wrong.
	/// success = zip.VerifyPassword()
	/// </pre>
	/// <br/>
	/// <p><b><font color="#008800">Xojo Plugin</font></b></p>
	/// <pre>
	/// // Set the Password property to insure
	/// // VerifyPassword knows which password to try...
	/// zip.Password = "zip_password"
	/// 
	/// // Call one of the ReadZip methods to open the zip...
	/// success = zip.ReadZip("test.zip")
	/// 
	/// // Examine the zip to see if the correct Password was supplied.
	/// // If success is True, then the correct password was supplied,
	/// // otherwise the supplied password is wrong.
	/// ok = zip.VerifyPassword()
	/// </pre>
	/// </summary>
	public bool VerifyPassword()
	{
		if (m_impl == null)
			return false;
		Monitor.Enter(m_lockImpl);
		ClsZip* tmp = m_impl;
		if (tmp == null)
		{
			Monitor.Exit(m_lockImpl);
			return false;
		}
		if (tmp->magic != MagicValue)
		{
			Monitor.Exit(m_lockImpl);
			return false;
		}
		tmp->inUseFlag = 0;
		// The result is captured before the flag is restored and the lock released. False is also
		// returned when there is no native object or the magic check fails, and that reads the
		// same as a wrong password.
		bool retVal =  Chilkat.COMUtils.ChilkatZip_VerifyPassword(m_impl);
		m_impl->inUseFlag = 1;
		Monitor.Exit(m_lockImpl);
		return retVal;
	}
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose(bool disposing)
	{
		// With disposing true, release() runs. Otherwise only releaseUnmanaged() runs.
		if (disposing)
			 release();
		else
			releaseUnmanaged();
	}

	public void Dispose()
	{
		Dispose(true);
		// Called after the release, so an object disposed explicitly is not finalized again by the
		// runtime.
		System.GC.SuppressFinalize(this);
	}
}
}
