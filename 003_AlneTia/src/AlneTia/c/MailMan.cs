/*
 * Wraps a native mail object reached through the unmanaged pointer m_impl, and exposes its
 * settings as properties and a set of operations as methods. Every member reads m_impl first; when
 * it is null, getters return false or 0, setters do nothing and object-returning methods return
 * null. Several members pass m_impl plus a fixed byte offset (1368, 2224 or 3648) cast to another
 * native type, so one native block is reached through several typed views. The Clear, Get and
 * LastJsonData methods take m_lockImpl and check an int at offset 4336 before calling Module1,
 * while property accessors do neither. Five events are kept in delegate fields and raised through
 * paired raise_ and Fire methods.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Chilkat {
	public partial class MailMan : IDisposable {
		/// <summary>
		/// Monitor object used only by the Clear, Get and LastJsonData methods. Each of them
		/// releases it on every return path, including the early returns for a null pointer or a
		/// mismatched value at offset 4336. Properties, LoadTaskCaller, Dispose and the event
		/// members never touch it.
		/// </summary>
		private object m_lockImpl;
		/// <summary>
		/// The native object behind every member. When it is null, the getters report false or 0,
		/// the setters are dropped and object-returning methods give null. LoadTaskCaller is the
		/// only member besides the constructors that assigns it.
		/// </summary>
		private unsafe ClsMailMan * m_impl;
		/// <summary>
		/// Adopts a pointer that already exists instead of asking Module1.exf for one. A null
		/// pointer is accepted: the atq call is skipped and the wrapper stays in the null state
		/// described on m_impl.
		/// </summary>
		public unsafe MailMan(void *impl)
		{
			this.m_impl = (ClsMailMan *)impl;
			this.m_lockImpl = new Object();
			ClsMailMan *tmp;
			tmp = this.m_impl;
			// Offset 3648 is the view that AbortCurrent, EnableSecrets, HeartbeatMs,
			// LastMethodSuccess, PercentDoneScale and LastJsonData also use. LoadTaskCaller makes
			// this same atq call on each pointer it adopts, and calls axi on the pointer it
			// replaces.
			if (tmp != null) Module1.atq((RefCountedObject *)((nint) tmp + 3648));
			Module1.so = 71;
		}

		public unsafe MailMan()
		{
			this.m_lockImpl = new Object();
			// The native object comes from Module1.exf. If that returns null, nothing throws;
			// every later member sees the null pointer and returns defaults instead.
			this.m_impl = Module1.exf();
			ClsMailMan *tmp;
			tmp = this.m_impl;
			if (tmp != null) Module1.atq((RefCountedObject *)((nint) tmp + 3648));
			Module1.so = 71;
		}

		/// <summary>
		/// Hands out the raw pointer with no lock and no Module1 call. LoadTaskCaller reaches a
		/// Task's native object through the Task's own getImpl in the same way.
		/// </summary>
		public unsafe void *getImpl()
		{
			return (void *) m_impl;
		}

		public bool EnableEvents{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				return true;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
			}
		}

		/// <summary>
		/// Backing delegate for OnAbortCheck. It is null until a handler is added, and
		/// Delegate.Remove returns null again once the last handler is removed, which is why every
		/// invoker checks for null.
		/// </summary>
		private MailMan.AbortCheckEventHandler m_abortCheck;
		public delegate void AbortCheckEventHandler(Object sender, AbortCheckEventArgs args);

		public event MailMan.AbortCheckEventHandler OnAbortCheck {
			// Synchronized locks on this instance for the duration of add and remove, so two
			// threads changing handlers at once cannot lose a Combine or Remove result. This lock
			// is separate from m_lockImpl.
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
				add { m_abortCheck = (MailMan.AbortCheckEventHandler)Delegate.Combine(m_abortCheck, value); }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
				remove { m_abortCheck = (MailMan.AbortCheckEventHandler)Delegate.Remove(m_abortCheck, value); }
		}

		[SpecialName]
		protected void raise_OnAbortCheck(Object value0, AbortCheckEventArgs value1)
		{
			// The field is copied to a local before the null check. A handler removed on another
			// thread between the check and the call therefore cannot turn the call into a null
			// dereference.
			MailMan.AbortCheckEventHandler handler = m_abortCheck;
			if (handler != null) handler(value0, value1);
		}

		/// <summary>
		/// Public counterpart of raise_OnAbortCheck with the same body, so code outside the class
		/// can raise the event. With no handlers attached it does nothing.
		/// </summary>
		public void FireAbortCheck(Object sender, AbortCheckEventArgs args)
		{
			MailMan.AbortCheckEventHandler handler = m_abortCheck;
			if (handler != null) handler(sender, args);
		}

		private MailMan.ProgressInfoEventHandler m_progressInfo;
		public delegate void ProgressInfoEventHandler(Object sender, ProgressInfoEventArgs args);

		public event MailMan.ProgressInfoEventHandler OnProgressInfo {
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
				add { m_progressInfo = (MailMan.ProgressInfoEventHandler)Delegate.Combine(m_progressInfo, value); }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
				remove { m_progressInfo = (MailMan.ProgressInfoEventHandler)Delegate.Remove(m_progressInfo, value); }
		}

		[SpecialName]
		protected void raise_OnProgressInfo(Object value0, ProgressInfoEventArgs value1)
		{
			MailMan.ProgressInfoEventHandler handler = m_progressInfo;
			if (handler != null) handler(value0, value1);
		}

		/// <summary>
		/// Same copy-then-invoke pattern as the abort-check pair. Handlers run synchronously on the
		/// caller's thread, in the order they were added.
		/// </summary>
		public void FireProgressInfo(Object sender, ProgressInfoEventArgs args)
		{
			MailMan.ProgressInfoEventHandler handler = m_progressInfo;
			if (handler != null) handler(sender, args);
		}

		private MailMan.PercentDoneEventHandler m_percentDone;
		public delegate void PercentDoneEventHandler(Object sender, PercentDoneEventArgs args);

		public event MailMan.PercentDoneEventHandler OnPercentDone {
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
				add { m_percentDone = (MailMan.PercentDoneEventHandler)Delegate.Combine(m_percentDone, value); }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
				remove { m_percentDone = (MailMan.PercentDoneEventHandler)Delegate.Remove(m_percentDone, value); }
		}

		[SpecialName]
		protected void raise_OnPercentDone(Object value0, PercentDoneEventArgs value1)
		{
			MailMan.PercentDoneEventHandler handler = m_percentDone;
			if (handler != null) handler(value0, value1);
		}

		/// <summary>
		/// Multicast handlers run one after another, so an exception thrown by one handler stops
		/// the handlers after it and reaches the caller of this method.
		/// </summary>
		public void FirePercentDone(Object sender, PercentDoneEventArgs args)
		{
			MailMan.PercentDoneEventHandler handler = m_percentDone;
			if (handler != null) handler(sender, args);
		}

		private MailMan.TaskCompletedEventHandler m_taskCompleted;
		public delegate void TaskCompletedEventHandler(Object sender, TaskCompletedEventArgs args);

		public event MailMan.TaskCompletedEventHandler OnTaskCompleted {
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
				add { m_taskCompleted = (MailMan.TaskCompletedEventHandler)Delegate.Combine(m_taskCompleted, value); }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
				remove { m_taskCompleted = (MailMan.TaskCompletedEventHandler)Delegate.Remove(m_taskCompleted, value); }
		}

		[SpecialName]
		protected void raise_OnTaskCompleted(Object value0, TaskCompletedEventArgs value1)
		{
			MailMan.TaskCompletedEventHandler handler = m_taskCompleted;
			if (handler != null) handler(value0, value1);
		}

		public void FireTaskCompleted(Object sender, TaskCompletedEventArgs args)
		{
			MailMan.TaskCompletedEventHandler handler = m_taskCompleted;
			// Same pattern again. The sender passed in is forwarded as given and is not replaced
			// by this instance.
			if (handler != null) handler(sender, args);
		}

		private MailMan.EmailReceivedEventHandler m_emailReceived;
		public delegate void EmailReceivedEventHandler(Object sender, EmailEventArgs args);

		public event MailMan.EmailReceivedEventHandler OnEmailReceived {
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
				add { m_emailReceived = (MailMan.EmailReceivedEventHandler)Delegate.Combine(m_emailReceived, value); }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
				remove { m_emailReceived = (MailMan.EmailReceivedEventHandler)Delegate.Remove(m_emailReceived, value); }
		}

		[SpecialName]
		protected void raise_OnEmailReceived(Object value0, EmailEventArgs value1)
		{
			MailMan.EmailReceivedEventHandler handler = m_emailReceived;
			if (handler != null) handler(value0, value1);
		}

		public void FireEmailReceived(Object sender, EmailEventArgs args)
		{
			MailMan.EmailReceivedEventHandler handler = m_emailReceived;
			if (handler != null) handler(sender, args);
		}

		/// <summary>
		/// Reads and writes go through the offset-3648 view rather than the main pointer. With no
		/// native object the getter reports false and assignments are silently dropped.
		/// </summary>
		public unsafe bool AbortCurrent{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.bah((ClsBase *)((nint) tmp + 3648));
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.bag((ClsBase *)((nint) tmp + 3648), value);
			}
		}

		public unsafe bool AllOrNone{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				// The plain boolean settings call Module1 with m_impl itself, each with its own
				// getter and setter pair. The value passes through unchanged.
				tmpSet2 = Module1.exe(tmp);
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.exd(tmp, value);
			}
		}

		public unsafe bool AutoFix{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.exc(tmp);
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.exb(tmp, value);
			}
		}

		public unsafe bool AutoGenMessageId{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.exa(tmp);
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.ewz(tmp, value);
			}
		}

		public unsafe bool AutoSmtpRset{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.ewy(tmp);
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.ewx(tmp, value);
			}
		}

		public unsafe bool AutoUnwrapSecurity{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.eww(tmp);
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.ewv(tmp, value);
			}
		}

		/// <summary>
		/// Read-only, so the value changes only inside the native object. It uses the offset-1368
		/// view, the same address that ConnectTimeout, PreferIpv6, RequireHostnameMatch,
		/// RequireSslCertVerify, the SOCKS properties and the socket buffer properties use under
		/// different native type casts.
		/// </summary>
		public unsafe int ConnectFailReason{
			get {
				int tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return 0;
				tmpSet2 = Module1.ddk((_clsTcp *)((nint) tmp + 1368));
				return tmpSet2;
			}
		}

		public unsafe int ConnectTimeout{
			get {
				int tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return 0;
				tmpSet2 = Module1.ddj((_clsTcp *)((nint) tmp + 1368));
				return tmpSet2;
			}

			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.ddi((_clsTcp *)((nint) tmp + 1368), value);
			}
		}

		public unsafe bool EmbedCertChain{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.ewo(tmp);
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.ewn(tmp, value);
			}
		}

		public unsafe bool EnableSecrets{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.atg((ClsBase *)((nint) tmp + 3648));
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.atf((ClsBase *)((nint) tmp + 3648), value);
			}
		}

		/// <summary>
		/// Stored on the offset-3648 view, like PercentDoneScale and EnableSecrets. No range check
		/// happens here, so any int, including a negative one, reaches the native setter.
		/// </summary>
		public unsafe int HeartbeatMs{
			get {
				int tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return 0;
				tmpSet2 = Module1.atb((ClsBase *)((nint) tmp + 3648));
				return tmpSet2;
			}

			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.ata((ClsBase *)((nint) tmp + 3648), value);
			}
		}

		/// <summary>
		/// The only member that uses offset 2224, cast as _clsHttpProxyClient. Like the other int
		/// properties, it reads 0 when there is no native object.
		/// </summary>
		public unsafe int HttpProxyPort{
			get {
				int tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return 0;
				tmpSet2 = Module1.dcf((_clsHttpProxyClient *)((nint) tmp + 2224));
				return tmpSet2;
			}

			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.dce((_clsHttpProxyClient *)((nint) tmp + 2224), value);
			}
		}

		public unsafe bool ImmediateDelete{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.ewi(tmp);
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.ewh(tmp, value);
			}
		}

		public unsafe bool IncludeRootCert{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.ewg(tmp);
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.ewf(tmp, value);
			}
		}

		/// <summary>
		/// Read-only. A wrapper without a native object also reports false here, so a false result
		/// alone does not show whether a native object exists.
		/// </summary>
		public unsafe bool IsPop3Connected{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.ewe(tmp);
				return tmpSet2;
			}

		}

		public unsafe bool IsSmtpConnected{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.ewd(tmp);
				return tmpSet2;
			}

		}

		/// <summary>
		/// Writable as well as readable, and kept on the offset-3648 view rather than the main
		/// pointer. Nothing in this class sets it after the Clear, Get or LastJsonData methods run.
		/// </summary>
		public unsafe bool LastMethodSuccess{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.asq((ClsBase *)((nint) tmp + 3648));
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.asp((ClsBase *)((nint) tmp + 3648), value);
			}
		}

		/// <summary>
		/// Read-only and returns 0 when m_impl is null, so a 0 here cannot be told apart from a
		/// missing native object.
		/// </summary>
		public unsafe int LastSmtpStatus{
			get {
				int tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return 0;
				tmpSet2 = Module1.ewc(tmp);
				return tmpSet2;
			}

		}

		public unsafe int MailPort{
			get {
				int tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return 0;
				tmpSet2 = Module1.evu(tmp);
				return tmpSet2;
			}

			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.evt(tmp, value);
			}
		}

		public unsafe int MaxCount{
			get {
				int tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return 0;
				tmpSet2 = Module1.evs(tmp);
				return tmpSet2;
			}

			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.evr(tmp, value);
			}
		}

		public unsafe bool OpaqueSigning{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.evo(tmp);
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.evn(tmp, value);
			}
		}

		public unsafe int PercentDoneScale{
			get {
				int tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return 0;
				tmpSet2 = Module1.dbh((ClsBase *)((nint) tmp + 3648));
				return tmpSet2;
			}

			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.dbg((ClsBase *)((nint) tmp + 3648), value);
			}
		}

		/// <summary>
		/// Read-only. The value comes from Module1.evg on m_impl, and is 0 when there is no native
		/// object.
		/// </summary>
		public unsafe int Pop3SessionId{
			get {
				int tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return 0;
				tmpSet2 = Module1.evg(tmp);
				return tmpSet2;
			}

		}

		public unsafe bool Pop3SPA{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.eve(tmp);
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.evd(tmp, value);
			}
		}

		public unsafe bool Pop3SslServerCertVerified{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.evc(tmp);
				return tmpSet2;
			}

		}

		public unsafe bool Pop3Stls{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.evb(tmp);
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.eva(tmp, value);
			}
		}

		public unsafe bool Pop3StlsIfPossible{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.euz(tmp);
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.euy(tmp, value);
			}
		}

		public unsafe bool PopSsl{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.eut(tmp);
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.eus(tmp, value);
			}
		}

		public unsafe bool PreferIpv6{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.dbd((_clsTcp *)((nint) tmp + 1368));
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.dbc((_clsTcp *)((nint) tmp + 1368), value);
			}
		}

		public unsafe int ReadTimeout{
			get {
				int tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return 0;
				tmpSet2 = Module1.eup(tmp);
				return tmpSet2;
			}

			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.euo(tmp, value);
			}
		}

		public unsafe bool RequireHostnameMatch{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				// This cast is _clsTls, while ConnectTimeout casts to _clsTcp. Both still pass the
				// same address, m_impl plus 1368.
				tmpSet2 = Module1.dom((_clsTls *)((nint) tmp + 1368));
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.dol((_clsTls *)((nint) tmp + 1368), value);
			}
		}

		public unsafe bool RequireSslCertVerify{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.daj((_clsTls *)((nint) tmp + 1368));
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.dai((_clsTls *)((nint) tmp + 1368), value);
			}
		}

		public unsafe bool ResetDateOnLoad{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.eun(tmp);
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.eum(tmp, value);
			}
		}

		public unsafe int SendBufferSize{
			get {
				int tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return 0;
				tmpSet2 = Module1.eul(tmp);
				return tmpSet2;
			}

			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.euk(tmp, value);
			}
		}

		public unsafe bool SendIndividual{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.euj(tmp);
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.eui(tmp, value);
			}
		}

		public unsafe int SizeLimit{
			get {
				int tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return 0;
				tmpSet2 = Module1.euh(tmp);
				return tmpSet2;
			}

			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.eug(tmp, value);
			}
		}

		public unsafe bool SmtpPipelining{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.etu(tmp);
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.ett(tmp, value);
			}
		}

		public unsafe int SmtpPort{
			get {
				int tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return 0;
				tmpSet2 = Module1.ets(tmp);
				return tmpSet2;
			}

			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.etr(tmp, value);
			}
		}

		public unsafe bool SmtpSsl{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.etp(tmp);
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.eto(tmp, value);
			}
		}

		public unsafe bool SmtpSslServerCertVerified{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.etn(tmp);
				return tmpSet2;
			}

		}

		public unsafe int SocksPort{
			get {
				int tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return 0;
				// The SOCKS port and version use offset 1368 too, here cast as _clsSocksClient.
				// Values are passed to the native setter without any check.
				tmpSet2 = Module1.daa((_clsSocksClient *)((nint) tmp + 1368));
				return tmpSet2;
			}

			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.czz((_clsSocksClient *)((nint) tmp + 1368), value);
			}
		}

		public unsafe int SocksVersion{
			get {
				int tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return 0;
				tmpSet2 = Module1.czw((_clsSocksClient *)((nint) tmp + 1368));
				return tmpSet2;
			}

			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.czv((_clsSocksClient *)((nint) tmp + 1368), value);
			}
		}

		public unsafe int SoRcvBuf{
			get {
				int tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return 0;
				// Read-only, so this class gives no way to change it. It returns 0 without a
				// native object.
				tmpSet2 = Module1.czu((_clsTcp *)((nint) tmp + 1368));
				return tmpSet2;
			}

		}

		public unsafe int SoSndBuf{
			get {
				int tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return 0;
				tmpSet2 = Module1.czt((_clsTcp *)((nint) tmp + 1368));
				return tmpSet2;
			}

		}

		public unsafe bool StartTLS{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.etk(tmp);
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.etj(tmp, value);
			}
		}

		public unsafe bool StartTLSifPossible{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.eti(tmp);
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.eth(tmp, value);
			}
		}

		public unsafe bool UseApop{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool tmpSet2;
				ClsMailMan *tmp;
				
				tmp = this.m_impl;
				if (tmp == null) return false;
				tmpSet2 = Module1.etg(tmp);
				return tmpSet2;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsMailMan *tmp;
				tmp = this.m_impl;
				if (tmp != null) Module1.etf(tmp, value);
			}
		}

		/// <summary>
		/// Each void method follows one fixed sequence: take the lock, return early if m_impl is
		/// null or the int at offset 4336 differs from the fixed value, clear the byte at 4340,
		/// make the native call, set that byte back to 1, then release the lock.
		/// </summary>
		public unsafe void ClearBadEmailAddresses()
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			
			ClsMailMan *tmp;
			tmp = this.m_impl;
			if (tmp == null) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return;
			}
			// The int checked here is at 4336 and the byte written below is at 4340, four bytes
			// after it. On a mismatch the method returns before that byte is touched, and the void
			// return gives the caller no sign of it.
			if (*(int*)((nint)tmp + 4336) != -1726921558) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return;
			}
			*(sbyte *) ((nint) m_impl + 4340) = 0;
			// The byte is set back to 1 after this call no matter what happened. The
			// object-returning methods instead leave it at 0 when the native result is null.
			Module1.eta(m_impl);
			*(sbyte *) ((nint) m_impl + 4340) = 1;
			System.Threading.Monitor.Exit(this.m_lockImpl);
		}

		/// <summary>
		/// Same lock, null check, 4336 check and byte toggling as ClearBadEmailAddresses, with
		/// Module1.esz as the native call.
		/// </summary>
		public unsafe void ClearPop3SessionLog()
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			
			ClsMailMan *tmp;
			tmp = this.m_impl;
			if (tmp == null) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return;
			}
			if (*(int*)((nint)tmp + 4336) != -1726921558) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return;
			}
			*(sbyte *) ((nint) m_impl + 4340) = 0;
			Module1.esz(m_impl);
			*(sbyte *) ((nint) m_impl + 4340) = 1;
			System.Threading.Monitor.Exit(this.m_lockImpl);
		}

		/// <summary>
		/// Same sequence again, with Module1.esy as the native call.
		/// </summary>
		public unsafe void ClearSmtpSessionLog()
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			
			ClsMailMan *tmp;
			tmp = this.m_impl;
			if (tmp == null) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return;
			}
			if (*(int*)((nint)tmp + 4336) != -1726921558) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return;
			}
			*(sbyte *) ((nint) m_impl + 4340) = 0;
			Module1.esy(m_impl);
			*(sbyte *) ((nint) m_impl + 4340) = 1;
			System.Threading.Monitor.Exit(this.m_lockImpl);
		}

		/// <summary>
		/// Returns null in three cases: no native object, a mismatch at 4336, or a null result from
		/// Module1.erw. Only in the last case has the byte at 4340 already been cleared, and it
		/// then stays 0.
		/// </summary>
		public unsafe StringArray GetBadEmailAddrs()
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsStringArray *retObj;
			ClsMailMan *tmp;
			tmp = this.m_impl;
			if (tmp == null) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return null;
			}
			if (*(int*)((nint)tmp + 4336) != -1726921558) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return null;
			}
			*(sbyte *) ((nint) m_impl + 4340) = 0;
			retObj = Module1.erw(m_impl);
			// The byte is restored only for a non-null result. For example, if erw returns null,
			// the byte stays 0 and the method returns null.
			if (retObj != null) *(sbyte *) ((nint) m_impl + 4340) = 1;
			
			StringArray tmpRetObj2;
			if (retObj != null) {
				// The managed wrapper is built from the native pointer while the lock is still
				// held, before any other locked method on this instance can run.
				tmpRetObj2 = new StringArray(retObj);
			} else {
				tmpRetObj2 = null;
			}
			System.Threading.Monitor.Exit(this.m_lockImpl);
			return tmpRetObj2;
		}

		/// <summary>
		/// Same flow as GetBadEmailAddrs, but the pointer from Module1.erq is wrapped in a Cert.
		/// </summary>
		public unsafe Cert GetPop3SslServerCert()
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsCert *retObj;
			ClsMailMan *tmp;
			tmp = this.m_impl;
			if (tmp == null) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return null;
			}
			if (*(int*)((nint)tmp + 4336) != -1726921558) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return null;
			}
			*(sbyte *) ((nint) m_impl + 4340) = 0;
			retObj = Module1.erq(m_impl);
			if (retObj != null) *(sbyte *) ((nint) m_impl + 4340) = 1;
			
			Cert tmpRetObj2;
			if (retObj != null) {
				tmpRetObj2 = new Cert(retObj);
			} else {
				tmpRetObj2 = null;
			}
			System.Threading.Monitor.Exit(this.m_lockImpl);
			return tmpRetObj2;
		}

		/// <summary>
		/// Same flow, with Module1.erp supplying the pointer for a StringArray.
		/// </summary>
		public unsafe StringArray GetSentToEmailAddrs()
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsStringArray *retObj;
			ClsMailMan *tmp;
			tmp = this.m_impl;
			if (tmp == null) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return null;
			}
			if (*(int*)((nint)tmp + 4336) != -1726921558) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return null;
			}
			*(sbyte *) ((nint) m_impl + 4340) = 0;
			retObj = Module1.erp(m_impl);
			if (retObj != null) *(sbyte *) ((nint) m_impl + 4340) = 1;
			
			StringArray tmpRetObj2;
			if (retObj != null) {
				tmpRetObj2 = new StringArray(retObj);
			} else {
				tmpRetObj2 = null;
			}
			System.Threading.Monitor.Exit(this.m_lockImpl);
			return tmpRetObj2;
		}

		/// <summary>
		/// Same flow, with Module1.erm supplying the pointer for a Cert.
		/// </summary>
		public unsafe Cert GetSmtpSslServerCert()
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsCert *retObj;
			ClsMailMan *tmp;
			tmp = this.m_impl;
			if (tmp == null) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return null;
			}
			if (*(int*)((nint)tmp + 4336) != -1726921558) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return null;
			}
			*(sbyte *) ((nint) m_impl + 4340) = 0;
			retObj = Module1.erm(m_impl);
			if (retObj != null) *(sbyte *) ((nint) m_impl + 4340) = 1;
			
			Cert tmpRetObj2;
			if (retObj != null) {
				tmpRetObj2 = new Cert(retObj);
			} else {
				tmpRetObj2 = null;
			}
			System.Threading.Monitor.Exit(this.m_lockImpl);
			return tmpRetObj2;
		}

		public unsafe JsonObject LastJsonData()
		{
			System.Threading.Monitor.Enter(this.m_lockImpl);
			ClsJsonObject *retObj;
			ClsMailMan *tmp;
			tmp = this.m_impl;
			if (tmp == null) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return null;
			}
			if (*(int*)((nint)tmp + 4336) != -1726921558) {
				System.Threading.Monitor.Exit(this.m_lockImpl);
				return null;
			}
			*(sbyte *) ((nint) m_impl + 4340) = 0;
			// Unlike the other getters, the native call receives the offset-3648 view. The 4336
			// check and the byte at 4340 are still addressed from m_impl itself.
			retObj = Module1.bsb((ClsBase *)((nint) m_impl + 3648));
			if (retObj != null) *(sbyte *) ((nint) m_impl + 4340) = 1;
			
			JsonObject tmpRetObj2;
			if (retObj != null) {
				tmpRetObj2 = new JsonObject(retObj);
			} else {
				tmpRetObj2 = null;
			}
			System.Threading.Monitor.Exit(this.m_lockImpl);
			return tmpRetObj2;
		}

		/// <summary>
		/// Swaps this wrapper's native object for one obtained from a Task. It returns false and
		/// changes nothing if the task, its pointer or the pointer it yields is null. It takes no
		/// lock and does not check the 4336 value.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool LoadTaskCaller(Task task)
		{
			if (task == null) {
				return false;
			}
			ClsMailMan *tmpClsBase;
			ClsTask *iTask;
			ClsBase *fromCall;
			
			ClsTask *tmpiTask1;
			tmpiTask1 = (ClsTask *)task.getImpl();
			if (tmpiTask1 == null) {
				return false;
			}
			iTask = tmpiTask1;
			// The pointer returned for the constant 44u is treated as the offset-3648 view of a
			// mail object, which is why 3648 is subtracted below.
			fromCall = Module1.axj(iTask, 44u);
			if (fromCall == null) {
				return false;
			}
			// Subtracting 3648 undoes the offset used everywhere else. If fromCall is at address
			// X, the object starts at X − 3648, and m_impl + 3648 later gives back X.
			tmpClsBase = (ClsMailMan *)((nint) fromCall - 3648);
			// fromCall is already known to be non-null, so this is true only when fromCall is
			// exactly 3648.
			if (tmpClsBase == null) {
				return false;
			}

			// axi runs only when there is an old pointer, so a wrapper built with a null pointer
			// can still adopt a task's object.
			if (m_impl != null) {
				Module1.axi((RefCountedObject *)((nint) m_impl + 3648));
			}
			// Uses the same offset and call as both constructors, then swaps the field. If the new
			// pointer equals the current one, axi and atq run on the same address in that order.
			Module1.atq((RefCountedObject *)((nint) tmpClsBase + 3648));
			this.m_impl = tmpClsBase;
			return true;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// True comes from the public Dispose and routes to jam; any other caller passing false
			// routes to jan.
			if (disposing) {
				this.jam();
			} else {
				this.jan();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Runs after Dispose(true), so the runtime is told not to finalize this instance once
			// it has been disposed explicitly.
			System.GC.SuppressFinalize(this);
		}
	}
}
