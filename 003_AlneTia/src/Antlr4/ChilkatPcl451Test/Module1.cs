/*
 * Static entry points that native callback structures call to raise events on managed Dns, Ftp2,
 * Gzip, Http, HttpCurl and Imap objects. A trampoline receives a pointer c and steps 16 bytes into
 * it, to a slot holding a GCHandle value. It resolves the managed object through the
 * GetSender_/GetTarget_ helper for that type, wraps the native arguments in an event-args object
 * and calls the matching Fire method. Answers such as abort or skip go back to native code by
 * writing through the caller's bool pointers after the handler returns. The slot is shared state:
 * it must hold a live handle before any callback arrives, and ReleaseTarget_ frees that handle and
 * zeroes the slot.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.CompilerServices;

using Chilkat;
unsafe partial class Module1
{

/// <summary>
/// Binds to the C runtime abort function with the cdecl convention; calling it ends the process at
/// once, without managed cleanup or finally blocks.
/// </summary>
[DllImport("msvcrt.dll",EntryPoint="abort",SetLastError=true,CallingConvention=CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
internal static extern void abort() ;


// Just forward the call to the class.
internal static unsafe void __stdcall_DnsCallback_AbortCheck ( _DnsCallback * c, bool *abort )
{
    // The whole body depends on the abort pointer: when the native caller passes null, no lookup
    // happens and no event is raised at all.
    if (abort != null)
        {
        (*abort) = false;

        // The GCHandle value sits 16 bytes past the start of the native callback structure; every
        // trampoline and helper in this class reads that same slot, so the offset must match the
        // native layout.
        void* evtObj = (byte*) c + 16;
        // A null result means the handle currently points at no object; the event is then dropped
        // and *abort keeps the false written above.
        Dns target = GetSender_DnsCallback ( evtObj );
    
        if (target != null)
        {    AbortCheckEventArgs ev = new AbortCheckEventArgs();
            // GetTarget_ resolves the same handle a second time, so sender and target are the same
            // Dns instance; the handler receives that object as its sender.
            GetTarget_DnsCallback ( evtObj ).FireAbortCheck(target, ev);
            // Abort is only ever raised to true, never cleared here; for example, a handler that
            // sets ev.Abort makes *abort true, and one that leaves it makes *abort stay false.
            if (ev.Abort == true)
            {
                (*abort) = true;
            }
        } 
        } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_DnsCallback_PercentDone ( _DnsCallback * c, int pctDone, bool *abort )
{
    // Unlike AbortCheck, a null abort pointer does not stop the event; the percentage is still
    // reported and only the write-back is skipped.
    if (abort != null)
        {
        (*abort) = false;
        } 

    // The args object is built before the target lookup, so it is created even when no handler
    // object is found and the event is dropped.
    PercentDoneEventArgs ev = new PercentDoneEventArgs(pctDone);
    void* evtObj = (byte*) c + 16;
    Dns target = GetSender_DnsCallback ( evtObj );
    if (target != null)
    {    GetTarget_DnsCallback ( evtObj ).FirePercentDone(target, ev);
        // The second null check is needed because this path runs even when abort is null; without
        // it a handler setting Abort would write through a null pointer.
        if ((abort != null) && (ev.Abort == true))
        {
            (*abort) = true;
        }
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_DnsCallback_ProgressInfo ( _DnsCallback * c, sbyte *name, sbyte *value )
{
    // The native name and value strings are handed to ProgressInfoEventArgs as raw pointers; the
    // callback returns nothing to native code, so a handler cannot cancel from here.
    ProgressInfoEventArgs ev = new ProgressInfoEventArgs(name, value);
    void* evtObj = (byte*) c + 16;
    Dns target = GetSender_DnsCallback ( evtObj );
    if (target != null)
    {    GetTarget_DnsCallback ( evtObj ).FireProgressInfo(target, ev);
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_DnsCallback_TextData ( _DnsCallback * c, sbyte *data )
{
    // Same forwarding shape as ProgressInfo, with a single native text pointer and no value passed
    // back.
    TextDataEventArgs ev = new TextDataEventArgs(data);
    void* evtObj = (byte*) c + 16;
    Dns target = GetSender_DnsCallback ( evtObj );
    if (target != null)
    {    GetTarget_DnsCallback ( evtObj ).FireTextData(target, ev);
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_DnsCallback_BinaryData ( _DnsCallback * c, byte * data, uint length )
{
    // The raw buffer pointer and its length travel together into the args; for example, length 0
    // still raises the event with an empty range.
    BinaryDataEventArgs ev = new BinaryDataEventArgs(data, length);
    void* evtObj = (byte*) c + 16;
    Dns target = GetSender_DnsCallback ( evtObj );
    if (target != null)
    {    GetTarget_DnsCallback ( evtObj ).FireBinaryData(target, ev);
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_DnsCallback_TaskCompleted ( _DnsCallback * c, ClsTask * pClsTask )
{
    // A null task pointer ends the call silently: no Task wrapper is created and no event fires.
    if (pClsTask != null) {
        // Each call creates a new Task object around the same native task pointer, so handlers
        // receive a fresh wrapper per completion.
        TaskCompletedEventArgs ev = new TaskCompletedEventArgs(new Task((void*) pClsTask));
        void* evtObj = (byte*) c + 16;
        Dns target = GetSender_DnsCallback ( evtObj );
        if (target != null)
        {    GetTarget_DnsCallback ( evtObj ).FireTaskCompleted(target, ev);
        } 
    } 

    return;
}

/// <summary>
/// Rebuilds a GCHandle from the integer in the slot and returns its Target cast to Dns; the cast
/// throws if the handle points at an object of another type.
/// </summary>
[SecuritySafeCritical]
internal static unsafe Dns GetTarget_DnsCallback ( void * evtObj )
{
    // Only 32 bits are read from the slot, and that integer becomes the IntPtr passed to the
    // GCHandle conversion.
    IntPtr t = new IntPtr(*(int*) evtObj);
    // Converting an IntPtr of zero to a GCHandle throws InvalidOperationException, so after
    // ReleaseTarget_ has zeroed the slot any further callback for this structure throws here
    // rather than returning null.
    GCHandle _cbHandle = (GCHandle) t;
    Dns target = (Dns) _cbHandle.Target;
    return target;
}

/// <summary>
/// Body is identical to GetTarget_DnsCallback; both return the object held by the same handle.
/// </summary>
[SecuritySafeCritical]
internal static unsafe Dns GetSender_DnsCallback ( void * evtObj )
{
    IntPtr t = new IntPtr(*(int*) evtObj);
    GCHandle _cbHandle = (GCHandle) t;
    Dns target = (Dns) _cbHandle.Target;
    return target;
}

[DebuggerStepThrough]
[SecurityCritical]
internal static unsafe void ReleaseTarget_DnsCallback ( void * evtObj )
{

    // Must run once per handle: freeing it releases the managed object for collection, and a
    // second Free on the same value is not valid.
    IntPtr t = new IntPtr(*(int*) evtObj);
    GCHandle _cbHandle = (GCHandle) t;
    // After Free the slot is set to 0 so the stale handle value is not reused by the lookups
    // above.
    _cbHandle.Free();
    *(int*) evtObj = 0;

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_Ftp2Callback_AbortCheck ( _Ftp2Callback * c, bool *abort )
{
    // Ftp2 version of the abort poll: with a null abort pointer nothing is raised, otherwise
    // *abort starts false and becomes true only if the handler asks.
    if (abort != null)
        {
        (*abort) = false;

        void* evtObj = (byte*) c + 16;
        Ftp2 target = GetSender_Ftp2Callback ( evtObj );
    
        if (target != null)
        {    AbortCheckEventArgs ev = new AbortCheckEventArgs();
            GetTarget_Ftp2Callback ( evtObj ).FireAbortCheck(target, ev);
            if (ev.Abort == true)
            {
                (*abort) = true;
            }
        } 
        } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_Ftp2Callback_ProgressInfo ( _Ftp2Callback * c, sbyte *name, sbyte *value )
{
    // Ftp2 progress text takes the same route as the Dns version: args built first, event dropped
    // when the handle points at no object.
    ProgressInfoEventArgs ev = new ProgressInfoEventArgs(name, value);
    void* evtObj = (byte*) c + 16;
    Ftp2 target = GetSender_Ftp2Callback ( evtObj );
    if (target != null)
    {    GetTarget_Ftp2Callback ( evtObj ).FireProgressInfo(target, ev);
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_Ftp2Callback_PercentDone ( _Ftp2Callback * c, int pctDone, bool *abort )
{
    // The abort flag is reset here before the lookup, so a missing target reports "do not abort"
    // to native code.
    if (abort != null)
        {
        (*abort) = false;
        } 

    PercentDoneEventArgs ev = new PercentDoneEventArgs(pctDone);
    void* evtObj = (byte*) c + 16;
    Ftp2 target = GetSender_Ftp2Callback ( evtObj );
    if (target != null)
    {    GetTarget_Ftp2Callback ( evtObj ).FirePercentDone(target, ev);
        if ((abort != null) && (ev.Abort == true))
        {
            (*abort) = true;
        }
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_Ftp2Callback_TaskCompleted ( _Ftp2Callback * c, ClsTask * pClsTask )
{
    // As with Dns, only a non-null native task produces a Task wrapper and a TaskCompleted event.
    if (pClsTask != null) {
        TaskCompletedEventArgs ev = new TaskCompletedEventArgs(new Task((void*) pClsTask));
        void* evtObj = (byte*) c + 16;
        Ftp2 target = GetSender_Ftp2Callback ( evtObj );
        if (target != null)
        {    GetTarget_Ftp2Callback ( evtObj ).FireTaskCompleted(target, ev);
        } 
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_Ftp2Callback_BeginDownloadFile ( _Ftp2Callback * c, sbyte *pathUtf8, bool *skip )
{
    // When pathUtf8 is null the method returns without touching skip, so native code keeps
    // whatever value it placed there.
    if (pathUtf8 != null) {

        // For a valid path, skip is cleared first so the file is not skipped unless the handler
        // sets ev.Skip.
        if (skip != null)
            {
            (*skip) = false;
            } 

        void* evtObj = (byte*) c + 16;
        Ftp2 target = GetSender_Ftp2Callback ( evtObj );
        if (target != null)
        {    FtpTreeEventArgs ev = new FtpTreeEventArgs(pathUtf8);
            GetTarget_Ftp2Callback ( evtObj ).FireBeginDownloadFile(target, ev);
            // Skip follows the same one-way rule as abort: set to true only when the pointer is
            // non-null and the handler requested it.
            if ((skip != null) && (ev.Skip == true))
            {
                (*skip) = true;
            }
        } 
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_Ftp2Callback_EndDownloadFile ( _Ftp2Callback * c, sbyte *pathUtf8, long numBytes )
{
    // End notifications carry the byte count alongside the path and have no flag to return; a null
    // path again suppresses the event.
    if (pathUtf8 != null) {
        void* evtObj = (byte*) c + 16;
        Ftp2 target = GetSender_Ftp2Callback ( evtObj );
        if (target != null)
        {    FtpTreeEventArgs ev = new FtpTreeEventArgs(pathUtf8, numBytes);
            GetTarget_Ftp2Callback ( evtObj ).FireEndDownloadFile(target, ev);
        } 
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_Ftp2Callback_VerifyDownloadDir ( _Ftp2Callback * c, sbyte *pathUtf8, bool *skip )
{
    // Directory verification before download uses the same reset-then-raise skip handshake as
    // BeginDownloadFile.
    if (pathUtf8 != null) {

        if (skip != null)
            {
            (*skip) = false;
            } 

        void* evtObj = (byte*) c + 16;
        Ftp2 target = GetSender_Ftp2Callback ( evtObj );
        if (target != null)
        {    FtpTreeEventArgs ev = new FtpTreeEventArgs(pathUtf8);
            GetTarget_Ftp2Callback ( evtObj ).FireVerifyDownloadDir(target, ev);
            if ((skip != null) && (ev.Skip == true))
            {
                (*skip) = true;
            }
        } 
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_Ftp2Callback_BeginUploadFile ( _Ftp2Callback * c, sbyte *pathUtf8, bool *skip )
{
    // Upload start mirrors BeginDownloadFile: null path does nothing, otherwise skip defaults to
    // false and the handler may set it.
    if (pathUtf8 != null) {

        if (skip != null)
            {
            (*skip) = false;
            } 

        void* evtObj = (byte*) c + 16;
        Ftp2 target = GetSender_Ftp2Callback ( evtObj );
        if (target != null)
        {    FtpTreeEventArgs ev = new FtpTreeEventArgs(pathUtf8);
            GetTarget_Ftp2Callback ( evtObj ).FireBeginUploadFile(target, ev);
            if ((skip != null) && (ev.Skip == true))
            {
                (*skip) = true;
            }
        } 
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_Ftp2Callback_EndUploadFile ( _Ftp2Callback * c, sbyte *pathUtf8, long numBytes )
{
    // Counterpart of EndDownloadFile for uploads, passing the path and numBytes into
    // FtpTreeEventArgs.
    if (pathUtf8 != null) {
        void* evtObj = (byte*) c + 16;
        Ftp2 target = GetSender_Ftp2Callback ( evtObj );
        if (target != null)
        {    FtpTreeEventArgs ev = new FtpTreeEventArgs(pathUtf8, numBytes);
            GetTarget_Ftp2Callback ( evtObj ).FireEndUploadFile(target, ev);
        } 
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_Ftp2Callback_VerifyUploadDir ( _Ftp2Callback * c, sbyte *pathUtf8, bool *skip )
{
    // Upload directory check with the same skip handshake; only FireVerifyUploadDir differs from
    // the download version.
    if (pathUtf8 != null) {

        if (skip != null)
            {
            (*skip) = false;
            } 

        void* evtObj = (byte*) c + 16;
        Ftp2 target = GetSender_Ftp2Callback ( evtObj );
        if (target != null)
        {    FtpTreeEventArgs ev = new FtpTreeEventArgs(pathUtf8);
            GetTarget_Ftp2Callback ( evtObj ).FireVerifyUploadDir(target, ev);
            if ((skip != null) && (ev.Skip == true))
            {
                (*skip) = true;
            }
        } 
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_Ftp2Callback_VerifyDeleteDir ( _Ftp2Callback * c, sbyte *pathUtf8, bool *skip )
{
    // Before a directory delete the handler can set ev.Skip to ask native code to leave that
    // directory.
    if (pathUtf8 != null) {

        if (skip != null)
            {
            (*skip) = false;
            } 

        void* evtObj = (byte*) c + 16;
        Ftp2 target = GetSender_Ftp2Callback ( evtObj );
        if (target != null)
        {    FtpTreeEventArgs ev = new FtpTreeEventArgs(pathUtf8);
            GetTarget_Ftp2Callback ( evtObj ).FireVerifyDeleteDir(target, ev);
            if ((skip != null) && (ev.Skip == true))
            {
                (*skip) = true;
            }
        } 
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_Ftp2Callback_VerifyDeleteFile ( _Ftp2Callback * c, sbyte *pathUtf8, bool *skip )
{
    // File-delete check, same pattern: skip is written true only when the handler sets ev.Skip.
    if (pathUtf8 != null) {

        if (skip != null)
            {
            (*skip) = false;
            } 

        void* evtObj = (byte*) c + 16;
        Ftp2 target = GetSender_Ftp2Callback ( evtObj );
        if (target != null)
        {    FtpTreeEventArgs ev = new FtpTreeEventArgs(pathUtf8);
            GetTarget_Ftp2Callback ( evtObj ).FireVerifyDeleteFile(target, ev);
            if ((skip != null) && (ev.Skip == true))
            {
                (*skip) = true;
            }
        } 
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_Ftp2Callback_UploadRate ( _Ftp2Callback * c, long byteCount, uint bytesPerSec )
{
    // Rate events carry a 64-bit byte count and a 32-bit bytes-per-second figure and pass nothing
    // back.
    void* evtObj = (byte*) c + 16;
    Ftp2 target = GetSender_Ftp2Callback ( evtObj );
    if (target != null)
    {    DataRateEventArgs ev = new DataRateEventArgs(byteCount, bytesPerSec);
        GetTarget_Ftp2Callback ( evtObj ).FireUploadRate(target, ev);
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_Ftp2Callback_DownloadRate ( _Ftp2Callback * c, long byteCount, uint bytesPerSec )
{
    // Download rate counterpart; the args object is built only after a target is found.
    void* evtObj = (byte*) c + 16;
    Ftp2 target = GetSender_Ftp2Callback ( evtObj );
    if (target != null)
    {    DataRateEventArgs ev = new DataRateEventArgs(byteCount, bytesPerSec);
        GetTarget_Ftp2Callback ( evtObj ).FireDownloadRate(target, ev);
    } 

    return;
}

/// <summary>
/// Ftp2 handle resolution; like the Dns helper it throws on a zero slot or on a handle to a
/// non-Ftp2 object.
/// </summary>
[SecuritySafeCritical]
internal static unsafe Ftp2 GetTarget_Ftp2Callback ( void * evtObj )
{
    IntPtr t = new IntPtr(*(int*) evtObj);
    GCHandle _cbHandle = (GCHandle) t;
    Ftp2 target = (Ftp2) _cbHandle.Target;
    return target;
}

/// <summary>
/// Identical body to GetTarget_Ftp2Callback.
/// </summary>
[SecuritySafeCritical]
internal static unsafe Ftp2 GetSender_Ftp2Callback ( void * evtObj )
{
    IntPtr t = new IntPtr(*(int*) evtObj);
    GCHandle _cbHandle = (GCHandle) t;
    Ftp2 target = (Ftp2) _cbHandle.Target;
    return target;
}

[SecurityCritical]
[DebuggerStepThrough]
internal static unsafe void ReleaseTarget_Ftp2Callback ( void * evtObj )
{

    // Frees the Ftp2 handle; callbacks arriving after this point hit the zero slot and throw in
    // the lookup.
    IntPtr t = new IntPtr(*(int*) evtObj);
    GCHandle _cbHandle = (GCHandle) t;
    _cbHandle.Free();
    *(int*) evtObj = 0;

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_GzipCallback_AbortCheck ( _GzipCallback * c, bool *abort )
{
    // Gzip abort poll, same rule as the other types: a null abort pointer means no event is
    // raised.
    if (abort != null)
        {
        (*abort) = false;

        void* evtObj = (byte*) c + 16;
        Gzip target = GetSender_GzipCallback ( evtObj );

        if (target != null)
        {    AbortCheckEventArgs ev = new AbortCheckEventArgs();
            GetTarget_GzipCallback ( evtObj ).FireAbortCheck(target, ev);
            if (ev.Abort == true)
            {
                (*abort) = true;
            }
        } 
        } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_GzipCallback_PercentDone ( _GzipCallback * c, int pctDone, bool *abort )
{
    // Percent-done for Gzip: abort is cleared if present, then the event is raised whether or not
    // abort was null.
    if (abort != null)
        {
        (*abort) = false;
        } 

    PercentDoneEventArgs ev = new PercentDoneEventArgs(pctDone);
    void* evtObj = (byte*) c + 16;
    Gzip target = GetSender_GzipCallback ( evtObj );
    if (target != null)
    {    GetTarget_GzipCallback ( evtObj ).FirePercentDone(target, ev);
        if ((abort != null) && (ev.Abort == true))
        {
            (*abort) = true;
        }
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_GzipCallback_ProgressInfo ( _GzipCallback * c, sbyte *name, sbyte *value )
{
    // Gzip progress text, forwarded unchanged with no return value.
    ProgressInfoEventArgs ev = new ProgressInfoEventArgs(name, value);
    void* evtObj = (byte*) c + 16;
    Gzip target = GetSender_GzipCallback ( evtObj );
    if (target != null)
    {    GetTarget_GzipCallback ( evtObj ).FireProgressInfo(target, ev);
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_GzipCallback_TextData ( _GzipCallback * c, sbyte *data )
{
    // Text data for Gzip; args are created even when no target object is found.
    TextDataEventArgs ev = new TextDataEventArgs(data);
    void* evtObj = (byte*) c + 16;
    Gzip target = GetSender_GzipCallback ( evtObj );
    if (target != null)
    {    GetTarget_GzipCallback ( evtObj ).FireTextData(target, ev);
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_GzipCallback_BinaryData ( _GzipCallback * c, byte * data, uint length )
{
    // Binary data for Gzip passes the native pointer and length straight into BinaryDataEventArgs.
    BinaryDataEventArgs ev = new BinaryDataEventArgs(data, length);
    void* evtObj = (byte*) c + 16;
    Gzip target = GetSender_GzipCallback ( evtObj );
    if (target != null)
    {    GetTarget_GzipCallback ( evtObj ).FireBinaryData(target, ev);
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_GzipCallback_TaskCompleted ( _GzipCallback * c, ClsTask * pClsTask )
{
    // Null task pointers are ignored here as in the other TaskCompleted trampolines.
    if (pClsTask != null) {
        TaskCompletedEventArgs ev = new TaskCompletedEventArgs(new Task((void*) pClsTask));
        void* evtObj = (byte*) c + 16;
        Gzip target = GetSender_GzipCallback ( evtObj );
        if (target != null)
        {    GetTarget_GzipCallback ( evtObj ).FireTaskCompleted(target, ev);
        } 
    } 

    return;
}

/// <summary>
/// Gzip handle lookup, reading the same 32-bit slot at offset 16.
/// </summary>
[SecuritySafeCritical]
internal static unsafe Gzip GetTarget_GzipCallback ( void * evtObj )
{
    IntPtr t = new IntPtr(*(int*) evtObj);
    GCHandle _cbHandle = (GCHandle) t;
    Gzip target = (Gzip) _cbHandle.Target;
    return target;
}

/// <summary>
/// Same result as GetTarget_GzipCallback for any given slot value.
/// </summary>
[SecuritySafeCritical]
internal static unsafe Gzip GetSender_GzipCallback ( void * evtObj )
{
    IntPtr t = new IntPtr(*(int*) evtObj);
    GCHandle _cbHandle = (GCHandle) t;
    Gzip target = (Gzip) _cbHandle.Target;
    return target;
}

[DebuggerStepThrough]
[SecurityCritical]
internal static unsafe void ReleaseTarget_GzipCallback ( void * evtObj )
{

    // Frees the Gzip handle and clears the slot, so this must be the last call touching that
    // structure.
    IntPtr t = new IntPtr(*(int*) evtObj);
    GCHandle _cbHandle = (GCHandle) t;
    _cbHandle.Free();
    *(int*) evtObj = 0;

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_HttpCallback_AbortCheck ( _HttpCallback * c, bool *abort )
{
    // Http abort poll with the same null-pointer rule and one-way abort flag.
    if (abort != null)
        {
        (*abort) = false;

        void* evtObj = (byte*) c + 16;
        Http target = GetSender_HttpCallback ( evtObj );
    
        if (target != null)
        {    AbortCheckEventArgs ev = new AbortCheckEventArgs();
            GetTarget_HttpCallback ( evtObj ).FireAbortCheck(target, ev);
            if (ev.Abort == true)
            {
                (*abort) = true;
            }
        } 
        } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_HttpCallback_PercentDone ( _HttpCallback * c, int pctDone, bool *abort )
{
    // Http percent-done: the event is raised even without an abort pointer.
    if (abort != null)
        {
        (*abort) = false;
        } 

    PercentDoneEventArgs ev = new PercentDoneEventArgs(pctDone);
    void* evtObj = (byte*) c + 16;
    Http target = GetSender_HttpCallback ( evtObj );
    if (target != null)
    {    GetTarget_HttpCallback ( evtObj ).FirePercentDone(target, ev);
        if ((abort != null) && (ev.Abort == true))
        {
            (*abort) = true;
        }
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_HttpCallback_ProgressInfo ( _HttpCallback * c, sbyte *name, sbyte *value )
{
    // Http progress name and value pairs forwarded as raw native strings.
    ProgressInfoEventArgs ev = new ProgressInfoEventArgs(name, value);
    void* evtObj = (byte*) c + 16;
    Http target = GetSender_HttpCallback ( evtObj );
    if (target != null)
    {    GetTarget_HttpCallback ( evtObj ).FireProgressInfo(target, ev);
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_HttpCallback_TaskCompleted ( _HttpCallback * c, ClsTask * pClsTask )
{
    // Only a non-null native task reaches FireTaskCompleted for Http.
    if (pClsTask != null) {
        TaskCompletedEventArgs ev = new TaskCompletedEventArgs(new Task((void*) pClsTask));
        void* evtObj = (byte*) c + 16;
        Http target = GetSender_HttpCallback ( evtObj );
        if (target != null)
        {    GetTarget_HttpCallback ( evtObj ).FireTaskCompleted(target, ev);
        } 
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_HttpCallback_HttpRedirect ( _HttpCallback * c, sbyte *originalUrl, sbyte *redirectUrl, bool *abort )
{
    // Abort is cleared before the lookup, so when no Http object is found the redirect proceeds
    // without a handler's say.
    if (abort != null)
        {
        (*abort) = false;
        } 

    void* evtObj = (byte*) c + 16;
    Http target = GetSender_HttpCallback ( evtObj );
    if (target != null)
    {    HttpRedirectEventArgs ev = new HttpRedirectEventArgs(originalUrl, redirectUrl);
        GetTarget_HttpCallback ( evtObj ).FireHttpRedirect(target, ev);
        if ((abort != null) && (ev.Abort == true))
        {
            (*abort) = true;
        }
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_HttpCallback_HttpChunked ( _HttpCallback * c )
{
    // Chunked, begin-receive and begin-send notifications carry no data, so a plain
    // System.EventArgs instance is passed.
    void* evtObj = (byte*) c + 16;
    Http target = GetSender_HttpCallback ( evtObj );
    if (target != null)
    {    System.EventArgs ev = new System.EventArgs();
        GetTarget_HttpCallback ( evtObj ).FireHttpChunked(target, ev);
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_HttpCallback_BeginReceive ( _HttpCallback * c )
{
    // Same empty-args shape as HttpChunked, raising FireHttpBeginReceive.
    void* evtObj = (byte*) c + 16;
    Http target = GetSender_HttpCallback ( evtObj );
    if (target != null)
    {    System.EventArgs ev = new System.EventArgs();
        GetTarget_HttpCallback ( evtObj ).FireHttpBeginReceive(target, ev);
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_HttpCallback_BeginSend ( _HttpCallback * c )
{
    // Same empty-args shape, raising FireHttpBeginSend.
    void* evtObj = (byte*) c + 16;
    Http target = GetSender_HttpCallback ( evtObj );
    if (target != null)
    {    System.EventArgs ev = new System.EventArgs();
        GetTarget_HttpCallback ( evtObj ).FireHttpBeginSend(target, ev);
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_HttpCallback_EndReceive ( _HttpCallback * c,
    [MarshalAs(UnmanagedType.U1)]    bool success )
{
    // success arrives as a single byte (U1); StatusEventArgs carries it to the handler, and
    // nothing is returned.
    void* evtObj = (byte*) c + 16;
    Http target = GetSender_HttpCallback ( evtObj );
    if (target != null)
    {    StatusEventArgs ev = new StatusEventArgs(success);
        GetTarget_HttpCallback ( evtObj ).FireHttpEndReceive(target, ev);
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_HttpCallback_EndSend ( _HttpCallback * c,
    [MarshalAs(UnmanagedType.U1)]    bool success )
{
    // Send completion uses the same one-byte success flag as EndReceive.
    void* evtObj = (byte*) c + 16;
    Http target = GetSender_HttpCallback ( evtObj );
    if (target != null)
    {    StatusEventArgs ev = new StatusEventArgs(success);
        GetTarget_HttpCallback ( evtObj ).FireHttpEndSend(target, ev);
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_HttpCallback_ReceiveRate ( _HttpCallback * c, long byteCount, uint bytesPerSec )
{
    // Receive rate for Http, built like the Ftp2 rate events.
    void* evtObj = (byte*) c + 16;
    Http target = GetSender_HttpCallback ( evtObj );
    if (target != null)
    {    DataRateEventArgs ev = new DataRateEventArgs(byteCount, bytesPerSec);
        GetTarget_HttpCallback ( evtObj ).FireReceiveRate(target, ev);
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_HttpCallback_SendRate ( _HttpCallback * c, long byteCount, uint bytesPerSec )
{
    // Send rate for Http, with no value passed back to native code.
    void* evtObj = (byte*) c + 16;
    Http target = GetSender_HttpCallback ( evtObj );
    if (target != null)
    {    DataRateEventArgs ev = new DataRateEventArgs(byteCount, bytesPerSec);
        GetTarget_HttpCallback ( evtObj ).FireSendRate(target, ev);
    } 

    return;
}

/// <summary>
/// Http handle lookup; throws if the slot is zero or the handle's object is not an Http.
/// </summary>
[SecuritySafeCritical]
internal static unsafe Http GetTarget_HttpCallback ( void * evtObj )
{
    IntPtr t = new IntPtr(*(int*) evtObj);
    GCHandle _cbHandle = (GCHandle) t;
    Http target = (Http) _cbHandle.Target;
    return target;
}

/// <summary>
/// Same body as GetTarget_HttpCallback.
/// </summary>
[SecuritySafeCritical]
internal static unsafe Http GetSender_HttpCallback ( void * evtObj )
{
    IntPtr t = new IntPtr(*(int*) evtObj);
    GCHandle _cbHandle = (GCHandle) t;
    Http target = (Http) _cbHandle.Target;
    return target;
}

[DebuggerStepThrough]
[SecurityCritical]
internal static unsafe void ReleaseTarget_HttpCallback ( void * evtObj )
{

    // Releases the Http handle and zeroes the slot after Free.
    IntPtr t = new IntPtr(*(int*) evtObj);
    GCHandle _cbHandle = (GCHandle) t;
    _cbHandle.Free();
    *(int*) evtObj = 0;

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_HttpCurlCallback_AbortCheck ( _HttpCurlCallback * c, bool *abort )
{
    // HttpCurl abort poll; null abort pointer skips the event entirely.
    if (abort != null)
        {
        (*abort) = false;

        void* evtObj = (byte*) c + 16;
        HttpCurl target = GetSender_HttpCurlCallback ( evtObj );
    
        if (target != null)
        {    AbortCheckEventArgs ev = new AbortCheckEventArgs();
            GetTarget_HttpCurlCallback ( evtObj ).FireAbortCheck(target, ev);
            if (ev.Abort == true)
            {
                (*abort) = true;
            }
        } 
        } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_HttpCurlCallback_PercentDone ( _HttpCurlCallback * c, int pctDone, bool *abort )
{
    // HttpCurl percent-done keeps the rule that the event fires even with a null abort pointer.
    if (abort != null)
        {
        (*abort) = false;
        } 

    PercentDoneEventArgs ev = new PercentDoneEventArgs(pctDone);
    void* evtObj = (byte*) c + 16;
    HttpCurl target = GetSender_HttpCurlCallback ( evtObj );
    if (target != null)
    {    GetTarget_HttpCurlCallback ( evtObj ).FirePercentDone(target, ev);
        if ((abort != null) && (ev.Abort == true))
        {
            (*abort) = true;
        }
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_HttpCurlCallback_ProgressInfo ( _HttpCurlCallback * c, sbyte *name, sbyte *value )
{
    // HttpCurl progress text forwarded with args built before the target check.
    ProgressInfoEventArgs ev = new ProgressInfoEventArgs(name, value);
    void* evtObj = (byte*) c + 16;
    HttpCurl target = GetSender_HttpCurlCallback ( evtObj );
    if (target != null)
    {    GetTarget_HttpCurlCallback ( evtObj ).FireProgressInfo(target, ev);
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_HttpCurlCallback_TextData ( _HttpCurlCallback * c, sbyte *data )
{
    // HttpCurl text data, no return value.
    TextDataEventArgs ev = new TextDataEventArgs(data);
    void* evtObj = (byte*) c + 16;
    HttpCurl target = GetSender_HttpCurlCallback ( evtObj );
    if (target != null)
    {    GetTarget_HttpCurlCallback ( evtObj ).FireTextData(target, ev);
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_HttpCurlCallback_BinaryData ( _HttpCurlCallback * c, byte * data, uint length )
{
    // HttpCurl binary data passes the raw pointer and length.
    BinaryDataEventArgs ev = new BinaryDataEventArgs(data, length);
    void* evtObj = (byte*) c + 16;
    HttpCurl target = GetSender_HttpCurlCallback ( evtObj );
    if (target != null)
    {    GetTarget_HttpCurlCallback ( evtObj ).FireBinaryData(target, ev);
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_HttpCurlCallback_TaskCompleted ( _HttpCurlCallback * c, ClsTask * pClsTask )
{
    // HttpCurl task completion, ignored when the native task pointer is null.
    if (pClsTask != null) {
        TaskCompletedEventArgs ev = new TaskCompletedEventArgs(new Task((void*) pClsTask));
        void* evtObj = (byte*) c + 16;
        HttpCurl target = GetSender_HttpCurlCallback ( evtObj );
        if (target != null)
        {    GetTarget_HttpCurlCallback ( evtObj ).FireTaskCompleted(target, ev);
        } 
    } 

    return;
}

/// <summary>
/// HttpCurl handle lookup reading the 32-bit slot at offset 16.
/// </summary>
[SecuritySafeCritical]
internal static unsafe HttpCurl GetTarget_HttpCurlCallback ( void * evtObj )
{
    IntPtr t = new IntPtr(*(int*) evtObj);
    GCHandle _cbHandle = (GCHandle) t;
    HttpCurl target = (HttpCurl) _cbHandle.Target;
    return target;
}

/// <summary>
/// Identical body to GetTarget_HttpCurlCallback.
/// </summary>
[SecuritySafeCritical]
internal static unsafe HttpCurl GetSender_HttpCurlCallback ( void * evtObj )
{
    IntPtr t = new IntPtr(*(int*) evtObj);
    GCHandle _cbHandle = (GCHandle) t;
    HttpCurl target = (HttpCurl) _cbHandle.Target;
    return target;
}

[SecurityCritical]
[DebuggerStepThrough]
internal static unsafe void ReleaseTarget_HttpCurlCallback ( void * evtObj )
{

    // Frees the HttpCurl handle; the zeroed slot then makes any later lookup throw.
    IntPtr t = new IntPtr(*(int*) evtObj);
    GCHandle _cbHandle = (GCHandle) t;
    _cbHandle.Free();
    *(int*) evtObj = 0;

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_ImapCallback_AbortCheck ( _ImapCallback * c, bool *abort )
{
    // Imap abort poll, same null-pointer rule and one-way abort flag as the other types.
    if (abort != null)
        {
        (*abort) = false;

        void* evtObj = (byte*) c + 16;
        Imap target = GetSender_ImapCallback ( evtObj );
    
        if (target != null)
        {    AbortCheckEventArgs ev = new AbortCheckEventArgs();
            GetTarget_ImapCallback ( evtObj ).FireAbortCheck(target, ev);
            if (ev.Abort == true)
            {
                (*abort) = true;
            }
        } 
        } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_ImapCallback_PercentDone ( _ImapCallback * c, int pctDone, bool *abort )
{
    // Imap percent-done reports progress even when abort is null.
    if (abort != null)
        {
        (*abort) = false;
        } 

    PercentDoneEventArgs ev = new PercentDoneEventArgs(pctDone);
    void* evtObj = (byte*) c + 16;
    Imap target = GetSender_ImapCallback ( evtObj );
    if (target != null)
    {    GetTarget_ImapCallback ( evtObj ).FirePercentDone(target, ev);
        if ((abort != null) && (ev.Abort == true))
        {
            (*abort) = true;
        }
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_ImapCallback_ProgressInfo ( _ImapCallback * c, sbyte *name, sbyte *value )
{
    // Imap progress name and value pairs forwarded unchanged.
    ProgressInfoEventArgs ev = new ProgressInfoEventArgs(name, value);
    void* evtObj = (byte*) c + 16;
    Imap target = GetSender_ImapCallback ( evtObj );
    if (target != null)
    {    GetTarget_ImapCallback ( evtObj ).FireProgressInfo(target, ev);
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_ImapCallback_TextData ( _ImapCallback * c, sbyte *data )
{
    // Imap text data forwarded with no value passed back.
    TextDataEventArgs ev = new TextDataEventArgs(data);
    void* evtObj = (byte*) c + 16;
    Imap target = GetSender_ImapCallback ( evtObj );
    if (target != null)
    {    GetTarget_ImapCallback ( evtObj ).FireTextData(target, ev);
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_ImapCallback_BinaryData ( _ImapCallback * c, byte * data, uint length )
{
    // Imap binary data with pointer and length passed through.
    BinaryDataEventArgs ev = new BinaryDataEventArgs(data, length);
    void* evtObj = (byte*) c + 16;
    Imap target = GetSender_ImapCallback ( evtObj );
    if (target != null)
    {    GetTarget_ImapCallback ( evtObj ).FireBinaryData(target, ev);
    } 

    return;
}

// Just forward the call to the class.
internal static unsafe void __stdcall_ImapCallback_TaskCompleted ( _ImapCallback * c, ClsTask * pClsTask )
{
    // A null native task pointer ends the Imap completion callback without raising anything.
    if (pClsTask != null) {
        TaskCompletedEventArgs ev = new TaskCompletedEventArgs(new Task((void*) pClsTask));
        void* evtObj = (byte*) c + 16;
        Imap target = GetSender_ImapCallback ( evtObj );
        if (target != null)
        {    GetTarget_ImapCallback ( evtObj ).FireTaskCompleted(target, ev);
        } 
    } 

    return;
}

/// <summary>
/// Imap handle lookup; throws on a zero slot or on a handle to a non-Imap object.
/// </summary>
[SecuritySafeCritical]
internal static unsafe Imap GetTarget_ImapCallback ( void * evtObj )
{
    IntPtr t = new IntPtr(*(int*) evtObj);
    GCHandle _cbHandle = (GCHandle) t;
    Imap target = (Imap) _cbHandle.Target;
    return target;
}

/// <summary>
/// Same body as GetTarget_ImapCallback, so sender and target are always one Imap object.
/// </summary>
[SecuritySafeCritical]
internal static unsafe Imap GetSender_ImapCallback ( void * evtObj )
{
    IntPtr t = new IntPtr(*(int*) evtObj);
    GCHandle _cbHandle = (GCHandle) t;
    Imap target = (Imap) _cbHandle.Target;
    return target;
}
}
