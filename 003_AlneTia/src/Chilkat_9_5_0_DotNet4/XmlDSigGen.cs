namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Security;
	using System.Runtime.ExceptionServices;

	// XmlDSigGen wrapper class for .NET
	/// <summary>
	/// Generates XML digital signatures.
	/// </summary>
	public partial class XmlDSigGen : IDisposable {

		private object m_lockImpl;
		/// <summary>
		/// Null when the pointer passed in is null or Module1.ieq returns null. Every accessor
		/// below checks for null and then gives false or 0 instead of calling into Module1.
		/// </summary>
		private unsafe ClsXmlDSigGen *m_impl;

		// Constructor for internal use
		unsafe public XmlDSigGen(void *impl)
		{
			// The pointer is taken as given, with no type or magic check. A null impl is kept, and
			// every property then reads its default and ignores writes.
			m_impl = (ClsXmlDSigGen *)impl;
			m_lockImpl = new object();
			// Add reference to the underlying impl object
			if (m_impl != null)
				Module1.atq((RefCountedObject *)m_impl);
			Module1.so = 71;
		}

		// Constructor for .NET
		unsafe public XmlDSigGen()
		{
			m_lockImpl = new object();
			// The instance comes from Module1.ieq and then goes through the same reference step as
			// the wrapping constructor, so both constructors leave m_impl in the same state.
			ClsXmlDSigGen *impl = Module1.ieq();
			m_impl = impl;
			// Add reference to the underlying impl object
			if (m_impl != null)
				Module1.atq((RefCountedObject *)m_impl);
			Module1.so = 71;
		}
		// Pass back the internal impl object.
		unsafe public void *getImpl()
		{
			// Returns the raw pointer without adding a reference, so the caller gets no share of
			// ownership. It is null if construction produced no instance.
			return m_impl;
		}

		/// <summary>
		/// Always returns true. Assigning a value has no effect.
		/// </summary>
		public bool EnableEvents
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				return true;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
			}
	    }

		// ----------------------------------------------------------------------
		// The object must be disposed by calling one of it's .Dispose methods.
		~XmlDSigGen()
		{
			// Finalizer path: passing false routes cleanup to Dispose_NotDisposing rather than
			// Dispose_Disposing.
			Dispose(false);
		}
		// ----------------------------------------------------------------------
		// This explicitly disposes.
		public void Dispose()
		{
			Dispose(true);
			// Suppressing finalization after the explicit dispose keeps the finalizer from running
			// Dispose(false) a second time on the same object.
			GC.SuppressFinalize(this);
		}

		// C# event AbortCheck
		/// <summary>
		/// Called periodically during a lengthy method call, and if the application wants to abort, the event handler
		/// should set abort = true and the abortReason.
		/// </summary>
		/// <param name="sender">The XmlDSigGen object that fired this event.</param>
		/// <param name="args">The event arguments.</param>
		public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);

		public event AbortCheckEventHandler OnAbortCheck;
		protected void raise_OnAbortCheck(object obj, AbortCheckEventArgs e)
		{
			// With no handler subscribed nothing is raised, so the abort fields in args stay
			// exactly as the caller set them.
			if (this.OnAbortCheck != null) {
				this.OnAbortCheck(obj, e);
			}
		}

		// This enables firing the event from outside this class.
		/// <summary>
		/// Enables firing the AbortCheck event from outside this class.
		/// </summary>
		public void FireAbortCheck(object sender, AbortCheckEventArgs args) {
			// Same check as raise_OnAbortCheck but public, and sender is whatever the caller
			// passes, not necessarily this object.
			if (this.OnAbortCheck != null) {
				this.OnAbortCheck(sender, args);
			}
		}

		// C# event PercentDone
		/// <summary>
		/// Indicates the percentage completed.
		/// </summary>
		/// <param name="sender">The XmlDSigGen object that fired this event.</param>
		/// <param name="args">The event arguments.</param>
		public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
		/// <summary>
		/// Called with the percentage completion of a lengthy operation.
		/// </summary>
		public event PercentDoneEventHandler OnPercentDone;
		/// <summary>
		/// This event and the ones below follow the same raise and Fire pattern, and nothing
		/// happens when no handler is attached.
		/// </summary>
		protected void raise_OnPercentDone(object obj, PercentDoneEventArgs e) {
			if (this.OnPercentDone != null) {
				this.OnPercentDone(obj, e);
			}
		}

		// This enables firing the event from outside this class.
		/// <summary>
		/// Enables firing the PercentDone event from outside this class.
		/// </summary>
		public void FirePercentDone(object sender, PercentDoneEventArgs args) {
			if (this.OnPercentDone != null) {
				this.OnPercentDone(sender, args);
			}
		}

		// C# event ProgressInfo
		/// <summary>
		/// Called to pass progress information.
		/// </summary>
		/// <param name="sender">The XmlDSigGen object that fired this event.</param>
		/// <param name="args">The event arguments.</param>
		public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);

		public event ProgressInfoEventHandler OnProgressInfo;
		protected void raise_OnProgressInfo(object obj, ProgressInfoEventArgs e)
		{
			if (this.OnProgressInfo != null) {
				this.OnProgressInfo(obj, e);
			}
		}

		// This enables firing the event from outside this class.
		/// <summary>
		/// Enables firing the ProgressInfo event from outside this class.
		/// </summary>
		public void FireProgressInfo(object sender, ProgressInfoEventArgs args) {
			if (this.OnProgressInfo != null) {
				this.OnProgressInfo(sender, args);
			}
		}

		// C# event TextData
		/// <summary>
		/// Called when text data is being passed.
		/// </summary>
		/// <param name="sender">The XmlDSigGen object that fired this event.</param>
		/// <param name="args">The event arguments.</param>
		public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);

		public event TextDataEventHandler OnTextData;
		protected void raise_OnTextData(object obj, TextDataEventArgs e)
		{
			if (this.OnTextData != null) {
				this.OnTextData(obj, e);
			}
		}

		// This enables firing the event from outside this class.
		/// <summary>
		/// Enables firing the TextData event from outside this class.
		/// </summary>
		public void FireTextData(object sender, TextDataEventArgs args) {
			if (this.OnTextData != null) {
				this.OnTextData(sender, args);
			}
		}

		// C# event BinaryData
		/// <summary>
		/// Called when binary data is being passed.
		/// </summary>
		/// <param name="sender">The XmlDSigGen object that fired this event.</param>
		/// <param name="args">The event arguments.</param>
		public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);

		public event BinaryDataEventHandler OnBinaryData;
		protected void raise_OnBinaryData(object obj, BinaryDataEventArgs e)
		{
			if (this.OnBinaryData != null) {
				this.OnBinaryData(obj, e);
			}
		}

		// This enables firing the event from outside this class.
		/// <summary>
		/// Enables firing the BinaryData event from outside this class.
		/// </summary>
		public void FireBinaryData(object sender, BinaryDataEventArgs args) {
			if (this.OnBinaryData != null) {
				this.OnBinaryData(sender, args);
			}
		}

		// C# event TaskCompleted
		/// <summary>
		/// Indicates that an asynchronous task has completed.
		/// </summary>
		/// <param name="sender">The XmlDSigGen object that fired this event.</param>
		/// <param name="args">The event arguments.</param>
		public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
		/// <summary>
		/// Called when an asynchronous task has completed.
		/// </summary>
		public event TaskCompletedEventHandler OnTaskCompleted;
		protected void raise_OnTaskCompleted(object obj, TaskCompletedEventArgs e) {
			if (this.OnTaskCompleted != null) {
				this.OnTaskCompleted(obj, e);
			}
		}

		// This enables firing the event from outside this class.
		/// <summary>
		/// Enables firing the TaskCompleted event from outside this class.
		/// </summary>
		public void FireTaskCompleted(object sender, TaskCompletedEventArgs args) {
			if (this.OnTaskCompleted != null) {
				this.OnTaskCompleted(sender, args);
			}
		}

		// -------- BEGIN PUBLIC INTERFACE --------
		/// <summary>
		/// The return value indicating success/failure for the last method call.
		/// </summary>
		public bool LastMethodSuccess
		{
			// With no underlying object the getter reports false and the setter is ignored, so a
			// failed construction reads as an unsuccessful last call.
			[return: MarshalAs(UnmanagedType.U1)]
			get { unsafe { return m_impl!=null? Module1.asq((ClsBase *)m_impl) : (bool)false; } }
			[param: MarshalAs(UnmanagedType.U1)]
			set { unsafe { if (m_impl!=null) Module1.asp((ClsBase *)m_impl,value); } }
		}

		/// <summary>
		/// Together with SigLocationMod, determines where in the XML document the signature is placed.
		/// Returns 0 if the underlying object is not available.
		/// </summary>
		public unsafe int SigLocationIdx
		{
			// Reads go through Module1.idw and writes through Module1.idv. With no underlying
			// object reads give 0 and writes are dropped, so a value just set cannot be read back.
			get { return m_impl!=null? Module1.idw(m_impl) : (int)0; }
			set { if (m_impl!=null) Module1.idv(m_impl,value); }
		}

		/// <summary>
		/// See the documentation for SigLocationIdx.
		/// </summary>
		public unsafe int SigLocationMod
		{
			get { return m_impl!=null? Module1.idu(m_impl) : (int)0; }
			set { if (m_impl!=null) Module1.idt(m_impl,value); }
		}

		// ---------- END PUBLIC INTERFACE ----------


		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// disposing is true only from Dispose() and false only from the finalizer, and each
			// value runs its own cleanup routine.
			if (disposing)
				Dispose_Disposing();
			else
				Dispose_NotDisposing();
		}


	}


}
