/*
 * Wraps a native email object, held by the pointer in m_impl, behind a managed API of properties
 * and methods. Both constructors pass the native pointer to Module1.atq and set Module1.so.
 * LoadTaskResult swaps the pointer, calling Module1.axi on the old one and Module1.atq on the new
 * one. Property accessors forward straight to a Module1 function and return false or 0 when the
 * pointer is null. Methods lock m_lockImpl, check the Int32 at index 172 of the native object
 * against a fixed value, clear the byte at offset 692, call a Module1 function, then write that
 * byte again from the outcome.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;

namespace Chilkat {
	#pragma warning disable 1591


	/// <summary>
	/// Provides access to and manipulation of email objects.
	/// </summary>
	public partial class Email : IDisposable {
	    /// <summary>
	    /// Every method from Clear to UnzipAttachments enters this lock with Monitor.Enter and
	    /// calls Monitor.Exit on each of its return paths. The property accessors, getImpl,
	    /// LoadTaskResult and both Dispose overloads never take it.
	    /// </summary>
	    private System.Object m_lockImpl;
		/// <summary>
		/// When this pointer is null, every getter returns false or 0 and every setter does
		/// nothing. Every method then returns early with null, false, 0 or -1. Only the two
		/// constructors and LoadTaskResult assign it.
		/// </summary>
		private unsafe ClsEmail *m_impl;   

		/// <summary>
		/// Adopts a pointer produced elsewhere. Clone, CreateForward, CreateReply,
		/// GetAttachedMessage and GetDigest build their results through this constructor from the
		/// pointers their Module1 calls return.
		/// </summary>
		public unsafe Email(void *impl)
		{
		    // The pointer is taken as is, with no check of the value at index 172. A null pointer
		    // gives a wrapper whose members all return their defaults.
		    m_impl = (ClsEmail *)impl;
		    // The lock object must exist before any method runs, because each method calls
		    // Monitor.Enter on it and Monitor.Enter throws ArgumentNullException for null. That is
		    // why both constructors create it.
		    m_lockImpl = new System.Object();

            ClsEmail *li_cls;
            li_cls = m_impl;
            // Module1.atq is called only for a non-null pointer. LoadTaskResult makes the same
            // call on each pointer it adopts.
            if (li_cls != null) { Module1.atq((RefCountedObject *)li_cls); }

			// Both constructors store 71 in Module1.so once the pointer is set up.
			Module1.so = 71;
		}

		public unsafe Email()
		{
		    m_lockImpl = new System.Object();

		    // Here the native object comes from Module1.crj rather than from the caller. If crj
		    // returns null, m_impl stays null and every member returns its default.
		    ClsEmail *cPtr = Module1.crj();
		    m_impl = cPtr;
		    if (cPtr != null) { Module1.atq((RefCountedObject *)cPtr); }
			Module1.so = 71;
		}

		// Get internal native pointer
		public unsafe void *getImpl()
		{
			// Returns the raw pointer without calling Module1.atq, unlike the constructors.
			// LoadTaskResult reads a Task's pointer through a method of the same name before
			// casting it.
			return (void *)m_impl;
		}

		/// <summary>
		/// Indicates whether the message was decrypted.
		/// </summary>
		public unsafe bool Decrypted
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				// Getters go straight to Module1 without entering m_lockImpl and without the index
				// 172 comparison the methods perform. A null pointer reads as false.
				ClsEmail *li_cls;

				li_cls = m_impl;
				if (li_cls == null) { return false; }

				
				return Module1.crb(li_cls);
			}
		}

		/// <summary>
		/// Indicates whether the last method called on this object succeeded or failed.
		/// </summary>
		public unsafe bool LastMethodSuccess
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				if (li_cls == null) { return false; }

				
				// This getter casts the pointer to ClsBase before calling Module1.asq, where the
				// other getters pass the ClsEmail pointer itself. The setter below does the same
				// cast for Module1.asp.
				return Module1.asq((ClsBase *)li_cls);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsEmail *li_cls;
				
				li_cls = m_impl;
				// A write made while the pointer is null is dropped without any error. Every
				// setter in this class follows that rule.
				if (li_cls != null) { Module1.asp((ClsBase *)li_cls,value); }
			}
		}

		/// <summary>
		/// The number of alternative bodies.
		/// </summary>
		public unsafe int NumAlternatives
		{
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				// Counts read as 0 when the pointer is null. Callers therefore cannot tell a null
				// native object from an email with no alternatives.
				if (li_cls == null) { return 0; }

				
				return Module1.cqf(li_cls);
			}
		}

		/// <summary>
		/// The number of attached messages.
		/// </summary>
		public unsafe int NumAttachedMessages
		{
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				// Like the other count getters, a null pointer yields 0 and no lock is taken.
				if (li_cls == null) { return 0; }

				
				return Module1.cqe(li_cls);
			}
		}

		/// <summary>
		/// The number of attachments.
		/// </summary>
		public unsafe int NumAttachments
		{
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				// This getter returns 0 for a null pointer. The result comes from Module1.cqd
				// without further adjustment.
				if (li_cls == null) { return 0; }

				
				return Module1.cqd(li_cls);
			}
		}

		/// <summary>
		/// The number of email addresses in the Bcc header field.
		/// </summary>
		public unsafe int NumBcc
		{
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				// The value from Module1.cqc is returned unchanged. A null pointer gives 0.
				if (li_cls == null) { return 0; }

				
				return Module1.cqc(li_cls);
			}
		}

		/// <summary>
		/// The number of email addresses in the CC header field.
		/// </summary>
		public unsafe int NumCC
		{
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				if (li_cls == null) { return 0; }

				
				return Module1.cqb(li_cls);
			}
		}

		/// <summary>
		/// The age of the email in days.
		/// </summary>
		public unsafe int NumDaysOld
		{
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				// The int from Module1.cqa is passed through unchanged. This wrapper does no
				// clamping, so any sign or range it carries comes from that call.
				if (li_cls == null) { return 0; }

				
				return Module1.cqa(li_cls);
			}
		}

		/// <summary>
		/// The number of digest messages.
		/// </summary>
		public unsafe int NumDigests
		{
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				if (li_cls == null) { return 0; }

				
				return Module1.cpz(li_cls);
			}
		}

		/// <summary>
		/// The number of header fields.
		/// </summary>
		public unsafe int NumHeaderFields
		{
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				// Returns 0 when the pointer is null. Otherwise the result is whatever Module1.cpy
				// returns.
				if (li_cls == null) { return 0; }

				
				return Module1.cpy(li_cls);
			}
		}

		/// <summary>
		/// The number of related items.
		/// </summary>
		public unsafe int NumRelatedItems
		{
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				if (li_cls == null) { return 0; }

				
				return Module1.cpx(li_cls);
			}
		}

		/// <summary>
		/// The number of replace patterns.
		/// </summary>
		public unsafe int NumReplacePatterns
		{
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				if (li_cls == null) { return 0; }

				
				// The count comes from Module1.cpw and is returned as is. A null pointer gives 0.
				return Module1.cpw(li_cls);
			}
		}

		/// <summary>
		/// The number of reports.
		/// </summary>
		public unsafe int NumReports
		{
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				if (li_cls == null) { return 0; }

				
				return Module1.cpv(li_cls);
			}
		}

		/// <summary>
		/// The number of email addresses in the To header field.
		/// </summary>
		public unsafe int NumTo
		{
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				// Null-pointer behaviour matches the other counts: 0, with no Module1 call made.
				if (li_cls == null) { return 0; }

				
				return Module1.cpu(li_cls);
			}
		}

		/// <summary>
		/// Controls whether OAEP padding is used when encrypting.
		/// </summary>
		public unsafe bool OaepPadding
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				// Reads through Module1.cpp and writes through Module1.cpo. Both sides skip the
				// native call when the pointer is null.
				if (li_cls == null) { return false; }

				
				return Module1.cpp(li_cls);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsEmail *li_cls;
				
				li_cls = m_impl;
				if (li_cls != null) { Module1.cpo(li_cls,value); }
			}
		}

		/// <summary>
		/// Controls whether existing files are overwritten when saving.
		/// </summary>
		public unsafe bool OverwriteExisting
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				if (li_cls == null) { return false; }

				
				// The getter uses Module1.cpn and the setter uses Module1.cpm. A write made while
				// the pointer is null is lost, and a later read returns false.
				return Module1.cpn(li_cls);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsEmail *li_cls;
				
				li_cls = m_impl;
				if (li_cls != null) { Module1.cpm(li_cls,value); }
			}
		}

		/// <summary>
		/// The key length used for PKCS7 encryption.
		/// </summary>
		public unsafe int Pkcs7KeyLength
		{
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				if (li_cls == null) { return 0; }

				
				// The getter returns 0 on a null pointer, which is also a possible stored value.
				return Module1.cpj(li_cls);
			}
			set {
				ClsEmail *li_cls;
				
				li_cls = m_impl;
				// The value is handed to Module1.cpi without any range check in this wrapper, so 0
				// or a negative number passes through unchanged.
				if (li_cls != null) { Module1.cpi(li_cls,value); }
			}
		}

		/// <summary>
		/// Controls whether headers are prepended when the MIME is assembled.
		/// </summary>
		public unsafe bool PrependHeaders
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				if (li_cls == null) { return false; }

				
				// Paired getter and setter go to Module1.cpf and Module1.cpe. Neither takes the
				// lock.
				return Module1.cpf(li_cls);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsEmail *li_cls;
				
				li_cls = m_impl;
				if (li_cls != null) { Module1.cpe(li_cls,value); }
			}
		}

		/// <summary>
		/// Indicates whether the email was encrypted when received.
		/// </summary>
		public unsafe bool ReceivedEncrypted
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				if (li_cls == null) { return false; }

				
				// Read-only. Module1.cpd supplies the value, and a null pointer gives false.
				return Module1.cpd(li_cls);
			}
		}

		/// <summary>
		/// Indicates whether the email was signed when received.
		/// </summary>
		public unsafe bool ReceivedSigned
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				if (li_cls == null) { return false; }

				
				// Read-only, with no setter. The value comes from Module1.cpc.
				return Module1.cpc(li_cls);
			}
		}

		/// <summary>
		/// Controls whether a return receipt is requested.
		/// </summary>
		public unsafe bool ReturnReceipt
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				if (li_cls == null) { return false; }

				
				// The getter calls Module1.coz and the setter calls Module1.coy. Each checks the
				// pointer for null first.
				return Module1.coz(li_cls);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsEmail *li_cls;
				
				li_cls = m_impl;
				if (li_cls != null) { Module1.coy(li_cls,value); }
			}
		}

		/// <summary>
		/// Controls whether the email is sent encrypted.
		/// </summary>
		public unsafe bool SendEncrypted
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				if (li_cls == null) { return false; }

				
				// The getter calls Module1.cox and the setter calls Module1.cow. A null pointer
				// gives false on read and does nothing on write.
				return Module1.cox(li_cls);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsEmail *li_cls;
				
				li_cls = m_impl;
				if (li_cls != null) { Module1.cow(li_cls,value); }
			}
		}

		/// <summary>
		/// Controls whether the email is sent signed.
		/// </summary>
		public unsafe bool SendSigned
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				if (li_cls == null) { return false; }

				
				// Paired with Module1.cou in the setter. Reads and writes happen outside
				// m_lockImpl, so they can interleave with a method call on another thread.
				return Module1.cov(li_cls);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsEmail *li_cls;
				
				li_cls = m_impl;
				if (li_cls != null) { Module1.cou(li_cls,value); }
			}
		}

		/// <summary>
		/// Indicates whether the signatures of a received signed email are valid.
		/// </summary>
		public unsafe bool SignaturesValid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				if (li_cls == null) { return false; }

				
				// Read-only. A null pointer gives false, which reads the same as a result of
				// invalid signatures.
				return Module1.cot(li_cls);
			}
		}

		/// <summary>
		/// The size of the email in bytes.
		/// </summary>
		public unsafe int Size
		{
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				if (li_cls == null) { return 0; }

				
				// Returns 0 when the pointer is null. Otherwise the int comes unchanged from
				// Module1.con.
				return Module1.con(li_cls);
			}
		}

		/// <summary>
		/// Boolean option read through Module1.coi and written through Module1.coh. It reads false
		/// when the pointer is null, and a write is dropped in that case.
		/// </summary>
		public unsafe bool UnpackUseRelPaths
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsEmail *li_cls;

				li_cls = m_impl;
				if (li_cls == null) { return false; }

				
				return Module1.coi(li_cls);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsEmail *li_cls;
				
				li_cls = m_impl;
				if (li_cls != null) { Module1.coh(li_cls,value); }
			}
		}

		/// <summary>
		/// Clears all email properties.
		/// </summary>
		public unsafe void Clear()
		{
		    // Each method follows the same steps. It enters the lock, returns on a null pointer,
		    // and returns if the Int32 at index 172 does not hold the expected value. It then
		    // clears byte 692, makes its Module1 call, and sets byte 692 again. Each early return
		    // calls Monitor.Exit first. Leaving one of those out would keep the lock held and
		    // block every later method call on this object.
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return;
			}
			// The pointer is read as an array of Int32, so index 172 covers byte offsets 688 to
			// 691 (172 × 4 = 688), right before the byte at 692. On a mismatch nothing is written,
			// and the method returns just as it does for a null pointer.
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

			// The byte at 692 was zeroed just before this call. It is set to 1 afterward in every
			// case, because the call returns nothing the wrapper could test.
			Module1.cmq(m_impl);
			*(sbyte *)&(((byte *)m_impl)[692]) = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Removes all email addresses from the Bcc header field.
		/// </summary>
		public unsafe void ClearBcc()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

			// Same steps as Clear. Only the Module1 function differs, and byte 692 again ends at 1
			// unconditionally.
			Module1.cmp(m_impl);
			*(sbyte *)&(((byte *)m_impl)[692]) = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Removes all email addresses from the CC header field.
		/// </summary>
		public unsafe void ClearCC()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

			// Module1.cmo runs under the lock. Byte 692 is then set to 1 whatever the call did.
			Module1.cmo(m_impl);
			*(sbyte *)&(((byte *)m_impl)[692]) = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Clears the encryption certificates.
		/// </summary>
		public unsafe void ClearEncryptCerts()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

			// The call takes only the pointer. As with the other void methods, byte 692 ends at 1.
			Module1.cmn(m_impl);
			*(sbyte *)&(((byte *)m_impl)[692]) = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Removes all email addresses from the To header field.
		/// </summary>
		public unsafe void ClearTo()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

			// Same steps as ClearBcc and ClearCC, using Module1.cmm.
			Module1.cmm(m_impl);
			*(sbyte *)&(((byte *)m_impl)[692]) = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Creates and returns a copy of the email.
		/// </summary>
		public unsafe Email Clone()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			ClsEmail *li_retObj;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return null;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

            // Byte 692 becomes 1 only when a pointer comes back. On null it stays at the 0 written
            // just before, and the method returns null.
            li_retObj = Module1.cml(m_impl);
            if (li_retObj != null) { *(sbyte *)&(((byte *)m_impl)[692]) = 1; }

			Email li_retVal = null;
			if (li_retObj != null)
			    { li_retVal = new Email((void *)li_retObj); }
			System.Threading.Monitor.Exit(m_lockImpl);
			return li_retVal;
		}

		/// <summary>
		/// Converts inline images of the email.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool ConvertInlineImages()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			bool li_retVal;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return false;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

			li_retVal = Module1.cmj(m_impl);
			*(bool *)&(((byte *)m_impl)[692]) = li_retVal;
			System.Threading.Monitor.Exit(m_lockImpl);
			return li_retVal;
		}

		/// <summary>
		/// Creates and returns an email for forwarding this email.
		/// </summary>
		public unsafe Email CreateForward()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			ClsEmail *li_retObj;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return null;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

            li_retObj = Module1.cmh(m_impl);
            // The result is handled as in Clone: byte 692 becomes 1 only for a non-null pointer,
            // and the new Email wraps that pointer.
            if (li_retObj != null) { *(sbyte *)&(((byte *)m_impl)[692]) = 1; }

			Email li_retVal = null;
			if (li_retObj != null)
			    { li_retVal = new Email((void *)li_retObj); }
			System.Threading.Monitor.Exit(m_lockImpl);
			return li_retVal;
		}

		/// <summary>
		/// Creates and returns an email for replying to this email.
		/// </summary>
		public unsafe Email CreateReply()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			ClsEmail *li_retObj;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return null;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

            li_retObj = Module1.cmf(m_impl);
            // Module1.cmf is called, then the result is handled as in Clone and CreateForward.
            // Null gives a null return and leaves byte 692 at 0.
            if (li_retObj != null) { *(sbyte *)&(((byte *)m_impl)[692]) = 1; }

			Email li_retVal = null;
			if (li_retObj != null)
			    { li_retVal = new Email((void *)li_retObj); }
			System.Threading.Monitor.Exit(m_lockImpl);
			return li_retVal;
		}

		/// <summary>
		/// Drops all attachments from the email.
		/// </summary>
		public unsafe void DropAttachments()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

			// Takes no argument and returns nothing. Byte 692 ends at 1.
			Module1.cmc(m_impl);
			*(sbyte *)&(((byte *)m_impl)[692]) = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Removes a related item from the email's list of related items.
		/// </summary>
		public unsafe void DropRelatedItem(int index)
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

			// The index goes to Module1.cmb without a bounds check against NumRelatedItems. Byte
			// 692 is set to 1 afterward whatever the index was.
			Module1.cmb(m_impl,index);
			*(sbyte *)&(((byte *)m_impl)[692]) = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Drops all items from the email's list of related items.
		/// </summary>
		public unsafe void DropRelatedItems()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

			// Drops every related item with one call. The lock and the byte 692 steps match
			// DropRelatedItem.
			Module1.cma(m_impl);
			*(sbyte *)&(((byte *)m_impl)[692]) = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Drops a single attachment given its index.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool DropSingleAttachment(int index)
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			bool li_retVal;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return false;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

			// The index is passed through unchecked. The boolean result is copied into byte 692
			// below, so a false result leaves that byte at 0.
			li_retVal = Module1.clz(m_impl,index);
			*(bool *)&(((byte *)m_impl)[692]) = li_retVal;
			System.Threading.Monitor.Exit(m_lockImpl);
			return li_retVal;
		}

		/// <summary>
		/// Returns an attached email by index.
		/// </summary>
		public unsafe Email GetAttachedMessage(int index)
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			ClsEmail *li_retObj;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return null;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

            // The index is passed through unchecked. A null result means no wrapper is created,
            // byte 692 stays 0 and null is returned.
            li_retObj = Module1.clq(m_impl,index);
            if (li_retObj != null) { *(sbyte *)&(((byte *)m_impl)[692]) = 1; }

			Email li_retVal = null;
			if (li_retObj != null)
			    { li_retVal = new Email((void *)li_retObj); }
			System.Threading.Monitor.Exit(m_lockImpl);
			return li_retVal;
		}

		/// <summary>
		/// The size in bytes of a given attachment.
		/// </summary>
		public unsafe int GetAttachmentSize(int index)
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			int li_retVal;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    // Returns -1 rather than 0 for a null pointer. A size of 0 can then be told apart
			    // from a wrapper with no native object.
			    return -1;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return -1; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

			// Whatever int Module1.clg returns, byte 692 is set to 1 after the call.
			li_retVal = Module1.clg(m_impl,index);
			*(sbyte *)&(((byte *)m_impl)[692]) = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
			return li_retVal;
		}

		/// <summary>
		/// Returns the digest email for the given index.
		/// </summary>
		public unsafe Email GetDigest(int index)
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			ClsEmail *li_retObj;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return null;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

            // Handled like GetAttachedMessage: the index is passed through unchecked, and a
            // non-null pointer is wrapped in a new Email.
            li_retObj = Module1.ckw(m_impl,index);
            if (li_retObj != null) { *(sbyte *)&(((byte *)m_impl)[692]) = 1; }

			Email li_retVal = null;
			if (li_retObj != null)
			    { li_retVal = new Email((void *)li_retObj); }
			System.Threading.Monitor.Exit(m_lockImpl);
			return li_retVal;
		}

		/// <summary>
		/// Returns the final recipients contained in a delivery status notification.
		/// </summary>
		public unsafe StringArray GetDsnFinalRecipients()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			ClsStringArray *li_retObj;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return null;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

            li_retObj = Module1.cku(m_impl);
            if (li_retObj != null) { *(sbyte *)&(((byte *)m_impl)[692]) = 1; }

			StringArray li_retVal = null;
			// The native result is wrapped as a StringArray rather than an Email. The same
			// non-null rule decides both the wrapper and byte 692.
			if (li_retObj != null)
			    { li_retVal = new StringArray((void *)li_retObj); }
			System.Threading.Monitor.Exit(m_lockImpl);
			return li_retVal;
		}

		/// <summary>
		/// Returns the Date as an object.
		/// </summary>
		public unsafe CkDateTime GetDt()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			ClsDateTime *li_retObj;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return null;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

            li_retObj = Module1.cks(m_impl);
            if (li_retObj != null) { *(sbyte *)&(((byte *)m_impl)[692]) = 1; }

			CkDateTime li_retVal = null;
			// The pointer from Module1.cks is wrapped in a CkDateTime only when it is non-null.
			// Otherwise null is returned and byte 692 stays 0.
			if (li_retObj != null)
			    { li_retVal = new CkDateTime((void *)li_retObj); }
			System.Threading.Monitor.Exit(m_lockImpl);
			return li_retVal;
		}

		/// <summary>
		/// Returns the encryption certificate.
		/// </summary>
		public unsafe Cert GetEncryptCert()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			ClsCert *li_retObj;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return null;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

            li_retObj = Module1.ckr(m_impl);
            if (li_retObj != null) { *(sbyte *)&(((byte *)m_impl)[692]) = 1; }

			Cert li_retVal = null;
			// The certificate pointer from Module1.ckr is wrapped in a Cert. A null result leaves
			// byte 692 at 0.
			if (li_retObj != null)
			    { li_retVal = new Cert((void *)li_retObj); }
			System.Threading.Monitor.Exit(m_lockImpl);
			return li_retVal;
		}

		/// <summary>
		/// Returns the certificate that was used to encrypt this email.
		/// </summary>
		public unsafe Cert GetEncryptedByCert()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			ClsCert *li_retObj;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return null;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

            li_retObj = Module1.ckq(m_impl);
            if (li_retObj != null) { *(sbyte *)&(((byte *)m_impl)[692]) = 1; }

			Cert li_retVal = null;
			// Same handling as GetEncryptCert, but with the pointer from Module1.ckq.
			if (li_retObj != null)
			    { li_retVal = new Cert((void *)li_retObj); }
			System.Threading.Monitor.Exit(m_lockImpl);
			return li_retVal;
		}

		/// <summary>
		/// Returns the IMAP UID of the email.
		/// </summary>
		public unsafe uint GetImapUid()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			uint li_retVal;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    // Returns uint 0 for a null pointer and for a mismatch at index 172.
			    return 0;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return 0; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

			// The uint from Module1.ckj is returned unchanged, and byte 692 is set to 1 regardless
			// of its value.
			li_retVal = Module1.ckj(m_impl);
			*(sbyte *)&(((byte *)m_impl)[692]) = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
			return li_retVal;
		}

		/// <summary>
		/// Returns a list of linked domains.
		/// </summary>
		public unsafe StringArray GetLinkedDomains()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			ClsStringArray *li_retObj;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return null;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

            li_retObj = Module1.cki(m_impl);
            if (li_retObj != null) { *(sbyte *)&(((byte *)m_impl)[692]) = 1; }

			StringArray li_retVal = null;
			// The pointer from Module1.cki is wrapped as a StringArray. A null result means null
			// is returned and byte 692 stays 0.
			if (li_retObj != null)
			    { li_retVal = new StringArray((void *)li_retObj); }
			System.Threading.Monitor.Exit(m_lockImpl);
			return li_retVal;
		}

		/// <summary>
		/// Returns the certificate that was used to sign this email.
		/// </summary>
		public unsafe Cert GetSignedByCert()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			ClsCert *li_retObj;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return null;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

            li_retObj = Module1.cjk(m_impl);
            if (li_retObj != null) { *(sbyte *)&(((byte *)m_impl)[692]) = 1; }

			Cert li_retVal = null;
			// The pointer from Module1.cjk is wrapped in a Cert when it is non-null.
			if (li_retObj != null)
			    { li_retVal = new Cert((void *)li_retObj); }
			System.Threading.Monitor.Exit(m_lockImpl);
			return li_retVal;
		}

		/// <summary>
		/// Returns the certificate chain that was used to sign this email.
		/// </summary>
		public unsafe CertChain GetSignedByCertChain()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			ClsCertChain *li_retObj;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return null;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

            li_retObj = Module1.cjj(m_impl);
            if (li_retObj != null) { *(sbyte *)&(((byte *)m_impl)[692]) = 1; }

			CertChain li_retVal = null;
			// The pointer from Module1.cjj is wrapped as a CertChain. Byte 692 follows the same
			// non-null rule as the other object-returning methods.
			if (li_retObj != null)
			    { li_retVal = new CertChain((void *)li_retObj); }
			System.Threading.Monitor.Exit(m_lockImpl);
			return li_retVal;
		}

		/// <summary>
		/// Returns the signing certificate.
		/// </summary>
		public unsafe Cert GetSigningCert()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			ClsCert *li_retObj;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return null;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

            li_retObj = Module1.cji(m_impl);
            if (li_retObj != null) { *(sbyte *)&(((byte *)m_impl)[692]) = 1; }

			Cert li_retVal = null;
			// The pointer from Module1.cji becomes a new Cert, or null.
			if (li_retObj != null)
			    { li_retVal = new Cert((void *)li_retObj); }
			System.Threading.Monitor.Exit(m_lockImpl);
			return li_retVal;
		}

		/// <summary>
		/// Returns True if this email has an HTML body, otherwise False.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool HasHtmlBody()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			bool li_retVal;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return false;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

			li_retVal = Module1.cjc(m_impl);
			*(sbyte *)&(((byte *)m_impl)[692]) = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
			return li_retVal;
		}

		/// <summary>
		/// Returns True if this email has a plain-text body, otherwise False.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool HasPlainTextBody()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			bool li_retVal;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return false;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

			// Byte 692 is set as in HasHtmlBody, so it ends at 1 for both true and false.
			li_retVal = Module1.cjb(m_impl);
			*(sbyte *)&(((byte *)m_impl)[692]) = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
			return li_retVal;
		}

		/// <summary>
		/// Returns true if the email is a multipart report, otherwise false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsMultipartReport()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			bool li_retVal;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return false;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

			li_retVal = Module1.cja(m_impl);
			*(sbyte *)&(((byte *)m_impl)[692]) = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
			return li_retVal;
		}

		/// <summary>
		/// Loads the email from the result of a completed task.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool LoadTaskResult(Task task)
		{
		    // Returns false and leaves m_impl untouched if the task is null, its pointer is null,
		    // or the result pointer below is null.
		    if (task == null) { return false; }

		    ClsEmail *impl;
		    ClsTask *taskImpl;
		    taskImpl = (ClsTask *)task.getImpl();
		    if (taskImpl == null) { return false; }

		    // Module1.bcb is called with the task pointer and 8u. The pointer it returns is used
		    // as a ClsEmail without the index 172 check the methods perform.
		    impl = (ClsEmail *)Module1.bcb(taskImpl, 8u);
		    if (impl == null) { return false; }

		    
			// The old pointer goes to Module1.axi before the new one goes to Module1.atq and is
			// stored. This method neither enters m_lockImpl nor writes byte 692.
			ClsEmail *old_impl = m_impl;
			if (old_impl != null) { Module1.axi((RefCountedObject *)old_impl); }
            Module1.atq((RefCountedObject *)impl);
            m_impl = impl;

			// True means only that a non-null pointer was adopted into m_impl.
			return true;
		}

		/// <summary>
		/// Removes a single attached message by its index.
		/// </summary>
		public unsafe void RemoveAttachedMessage(int idx)
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

			// The index is passed through unchecked, and byte 692 ends at 1.
			Module1.ciq(m_impl,idx);
			*(sbyte *)&(((byte *)m_impl)[692]) = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Removes all attached messages.
		/// </summary>
		public unsafe void RemoveAttachedMessages()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

			// Same steps as RemoveAttachedMessage, but with no index and using Module1.cip.
			Module1.cip(m_impl);
			*(sbyte *)&(((byte *)m_impl)[692]) = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Removes the filesystem paths for all attachments.
		/// </summary>
		public unsafe void RemoveAttachmentPaths()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

			// Calls Module1.cio under the lock. Byte 692 is then set to 1.
			Module1.cio(m_impl);
			*(sbyte *)&(((byte *)m_impl)[692]) = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Removes the HTML alternative, if it exists.
		/// </summary>
		public unsafe void RemoveHtmlAlternative()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

			// Returns nothing, so the caller cannot tell from this call whether an HTML
			// alternative was there. Byte 692 is set to 1 either way.
			Module1.cim(m_impl);
			*(sbyte *)&(((byte *)m_impl)[692]) = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Removes the plain-text alternative, if it exists.
		/// </summary>
		public unsafe void RemovePlainTextAlternative()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

			// Mirrors RemoveHtmlAlternative, using Module1.cil.
			Module1.cil(m_impl);
			*(sbyte *)&(((byte *)m_impl)[692]) = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Removes spam-foiling content from the email.
		/// </summary>
		public unsafe void UnSpamify()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

			// Module1.chb runs under the lock, and byte 692 then ends at 1.
			Module1.chb(m_impl);
			*(sbyte *)&(((byte *)m_impl)[692]) = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
		}

		/// <summary>
		/// Unzips the zip attachments of the email.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool UnzipAttachments()
		{
		    System.Threading.Monitor.Enter(m_lockImpl);

			ClsEmail *li_cls;
			bool li_retVal;
			
			
			li_cls = m_impl;
			if (li_cls == null)
			{
			    System.Threading.Monitor.Exit(m_lockImpl);
			    return false;
			}
			if (((Int32 *)li_cls)[172] != -1726921558) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
			*(sbyte *)&(((byte *)li_cls)[692]) = 0;

			// The boolean result is copied into byte 692, as in ConvertInlineImages and
			// DropSingleAttachment.
			li_retVal = Module1.cha(m_impl);
			*(bool *)&(((byte *)m_impl)[692]) = li_retVal;
			System.Threading.Monitor.Exit(m_lockImpl);
			return li_retVal;
		}

		/// <summary>
		/// On .NET Framework 4 and later, this attribute lets corrupted-state exceptions such as
		/// access violations reach exception handling inside this method.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// A true argument, as passed by the public Dispose, calls iwl. False calls iwm.
			// Neither branch takes m_lockImpl.
			if (A_0)
			{
				iwl();
			}
			else
			{
				iwm();
			}
		}

		public void Dispose()
		{
			// Runs the disposing path first. GC.SuppressFinalize then tells the runtime not to run
			// a finalizer for this object.
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}

	#pragma warning restore 1591
}
