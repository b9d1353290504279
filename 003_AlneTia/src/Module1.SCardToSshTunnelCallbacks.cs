/*
 * Turns native progress callbacks into managed events for SCard, SFtp, Scp, Secrets, Socket,
 * Spider, Ssh and SshTunnel objects, and handles the stream abort check in the same way. Each
 * callback gets a pointer to a native callback record and steps 16 bytes into it to reach a slot
 * holding a GCHandle value. It turns that value back into the managed object and calls the
 * object's matching Fire method with event args built from the native arguments. When a handler
 * sets Abort on the args, the callback writes true back through the native bool pointer. The
 * Free*Handle methods release the handle and zero the slot, so lookups through a record only mean
 * something before that call.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Chilkat;

internal partial class Module1
{
    /// <summary>
    /// P/Invoke declaration of the C runtime abort routine with the cdecl convention. Inside the
    /// callbacks below, the bool* parameter named abort hides this method, so every use of abort
    /// there refers to the pointer.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint="abort", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void abort();
    /// <summary>
    /// Asks the SCard object's handlers whether to cancel. If the native side passes a null abort
    /// pointer, this returns at once and fires no event, because there is nowhere to report the
    /// answer.
    /// </summary>
    internal static unsafe void SCardAbortCheck(_SCardCallback* c, bool* abort)
    {
	bz* zPtr;
	// Clearing the flag first means the native caller sees false whenever no handler exists or no
	// handler asks to abort.
	if (abort != null)
	{
	    *abort = false;
	    // The GCHandle value sits 16 bytes past the start of the callback record. Every SCard
	    // callback and lookup below uses this same offset.
	    zPtr = (bz*)((byte*)c + 16);
	    if (GetSCardSender(zPtr) != null)
	    {
		AbortCheckEventArgs e = new AbortCheckEventArgs();
		GetSCard(zPtr).FireAbortCheck(GetSCardSender(zPtr), e);
		// Only an explicit request from a handler flips the flag. For example, if a handler leaves
		// e.Abort false, *abort stays false from the reset above.
		if (e.Abort)
		{
		    *abort = true;
		}
	    }
	}
	return;
    }
    /// <summary>
    /// Reports progress to SCard handlers. Unlike the abort check, the event fires even when abort
    /// is null; the handler's answer is then dropped.
    /// </summary>
    internal static unsafe void SCardPercentDone(_SCardCallback* c, int pctDone, bool* abort)
    {
	// The null test here is only for the write. The event below still fires, so a progress handler
	// runs without an abort pointer.
	if (abort != null)
	{
	    *abort = false;
	}
	PercentDoneEventArgs e = new PercentDoneEventArgs(pctDone);
	// Same 16-byte offset into the callback record as in SCardAbortCheck.
	bz* zPtr = (bz*)((byte*)c + 16);
	if (GetSCardSender(zPtr) != null)
	{
	    GetSCard(zPtr).FirePercentDone(GetSCardSender(zPtr), e);
	    // For example, with pctDone 40 and a handler that sets e.Abort, *abort becomes true and
	    // the native operation is told to stop. With a null pointer the request is ignored.
	    if ((abort != null) && e.Abort)
	    {
		*abort = true;
	    }
	}
	return;
    }
    /// <summary>
    /// Forwards a name and value pair of native strings. The event args are built before the sender
    /// check, so conversion happens even when no event is fired.
    /// </summary>
    internal static unsafe void SCardProgressInfo(_SCardCallback* c, sbyte* name, sbyte* value)
    {
	ProgressInfoEventArgs e = new ProgressInfoEventArgs(name, value);
	bz* zPtr = (bz*)((byte*)c + 16);
	if (GetSCardSender(zPtr) != null)
	{
	    GetSCard(zPtr).FireProgressInfo(GetSCardSender(zPtr), e);
	}
	return;
    }
    /// <summary>
    /// Forwards a native text buffer as a TextData event. Nothing is sent back to native code.
    /// </summary>
    internal static unsafe void SCardTextData(_SCardCallback* c, sbyte* data)
    {
	TextDataEventArgs e = new TextDataEventArgs(data);
	bz* zPtr = (bz*)((byte*)c + 16);
	if (GetSCardSender(zPtr) != null)
	{
	    GetSCard(zPtr).FireTextData(GetSCardSender(zPtr), e);
	}
	return;
    }
    /// <summary>
    /// Passes the byte pointer and its length to BinaryDataEventArgs. The length comes from the
    /// native caller unchanged.
    /// </summary>
    internal static unsafe void SCardBinaryData(_SCardCallback* c, byte* data, uint length)
    {
	BinaryDataEventArgs e = new BinaryDataEventArgs(data, length);
	bz* zPtr = (bz*)((byte*)c + 16);
	if (GetSCardSender(zPtr) != null)
	{
	    GetSCard(zPtr).FireBinaryData(GetSCardSender(zPtr), e);
	}
	return;
    }
    /// <summary>
    /// Wraps the native task pointer in a managed Task and raises TaskCompleted.
    /// </summary>
    internal static unsafe void SCardTaskCompleted(_SCardCallback* c, ClsTask* pClsTask)
    {
	// A null task pointer means no Task is built and no event fires.
	if (pClsTask != null)
	{
	    // The Task is created before the sender check, so it exists even when the event is not
	    // fired.
	    Task task = new Task((void*)pClsTask);
	    TaskCompletedEventArgs e = new TaskCompletedEventArgs(task);
	    bz* zPtr = (bz*)((byte*)c + 16);
	    if (GetSCardSender(zPtr) != null)
	    {
		GetSCard(zPtr).FireTaskCompleted(GetSCardSender(zPtr), e);
	    }
	}
	return;
    }
    /// <summary>
    /// Resolves the record slot to its SCard object. The body is identical to GetSCardSender, so
    /// the event target and the sender argument passed to Fire are the same object.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe SCard GetSCard(bz* c)
    {
	// Reads the int stored at the slot and treats it as the GCHandle's IntPtr form. Handle.Target
	// then yields the pinned-down managed object.
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	// The cast assumes the handle was created for an SCard. A handle for another type would fail
	// this cast.
	SCard target = (SCard)handle.Target;
	return target;
    }
    /// <summary>
    /// Returns the same object as GetSCard. Callbacks test it for null before firing any event.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe SCard GetSCardSender(bz* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	SCard target = (SCard)handle.Target;
	return target;
    }
    /// <summary>
    /// Releases the SCard handle. The slot must still hold the handle value when this runs, because
    /// the value is read before Free.
    /// </summary>
    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe void FreeSCardHandle(bz* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	// After Free the slot is zeroed, so it no longer carries the value of a released handle.
	handle.Free();
	*(int*)c = 0;
	return;
    }
    /// <summary>
    /// SFtp version of the abort check: nothing fires when abort is null, and the flag is reset to
    /// false before asking handlers.
    /// </summary>
    internal static unsafe void SFtpAbortCheck(_SFtpCallback* c, bool* abort)
    {
	cb* cbPtr;
	if (abort != null)
	{
	    *abort = false;
	    cbPtr = (cb*)((byte*)c + 16);
	    if (GetSFtpSender(cbPtr) != null)
	    {
		AbortCheckEventArgs e = new AbortCheckEventArgs();
		GetSFtp(cbPtr).FireAbortCheck(GetSFtpSender(cbPtr), e);
		if (e.Abort)
		{
		    *abort = true;
		}
	    }
	}
	return;
    }
    /// <summary>
    /// SFtp progress: fires with or without an abort pointer, and writes back only when the pointer
    /// exists and a handler set Abort.
    /// </summary>
    internal static unsafe void SFtpPercentDone(_SFtpCallback* c, int pctDone, bool* abort)
    {
	if (abort != null)
	{
	    *abort = false;
	}
	PercentDoneEventArgs e = new PercentDoneEventArgs(pctDone);
	cb* cbPtr = (cb*)((byte*)c + 16);
	if (GetSFtpSender(cbPtr) != null)
	{
	    GetSFtp(cbPtr).FirePercentDone(GetSFtpSender(cbPtr), e);
	    if ((abort != null) && e.Abort)
	    {
		*abort = true;
	    }
	}
	return;
    }
    internal static unsafe void SFtpProgressInfo(_SFtpCallback* c, sbyte* name, sbyte* value)
    {
	ProgressInfoEventArgs e = new ProgressInfoEventArgs(name, value);
	cb* cbPtr = (cb*)((byte*)c + 16);
	if (GetSFtpSender(cbPtr) != null)
	{
	    GetSFtp(cbPtr).FireProgressInfo(GetSFtpSender(cbPtr), e);
	}
	return;
    }
    /// <summary>
    /// SFtp task completion; a null task pointer skips both the wrapper and the event.
    /// </summary>
    internal static unsafe void SFtpTaskCompleted(_SFtpCallback* c, ClsTask* pClsTask)
    {
	if (pClsTask != null)
	{
	    Task task = new Task((void*)pClsTask);
	    TaskCompletedEventArgs e = new TaskCompletedEventArgs(task);
	    cb* cbPtr = (cb*)((byte*)c + 16);
	    if (GetSFtpSender(cbPtr) != null)
	    {
		GetSFtp(cbPtr).FireTaskCompleted(GetSFtpSender(cbPtr), e);
	    }
	}
	return;
    }
    /// <summary>
    /// Reports upload byte count and rate. The args are created only after the sender check, unlike
    /// the progress callbacks above.
    /// </summary>
    internal static unsafe void SFtpUploadRate(_SFtpCallback* c, long byteCount, uint bytesPerSec)
    {
	cb* cbPtr = (cb*)((byte*)c + 16);
	if (GetSFtpSender(cbPtr) != null)
	{
	    // For example, byteCount 1048576 with bytesPerSec 262144 arrive unchanged in the args. No
	    // value is computed here.
	    DataRateEventArgs e = new DataRateEventArgs(byteCount, bytesPerSec);
	    GetSFtp(cbPtr).FireUploadRate(GetSFtpSender(cbPtr), e);
	}
	return;
    }
    /// <summary>
    /// Download counterpart of SFtpUploadRate, with the same null check and argument order.
    /// </summary>
    internal static unsafe void SFtpDownloadRate(_SFtpCallback* c, long byteCount, uint bytesPerSec)
    {
	cb* cbPtr = (cb*)((byte*)c + 16);
	if (GetSFtpSender(cbPtr) != null)
	{
	    DataRateEventArgs e = new DataRateEventArgs(byteCount, bytesPerSec);
	    GetSFtp(cbPtr).FireDownloadRate(GetSFtpSender(cbPtr), e);
	}
	return;
    }
    /// <summary>
    /// Lookup for SFtp records; reads the int at the slot 16 bytes into the record and casts the
    /// handle target to SFtp.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe SFtp GetSFtp(cb* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	SFtp target = (SFtp)handle.Target;
	return target;
    }
    /// <summary>
    /// Identical to GetSFtp; supplies the sender argument and the null guard for SFtp events.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe SFtp GetSFtpSender(cb* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	SFtp target = (SFtp)handle.Target;
	return target;
    }
    /// <summary>
    /// Frees the SFtp handle, then clears the slot to 0.
    /// </summary>
    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe void FreeSFtpHandle(cb* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	handle.Free();
	*(int*)c = 0;
	return;
    }
    /// <summary>
    /// Scp abort check; same reset-then-ask pattern, and it returns silently on a null pointer.
    /// </summary>
    internal static unsafe void ScpAbortCheck(_ScpCallback* c, bool* abort)
    {
	ce* ceRef;
	if (abort != null)
	{
	    *abort = false;
	    ceRef = (ce*)((byte*)c + 16);
	    if (GetScpSender(ceRef) != null)
	    {
		AbortCheckEventArgs e = new AbortCheckEventArgs();
		GetScp(ceRef).FireAbortCheck(GetScpSender(ceRef), e);
		if (e.Abort)
		{
		    *abort = true;
		}
	    }
	}
	return;
    }
    /// <summary>
    /// Scp progress, forwarding pctDone as given; the value is not range checked here.
    /// </summary>
    internal static unsafe void ScpPercentDone(_ScpCallback* c, int pctDone, bool* abort)
    {
	if (abort != null)
	{
	    *abort = false;
	}
	PercentDoneEventArgs e = new PercentDoneEventArgs(pctDone);
	ce* ceRef = (ce*)((byte*)c + 16);
	if (GetScpSender(ceRef) != null)
	{
	    GetScp(ceRef).FirePercentDone(GetScpSender(ceRef), e);
	    if ((abort != null) && e.Abort)
	    {
		*abort = true;
	    }
	}
	return;
    }
    /// <summary>
    /// Scp name and value progress info.
    /// </summary>
    internal static unsafe void ScpProgressInfo(_ScpCallback* c, sbyte* name, sbyte* value)
    {
	ProgressInfoEventArgs e = new ProgressInfoEventArgs(name, value);
	ce* ceRef = (ce*)((byte*)c + 16);
	if (GetScpSender(ceRef) != null)
	{
	    GetScp(ceRef).FireProgressInfo(GetScpSender(ceRef), e);
	}
	return;
    }
    /// <summary>
    /// Scp text data event.
    /// </summary>
    internal static unsafe void ScpTextData(_ScpCallback* c, sbyte* data)
    {
	TextDataEventArgs e = new TextDataEventArgs(data);
	ce* ceRef = (ce*)((byte*)c + 16);
	if (GetScpSender(ceRef) != null)
	{
	    GetScp(ceRef).FireTextData(GetScpSender(ceRef), e);
	}
	return;
    }
    /// <summary>
    /// Scp binary data event with native pointer and length.
    /// </summary>
    internal static unsafe void ScpBinaryData(_ScpCallback* c, byte* data, uint length)
    {
	BinaryDataEventArgs e = new BinaryDataEventArgs(data, length);
	ce* ceRef = (ce*)((byte*)c + 16);
	if (GetScpSender(ceRef) != null)
	{
	    GetScp(ceRef).FireBinaryData(GetScpSender(ceRef), e);
	}
	return;
    }
    /// <summary>
    /// Scp task completion with the null task guard.
    /// </summary>
    internal static unsafe void ScpTaskCompleted(_ScpCallback* c, ClsTask* pClsTask)
    {
	if (pClsTask != null)
	{
	    Task task = new Task((void*)pClsTask);
	    TaskCompletedEventArgs e = new TaskCompletedEventArgs(task);
	    ce* ceRef = (ce*)((byte*)c + 16);
	    if (GetScpSender(ceRef) != null)
	    {
		GetScp(ceRef).FireTaskCompleted(GetScpSender(ceRef), e);
	    }
	}
	return;
    }
    /// <summary>
    /// Resolves an Scp object from its record slot.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Scp GetScp(ce* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	Scp target = (Scp)handle.Target;
	return target;
    }
    /// <summary>
    /// Same result as GetScp; used for the sender argument and the null test.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Scp GetScpSender(ce* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	Scp target = (Scp)handle.Target;
	return target;
    }
    /// <summary>
    /// Releases the Scp handle and zeroes its slot.
    /// </summary>
    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void FreeScpHandle(ce* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	handle.Free();
	*(int*)c = 0;
	return;
    }
    /// <summary>
    /// Abort check for Secrets, following the same reset-then-ask pattern.
    /// </summary>
    internal static unsafe void SecretsAbortCheck(_SecretsCallback* c, bool* abort)
    {
	cg* cgRef;
	if (abort != null)
	{
	    *abort = false;
	    cgRef = (cg*)((byte*)c + 16);
	    if (GetSecretsSender(cgRef) != null)
	    {
		AbortCheckEventArgs e = new AbortCheckEventArgs();
		GetSecrets(cgRef).FireAbortCheck(GetSecretsSender(cgRef), e);
		if (e.Abort)
		{
		    *abort = true;
		}
	    }
	}
	return;
    }
    /// <summary>
    /// Secrets progress percentage; an abort request is honored only when the pointer is non-null.
    /// </summary>
    internal static unsafe void SecretsPercentDone(_SecretsCallback* c, int pctDone, bool* abort)
    {
	if (abort != null)
	{
	    *abort = false;
	}
	PercentDoneEventArgs e = new PercentDoneEventArgs(pctDone);
	cg* cgRef = (cg*)((byte*)c + 16);
	if (GetSecretsSender(cgRef) != null)
	{
	    GetSecrets(cgRef).FirePercentDone(GetSecretsSender(cgRef), e);
	    if ((abort != null) && e.Abort)
	    {
		*abort = true;
	    }
	}
	return;
    }
    /// <summary>
    /// Secrets progress info from two native strings.
    /// </summary>
    internal static unsafe void SecretsProgressInfo(_SecretsCallback* c, sbyte* name, sbyte* value)
    {
	ProgressInfoEventArgs e = new ProgressInfoEventArgs(name, value);
	cg* cgRef = (cg*)((byte*)c + 16);
	if (GetSecretsSender(cgRef) != null)
	{
	    GetSecrets(cgRef).FireProgressInfo(GetSecretsSender(cgRef), e);
	}
	return;
    }
    /// <summary>
    /// Secrets text data event.
    /// </summary>
    internal static unsafe void SecretsTextData(_SecretsCallback* c, sbyte* data)
    {
	TextDataEventArgs e = new TextDataEventArgs(data);
	cg* cgRef = (cg*)((byte*)c + 16);
	if (GetSecretsSender(cgRef) != null)
	{
	    GetSecrets(cgRef).FireTextData(GetSecretsSender(cgRef), e);
	}
	return;
    }
    /// <summary>
    /// Secrets binary data event.
    /// </summary>
    internal static unsafe void SecretsBinaryData(_SecretsCallback* c, byte* data, uint length)
    {
	BinaryDataEventArgs e = new BinaryDataEventArgs(data, length);
	cg* cgRef = (cg*)((byte*)c + 16);
	if (GetSecretsSender(cgRef) != null)
	{
	    GetSecrets(cgRef).FireBinaryData(GetSecretsSender(cgRef), e);
	}
	return;
    }
    /// <summary>
    /// Secrets task completion.
    /// </summary>
    internal static unsafe void SecretsTaskCompleted(_SecretsCallback* c, ClsTask* pClsTask)
    {
	if (pClsTask != null)
	{
	    Task task = new Task((void*)pClsTask);
	    TaskCompletedEventArgs e = new TaskCompletedEventArgs(task);
	    cg* cgRef = (cg*)((byte*)c + 16);
	    if (GetSecretsSender(cgRef) != null)
	    {
		GetSecrets(cgRef).FireTaskCompleted(GetSecretsSender(cgRef), e);
	    }
	}
	return;
    }
    /// <summary>
    /// Resolves a Secrets object from its record slot.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Secrets GetSecrets(cg* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	Secrets target = (Secrets)handle.Target;
	return target;
    }
    /// <summary>
    /// Sender lookup for Secrets, identical to GetSecrets.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Secrets GetSecretsSender(cg* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	Secrets target = (Secrets)handle.Target;
	return target;
    }
    /// <summary>
    /// Frees the Secrets handle and zeroes the slot.
    /// </summary>
    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void FreeSecretsHandle(cg* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	handle.Free();
	*(int*)c = 0;
	return;
    }
    /// <summary>
    /// Socket abort check. Socket has no text or binary data callbacks here.
    /// </summary>
    internal static unsafe void SocketAbortCheck(_SocketCallback* c, bool* abort)
    {
	ci* ciPtr;
	if (abort != null)
	{
	    *abort = false;
	    ciPtr = (ci*)((byte*)c + 16);
	    if (GetSocketSender(ciPtr) != null)
	    {
		AbortCheckEventArgs e = new AbortCheckEventArgs();
		GetSocket(ciPtr).FireAbortCheck(GetSocketSender(ciPtr), e);
		if (e.Abort)
		{
		    *abort = true;
		}
	    }
	}
	return;
    }
    /// <summary>
    /// Socket progress percentage with optional abort write-back.
    /// </summary>
    internal static unsafe void SocketPercentDone(_SocketCallback* c, int pctDone, bool* abort)
    {
	if (abort != null)
	{
	    *abort = false;
	}
	PercentDoneEventArgs e = new PercentDoneEventArgs(pctDone);
	ci* ciPtr = (ci*)((byte*)c + 16);
	if (GetSocketSender(ciPtr) != null)
	{
	    GetSocket(ciPtr).FirePercentDone(GetSocketSender(ciPtr), e);
	    if ((abort != null) && e.Abort)
	    {
		*abort = true;
	    }
	}
	return;
    }
    /// <summary>
    /// Socket progress info.
    /// </summary>
    internal static unsafe void SocketProgressInfo(_SocketCallback* c, sbyte* name, sbyte* value)
    {
	ProgressInfoEventArgs e = new ProgressInfoEventArgs(name, value);
	ci* ciPtr = (ci*)((byte*)c + 16);
	if (GetSocketSender(ciPtr) != null)
	{
	    GetSocket(ciPtr).FireProgressInfo(GetSocketSender(ciPtr), e);
	}
	return;
    }
    /// <summary>
    /// Socket task completion.
    /// </summary>
    internal static unsafe void SocketTaskCompleted(_SocketCallback* c, ClsTask* pClsTask)
    {
	if (pClsTask != null)
	{
	    Task task = new Task((void*)pClsTask);
	    TaskCompletedEventArgs e = new TaskCompletedEventArgs(task);
	    ci* ciPtr = (ci*)((byte*)c + 16);
	    if (GetSocketSender(ciPtr) != null)
	    {
		GetSocket(ciPtr).FireTaskCompleted(GetSocketSender(ciPtr), e);
	    }
	}
	return;
    }
    /// <summary>
    /// Resolves a Socket object from its record slot.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Socket GetSocket(ci* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	Socket target = (Socket)handle.Target;
	return target;
    }
    /// <summary>
    /// Sender lookup for Socket; same body as GetSocket.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Socket GetSocketSender(ci* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	Socket target = (Socket)handle.Target;
	return target;
    }
    /// <summary>
    /// Frees the Socket handle and clears the slot.
    /// </summary>
    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void FreeSocketHandle(ci* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	handle.Free();
	*(int*)c = 0;
	return;
    }
    /// <summary>
    /// Spider abort check.
    /// </summary>
    internal static unsafe void SpiderAbortCheck(_SpiderCallback* c, bool* abort)
    {
	ck* ckPtr;
	if (abort != null)
	{
	    *abort = false;
	    ckPtr = (ck*)((byte*)c + 16);
	    if (GetSpiderSender(ckPtr) != null)
	    {
		AbortCheckEventArgs e = new AbortCheckEventArgs();
		GetSpider(ckPtr).FireAbortCheck(GetSpiderSender(ckPtr), e);
		if (e.Abort)
		{
		    *abort = true;
		}
	    }
	}
	return;
    }
    /// <summary>
    /// Spider progress percentage.
    /// </summary>
    internal static unsafe void SpiderPercentDone(_SpiderCallback* c, int pctDone, bool* abort)
    {
	if (abort != null)
	{
	    *abort = false;
	}
	PercentDoneEventArgs e = new PercentDoneEventArgs(pctDone);
	ck* ckPtr = (ck*)((byte*)c + 16);
	if (GetSpiderSender(ckPtr) != null)
	{
	    GetSpider(ckPtr).FirePercentDone(GetSpiderSender(ckPtr), e);
	    if ((abort != null) && e.Abort)
	    {
		*abort = true;
	    }
	}
	return;
    }
    /// <summary>
    /// Spider progress info.
    /// </summary>
    internal static unsafe void SpiderProgressInfo(_SpiderCallback* c, sbyte* name, sbyte* value)
    {
	ProgressInfoEventArgs e = new ProgressInfoEventArgs(name, value);
	ck* ckPtr = (ck*)((byte*)c + 16);
	if (GetSpiderSender(ckPtr) != null)
	{
	    GetSpider(ckPtr).FireProgressInfo(GetSpiderSender(ckPtr), e);
	}
	return;
    }
    /// <summary>
    /// Spider text data.
    /// </summary>
    internal static unsafe void SpiderTextData(_SpiderCallback* c, sbyte* data)
    {
	TextDataEventArgs e = new TextDataEventArgs(data);
	ck* ckPtr = (ck*)((byte*)c + 16);
	if (GetSpiderSender(ckPtr) != null)
	{
	    GetSpider(ckPtr).FireTextData(GetSpiderSender(ckPtr), e);
	}
	return;
    }
    /// <summary>
    /// Spider binary data.
    /// </summary>
    internal static unsafe void SpiderBinaryData(_SpiderCallback* c, byte* data, uint length)
    {
	BinaryDataEventArgs e = new BinaryDataEventArgs(data, length);
	ck* ckPtr = (ck*)((byte*)c + 16);
	if (GetSpiderSender(ckPtr) != null)
	{
	    GetSpider(ckPtr).FireBinaryData(GetSpiderSender(ckPtr), e);
	}
	return;
    }
    /// <summary>
    /// Spider task completion.
    /// </summary>
    internal static unsafe void SpiderTaskCompleted(_SpiderCallback* c, ClsTask* pClsTask)
    {
	if (pClsTask != null)
	{
	    Task task = new Task((void*)pClsTask);
	    TaskCompletedEventArgs e = new TaskCompletedEventArgs(task);
	    ck* ckPtr = (ck*)((byte*)c + 16);
	    if (GetSpiderSender(ckPtr) != null)
	    {
		GetSpider(ckPtr).FireTaskCompleted(GetSpiderSender(ckPtr), e);
	    }
	}
	return;
    }
    /// <summary>
    /// Resolves a Spider object from its record slot.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Spider GetSpider(ck* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	Spider target = (Spider)handle.Target;
	return target;
    }
    /// <summary>
    /// Sender lookup for Spider.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Spider GetSpiderSender(ck* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	Spider target = (Spider)handle.Target;
	return target;
    }
    /// <summary>
    /// Frees the Spider handle and zeroes the slot.
    /// </summary>
    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void FreeSpiderHandle(ck* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	handle.Free();
	*(int*)c = 0;
	return;
    }
    /// <summary>
    /// Ssh abort check.
    /// </summary>
    internal static unsafe void SshAbortCheck(_SshCallback* c, bool* abort)
    {
	cl* clRef;
	if (abort != null)
	{
	    *abort = false;
	    clRef = (cl*)((byte*)c + 16);
	    if (GetSshSender(clRef) != null)
	    {
		AbortCheckEventArgs e = new AbortCheckEventArgs();
		GetSsh(clRef).FireAbortCheck(GetSshSender(clRef), e);
		if (e.Abort)
		{
		    *abort = true;
		}
	    }
	}
	return;
    }
    /// <summary>
    /// Ssh progress percentage.
    /// </summary>
    internal static unsafe void SshPercentDone(_SshCallback* c, int pctDone, bool* abort)
    {
	if (abort != null)
	{
	    *abort = false;
	}
	PercentDoneEventArgs e = new PercentDoneEventArgs(pctDone);
	cl* clRef = (cl*)((byte*)c + 16);
	if (GetSshSender(clRef) != null)
	{
	    GetSsh(clRef).FirePercentDone(GetSshSender(clRef), e);
	    if ((abort != null) && e.Abort)
	    {
		*abort = true;
	    }
	}
	return;
    }
    /// <summary>
    /// Ssh progress info.
    /// </summary>
    internal static unsafe void SshProgressInfo(_SshCallback* c, sbyte* name, sbyte* value)
    {
	ProgressInfoEventArgs e = new ProgressInfoEventArgs(name, value);
	cl* clRef = (cl*)((byte*)c + 16);
	if (GetSshSender(clRef) != null)
	{
	    GetSsh(clRef).FireProgressInfo(GetSshSender(clRef), e);
	}
	return;
    }
    /// <summary>
    /// Ssh text data.
    /// </summary>
    internal static unsafe void SshTextData(_SshCallback* c, sbyte* data)
    {
	TextDataEventArgs e = new TextDataEventArgs(data);
	cl* clRef = (cl*)((byte*)c + 16);
	if (GetSshSender(clRef) != null)
	{
	    GetSsh(clRef).FireTextData(GetSshSender(clRef), e);
	}
	return;
    }
    /// <summary>
    /// Ssh binary data.
    /// </summary>
    internal static unsafe void SshBinaryData(_SshCallback* c, byte* data, uint length)
    {
	BinaryDataEventArgs e = new BinaryDataEventArgs(data, length);
	cl* clRef = (cl*)((byte*)c + 16);
	if (GetSshSender(clRef) != null)
	{
	    GetSsh(clRef).FireBinaryData(GetSshSender(clRef), e);
	}
	return;
    }
    /// <summary>
    /// Ssh task completion.
    /// </summary>
    internal static unsafe void SshTaskCompleted(_SshCallback* c, ClsTask* pClsTask)
    {
	if (pClsTask != null)
	{
	    Task task = new Task((void*)pClsTask);
	    TaskCompletedEventArgs e = new TaskCompletedEventArgs(task);
	    cl* clRef = (cl*)((byte*)c + 16);
	    if (GetSshSender(clRef) != null)
	    {
		GetSsh(clRef).FireTaskCompleted(GetSshSender(clRef), e);
	    }
	}
	return;
    }
    /// <summary>
    /// Resolves an Ssh object from its record slot.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Ssh GetSsh(cl* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	Ssh target = (Ssh)handle.Target;
	return target;
    }
    /// <summary>
    /// Sender lookup for Ssh.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Ssh GetSshSender(cl* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	Ssh target = (Ssh)handle.Target;
	return target;
    }
    /// <summary>
    /// Frees the Ssh handle and zeroes the slot.
    /// </summary>
    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe void FreeSshHandle(cl* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	handle.Free();
	*(int*)c = 0;
	return;
    }
    /// <summary>
    /// SshTunnel abort check.
    /// </summary>
    internal static unsafe void SshTunnelAbortCheck(_SshTunnelCallback* c, bool* abort)
    {
	co* coPtr;
	if (abort != null)
	{
	    *abort = false;
	    coPtr = (co*)((byte*)c + 16);
	    if (GetSshTunnelSender(coPtr) != null)
	    {
		AbortCheckEventArgs e = new AbortCheckEventArgs();
		GetSshTunnel(coPtr).FireAbortCheck(GetSshTunnelSender(coPtr), e);
		if (e.Abort)
		{
		    *abort = true;
		}
	    }
	}
	return;
    }
    /// <summary>
    /// SshTunnel progress percentage.
    /// </summary>
    internal static unsafe void SshTunnelPercentDone(_SshTunnelCallback* c, int pctDone, bool* abort)
    {
	if (abort != null)
	{
	    *abort = false;
	}
	PercentDoneEventArgs e = new PercentDoneEventArgs(pctDone);
	co* coPtr = (co*)((byte*)c + 16);
	if (GetSshTunnelSender(coPtr) != null)
	{
	    GetSshTunnel(coPtr).FirePercentDone(GetSshTunnelSender(coPtr), e);
	    if ((abort != null) && e.Abort)
	    {
		*abort = true;
	    }
	}
	return;
    }
    /// <summary>
    /// SshTunnel progress info.
    /// </summary>
    internal static unsafe void SshTunnelProgressInfo(_SshTunnelCallback* c, sbyte* name, sbyte* value)
    {
	ProgressInfoEventArgs e = new ProgressInfoEventArgs(name, value);
	co* coPtr = (co*)((byte*)c + 16);
	if (GetSshTunnelSender(coPtr) != null)
	{
	    GetSshTunnel(coPtr).FireProgressInfo(GetSshTunnelSender(coPtr), e);
	}
	return;
    }
    /// <summary>
    /// SshTunnel text data.
    /// </summary>
    internal static unsafe void SshTunnelTextData(_SshTunnelCallback* c, sbyte* data)
    {
	TextDataEventArgs e = new TextDataEventArgs(data);
	co* coPtr = (co*)((byte*)c + 16);
	if (GetSshTunnelSender(coPtr) != null)
	{
	    GetSshTunnel(coPtr).FireTextData(GetSshTunnelSender(coPtr), e);
	}
	return;
    }
    /// <summary>
    /// SshTunnel binary data.
    /// </summary>
    internal static unsafe void SshTunnelBinaryData(_SshTunnelCallback* c, byte* data, uint length)
    {
	BinaryDataEventArgs e = new BinaryDataEventArgs(data, length);
	co* coPtr = (co*)((byte*)c + 16);
	if (GetSshTunnelSender(coPtr) != null)
	{
	    GetSshTunnel(coPtr).FireBinaryData(GetSshTunnelSender(coPtr), e);
	}
	return;
    }
    /// <summary>
    /// SshTunnel task completion.
    /// </summary>
    internal static unsafe void SshTunnelTaskCompleted(_SshTunnelCallback* c, ClsTask* pClsTask)
    {
	if (pClsTask != null)
	{
	    Task task = new Task((void*)pClsTask);
	    TaskCompletedEventArgs e = new TaskCompletedEventArgs(task);
	    co* coPtr = (co*)((byte*)c + 16);
	    if (GetSshTunnelSender(coPtr) != null)
	    {
		GetSshTunnel(coPtr).FireTaskCompleted(GetSshTunnelSender(coPtr), e);
	    }
	}
	return;
    }
    /// <summary>
    /// Resolves an SshTunnel object from its record slot.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe SshTunnel GetSshTunnel(co* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	SshTunnel target = (SshTunnel)handle.Target;
	return target;
    }
    /// <summary>
    /// Sender lookup for SshTunnel.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe SshTunnel GetSshTunnelSender(co* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	SshTunnel target = (SshTunnel)handle.Target;
	return target;
    }
    /// <summary>
    /// Frees the SshTunnel handle and zeroes the slot.
    /// </summary>
    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe void FreeSshTunnelHandle(co* c)
    {
	IntPtr iptr = new IntPtr(*(int*)c);
	GCHandle handle = (GCHandle)iptr;
	handle.Free();
	*(int*)c = 0;
	return;
    }
    /// <summary>
    /// Stream abort check, shaped like the others: it resets the flag, steps 16 bytes into the
    /// record and fires only when the lookup returns non-null.
    /// </summary>
    internal static unsafe void StreamAbortCheck(_StreamCallback* c, bool* abort)
    {
	cq* cqPtr;
	if (abort != null)
	{
	    *abort = false;
	    cqPtr = (cq*)((byte*)c + 16);
	    // ais supplies both the null guard and the sender argument. air supplies the object whose
	    // FireAbortCheck is called.
	    if (ais(cqPtr) != null)
	    {
		AbortCheckEventArgs e = new AbortCheckEventArgs();
		air(cqPtr).FireAbortCheck(ais(cqPtr), e);
		if (e.Abort)
		{
		    *abort = true;
		}
	    }
	}
	return;
    }
}
