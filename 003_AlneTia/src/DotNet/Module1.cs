using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Diagnostics;

using System.IO;
using Chilkat;

internal partial class Module1 {

    // PercentDone callback
    internal static unsafe void StreamPercentDone(Chilkat._StreamCallback *c, int pctDone, bool *abort)
    {
        // abort is set to false before anything else, so the native side sees a defined answer
        // even when no object is attached or the handler leaves Abort unset. A null abort pointer
        // still lets the event fire; only the handler's answer is dropped.
        if (abort != null)
        {
            // By default, let's assume the app will not abort..
            *abort = false;
        }

        // Get a pointer to the callback C++ object from the C object.
        StreamGcRoot *pCbObj = (StreamGcRoot *)(( (byte *)c)+16);
        Chilkat.PercentDoneEventArgs args = new Chilkat.PercentDoneEventArgs(pctDone);

        // Sender and target come from the same handle, so this check also covers the target
        // dereference on the next line.
        if (GetStreamSender(pCbObj) != null)
        {
            // The handler runs synchronously on this thread, so reading args.Abort right after it
            // returns sees whatever the handler set.
            GetStreamTarget(pCbObj).FirePercentDone(GetStreamSender(pCbObj),args);
            // The app may have set the Abort property:
            if ((abort != null) && (args.Abort))
            {
                *abort = true;
            }
        }
    }

    // ProgressInfo callback
    internal static unsafe void StreamProgressInfo(Chilkat._StreamCallback *c, sbyte *name, sbyte *value)
    {
        // Get a pointer to the callback C++ object from the C object.
        StreamGcRoot *pCbObj = (StreamGcRoot *)(( (byte *)c)+16);

        Chilkat.ProgressInfoEventArgs args = new Chilkat.ProgressInfoEventArgs(name,value);

        // Nothing is raised when no object is attached, but the args above are built in either
        // case.
        if (GetStreamSender(pCbObj) != null) GetStreamTarget(pCbObj).FireProgressInfo(GetStreamSender(pCbObj),args);
    }

    // A simple text callback
    internal static unsafe void StreamTextData(Chilkat._StreamCallback *c, sbyte *data)
    {
        // Get a pointer to the callback C++ object from the C object.
        StreamGcRoot *pCbObj = (StreamGcRoot *)(( (byte *)c)+16);

        Chilkat.TextDataEventArgs args = new Chilkat.TextDataEventArgs(data);

        if (GetStreamSender(pCbObj) != null) GetStreamTarget(pCbObj).FireTextData(GetStreamSender(pCbObj),args);
    }

    // A simple binary data callback
    internal static unsafe void StreamBinaryData(Chilkat._StreamCallback *c, byte *data, uint length)
    {
        // Get a pointer to the callback C++ object from the C object.
        StreamGcRoot *pCbObj = (StreamGcRoot *)(( (byte *)c)+16);

        Chilkat.BinaryDataEventArgs args = new Chilkat.BinaryDataEventArgs(data,length);

        if (GetStreamSender(pCbObj) != null) GetStreamTarget(pCbObj).FireBinaryData(GetStreamSender(pCbObj),args);
    }

    // Task Completed
    internal static unsafe void StreamTaskCompleted(Chilkat._StreamCallback *c, ClsTask *pClsTask)
    {
        // A null task pointer returns before the handle is read, so no TaskCompleted event fires
        // and no Task wrapper is built.
        if (pClsTask == null) { return; }

        // Get a pointer to the callback C++ object from the C object.
        StreamGcRoot *pCbObj = (StreamGcRoot *)(( (byte *)c)+16);

        // The Task wraps the native pointer that was passed in.
        Chilkat.TaskCompletedEventArgs args = new Chilkat.TaskCompletedEventArgs(new Chilkat.Task((void *)pClsTask));
        if (GetStreamSender(pCbObj) != null) GetStreamTarget(pCbObj).FireTaskCompleted(GetStreamSender(pCbObj),args);
    }

    // Get the instance of the callback .NET object referenced by the C++ cb object.
    [System.Security.SecuritySafeCritical]
    internal static unsafe Chilkat.Stream GetStreamTarget(StreamGcRoot *c)
    {
        // The first four bytes of the root hold the GCHandle value as an int, and the cast turns
        // that int back into the handle. Casting the target to Chilkat.Stream throws
        // InvalidCastException if the handle refers to another type.
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;

        Chilkat.Stream tCbObj = (Chilkat.Stream)gch.Target;
        return tCbObj;
    }

    // Get the instance of the callback .NET object referenced by the C++ cb object.
    [System.Security.SecuritySafeCritical]
    internal static unsafe Chilkat.Stream GetStreamSender(StreamGcRoot *c)
    {
        // Reads the same slot as GetStreamTarget, so both return the same object. A non-null
        // sender therefore means the target lookup in the callbacks finds the object too.
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;

        Chilkat.Stream tCbObj = (Chilkat.Stream)gch.Target;
        return tCbObj;
    }

    // Free an instance of the callback .NET object referenced by the C++ cb object.
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeStreamHandle(StreamGcRoot *c)
    {
        // The handle value is copied out of the slot before the slot is zeroed, so Free acts on
        // the real handle. Afterwards the slot holds 0, and casting a zero IntPtr to GCHandle
        // throws InvalidOperationException. A second free or a later Get on this slot therefore
        // throws instead of touching a released handle.
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;
        gch.Free();
        *((int *)c) = 0;
    }

