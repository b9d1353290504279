/*
 * Wraps a native ClsMht object in the managed Mht class. Each property and method passes the
 * m_impl pointer to a Module1 function, either directly, through one of its fields, or cast to
 * another native type. Both constructors get that pointer, one from the caller and one from
 * Module1.fbz, pass its clsBaseObj to Module1.atq, and store 71 in Module1.so. Property accessors
 * take no lock and read as false or 0 when m_impl is null, while ClearCustomHeaders and
 * RestoreDefaults hold m_lockImpl and check a magic field first. LoadTaskCaller can swap m_impl
 * for an object reached through a Task, and Dispose hands cleanup to jau or jav.
 */
namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;

	/// <summary>
	/// This class invokes the native ClsMht implementation object.
	/// </summary>
	public partial class Mht : IDisposable {
		/// <summary>
		/// Serializes the native calls in ClearCustomHeaders and RestoreDefaults. Property
		/// accessors and LoadTaskCaller run without taking it.
		/// </summary>
		private Object m_lockImpl;
		/// <summary>
		/// Native object that every member forwards to. It may be null, in which case getters
		/// return false or 0 and setters and methods do nothing. LoadTaskCaller can replace it
		/// after construction.
		/// </summary>
		private unsafe ClsMht *m_impl;

		/// <summary>
		/// Adopts a pointer supplied by the caller, which may be null. When it is not null, its
		/// clsBaseObj is passed to Module1.atq before the wrapper uses it.
		/// </summary>
		public unsafe Mht(void *impl)
		{
			m_impl = (ClsMht *)impl;
			m_lockImpl = new Object();
		
			if (m_impl != null) {
				Module1.atq((RefCountedObject *)&((*m_impl).clsBaseObj));
			}

			Module1.so = 71;
		}

		/// <summary>
		/// Obtains its own native object from Module1.fbz instead of taking one. The lock object is
		/// created before the pointer is fetched, and a null result leaves every member in its
		/// do-nothing state.
		/// </summary>
		public unsafe Mht()
		{
			m_lockImpl = new Object();
			m_impl = Module1.fbz();

			if (m_impl != null) {
				Module1.atq((RefCountedObject *)&((*m_impl).clsBaseObj));
			}

			Module1.so = 71;
		}

		/// <summary>
		/// Returns m_impl as it stands, possibly null, without the Module1.atq call that the
		/// constructors make on a new pointer.
		/// </summary>
		public unsafe void *getImpl()
		{
			return (void *)m_impl;
		}

		public bool EnableEvents {
		    [return: MarshalAs(UnmanagedType.U1)]
		    get { return true; }
		    [param: MarshalAs(UnmanagedType.U1)]
		    set {  }
		}

		/// <summary>
		/// One delegate type for each event below, each taking the sender and that event's own
		/// EventArgs type.
		/// </summary>
		public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
		public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
		public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
		public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
		public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
		public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

		/* Events */
		public event AbortCheckEventHandler OnAbortCheck;
		public event PercentDoneEventHandler OnPercentDone;
		public event ProgressInfoEventHandler OnProgressInfo;
		public event TextDataEventHandler OnTextData;
		public event BinaryDataEventHandler OnBinaryData;
		public event TaskCompletedEventHandler OnTaskCompleted;

		/// <summary>
		/// The handler is copied to a local before the null check, so a subscriber removed on
		/// another thread between the check and the call cannot cause a NullReferenceException.
		/// </summary>
		protected void raise_OnAbortCheck(Object value0, AbortCheckEventArgs value1)
		{
			AbortCheckEventHandler handler = OnAbortCheck;
			if (handler != null)
				handler(value0,value1);
		}

		/// <summary>
		/// Same body as raise_OnAbortCheck but public, so code outside the class and its subclasses
		/// can raise the event. With no subscribers it does nothing.
		/// </summary>
		public void FireAbortCheck(Object sender, AbortCheckEventArgs args)
		{
			AbortCheckEventHandler handler = OnAbortCheck;
			if (handler != null)
				handler(sender, args);
		}

		/// <summary>
		/// Same local-copy pattern as raise_OnAbortCheck; each raise_/Fire pair below repeats it
		/// for its own event.
		/// </summary>
		protected void raise_OnPercentDone(Object value0, PercentDoneEventArgs value1)
		{
			PercentDoneEventHandler handler = OnPercentDone;
			if (handler != null)
				handler(value0,value1);
		}

		public void FirePercentDone(Object sender, PercentDoneEventArgs args)
		{
			PercentDoneEventHandler handler = OnPercentDone;
			if (handler != null)
				handler(sender, args);
		}

		protected void raise_OnProgressInfo(Object value0, ProgressInfoEventArgs value1)
		{
			ProgressInfoEventHandler handler = OnProgressInfo;
			if (handler != null)
				handler(value0,value1);
		}

		public void FireProgressInfo(Object sender, ProgressInfoEventArgs args)
		{
			ProgressInfoEventHandler handler = OnProgressInfo;
			if (handler != null)
				handler(sender, args);
		}

		protected void raise_OnTextData(Object value0, TextDataEventArgs value1)
		{
			TextDataEventHandler handler = OnTextData;
			if (handler != null)
				handler(value0,value1);
		}

		public void FireTextData(Object sender, TextDataEventArgs args)
		{
			TextDataEventHandler handler = OnTextData;
			if (handler != null)
				handler(sender, args);
		}

		protected void raise_OnBinaryData(Object value0, BinaryDataEventArgs value1)
		{
			BinaryDataEventHandler handler = OnBinaryData;
			if (handler != null)
				handler(value0,value1);
		}

		public void FireBinaryData(Object sender, BinaryDataEventArgs args)
		{
			BinaryDataEventHandler handler = OnBinaryData;
			if (handler != null)
				handler(sender, args);
		}

		protected void raise_OnTaskCompleted(Object value0, TaskCompletedEventArgs value1)
		{
			TaskCompletedEventHandler handler = OnTaskCompleted;
			if (handler != null)
				handler(value0,value1);
		}

		public void FireTaskCompleted(Object sender, TaskCompletedEventArgs args)
		{
			TaskCompletedEventHandler handler = OnTaskCompleted;
			if (handler != null)
				handler(sender, args);
		}

		/// <summary>
		/// Reads and writes the embedded clsBaseObj rather than the ClsMht itself, as HeartbeatMs
		/// and LastMethodSuccess also do.
		/// </summary>
		public unsafe bool AbortCurrent {
		    [return: MarshalAs(UnmanagedType.U1)]
		    get { return (m_impl == null) ? false : Module1.bah(&((*m_impl).clsBaseObj)); }
		    [param: MarshalAs(UnmanagedType.U1)]
		    set { if (m_impl != null) Module1.bag(&((*m_impl).clsBaseObj), value); }
		}

		/// <summary>
		/// m_impl is reinterpreted as a _clsTcp pointer for this value, as it is for PreferIpv6. A
		/// null m_impl reads as 0 and ignores writes.
		/// </summary>
		public unsafe int ConnectTimeout {
		    get { return (m_impl == null) ? 0 : Module1.ddj((_clsTcp *)m_impl); }
		    set { if (m_impl != null) Module1.ddi((_clsTcp *)m_impl, value); }
		}

		public unsafe bool EmbedImages {
		    [return: MarshalAs(UnmanagedType.U1)]
		    get { return (m_impl == null) ? false : Module1.fbs(m_impl); }
		    [param: MarshalAs(UnmanagedType.U1)]
		    set { if (m_impl != null) Module1.fbr(m_impl, value); }
		}

		public unsafe bool EmbedLocalOnly {
		    [return: MarshalAs(UnmanagedType.U1)]
		    get { return (m_impl == null) ? false : Module1.fbq(m_impl); }
		    [param: MarshalAs(UnmanagedType.U1)]
		    set { if (m_impl != null) Module1.fbp(m_impl, value); }
		}

		public unsafe bool FetchFromCache {
		    [return: MarshalAs(UnmanagedType.U1)]
		    get { return (m_impl == null) ? false : Module1.fbo(m_impl); }
		    [param: MarshalAs(UnmanagedType.U1)]
		    set { if (m_impl != null) Module1.fbn(m_impl, value); }
		}

		public unsafe int HeartbeatMs {
		    get { return (m_impl == null) ? 0 : Module1.atb(&((*m_impl).clsBaseObj)); }
		    set { if (m_impl != null) Module1.ata(&((*m_impl).clsBaseObj), value); }
		}

		public unsafe bool IgnoreMustRevalidate {
		    [return: MarshalAs(UnmanagedType.U1)]
		    get { return (m_impl == null) ? false : Module1.fbm(m_impl); }
		    [param: MarshalAs(UnmanagedType.U1)]
		    set { if (m_impl != null) Module1.fbl(m_impl, value); }
		}

		public unsafe bool IgnoreNoCache {
		    [return: MarshalAs(UnmanagedType.U1)]
		    get { return (m_impl == null) ? false : Module1.fbk(m_impl); }
		    [param: MarshalAs(UnmanagedType.U1)]
		    set { if (m_impl != null) Module1.fbj(m_impl, value); }
		}

		public unsafe bool LastMethodSuccess {
		    [return: MarshalAs(UnmanagedType.U1)]
		    get { return (m_impl == null) ? false : Module1.asq(&((*m_impl).clsBaseObj)); }
		    [param: MarshalAs(UnmanagedType.U1)]
		    set { if (m_impl != null) Module1.asp(&((*m_impl).clsBaseObj), value); }
		}

		public unsafe bool NoScripts {
		    [return: MarshalAs(UnmanagedType.U1)]
		    get { return (m_impl == null) ? false : Module1.fbi(m_impl); }
		    [param: MarshalAs(UnmanagedType.U1)]
		    set { if (m_impl != null) Module1.fbh(m_impl, value); }
		}

		public unsafe bool NtlmAuth {
		    [return: MarshalAs(UnmanagedType.U1)]
		    get { return (m_impl == null) ? false : Module1.fbg(m_impl); }
		    [param: MarshalAs(UnmanagedType.U1)]
		    set { if (m_impl != null) Module1.fbf(m_impl, value); }
		}

		public unsafe int NumCacheLevels {
		    get { return (m_impl == null) ? 0 : Module1.fbe(m_impl); }
		    set { if (m_impl != null) Module1.fbd(m_impl, value); }
		}

		/// <summary>
		/// Read-only because there is no setter, so this count can only be read back from the
		/// native object.
		/// </summary>
		public unsafe int NumCacheRoots {
		    get { return (m_impl == null) ? 0 : Module1.fbc(m_impl); }
		}

		public unsafe bool PreferIpv6 {
		    [return: MarshalAs(UnmanagedType.U1)]
		    get { return (m_impl == null) ? false : Module1.dbd((_clsTcp *)m_impl); }
		    [param: MarshalAs(UnmanagedType.U1)]
		    set { if (m_impl != null) Module1.dbc((_clsTcp *)m_impl, value); }
		}

		public unsafe bool PreferMHTScripts {
		    [return: MarshalAs(UnmanagedType.U1)]
		    get { return (m_impl == null) ? false : Module1.fbb(m_impl); }
		    [param: MarshalAs(UnmanagedType.U1)]
		    set { if (m_impl != null) Module1.fba(m_impl, value); }
		}

		public unsafe int ReadTimeout {
		    get { return (m_impl == null) ? 0 : Module1.fat(m_impl); }
		    set { if (m_impl != null) Module1.fas(m_impl, value); }
		}

		/// <summary>
		/// The same pointer is cast to _clsTls here, and to _clsSocksClient for SocksPort and
		/// SocksVersion.
		/// </summary>
		public unsafe bool RequireSslCertVerify {
		    [return: MarshalAs(UnmanagedType.U1)]
		    get { return (m_impl == null) ? false : Module1.daj((_clsTls *)m_impl); }
		    [param: MarshalAs(UnmanagedType.U1)]
		    set { if (m_impl != null) Module1.dai((_clsTls *)m_impl, value); }
		}

		public unsafe int SocksPort {
		    get { return (m_impl == null) ? 0 : Module1.daa((_clsSocksClient *)m_impl); }
		    set { if (m_impl != null) Module1.czz((_clsSocksClient *)m_impl, value); }
		}

		public unsafe int SocksVersion {
		    get { return (m_impl == null) ? 0 : Module1.czw((_clsSocksClient *)m_impl); }
		    set { if (m_impl != null) Module1.czv((_clsSocksClient *)m_impl, value); }
		}

		public unsafe bool UnpackDirect {
		    [return: MarshalAs(UnmanagedType.U1)]
		    get { return (m_impl == null) ? false : Module1.far(m_impl); }
		    [param: MarshalAs(UnmanagedType.U1)]
		    set { if (m_impl != null) Module1.faq(m_impl, value); }
		}

		public unsafe bool UnpackUseRelPaths {
		    [return: MarshalAs(UnmanagedType.U1)]
		    get { return (m_impl == null) ? false : Module1.fap(m_impl); }
		    [param: MarshalAs(UnmanagedType.U1)]
		    set { if (m_impl != null) Module1.fao(m_impl, value); }
		}

		public unsafe bool UpdateCache {
		    [return: MarshalAs(UnmanagedType.U1)]
		    get { return (m_impl == null) ? false : Module1.fan(m_impl); }
		    [param: MarshalAs(UnmanagedType.U1)]
		    set { if (m_impl != null) Module1.fam(m_impl, value); }
		}

		public unsafe bool UseCids {
		    [return: MarshalAs(UnmanagedType.U1)]
		    get { return (m_impl == null) ? false : Module1.fal(m_impl); }
		    [param: MarshalAs(UnmanagedType.U1)]
		    set { if (m_impl != null) Module1.fak(m_impl, value); }
		}

		public unsafe bool UseFilename {
		    [return: MarshalAs(UnmanagedType.U1)]
		    get { return (m_impl == null) ? false : Module1.faj(m_impl); }
		    [param: MarshalAs(UnmanagedType.U1)]
		    set { if (m_impl != null) Module1.fai(m_impl, value); }
		}

		/// <summary>
		/// Works on the HttpProxy1 field inside the native object instead of on the object as a
		/// whole.
		/// </summary>
		public unsafe bool UseIEProxy {
		    [return: MarshalAs(UnmanagedType.U1)]
		    get { return (m_impl == null) ? false : Module1.dnw(&((*m_impl).HttpProxy1)); }
		    [param: MarshalAs(UnmanagedType.U1)]
		    set { if (m_impl != null) Module1.dnv(&((*m_impl).HttpProxy1), value); }
		}

		public unsafe bool UseInline {
		    [return: MarshalAs(UnmanagedType.U1)]
		    get { return (m_impl == null) ? false : Module1.fah(m_impl); }
		    [param: MarshalAs(UnmanagedType.U1)]
		    set { if (m_impl != null) Module1.fag(m_impl, value); }
		}


		// method: ClearCustomHeaders
		public unsafe void ClearCustomHeaders()
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			// Module1.ezw is called only when m_impl is non-null and its m_objMagic field holds
			// this exact constant. Otherwise the method releases the lock and returns with no
			// effect.
			if (m_impl != null && m_impl->m_objMagic == -1726921558) {
				// m_notInCall is 0 while Module1.ezw runs and is set back to 1 once the call
				// returns.
				m_impl->m_notInCall = 0;
				Module1.ezw(m_impl);
				m_impl->m_notInCall = 1;
			}
			System.Threading.Monitor.Exit(m_lockImpl);

		}

		/* Chilkat-.NET Helper Methods */
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool LoadTaskCaller(Task task)
		{
			// Points this wrapper at the native object behind a Task. A null at any step (the
			// task, its ClsTask, or the result of Module1.axj with 43) returns false and leaves
			// m_impl unchanged.
			if (task == null) {
				return false;
			}
			ClsTask *implTask = (ClsTask *)(task.getImpl());
			if (implTask == null) {
				return false;
			}
			ClsBase *taskCallerBase = Module1.axj(implTask,43);
			if (taskCallerBase == null) {
				return false;
			}
			// The ClsMht address is found by subtracting 2280 bytes from the ClsBase pointer that
			// Module1.axj returned.
			ClsMht *newImpl = (ClsMht *)((byte *)taskCallerBase - 2280);
			if (newImpl == null) {
				return false;
			}
			// Success!
			ClsMht *oldImpl = m_impl;
			// The old object's clsBaseObj goes to Module1.axi and the new one's to Module1.atq
			// before m_impl is reassigned. The wrapper then holds the new object the same way the
			// constructors hold theirs.
			if (oldImpl != null) {
				Module1.axi((RefCountedObject *)&((*oldImpl).clsBaseObj));
			}
			Module1.atq((RefCountedObject *)&((*newImpl).clsBaseObj));
			m_impl = newImpl;
			return true;
		}
	
		// method: RestoreDefaults
		public unsafe void RestoreDefaults()
		{
			System.Threading.Monitor.Enter(m_lockImpl);
			// Same magic-field guard and m_notInCall bracketing as ClearCustomHeaders, here around
			// Module1.ezi.
			if (m_impl != null && m_impl->m_objMagic == -1726921558) {
				m_impl->m_notInCall = 0;
				Module1.ezi(m_impl);
				m_impl->m_notInCall = 1;
			}
			System.Threading.Monitor.Exit(m_lockImpl);

		}


		/// <summary>
		/// The attribute lets this method handle corrupted-state exceptions on runtimes that honour
		/// it. A true argument runs jau and false runs jav.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
				jau();
			else
				jav();
		}


		/// <summary>
		/// Runs the true branch of Dispose(bool), then calls GC.SuppressFinalize so the runtime
		/// does not finalize this instance later.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}

	} // End of Mht
}
