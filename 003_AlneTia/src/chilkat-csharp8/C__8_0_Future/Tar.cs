using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace Chilkat {
	/// <summary>
	/// This class supports a subset of conventional tar archives as follows:
	/// Files only (softlinks, hardlinks, and other special file types are not supported)
	/// Relative or absolute paths
	/// PAX headers for paths > 100 bytes, and other cases where needed (such as file sizes > 8GB)
	/// </summary>
	public partial class Tar : IDisposable {
		/// <summary>
		/// Lock object for ClearDirRootsAndFiles; it is created in both constructors.
		/// </summary>
		private object m_lockImpl;
		/// <summary>
		/// Native object; null when creation failed or when a null pointer was passed in.
		/// </summary>
		unsafe private void* m_impl;

		/// <summary>
		/// Returns a pointer to the Chilkat C++ implementation object.
		/// WARNING: Unsafe, and can result in program failure if not used properly.
		/// </summary>
		unsafe public void* getImpl()
			{ return m_impl; }

		/// <summary>
		/// The default value is true.
		/// </summary>
		public bool EnableEvents  {
			// Always reports true; the setter discards the value.
			get { return true; }
			set { }
		}

		/// <summary>
		/// To receive callbacks, add a handler to this event.
		/// </summary>
		public event AbortCheckEventHandler OnAbortCheck;

		/// <summary>
		/// This method is used internally by C++ code.  C# applications have no need to call this method.
		/// </summary>
		protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1)
			{ if (OnAbortCheck != null) OnAbortCheck(value0, value1); }

		public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
		/// <summary>
		/// You may fire off your own events from external code.  This task is normally performed internally by the class.
		/// </summary>
		public void FireAbortCheck(object sender, AbortCheckEventArgs args)
			{ if (OnAbortCheck != null) OnAbortCheck(sender, args); }

		/// <summary>
		/// To receive callbacks, add a handler to this event.
		/// </summary>
		public event ProgressInfoEventHandler OnProgressInfo;

		/// <summary>
		/// This method is used internally by C++ code.  C# applications have no need to call this method.
		/// </summary>
		protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1)
			{ if (OnProgressInfo != null) OnProgressInfo(value0, value1); }

		public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
		/// <summary>
		/// You may fire off your own events from external code.  This task is normally performed internally by the class.
		/// </summary>
		public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
			{ if (OnProgressInfo != null) OnProgressInfo(sender, args); }

		/// <summary>
		/// To receive callbacks, add a handler to this event.
		/// </summary>
		public event PercentDoneEventHandler OnPercentDone;

		/// <summary>
		/// This method is used internally by C++ code.  C# applications have no need to call this method.
		/// </summary>
		protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1)
			{ if (OnPercentDone != null) OnPercentDone(value0, value1); }

		public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
		/// <summary>
		/// You may fire off your own events from external code.  This task is normally performed internally by the class.
		/// </summary>
		public void FirePercentDone(object sender, PercentDoneEventArgs args)
			{ if (OnPercentDone != null) OnPercentDone(sender, args); }

		/// <summary>
		/// To receive callbacks, add a handler to this event.
		/// </summary>
		public event TaskCompletedEventHandler OnTaskCompleted;

		/// <summary>
		/// This method is used internally by C++ code.  C# applications have no need to call this method.
		/// </summary>
		protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1)
			{ if (OnTaskCompleted != null) OnTaskCompleted(value0, value1); }

		public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
		/// <summary>
		/// You may fire off your own events from external code.  This task is normally performed internally by the class.
		/// </summary>
		public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
			{ if (OnTaskCompleted != null) OnTaskCompleted(sender, args); }

		/// <summary>
		/// To receive callbacks, add a handler to this event.
		/// </summary>
		public event NextTarFileEventHandler OnNextTarFile;

		/// <summary>
		/// This method is used internally by C++ code.  C# applications have no need to call this method.
		/// </summary>
		protected void raise_OnNextTarFile(object value0, NextTarFileEventArgs value1)
			{ if (OnNextTarFile != null) OnNextTarFile(value0, value1); }

		public delegate void NextTarFileEventHandler(object sender, NextTarFileEventArgs args);
		/// <summary>
		/// You may fire off your own events from external code.  This task is normally performed internally by the class.
		/// </summary>
		public void FireNextTarFile(object sender, NextTarFileEventArgs args)
			{ if (OnNextTarFile != null) OnNextTarFile(sender, args); }

		/// <summary>
		/// Default value is false.
		/// When true, XML describing the tar directory is captured.
		/// </summary>
		public bool CaptureXmlListing  {
			// Every property falls back the same way when m_impl is null: getters return false or
			// 0 and setters do nothing. An instance whose native object was never created reads as
			// all defaults.
			unsafe get { return m_impl == null ? false : Module1.hna((ClsTar*)m_impl); }
			unsafe set { if (m_impl != null) Module1.hmz((ClsTar*)m_impl, value); }
		}


		/// <summary>
		/// The mode of directories created when untarring.
		/// </summary>
		public int DirMode  {
			unsafe get { return m_impl == null ? (int)0 : Module1.hmw((ClsTar*)m_impl); }
			unsafe set { if (m_impl != null) Module1.hmv((ClsTar*)m_impl, value); }
		}


		/// <summary>
		/// The mode of files created when untarring.
		/// </summary>
		public int FileMode  {
			unsafe get { return m_impl == null ? (int)0 : Module1.hms((ClsTar*)m_impl); }
			unsafe set { if (m_impl != null) Module1.hmr((ClsTar*)m_impl, value); }
		}


		/// <summary>
		/// Group ID of the group owner of the files/directories.
		/// </summary>
		public int GroupId  {
			unsafe get { return m_impl == null ? (int)0 : Module1.hmq((ClsTar*)m_impl); }
			unsafe set { if (m_impl != null) Module1.hmp((ClsTar*)m_impl, value); }
		}


		/// <summary>
		/// Heartbeat event frequency in ms.
		/// </summary>
		public int HeartbeatMs  {
			// HeartbeatMs, LastMethodSuccess and PercentDoneScale cast the same m_impl to ClsBase*
			// rather than ClsTar*.
			unsafe get { return m_impl == null ? (int)0 : Module1.atb((ClsBase*)m_impl); }
			unsafe set { if (m_impl != null) Module1.ata((ClsBase*)m_impl, value); }
		}


		/// <summary>
		/// A status flag indicating if the last method call succeeded or not. Most methods return a boolean indicating success or failure, but regardless of the return value, this property will be equal to True when successful and False when the method failed.
		/// </summary>
		public bool LastMethodSuccess  {
			unsafe get { return m_impl == null ? false : Module1.asq((ClsBase*)m_impl); }
			unsafe set { if (m_impl != null) Module1.asp((ClsBase*)m_impl, value); }
		}


		/// <summary>
		/// If true, then paths are matched in a case-sensitive manner.
		/// </summary>
		public bool MatchCaseSensitive  {
			unsafe get { return m_impl == null ? false : Module1.hmm((ClsTar*)m_impl); }
			unsafe set { if (m_impl != null) Module1.hml((ClsTar*)m_impl, value); }
		}


		/// <summary>
		/// Don't add absolute paths. Strip off leading "/", "./", and "../" path parts.
		/// </summary>
		public bool NoAbsolutePaths  {
			unsafe get { return m_impl == null ? false : Module1.hmg((ClsTar*)m_impl); }
			unsafe set { if (m_impl != null) Module1.hmf((ClsTar*)m_impl, value); }
		}


		/// <summary>
		/// Returns the number of directory roots.
		/// </summary>
		public int NumDirRoots  {
			// Read-only; there is no setter.
			unsafe get { return m_impl == null ? (int)0 : Module1.hme((ClsTar*)m_impl); }
		}


		/// <summary>
		/// Controls the value of the Final parameter in the PercentDone event.
		/// </summary>
		public int PercentDoneScale  {
			unsafe get { return m_impl == null ? (int)0 : Module1.dbh((ClsBase*)m_impl); }
			unsafe set { if (m_impl != null) Module1.dbg((ClsBase*)m_impl, value); }
		}


		/// <summary>
		/// The right-most 3 octal-digits to add to the current umask when running the shell script.
		/// </summary>
		public int ScriptFileMode  {
			unsafe get { return m_impl == null ? (int)0 : Module1.hmd((ClsTar*)m_impl); }
			unsafe set { if (m_impl != null) Module1.hmc((ClsTar*)m_impl, value); }
		}


		/// <summary>
		/// If true, then no "progress event" callbacks will be fired. The default value is false.
		/// </summary>
		public bool SuppressOutput  {
			unsafe get { return m_impl == null ? false : Module1.hmb((ClsTar*)m_impl); }
			unsafe set { if (m_impl != null) Module1.hma((ClsTar*)m_impl, value); }
		}


		/// <summary>
		/// True if file/directory name comparisons are case sensitive when determining if the path is to be included from the untar.
		/// </summary>
		public bool UntarCaseSensitive  {
			unsafe get { return m_impl == null ? false : Module1.hlz((ClsTar*)m_impl); }
			unsafe set { if (m_impl != null) Module1.hly((ClsTar*)m_impl, value); }
		}


		/// <summary>
		/// If true, then the sequence of exact actions taken while untarring is logged. By default, this value is false.
		/// </summary>
		public bool UntarDebugLog  {
			unsafe get { return m_impl == null ? false : Module1.hlx((ClsTar*)m_impl); }
			unsafe set { if (m_impl != null) Module1.hlw((ClsTar*)m_impl, value); }
		}


		/// <summary>
		/// If true, then the directory part of each path is discarded when untarring.
		/// </summary>
		public bool UntarDiscardPaths  {
			unsafe get { return m_impl == null ? false : Module1.hlv((ClsTar*)m_impl); }
			unsafe set { if (m_impl != null) Module1.hlu((ClsTar*)m_impl, value); }
		}


		/// <summary>
		/// If set greater than zero, the untar operation will only untar up to and including this number of matching files/directories.
		/// </summary>
		public int UntarMaxCount  {
			unsafe get { return m_impl == null ? (int)0 : Module1.hlr((ClsTar*)m_impl); }
			unsafe set { if (m_impl != null) Module1.hlq((ClsTar*)m_impl, value); }
		}


		/// <summary>
		/// User ID of the owner of the files/directories.
		/// </summary>
		public int UserId  {
			unsafe get { return m_impl == null ? (int)0 : Module1.hlp((ClsTar*)m_impl); }
			unsafe set { if (m_impl != null) Module1.hlo((ClsTar*)m_impl, value); }
		}


		/// <summary>Releases the resources held by this object.</summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			// true comes from Dispose(), false only from the finalizer; each path goes to its own
			// release routine.
			if (disposing) {
				DisposeImpl();
			}
			else {
				FinalizeImpl();
			}
		}

		/// <summary>
		/// Clears the list of directory roots and file names to be tarred.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool ClearDirRootsAndFiles() {
			// lock() throws ArgumentNullException on a null object, so m_lockImpl must be set in
			// every constructor before this method can run.
			lock (m_lockImpl) {
				if (m_impl == null) {
					return false;
				}
				// The int at offset 688 must equal this fixed value. If it does not, the call
				// returns false and neither the byte at 692 nor the native call is touched.
				if (*(int*)((byte*)m_impl + 688) != -1726921558) {
					return false;
				}

				*(bool*)((byte*)m_impl + 692) = false;
				bool success = Module1.hld((ClsTar*)m_impl);
				*(bool*)((byte*)m_impl + 692) = success;
				return success;
			}
		}

		/// <summary>
		/// For internal use only, not to be called from a C# application.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool LoadTaskCaller(Chilkat.Task task) {
			// A null task, or a task whose native pointer is null, returns false and leaves this
			// instance unchanged.
			if (task == null) {
				return false;
			}

			ClsTask* impl = (ClsTask*)task.getImpl();
			if (impl == null) {
				return false;
			}

			// A null result leaves m_impl and its reference count as they were.
			ClsTar* caller = (ClsTar*)Module1.axj(impl, 34u);

			if (caller == null) {
				return false;
			}

			// m_impl owns exactly one reference. The old one is released and the new one is
			// retained before the swap, so the count on each native object stays matched.
			void* oldImpl = m_impl;
			if (oldImpl != null) {
				Module1.axi((RefCountedObject*)oldImpl);
			}

			Module1.atq((RefCountedObject*)caller);
			m_impl = caller;
			return true;
		}

		/// <summary>
		/// Calls the destructor (Dispose method) on all child objects that need to be deterministically destroyed
		/// </summary>
		~Tar() { Dispose(false); }

		/// <summary>
		///  Creates an instance of the Tar object.
		/// </summary>
		unsafe public Tar(void* impl) {
			// A reference is taken on the supplied pointer, so the caller keeps its own. A null
			// pointer gives an instance whose members all take the null fallbacks.
			m_impl = impl;
			m_lockImpl = new object();

			if (m_impl != null) {
				Module1.atq((RefCountedObject*)m_impl);
			}
			Module1.so = 71;
		}

		/// <summary>
		///  Creates an instance of the Tar object.
		/// </summary>
		unsafe public Tar() {
			m_lockImpl = new object();
			// Creation may yield null; the reference is taken only on a non-null result.
			m_impl = Module1.hnb();
			if (m_impl != null) {
				Module1.atq((RefCountedObject*)m_impl);
			}
			Module1.so = 71;
		}

		/// <summary>
		/// Disposes the object, freeing all associated resources.
		/// </summary>
		public void Dispose() {
			// SuppressFinalize stops the finalizer from running Dispose(false) after Dispose(true)
			// has already run.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

	}
}