    /// <summary>
    /// The bool is marshaled as a single byte, so the native side reads a one-byte value rather
    /// than the four-byte default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DnStreamWrite(Chilkat._ckDnStream *_this, byte *buf, uint nBytes, uint _idleTimeoutMs, _ckIoParams *_ioParams, LogBase *_log)
    {
        // A null buffer or a zero count is a successful no-op, and the managed stream is never
        // touched.
        if ((buf == null) || (nBytes == 0)) { return true; }
        bool bRet = true;

        // Stream.Write takes a managed array, so the native bytes are copied first. For nBytes of
        // 4096, this allocates a new 4096-byte array on every call.
        byte[] data = CkMarshal.UnmanagedToManaged(buf,(int)nBytes);

        // EndOfStreamException derives from IOException, so its handler must stay above the
        // IOException one; the compiler rejects the reverse order. It does not fail the write: it
        // sets the byte at offset 52 of the native object, which DnStreamIsEof reports, and the
        // method still returns true.
        try {
            // The stream's GCHandle slot sits 40 bytes into the native _ckDnStream object. The
            // same offset is used by every DnStream function.
            GetIoStream((IoStreamGcRoot *)(((byte *)_this)+40)).Write(data,0,(int)nBytes);

        } catch (EndOfStreamException) {
            *(((byte *)_this)+52) = 1;

        } catch (System.IO.IOException) {
            bRet = false;

        } catch (System.Exception) {
            // Any other exception also becomes false, so no managed exception escapes back into
            // the native caller.
            bRet = false;
        }

        return bRet;
    }


    /// <summary>
    /// One-byte bool, as in DnStreamWrite. This returns the managed stream's CanWrite as is.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DnStreamCanWrite(Chilkat._ckDnStream *_this)
    {
        return GetIoStream((IoStreamGcRoot *)(((byte *)_this)+40)).CanWrite;
    }

    /// <summary>
    /// One-byte bool. This returns the managed stream's CanRead as is.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DnStreamCanRead(Chilkat._ckDnStream *_this)
    {
        return GetIoStream((IoStreamGcRoot *)(((byte *)_this)+40)).CanRead;
    }

    internal static unsafe long DnStreamLength(Chilkat._ckDnStream *_this)
    {
        // -1 means the length is unknown. A stream that cannot seek throws NotSupportedException
        // from Length, and that case also ends up here as -1.
        long retLen = (long)(-1);

        try {
            retLen = GetIoStream((IoStreamGcRoot *)(((byte *)_this)+40)).Length;
        } catch (System.Exception) {
            retLen = -1;
        }

        return retLen;
    }

    /// <summary>
    /// One-byte bool, read straight from the native object.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DnStreamIsEof(Chilkat._ckDnStream *_this)
    {
        // Reads the flag that DnStreamWrite sets when the stream throws EndOfStreamException. Any
        // nonzero byte counts as end of stream.
        return *(((byte *)_this)+52) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DnStreamIsOpen(Chilkat._ckDnStream *_this)
    {
        // Always returns true; the managed stream's state is not consulted.
        return true;
    }


    // ------------------------------------------------------------------------------------------
    // Utility funcs for byte[] in/out params:
    // ------------------------------------------------------------------------------------------

    [System.Security.SecuritySafeCritical]
    internal static unsafe byte[] GetByteArray(ByteArrayGcRoot *c)
    {
        // Returns the handle's current target. After SetByteArray, that is the newly assigned
        // array.
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;

        byte[] cs = (byte[])gch.Target;
        return cs;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ByteArrayGcRoot *SetByteArray(ByteArrayGcRoot *c, byte[] t)
    {
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;

        // The existing handle is retargeted rather than a new one being allocated, so the int in
        // the slot stays valid and unchanged. Returning c lets a caller pass the same root
        // straight on.
        gch.Target = t;
        return c;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeByteArrayHandle(ByteArrayGcRoot *c)
    {
        // The same rule applies as in FreeStreamHandle: the value is read before the slot is
        // zeroed, and a second call throws on the zero handle.
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;
        gch.Free();
        *((int *)c) = 0;
    }


    [System.Security.SecuritySafeCritical]
    internal static unsafe System.IO.Stream GetIoStream(IoStreamGcRoot *c)
    {
        // This is the stream that every DnStream function reads through the slot at offset 40.
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;

        System.IO.Stream cs = (System.IO.Stream)gch.Target;
        return cs;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeIoStreamHandle(IoStreamGcRoot *c)
    {
        // The value is read before the slot is zeroed; once freed, the DnStream functions throw on
        // this slot instead of reaching a released stream.
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;
        gch.Free();
        *((int *)c) = 0;
    }

    // AbortCheck callback
    internal static unsafe void TarAbortCheck(Chilkat._TarCallback *c, bool *abort)
    {
        // Unlike the PercentDone callbacks, the whole body sits under the null check, so with a
        // null abort pointer no AbortCheck event fires at all.
        if (abort != null)
        {
            // By default, let's assume the app will not abort..
            // The app may explicitly set the value to _true_
            *abort = false;

            // Get a pointer to the callback C++ object from the C object.
            TarGcRoot *pCbObj = (TarGcRoot *)(( (byte *)c)+16);
            if (GetTarSender(pCbObj) != null)
            {
                AbortCheckEventArgs args = new AbortCheckEventArgs();

                GetTarTarget(pCbObj).FireAbortCheck(GetTarSender(pCbObj),args);

                // abort is only ever raised to true here. When the handler leaves Abort false, the
                // earlier default stands.
                if (args.Abort)
                {
                    *abort = true;
                }
            }
        }
    }

    // PercentDone callback
    internal static unsafe void TarPercentDone(Chilkat._TarCallback *c, int pctDone, bool *abort)
    {
        // This uses the same default-then-override order as StreamPercentDone. The event fires
        // even when abort is null, but the result is then ignored.
        if (abort != null)
        {
            // By default, let's assume the app will not abort..
            *abort = false;
        }

        // Get a pointer to the callback C++ object from the C object.
        TarGcRoot *pCbObj = (TarGcRoot *)(( (byte *)c)+16);
        Chilkat.PercentDoneEventArgs args = new Chilkat.PercentDoneEventArgs(pctDone);

        if (GetTarSender(pCbObj) != null)
        {
            GetTarTarget(pCbObj).FirePercentDone(GetTarSender(pCbObj),args);
            // The app may have set the Abort property:
            if ((abort != null) && (args.Abort))
            {
                *abort = true;
            }
        }
    }

    // ProgressInfo callback
    internal static unsafe void TarProgressInfo(Chilkat._TarCallback *c, sbyte *name, sbyte *value)
    {
        // Get a pointer to the callback C++ object from the C object.
        TarGcRoot *pCbObj = (TarGcRoot *)(( (byte *)c)+16);

        Chilkat.ProgressInfoEventArgs args = new Chilkat.ProgressInfoEventArgs(name,value);

        if (GetTarSender(pCbObj) != null) GetTarTarget(pCbObj).FireProgressInfo(GetTarSender(pCbObj),args);
    }

    // Task Completed
    internal static unsafe void TarTaskCompleted(Chilkat._TarCallback *c, ClsTask *pClsTask)
    {
        // A null task pointer means no event and no Task wrapper.
        if (pClsTask == null) { return; }

        // Get a pointer to the callback C++ object from the C object.
        TarGcRoot *pCbObj = (TarGcRoot *)(( (byte *)c)+16);

        Chilkat.TaskCompletedEventArgs args = new Chilkat.TaskCompletedEventArgs(new Chilkat.Task((void *)pClsTask));
        if (GetTarSender(pCbObj) != null) GetTarTarget(pCbObj).FireTaskCompleted(GetTarSender(pCbObj),args);
    }

    // NextTarFile
    internal static unsafe void TarNextTarFile(Chilkat._TarCallback *c, sbyte *fileName, long fileSize, [MarshalAs(UnmanagedType.U1)] bool isDirectory, bool *skip)
    {
        // As with AbortCheck, when skip is null the NextTarFile event is never raised. skip starts
        // as false, so the native side reads false unless the handler sets Skip.
        if (skip != null)
        {
            // By default, let's assume the app will not skip..
            // The app may explicitly set the value to _true_
            *skip = false;

            // Get a pointer to the callback C++ object from the C object.
            TarGcRoot *pCbObj = (TarGcRoot *)(( (byte *)c)+16);
            if (GetTarSender(pCbObj) != null)
            {
                // The args are built only after the sender check, unlike the PercentDone args,
                // which are built unconditionally.
                NextTarFileEventArgs args = new NextTarFileEventArgs(fileName,fileSize,isDirectory);

                GetTarTarget(pCbObj).FireNextTarFile(GetTarSender(pCbObj),args);

                if (args.Skip)
                {
                    *skip = true;
                }
            }
        }
    }


    // Get the instance of the callback .NET object referenced by the C++ cb object.
    [System.Security.SecuritySafeCritical]
    internal static unsafe Chilkat.Tar GetTarTarget(TarGcRoot *c)
    {
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;

        Chilkat.Tar tCbObj = (Chilkat.Tar)gch.Target;
        return tCbObj;
    }

    // Get the instance of the callback .NET object referenced by the C++ cb object.
    [System.Security.SecuritySafeCritical]
    internal static unsafe Chilkat.Tar GetTarSender(TarGcRoot *c)
    {
        // This reads the same slot as GetTarTarget, so the sender check in the callbacks also
        // covers the target.
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;

        Chilkat.Tar tCbObj = (Chilkat.Tar)gch.Target;
        return tCbObj;
    }

    // Free an instance of the callback .NET object referenced by the C++ cb object.
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeTarHandle(TarGcRoot *c)
    {
        // The handle value is read before the slot is zeroed, and a second call throws on the zero
        // handle.
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;
        gch.Free();
        *((int *)c) = 0;
    }

    // AbortCheck callback
    internal static unsafe void TrustedRootsAbortCheck(Chilkat._TrustedRootsCallback *c, bool *abort)
    {
        // The whole body depends on a non-null abort pointer, so no event fires without one.
        if (abort != null)
        {
            // By default, let's assume the app will not abort..
            // The app may explicitly set the value to _true_
            *abort = false;

            // Get a pointer to the callback C++ object from the C object.
            TrustedRootsGcRoot *pCbObj = (TrustedRootsGcRoot *)(( (byte *)c)+16);
            if (GetTrustedRootsSender(pCbObj) != null)
            {
                AbortCheckEventArgs args = new AbortCheckEventArgs();

                GetTrustedRootsTarget(pCbObj).FireAbortCheck(GetTrustedRootsSender(pCbObj),args);

                if (args.Abort)
                {
                    *abort = true;
                }
            }
        }
    }

    // PercentDone callback
    internal static unsafe void TrustedRootsPercentDone(Chilkat._TrustedRootsCallback *c, int pctDone, bool *abort)
    {
        // The default is written first; a null abort still raises PercentDone, but the answer is
        // discarded.
        if (abort != null)
        {
            // By default, let's assume the app will not abort..
            *abort = false;
        }

        // Get a pointer to the callback C++ object from the C object.
        TrustedRootsGcRoot *pCbObj = (TrustedRootsGcRoot *)(( (byte *)c)+16);
        Chilkat.PercentDoneEventArgs args = new Chilkat.PercentDoneEventArgs(pctDone);

        if (GetTrustedRootsSender(pCbObj) != null)
        {
            GetTrustedRootsTarget(pCbObj).FirePercentDone(GetTrustedRootsSender(pCbObj),args);
            // The app may have set the Abort property:
            if ((abort != null) && (args.Abort))
            {
                *abort = true;
            }
        }
    }

    // ProgressInfo callback
    internal static unsafe void TrustedRootsProgressInfo(Chilkat._TrustedRootsCallback *c, sbyte *name, sbyte *value)
    {
        // Get a pointer to the callback C++ object from the C object.
        TrustedRootsGcRoot *pCbObj = (TrustedRootsGcRoot *)(( (byte *)c)+16);

        Chilkat.ProgressInfoEventArgs args = new Chilkat.ProgressInfoEventArgs(name,value);

        if (GetTrustedRootsSender(pCbObj) != null) GetTrustedRootsTarget(pCbObj).FireProgressInfo(GetTrustedRootsSender(pCbObj),args);
    }

    // A simple text callback
    internal static unsafe void TrustedRootsTextData(Chilkat._TrustedRootsCallback *c, sbyte *data)
    {
        // Get a pointer to the callback C++ object from the C object.
        TrustedRootsGcRoot *pCbObj = (TrustedRootsGcRoot *)(( (byte *)c)+16);

        Chilkat.TextDataEventArgs args = new Chilkat.TextDataEventArgs(data);

        if (GetTrustedRootsSender(pCbObj) != null) GetTrustedRootsTarget(pCbObj).FireTextData(GetTrustedRootsSender(pCbObj),args);
    }

    // A simple binary data callback
    internal static unsafe void TrustedRootsBinaryData(Chilkat._TrustedRootsCallback *c, byte *data, uint length)
    {
        // Get a pointer to the callback C++ object from the C object.
        TrustedRootsGcRoot *pCbObj = (TrustedRootsGcRoot *)(( (byte *)c)+16);

        Chilkat.BinaryDataEventArgs args = new Chilkat.BinaryDataEventArgs(data,length);

        if (GetTrustedRootsSender(pCbObj) != null) GetTrustedRootsTarget(pCbObj).FireBinaryData(GetTrustedRootsSender(pCbObj),args);
    }

    // Task Completed
    internal static unsafe void TrustedRootsTaskCompleted(Chilkat._TrustedRootsCallback *c, ClsTask *pClsTask)
    {
        // No event is raised for a null task.
        if (pClsTask == null) { return; }

        // Get a pointer to the callback C++ object from the C object.
        TrustedRootsGcRoot *pCbObj = (TrustedRootsGcRoot *)(( (byte *)c)+16);

        Chilkat.TaskCompletedEventArgs args = new Chilkat.TaskCompletedEventArgs(new Chilkat.Task((void *)pClsTask));
        if (GetTrustedRootsSender(pCbObj) != null) GetTrustedRootsTarget(pCbObj).FireTaskCompleted(GetTrustedRootsSender(pCbObj),args);
    }

    // Get the instance of the callback .NET object referenced by the C++ cb object.
    [System.Security.SecuritySafeCritical]
    internal static unsafe Chilkat.TrustedRoots GetTrustedRootsTarget(TrustedRootsGcRoot *c)
    {
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;

        Chilkat.TrustedRoots tCbObj = (Chilkat.TrustedRoots)gch.Target;
        return tCbObj;
    }

    // Get the instance of the callback .NET object referenced by the C++ cb object.
    [System.Security.SecuritySafeCritical]
    internal static unsafe Chilkat.TrustedRoots GetTrustedRootsSender(TrustedRootsGcRoot *c)
    {
        // This reads the same slot as GetTrustedRootsTarget.
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;

        Chilkat.TrustedRoots tCbObj = (Chilkat.TrustedRoots)gch.Target;
        return tCbObj;
    }

    // Free an instance of the callback .NET object referenced by the C++ cb object.
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeTrustedRootsHandle(TrustedRootsGcRoot *c)
    {
        // The value is read before zeroing, and a repeat call throws on the zero handle.
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;
        gch.Free();
        *((int *)c) = 0;
    }

    // AbortCheck callback
    internal static unsafe void UnixCompressAbortCheck(Chilkat._UnixCompressCallback *c, bool *abort)
    {
        // With a null abort pointer, AbortCheck is not raised at all.
        if (abort != null)
        {
            // By default, let's assume the app will not abort..
            // The app may explicitly set the value to _true_
            *abort = false;

            // Get a pointer to the callback C++ object from the C object.
            UnixCompressGcRoot *pCbObj = (UnixCompressGcRoot *)(( (byte *)c)+16);
            if (GetUnixCompressSender(pCbObj) != null)
            {
                AbortCheckEventArgs args = new AbortCheckEventArgs();

                GetUnixCompressTarget(pCbObj).FireAbortCheck(GetUnixCompressSender(pCbObj),args);

                if (args.Abort)
                {
                    *abort = true;
                }
            }
        }
    }

    // PercentDone callback
    internal static unsafe void UnixCompressPercentDone(Chilkat._UnixCompressCallback *c, int pctDone, bool *abort)
    {
        // The default is written before lookup, and the handler may only switch abort to true.
        if (abort != null)
        {
            // By default, let's assume the app will not abort..
            *abort = false;
        }

        // Get a pointer to the callback C++ object from the C object.
        UnixCompressGcRoot *pCbObj = (UnixCompressGcRoot *)(( (byte *)c)+16);
        Chilkat.PercentDoneEventArgs args = new Chilkat.PercentDoneEventArgs(pctDone);

        if (GetUnixCompressSender(pCbObj) != null)
        {
            GetUnixCompressTarget(pCbObj).FirePercentDone(GetUnixCompressSender(pCbObj),args);
            // The app may have set the Abort property:
            if ((abort != null) && (args.Abort))
            {
                *abort = true;
            }
        }
    }

    // ProgressInfo callback
    internal static unsafe void UnixCompressProgressInfo(Chilkat._UnixCompressCallback *c, sbyte *name, sbyte *value)
    {
        // Get a pointer to the callback C++ object from the C object.
        UnixCompressGcRoot *pCbObj = (UnixCompressGcRoot *)(( (byte *)c)+16);

        Chilkat.ProgressInfoEventArgs args = new Chilkat.ProgressInfoEventArgs(name,value);

        if (GetUnixCompressSender(pCbObj) != null) GetUnixCompressTarget(pCbObj).FireProgressInfo(GetUnixCompressSender(pCbObj),args);
    }

    // A simple text callback
    internal static unsafe void UnixCompressTextData(Chilkat._UnixCompressCallback *c, sbyte *data)
    {
        // Get a pointer to the callback C++ object from the C object.
        UnixCompressGcRoot *pCbObj = (UnixCompressGcRoot *)(( (byte *)c)+16);

        Chilkat.TextDataEventArgs args = new Chilkat.TextDataEventArgs(data);

        if (GetUnixCompressSender(pCbObj) != null) GetUnixCompressTarget(pCbObj).FireTextData(GetUnixCompressSender(pCbObj),args);
    }

    // A simple binary data callback
    internal static unsafe void UnixCompressBinaryData(Chilkat._UnixCompressCallback *c, byte *data, uint length)
    {
        // Get a pointer to the callback C++ object from the C object.
        UnixCompressGcRoot *pCbObj = (UnixCompressGcRoot *)(( (byte *)c)+16);

        Chilkat.BinaryDataEventArgs args = new Chilkat.BinaryDataEventArgs(data,length);

        if (GetUnixCompressSender(pCbObj) != null) GetUnixCompressTarget(pCbObj).FireBinaryData(GetUnixCompressSender(pCbObj),args);
    }

    // Task Completed
    internal static unsafe void UnixCompressTaskCompleted(Chilkat._UnixCompressCallback *c, ClsTask *pClsTask)
    {
        // No event is raised for a null task.
        if (pClsTask == null) { return; }

        // Get a pointer to the callback C++ object from the C object.
        UnixCompressGcRoot *pCbObj = (UnixCompressGcRoot *)(( (byte *)c)+16);

        Chilkat.TaskCompletedEventArgs args = new Chilkat.TaskCompletedEventArgs(new Chilkat.Task((void *)pClsTask));
        if (GetUnixCompressSender(pCbObj) != null) GetUnixCompressTarget(pCbObj).FireTaskCompleted(GetUnixCompressSender(pCbObj),args);
    }

    // Get the instance of the callback .NET object referenced by the C++ cb object.
    [System.Security.SecuritySafeCritical]
    internal static unsafe Chilkat.UnixCompress GetUnixCompressTarget(UnixCompressGcRoot *c)
    {
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;

        Chilkat.UnixCompress tCbObj = (Chilkat.UnixCompress)gch.Target;
        return tCbObj;
    }

    // Get the instance of the callback .NET object referenced by the C++ cb object.
    [System.Security.SecuritySafeCritical]
    internal static unsafe Chilkat.UnixCompress GetUnixCompressSender(UnixCompressGcRoot *c)
    {
        // This reads the same slot as GetUnixCompressTarget.
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;

        Chilkat.UnixCompress tCbObj = (Chilkat.UnixCompress)gch.Target;
        return tCbObj;
    }

    // Free an instance of the callback .NET object referenced by the C++ cb object.
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeUnixCompressHandle(UnixCompressGcRoot *c)
    {
        // The value is read before zeroing, and a repeat call throws on the zero handle.
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;
        gch.Free();
        *((int *)c) = 0;
    }

    // AbortCheck callback
    internal static unsafe void UploadAbortCheck(Chilkat._UploadCallback *c, bool *abort)
    {
        // With a null abort pointer, AbortCheck is not raised at all.
        if (abort != null)
        {
            // By default, let's assume the app will not abort..
            // The app may explicitly set the value to _true_
            *abort = false;

            // Get a pointer to the callback C++ object from the C object.
            UploadGcRoot *pCbObj = (UploadGcRoot *)(( (byte *)c)+16);
            if (GetUploadSender(pCbObj) != null)
            {
                AbortCheckEventArgs args = new AbortCheckEventArgs();

                GetUploadTarget(pCbObj).FireAbortCheck(GetUploadSender(pCbObj),args);

                if (args.Abort)
                {
                    *abort = true;
                }
            }
        }
    }

    // PercentDone callback
    internal static unsafe void UploadPercentDone(Chilkat._UploadCallback *c, int pctDone, bool *abort)
    {
        // The default is written before lookup, and the handler may only switch abort to true.
        if (abort != null)
        {
            // By default, let's assume the app will not abort..
            *abort = false;
        }

        // Get a pointer to the callback C++ object from the C object.
        UploadGcRoot *pCbObj = (UploadGcRoot *)(( (byte *)c)+16);
        Chilkat.PercentDoneEventArgs args = new Chilkat.PercentDoneEventArgs(pctDone);

        if (GetUploadSender(pCbObj) != null)
        {
            GetUploadTarget(pCbObj).FirePercentDone(GetUploadSender(pCbObj),args);
            // The app may have set the Abort property:
            if ((abort != null) && (args.Abort))
            {
                *abort = true;
            }
        }
    }

    // ProgressInfo callback
    internal static unsafe void UploadProgressInfo(Chilkat._UploadCallback *c, sbyte *name, sbyte *value)
    {
        // Get a pointer to the callback C++ object from the C object.
        UploadGcRoot *pCbObj = (UploadGcRoot *)(( (byte *)c)+16);

        Chilkat.ProgressInfoEventArgs args = new Chilkat.ProgressInfoEventArgs(name,value);

        if (GetUploadSender(pCbObj) != null) GetUploadTarget(pCbObj).FireProgressInfo(GetUploadSender(pCbObj),args);
    }

    // A simple text callback
    internal static unsafe void UploadTextData(Chilkat._UploadCallback *c, sbyte *data)
    {
        // Get a pointer to the callback C++ object from the C object.
        UploadGcRoot *pCbObj = (UploadGcRoot *)(( (byte *)c)+16);

        Chilkat.TextDataEventArgs args = new Chilkat.TextDataEventArgs(data);

        if (GetUploadSender(pCbObj) != null) GetUploadTarget(pCbObj).FireTextData(GetUploadSender(pCbObj),args);
    }

    // A simple binary data callback
    internal static unsafe void UploadBinaryData(Chilkat._UploadCallback *c, byte *data, uint length)
    {
        // Get a pointer to the callback C++ object from the C object.
        UploadGcRoot *pCbObj = (UploadGcRoot *)(( (byte *)c)+16);

        Chilkat.BinaryDataEventArgs args = new Chilkat.BinaryDataEventArgs(data,length);

        if (GetUploadSender(pCbObj) != null) GetUploadTarget(pCbObj).FireBinaryData(GetUploadSender(pCbObj),args);
    }

    // Task Completed
    internal static unsafe void UploadTaskCompleted(Chilkat._UploadCallback *c, ClsTask *pClsTask)
    {
        // No event is raised for a null task.
        if (pClsTask == null) { return; }

        // Get a pointer to the callback C++ object from the C object.
        UploadGcRoot *pCbObj = (UploadGcRoot *)(( (byte *)c)+16);

        Chilkat.TaskCompletedEventArgs args = new Chilkat.TaskCompletedEventArgs(new Chilkat.Task((void *)pClsTask));
        if (GetUploadSender(pCbObj) != null) GetUploadTarget(pCbObj).FireTaskCompleted(GetUploadSender(pCbObj),args);
    }

    // Get the instance of the callback .NET object referenced by the C++ cb object.
    [System.Security.SecuritySafeCritical]
    internal static unsafe Chilkat.Upload GetUploadTarget(UploadGcRoot *c)
    {
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;

        Chilkat.Upload tCbObj = (Chilkat.Upload)gch.Target;
        return tCbObj;
    }

    // Get the instance of the callback .NET object referenced by the C++ cb object.
    [System.Security.SecuritySafeCritical]
    internal static unsafe Chilkat.Upload GetUploadSender(UploadGcRoot *c)
    {
        // This reads the same slot as GetUploadTarget.
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;

        Chilkat.Upload tCbObj = (Chilkat.Upload)gch.Target;
        return tCbObj;
    }

    // Free an instance of the callback .NET object referenced by the C++ cb object.
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeUploadHandle(UploadGcRoot *c)
    {
        // The value is read before zeroing, and a repeat call throws on the zero handle.
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;
        gch.Free();
        *((int *)c) = 0;
    }

    // AbortCheck callback
    internal static unsafe void WebSocketAbortCheck(Chilkat._WebSocketCallback *c, bool *abort)
    {
        // With a null abort pointer, AbortCheck is not raised at all.
        if (abort != null)
        {
            // By default, let's assume the app will not abort..
            // The app may explicitly set the value to _true_
            *abort = false;

            // Get a pointer to the callback C++ object from the C object.
            WebSocketGcRoot *pCbObj = (WebSocketGcRoot *)(( (byte *)c)+16);
            if (GetWebSocketSender(pCbObj) != null)
            {
                AbortCheckEventArgs args = new AbortCheckEventArgs();

                GetWebSocketTarget(pCbObj).FireAbortCheck(GetWebSocketSender(pCbObj),args);

                if (args.Abort)
                {
                    *abort = true;
                }
            }
        }
    }

    // PercentDone callback
    internal static unsafe void WebSocketPercentDone(Chilkat._WebSocketCallback *c, int pctDone, bool *abort)
    {
        // The default is written before lookup, and the handler may only switch abort to true.
        if (abort != null)
        {
            // By default, let's assume the app will not abort..
            *abort = false;
        }

        // Get a pointer to the callback C++ object from the C object.
        WebSocketGcRoot *pCbObj = (WebSocketGcRoot *)(( (byte *)c)+16);
        Chilkat.PercentDoneEventArgs args = new Chilkat.PercentDoneEventArgs(pctDone);

        if (GetWebSocketSender(pCbObj) != null)
        {
            GetWebSocketTarget(pCbObj).FirePercentDone(GetWebSocketSender(pCbObj),args);
            // The app may have set the Abort property:
            if ((abort != null) && (args.Abort))
            {
                *abort = true;
            }
        }
    }

    // ProgressInfo callback
    internal static unsafe void WebSocketProgressInfo(Chilkat._WebSocketCallback *c, sbyte *name, sbyte *value)
    {
        // Get a pointer to the callback C++ object from the C object.
        WebSocketGcRoot *pCbObj = (WebSocketGcRoot *)(( (byte *)c)+16);

        Chilkat.ProgressInfoEventArgs args = new Chilkat.ProgressInfoEventArgs(name,value);

        if (GetWebSocketSender(pCbObj) != null) GetWebSocketTarget(pCbObj).FireProgressInfo(GetWebSocketSender(pCbObj),args);
    }

    // A simple text callback
    internal static unsafe void WebSocketTextData(Chilkat._WebSocketCallback *c, sbyte *data)
    {
        // Get a pointer to the callback C++ object from the C object.
        WebSocketGcRoot *pCbObj = (WebSocketGcRoot *)(( (byte *)c)+16);

        Chilkat.TextDataEventArgs args = new Chilkat.TextDataEventArgs(data);

        if (GetWebSocketSender(pCbObj) != null) GetWebSocketTarget(pCbObj).FireTextData(GetWebSocketSender(pCbObj),args);
    }

    // A simple binary data callback
    internal static unsafe void WebSocketBinaryData(Chilkat._WebSocketCallback *c, byte *data, uint length)
    {
        // Get a pointer to the callback C++ object from the C object.
        WebSocketGcRoot *pCbObj = (WebSocketGcRoot *)(( (byte *)c)+16);

        Chilkat.BinaryDataEventArgs args = new Chilkat.BinaryDataEventArgs(data,length);

        if (GetWebSocketSender(pCbObj) != null) GetWebSocketTarget(pCbObj).FireBinaryData(GetWebSocketSender(pCbObj),args);
    }

    // Task Completed
    internal static unsafe void WebSocketTaskCompleted(Chilkat._WebSocketCallback *c, ClsTask *pClsTask)
    {
        // No event is raised for a null task.
        if (pClsTask == null) { return; }

        // Get a pointer to the callback C++ object from the C object.
        WebSocketGcRoot *pCbObj = (WebSocketGcRoot *)(( (byte *)c)+16);

        Chilkat.TaskCompletedEventArgs args = new Chilkat.TaskCompletedEventArgs(new Chilkat.Task((void *)pClsTask));
        if (GetWebSocketSender(pCbObj) != null) GetWebSocketTarget(pCbObj).FireTaskCompleted(GetWebSocketSender(pCbObj),args);
    }

    // Get the instance of the callback .NET object referenced by the C++ cb object.
    [System.Security.SecuritySafeCritical]
    internal static unsafe Chilkat.WebSocket GetWebSocketTarget(WebSocketGcRoot *c)
    {
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;

        Chilkat.WebSocket tCbObj = (Chilkat.WebSocket)gch.Target;
        return tCbObj;
    }

    // Get the instance of the callback .NET object referenced by the C++ cb object.
    [System.Security.SecuritySafeCritical]
    internal static unsafe Chilkat.WebSocket GetWebSocketSender(WebSocketGcRoot *c)
    {
        // This reads the same slot as GetWebSocketTarget.
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;

        Chilkat.WebSocket tCbObj = (Chilkat.WebSocket)gch.Target;
        return tCbObj;
    }

    // Free an instance of the callback .NET object referenced by the C++ cb object.
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeWebSocketHandle(WebSocketGcRoot *c)
    {
        // The value is read before zeroing, and a repeat call throws on the zero handle.
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;
        gch.Free();
        *((int *)c) = 0;
    }

    // AbortCheck callback
    internal static unsafe void XmlDSigGenAbortCheck(Chilkat._XmlDSigGenCallback *c, bool *abort)
    {
        // With a null abort pointer, AbortCheck is not raised at all.
        if (abort != null)
        {
            // By default, let's assume the app will not abort..
            // The app may explicitly set the value to _true_
            *abort = false;

            // Get a pointer to the callback C++ object from the C object.
            XmlDSigGenGcRoot *pCbObj = (XmlDSigGenGcRoot *)(( (byte *)c)+16);
            if (GetXmlDSigGenSender(pCbObj) != null)
            {
                AbortCheckEventArgs args = new AbortCheckEventArgs();

                GetXmlDSigGenTarget(pCbObj).FireAbortCheck(GetXmlDSigGenSender(pCbObj),args);

                if (args.Abort)
                {
                    *abort = true;
                }
            }
        }
    }

    // PercentDone callback
    internal static unsafe void XmlDSigGenPercentDone(Chilkat._XmlDSigGenCallback *c, int pctDone, bool *abort)
    {
        // The default is written before lookup, and the handler may only switch abort to true.
        if (abort != null)
        {
            // By default, let's assume the app will not abort..
            *abort = false;
        }

        // Get a pointer to the callback C++ object from the C object.
        XmlDSigGenGcRoot *pCbObj = (XmlDSigGenGcRoot *)(( (byte *)c)+16);
        Chilkat.PercentDoneEventArgs args = new Chilkat.PercentDoneEventArgs(pctDone);

        if (GetXmlDSigGenSender(pCbObj) != null)
        {
            GetXmlDSigGenTarget(pCbObj).FirePercentDone(GetXmlDSigGenSender(pCbObj),args);
            // The app may have set the Abort property:
            if ((abort != null) && (args.Abort))
            {
                *abort = true;
            }
        }
    }

    // ProgressInfo callback
    internal static unsafe void XmlDSigGenProgressInfo(Chilkat._XmlDSigGenCallback *c, sbyte *name, sbyte *value)
    {
        // Get a pointer to the callback C++ object from the C object.
        XmlDSigGenGcRoot *pCbObj = (XmlDSigGenGcRoot *)(( (byte *)c)+16);

        Chilkat.ProgressInfoEventArgs args = new Chilkat.ProgressInfoEventArgs(name,value);

        if (GetXmlDSigGenSender(pCbObj) != null) GetXmlDSigGenTarget(pCbObj).FireProgressInfo(GetXmlDSigGenSender(pCbObj),args);
    }

    // A simple text callback
    internal static unsafe void XmlDSigGenTextData(Chilkat._XmlDSigGenCallback *c, sbyte *data)
    {
        // Get a pointer to the callback C++ object from the C object.
        XmlDSigGenGcRoot *pCbObj = (XmlDSigGenGcRoot *)(( (byte *)c)+16);

        Chilkat.TextDataEventArgs args = new Chilkat.TextDataEventArgs(data);

        if (GetXmlDSigGenSender(pCbObj) != null) GetXmlDSigGenTarget(pCbObj).FireTextData(GetXmlDSigGenSender(pCbObj),args);
    }

    // A simple binary data callback
    internal static unsafe void XmlDSigGenBinaryData(Chilkat._XmlDSigGenCallback *c, byte *data, uint length)
    {
        // Get a pointer to the callback C++ object from the C object.
        XmlDSigGenGcRoot *pCbObj = (XmlDSigGenGcRoot *)(( (byte *)c)+16);

        Chilkat.BinaryDataEventArgs args = new Chilkat.BinaryDataEventArgs(data,length);

        if (GetXmlDSigGenSender(pCbObj) != null) GetXmlDSigGenTarget(pCbObj).FireBinaryData(GetXmlDSigGenSender(pCbObj),args);
    }

    // Task Completed
    internal static unsafe void XmlDSigGenTaskCompleted(Chilkat._XmlDSigGenCallback *c, ClsTask *pClsTask)
    {
        // No event is raised for a null task.
        if (pClsTask == null) { return; }

        // Get a pointer to the callback C++ object from the C object.
        XmlDSigGenGcRoot *pCbObj = (XmlDSigGenGcRoot *)(( (byte *)c)+16);

        Chilkat.TaskCompletedEventArgs args = new Chilkat.TaskCompletedEventArgs(new Chilkat.Task((void *)pClsTask));
        if (GetXmlDSigGenSender(pCbObj) != null) GetXmlDSigGenTarget(pCbObj).FireTaskCompleted(GetXmlDSigGenSender(pCbObj),args);
    }

    // Get the instance of the callback .NET object referenced by the C++ cb object.
    [System.Security.SecuritySafeCritical]
    internal static unsafe Chilkat.XmlDSigGen GetXmlDSigGenTarget(XmlDSigGenGcRoot *c)
    {
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;

        Chilkat.XmlDSigGen tCbObj = (Chilkat.XmlDSigGen)gch.Target;
        return tCbObj;
    }

    // Get the instance of the callback .NET object referenced by the C++ cb object.
    [System.Security.SecuritySafeCritical]
    internal static unsafe Chilkat.XmlDSigGen GetXmlDSigGenSender(XmlDSigGenGcRoot *c)
    {
        // This reads the same slot as GetXmlDSigGenTarget.
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;

        Chilkat.XmlDSigGen tCbObj = (Chilkat.XmlDSigGen)gch.Target;
        return tCbObj;
    }

    // Free an instance of the callback .NET object referenced by the C++ cb object.
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeXmlDSigGenHandle(XmlDSigGenGcRoot *c)
    {
        // The value is read before zeroing, and a repeat call throws on the zero handle.
        IntPtr h = new IntPtr( *((int *)c) ); 
        GCHandle gch = (GCHandle)h;
        gch.Free();
        *((int *)c) = 0;
    }
}
