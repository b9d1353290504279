/*
 * Turns callbacks from native code into events on managed wrapper objects: progress, abort polls,
 * text and binary data, task completion, and received email. Each callback gets a pointer to a
 * native callback object and moves 16 bytes past it to a slot that holds a GCHandle value as an
 * int. It turns that value back into a GCHandle and casts the handle's Target to the matching
 * wrapper: Js, MailMan, Mcp, Mht, OAuth2, Pdf, PrivateKey or Rest. When the target is not null,
 * that wrapper's Fire method runs with the wrapper as sender, and a handler's abort request is
 * written back through the native bool pointer. A slot must hold a live handle until its Free
 * method releases it and writes zero there.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Binds the C runtime abort routine with the cdecl convention. A call ends the process at
    /// once, without unwinding managed frames or running finally blocks.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "abort", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal extern static void abort();

    /// <summary>
    /// Releases the GCHandle whose value is stored as an int at c, then writes zero into that slot
    /// so the released value is not read again. A second call finds zero, and converting zero to a
    /// GCHandle throws InvalidOperationException, so each handle must be freed exactly once.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeHandle(bi* c)
    {
        // Only the first four bytes of the slot are read. The int is wrapped in an IntPtr so it
        // can be converted back into a GCHandle.
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        // After Free, the handle value no longer refers to any object, which is why the slot is
        // zeroed straight after.
        handle.Free();
        *((int*)c) = 0;
        return;
    }

    /// <summary>
    /// Native code polls this to ask Js handlers whether to cancel. If abort is null, the call does
    /// nothing and no event fires. Otherwise the flag is first set to false and becomes true only
    /// if a handler set Abort on the args.
    /// </summary>
    internal unsafe static void JsAbortCheck(Chilkat._JsCallback* c, bool* abort)
    {
        Chilkat.AbortCheckEventArgs abortCheckArgs;
        Chilkat._JsCallback* _This;

        if (abort != null)
        {
            *abort = false;
            // The byte cast makes the 16 count in bytes, not in units of the callback struct's
            // size. With c at offset 0, the handle value is read from bytes 16 to 19.
            _This = (Chilkat._JsCallback*)((System.Byte*)c + 16);

            // A null Target means there is no Js object to notify, so the flag keeps the false
            // written above.
            if (Module1.GetJs((bk*)_This) != null)
            {
                // A new args object is made for each poll, so a value set by handlers during an
                // earlier poll is never read here.
                abortCheckArgs = new Chilkat.AbortCheckEventArgs();


                // The object whose event fires and the sender come from separate reads of the same
                // slot. They give the same instance as long as the slot is not changed between the
                // reads.
                Module1.DerefJs((bk*)_This).FireAbortCheck(Module1.GetJs((bk*)_This), abortCheckArgs);
                // Only true is copied back. A false result leaves the reset made at entry in
                // place.
                if (abortCheckArgs.Abort)
                {
                    *abort = true;
                }
            }
        }
    }

    /// <summary>
    /// Reports progress to Js handlers and lets them cancel. Unlike the abort check, the event
    /// still fires when abort is null, and only the write-back is skipped. Example: pctDone 40 with
    /// a handler that sets Abort gives *abort == true. The same call with a null pointer runs the
    /// handler but drops its request.
    /// </summary>
    internal unsafe static void JsPercentDone(Chilkat._JsCallback* c, int pctDone, bool* abort)
    {
        Chilkat._JsCallback* _This;

        // Resetting first makes the flag read false on every path, including when no Js object is
        // found.
        if (abort != null)
        {
            *abort = false;
        }


        Chilkat.PercentDoneEventArgs pctArgs;
        // pctDone is passed on as given, with no range check, so a value outside 0 to 100 reaches
        // the handlers unchanged.
        pctArgs = new Chilkat.PercentDoneEventArgs((int)pctDone);
        _This = (Chilkat._JsCallback*)((System.Byte*)c + 16);

        if (Module1.GetJs((bk*)_This) != null)
        {
            Module1.DerefJs((bk*)_This).FirePercentDone(Module1.GetJs((bk*)_This), pctArgs);
            // The pointer is tested again here because the method did not return early when abort
            // was null.
            if ((abort != null && pctArgs.Abort))
            {
                *abort = true;
            }
        }
    }

    /// <summary>
    /// Forwards a name/value pair, given as native char pointers, to the Js object's ProgressInfo
    /// handlers. This event has no abort flag, so handlers cannot cancel from it. The args are
    /// built before the target check, so they are made even when no event fires.
    /// </summary>
    internal unsafe static void JsProgressInfo(Chilkat._JsCallback* c, sbyte* name, sbyte* value)
    {
        Chilkat._JsCallback* _This;

        Chilkat.ProgressInfoEventArgs progressInfoEventArgs;
        progressInfoEventArgs = new Chilkat.ProgressInfoEventArgs(name, value);
        _This = (Chilkat._JsCallback*)((System.Byte*)c + 16);

        if (Module1.GetJs((bk*)_This) != null)
        {
            Module1.DerefJs((bk*)_This).FireProgressInfo(Module1.GetJs((bk*)_This), progressInfoEventArgs);
        }
    }

    /// <summary>
    /// Wraps a native text pointer in TextDataEventArgs and raises TextData on the Js object.
    /// Nothing is returned to native code.
    /// </summary>
    internal unsafe static void JsTextData(Chilkat._JsCallback* c, sbyte* data)
    {
        Chilkat._JsCallback* _This;

        Chilkat.TextDataEventArgs textArgs;
        textArgs = new Chilkat.TextDataEventArgs(data);
        _This = (Chilkat._JsCallback*)((System.Byte*)c + 16);

        if (Module1.GetJs((bk*)_This) != null)
        {
            Module1.DerefJs((bk*)_This).FireTextData(Module1.GetJs((bk*)_This), textArgs);
        }
    }

    /// <summary>
    /// Wraps length bytes starting at data in BinaryDataEventArgs and raises BinaryData on the Js
    /// object. A zero length still raises the event, since nothing here checks it.
    /// </summary>
    internal unsafe static void JsBinaryData(Chilkat._JsCallback* c, byte* data, uint length)
    {
        Chilkat._JsCallback* _This;

        Chilkat.BinaryDataEventArgs binaryArgs;
        binaryArgs = new Chilkat.BinaryDataEventArgs(data, (uint)length);
        _This = (Chilkat._JsCallback*)((System.Byte*)c + 16);

        if (Module1.GetJs((bk*)_This) != null)
        {
            Module1.DerefJs((bk*)_This).FireBinaryData(Module1.GetJs((bk*)_This), binaryArgs);
        }
    }

    /// <summary>
    /// Raises TaskCompleted with a managed Task built around the native task pointer. A null task
    /// pointer returns before the callback object is read, so no event fires for it.
    /// </summary>
    internal unsafe static void JsTaskCompleted(Chilkat._JsCallback* c, ClsTask* pClsTask)
    {
        Chilkat.Task task;
        Chilkat._JsCallback* _This;
        Chilkat.TaskCompletedEventArgs taskCompletedArgs;

        if (pClsTask == null)
        {
            return;
        }

        // The Task wrapper is made before the target check, so it exists even when no Js object
        // receives it.
        task = new Chilkat.Task((void*)pClsTask);
        taskCompletedArgs = new Chilkat.TaskCompletedEventArgs(task);
        _This = (Chilkat._JsCallback*)((System.Byte*)c + 16);

        if (Module1.GetJs((bk*)_This) != null)
        {
            Module1.DerefJs((bk*)_This).FireTaskCompleted(Module1.GetJs((bk*)_This), taskCompletedArgs);
        }
    }

    /// <summary>
    /// Converts the int in the slot back to a GCHandle and casts the Target to Js. A null Target
    /// returns null, a Target of another type makes the cast throw, and a zero slot makes the
    /// conversion throw.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Chilkat.Js DerefJs(bk* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        return (Chilkat.Js)handle.Target;
    }

    /// <summary>
    /// Does the same read and cast as DerefJs. The callbacks use this one for the null test and for
    /// the sender argument.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Chilkat.Js GetJs(bk* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        return (Chilkat.Js)handle.Target;
    }

    /// <summary>
    /// Frees the Js handle and writes zero into its slot. After that, a callback reaching this slot
    /// would find zero, which cannot be converted back into a GCHandle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeJsHandle(bk* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        handle.Free();
        *((int*)c) = 0;
        return;
    }

    /// <summary>
    /// Raises ProgressInfo on the MailMan object found through the slot 16 bytes past c. The name
    /// and value pointers go straight into the args, and the event offers no way to cancel.
    /// </summary>
    internal unsafe static void MailManProgressInfo(Chilkat._MailManCallback* c, sbyte* name, sbyte* value)
    {
        Chilkat._MailManCallback* _This;

        Chilkat.ProgressInfoEventArgs progressInfoEventArgs;
        progressInfoEventArgs = new Chilkat.ProgressInfoEventArgs(name, value);
        _This = (Chilkat._MailManCallback*)((System.Byte*)c + 16);

        if (Module1.GetMailMan((bl*)_This) != null)
        {
            Module1.DerefMailMan((bl*)_This).FireProgressInfo(Module1.GetMailMan((bl*)_This), progressInfoEventArgs);
        }
    }

    /// <summary>
    /// Clears a non-null abort flag, raises PercentDone on the MailMan object, and copies Abort
    /// back only when the pointer is not null. With no MailMan target, the flag stays false and no
    /// handler runs.
    /// </summary>
    internal unsafe static void MailManPercentDone(Chilkat._MailManCallback* c, int pctDone, bool* abort)
    {
        Chilkat._MailManCallback* _This;

        if (abort != null)
        {
            *abort = false;
        }


        Chilkat.PercentDoneEventArgs pctArgs;
        pctArgs = new Chilkat.PercentDoneEventArgs((int)pctDone);
        _This = (Chilkat._MailManCallback*)((System.Byte*)c + 16);

        if (Module1.GetMailMan((bl*)_This) != null)
        {
            Module1.DerefMailMan((bl*)_This).FirePercentDone(Module1.GetMailMan((bl*)_This), pctArgs);
            if ((abort != null && pctArgs.Abort))
            {
                *abort = true;
            }
        }
    }

    /// <summary>
    /// Native code polls this for a cancel decision. With a null abort pointer nothing happens.
    /// Otherwise the flag is cleared and becomes true only if a MailMan handler set Abort.
    /// </summary>
    internal unsafe static void MailManAbortCheck(Chilkat._MailManCallback* c, bool* abort)
    {
        Chilkat.AbortCheckEventArgs abortCheckArgs;
        Chilkat._MailManCallback* _This;

        if (abort != null)
        {
            *abort = false;
            _This = (Chilkat._MailManCallback*)((System.Byte*)c + 16);

            if (Module1.GetMailMan((bl*)_This) != null)
            {
                abortCheckArgs = new Chilkat.AbortCheckEventArgs();


                Module1.DerefMailMan((bl*)_This).FireAbortCheck(Module1.GetMailMan((bl*)_This), abortCheckArgs);
                if (abortCheckArgs.Abort)
                {
                    *abort = true;
                }
            }
        }
    }

    /// <summary>
    /// Skips null task pointers outright. Otherwise it wraps the native task in a Task and hands it
    /// to the MailMan's TaskCompleted handlers.
    /// </summary>
    internal unsafe static void MailManTaskCompleted(Chilkat._MailManCallback* c, ClsTask* pClsTask)
    {
        Chilkat.Task task;
        Chilkat._MailManCallback* _This;
        Chilkat.TaskCompletedEventArgs taskCompletedArgs;

        if (pClsTask == null)
        {
            return;
        }

        task = new Chilkat.Task((void*)pClsTask);
        taskCompletedArgs = new Chilkat.TaskCompletedEventArgs(task);
        _This = (Chilkat._MailManCallback*)((System.Byte*)c + 16);

        if (Module1.GetMailMan((bl*)_This) != null)
        {
            Module1.DerefMailMan((bl*)_This).FireTaskCompleted(Module1.GetMailMan((bl*)_This), taskCompletedArgs);
        }
    }

    /// <summary>
    /// Raises EmailReceived with header fields as native char pointers plus a size. Unlike the
    /// other callbacks here, it checks the target before building the args, so no args are made
    /// when there is no MailMan object. The slot address c + 16 is computed inline three times
    /// rather than kept in a local.
    /// </summary>
    internal unsafe static void MailManEmailReceived(Chilkat._MailManCallback* c, sbyte* subject, sbyte* fromAddr, sbyte* fromName, sbyte* returnPath, sbyte* date, sbyte* uidl, int sizeInBytes)
    {
        Chilkat.EmailEventArgs emailArgs;

        if (Module1.GetMailMan((bl*)((System.Byte*)c + 16)) != null)
        {
            // sizeInBytes is passed on without a range check, so a negative value reaches handlers
            // unchanged.
            emailArgs = new Chilkat.EmailEventArgs(subject, fromAddr, fromName, returnPath, date, uidl, (int)sizeInBytes);
            Module1.DerefMailMan((bl*)((System.Byte*)c + 16)).FireEmailReceived(Module1.GetMailMan((bl*)((System.Byte*)c + 16)), emailArgs);
        }
    }

    /// <summary>
    /// Reads the int handle value from the slot and casts the handle's Target to MailMan. A null
    /// Target returns null, and a Target of another type throws on the cast.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Chilkat.MailMan DerefMailMan(bl* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        return (Chilkat.MailMan)handle.Target;
    }

    /// <summary>
    /// Does the same conversion as DerefMailMan. The callbacks use this one for the null test and
    /// as the sender.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Chilkat.MailMan GetMailMan(bl* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        return (Chilkat.MailMan)handle.Target;
    }

    /// <summary>
    /// Frees the MailMan handle and zeroes its slot. It must run once per handle, because a second
    /// call reads zero and converting zero to a GCHandle throws.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeMailManHandle(bl* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        handle.Free();
        *((int*)c) = 0;
        return;
    }

    /// <summary>
    /// Clears the abort flag, then sets it only if the Mcp object's AbortCheck handlers ask for it.
    /// A null flag pointer skips the event entirely.
    /// </summary>
    internal unsafe static void McpAbortCheck(Chilkat._McpCallback* c, bool* abort)
    {
        Chilkat.AbortCheckEventArgs abortCheckArgs;
        Chilkat._McpCallback* _This;

        if (abort != null)
        {
            *abort = false;
            // The slot sits 16 bytes past c, the same layout the other callback families use.
            _This = (Chilkat._McpCallback*)((System.Byte*)c + 16);

            if (Module1.GetMcp((bp*)_This) != null)
            {
                abortCheckArgs = new Chilkat.AbortCheckEventArgs();


                Module1.DerefMcp((bp*)_This).FireAbortCheck(Module1.GetMcp((bp*)_This), abortCheckArgs);
                if (abortCheckArgs.Abort)
                {
                    *abort = true;
                }
            }
        }
    }

    /// <summary>
    /// PercentDone for Mcp fires even with a null abort pointer, but a cancel request is written
    /// back only when the pointer exists.
    /// </summary>
    internal unsafe static void McpPercentDone(Chilkat._McpCallback* c, int pctDone, bool* abort)
    {
        Chilkat._McpCallback* _This;

        if (abort != null)
        {
            *abort = false;
        }


        Chilkat.PercentDoneEventArgs pctArgs;
        pctArgs = new Chilkat.PercentDoneEventArgs((int)pctDone);
        _This = (Chilkat._McpCallback*)((System.Byte*)c + 16);

        if (Module1.GetMcp((bp*)_This) != null)
        {
            Module1.DerefMcp((bp*)_This).FirePercentDone(Module1.GetMcp((bp*)_This), pctArgs);
            if ((abort != null && pctArgs.Abort))
            {
                *abort = true;
            }
        }
    }

    /// <summary>
    /// Hands the name and value pointers to the Mcp object's ProgressInfo handlers. Nothing flows
    /// back to native code.
    /// </summary>
    internal unsafe static void McpProgressInfo(Chilkat._McpCallback* c, sbyte* name, sbyte* value)
    {
        Chilkat._McpCallback* _This;

        Chilkat.ProgressInfoEventArgs progressInfoEventArgs;
        progressInfoEventArgs = new Chilkat.ProgressInfoEventArgs(name, value);
        _This = (Chilkat._McpCallback*)((System.Byte*)c + 16);

        if (Module1.GetMcp((bp*)_This) != null)
        {
            Module1.DerefMcp((bp*)_This).FireProgressInfo(Module1.GetMcp((bp*)_This), progressInfoEventArgs);
        }
    }

    /// <summary>
    /// Raises TextData on the Mcp object, with the native text pointer wrapped in event args.
    /// </summary>
    internal unsafe static void McpTextData(Chilkat._McpCallback* c, sbyte* data)
    {
        Chilkat._McpCallback* _This;

        Chilkat.TextDataEventArgs textArgs;
        textArgs = new Chilkat.TextDataEventArgs(data);
        _This = (Chilkat._McpCallback*)((System.Byte*)c + 16);

        if (Module1.GetMcp((bp*)_This) != null)
        {
            Module1.DerefMcp((bp*)_This).FireTextData(Module1.GetMcp((bp*)_This), textArgs);
        }
    }

    /// <summary>
    /// Raises BinaryData on the Mcp object with length bytes at data. A zero length still fires the
    /// event.
    /// </summary>
    internal unsafe static void McpBinaryData(Chilkat._McpCallback* c, byte* data, uint length)
    {
        Chilkat._McpCallback* _This;

        Chilkat.BinaryDataEventArgs binaryArgs;
        binaryArgs = new Chilkat.BinaryDataEventArgs(data, (uint)length);
        _This = (Chilkat._McpCallback*)((System.Byte*)c + 16);

        if (Module1.GetMcp((bp*)_This) != null)
        {
            Module1.DerefMcp((bp*)_This).FireBinaryData(Module1.GetMcp((bp*)_This), binaryArgs);
        }
    }

    /// <summary>
    /// Ignores null task pointers. Otherwise the native task is wrapped in a Task before the Mcp
    /// target is looked up.
    /// </summary>
    internal unsafe static void McpTaskCompleted(Chilkat._McpCallback* c, ClsTask* pClsTask)
    {
        Chilkat.Task task;
        Chilkat._McpCallback* _This;
        Chilkat.TaskCompletedEventArgs taskCompletedArgs;

        if (pClsTask == null)
        {
            return;
        }

        task = new Chilkat.Task((void*)pClsTask);
        taskCompletedArgs = new Chilkat.TaskCompletedEventArgs(task);
        _This = (Chilkat._McpCallback*)((System.Byte*)c + 16);

        if (Module1.GetMcp((bp*)_This) != null)
        {
            Module1.DerefMcp((bp*)_This).FireTaskCompleted(Module1.GetMcp((bp*)_This), taskCompletedArgs);
        }
    }

    /// <summary>
    /// Casts the Target of the handle held in the slot to Mcp. A null Target gives null.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Chilkat.Mcp DerefMcp(bp* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        return (Chilkat.Mcp)handle.Target;
    }

    /// <summary>
    /// Does the same read as DerefMcp. It is used for the null check and as the sender.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Chilkat.Mcp GetMcp(bp* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        return (Chilkat.Mcp)handle.Target;
    }

    /// <summary>
    /// Frees the Mcp handle and zeroes the slot, so it can be called only once per handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeMcpHandle(bp* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        handle.Free();
        *((int*)c) = 0;
        return;
    }

    /// <summary>
    /// Abort poll for Mht. It does nothing when abort is null. Otherwise it returns true only after
    /// a handler sets Abort on fresh args.
    /// </summary>
    internal unsafe static void MhtAbortCheck(Chilkat._MhtCallback* c, bool* abort)
    {
        Chilkat.AbortCheckEventArgs abortCheckArgs;
        Chilkat._MhtCallback* _This;

        if (abort != null)
        {
            *abort = false;
            _This = (Chilkat._MhtCallback*)((System.Byte*)c + 16);

            if (Module1.GetMht((br*)_This) != null)
            {
                abortCheckArgs = new Chilkat.AbortCheckEventArgs();


                Module1.DerefMht((br*)_This).FireAbortCheck(Module1.GetMht((br*)_This), abortCheckArgs);
                if (abortCheckArgs.Abort)
                {
                    *abort = true;
                }
            }
        }
    }

    /// <summary>
    /// Reports progress to Mht handlers. Example: if pctDone is 100 and no handler sets Abort,
    /// *abort stays false. If no Mht target exists, nothing fires and the flag still reads false.
    /// </summary>
    internal unsafe static void MhtPercentDone(Chilkat._MhtCallback* c, int pctDone, bool* abort)
    {
        Chilkat._MhtCallback* _This;

        if (abort != null)
        {
            *abort = false;
        }


        Chilkat.PercentDoneEventArgs pctArgs;
        pctArgs = new Chilkat.PercentDoneEventArgs((int)pctDone);
        _This = (Chilkat._MhtCallback*)((System.Byte*)c + 16);

        if (Module1.GetMht((br*)_This) != null)
        {
            Module1.DerefMht((br*)_This).FirePercentDone(Module1.GetMht((br*)_This), pctArgs);
            if ((abort != null && pctArgs.Abort))
            {
                *abort = true;
            }
        }
    }

    /// <summary>
    /// Forwards a native name/value pair to the Mht object's ProgressInfo handlers. The args are
    /// made even when the target turns out to be null.
    /// </summary>
    internal unsafe static void MhtProgressInfo(Chilkat._MhtCallback* c, sbyte* name, sbyte* value)
    {
        Chilkat._MhtCallback* _This;

        Chilkat.ProgressInfoEventArgs progressInfoEventArgs;
        progressInfoEventArgs = new Chilkat.ProgressInfoEventArgs(name, value);
        _This = (Chilkat._MhtCallback*)((System.Byte*)c + 16);

        if (Module1.GetMht((br*)_This) != null)
        {
            Module1.DerefMht((br*)_This).FireProgressInfo(Module1.GetMht((br*)_This), progressInfoEventArgs);
        }
    }

    /// <summary>
    /// Raises TextData on the Mht object with the native text pointer. The handlers cannot cancel
    /// from this event.
    /// </summary>
    internal unsafe static void MhtTextData(Chilkat._MhtCallback* c, sbyte* data)
    {
        Chilkat._MhtCallback* _This;

        Chilkat.TextDataEventArgs textArgs;
        textArgs = new Chilkat.TextDataEventArgs(data);
        _This = (Chilkat._MhtCallback*)((System.Byte*)c + 16);

        if (Module1.GetMht((br*)_This) != null)
        {
            Module1.DerefMht((br*)_This).FireTextData(Module1.GetMht((br*)_This), textArgs);
        }
    }

    /// <summary>
    /// Raises BinaryData on the Mht object. The uint length is passed through unchanged to the
    /// args.
    /// </summary>
    internal unsafe static void MhtBinaryData(Chilkat._MhtCallback* c, byte* data, uint length)
    {
        Chilkat._MhtCallback* _This;

        Chilkat.BinaryDataEventArgs binaryArgs;
        binaryArgs = new Chilkat.BinaryDataEventArgs(data, (uint)length);
        _This = (Chilkat._MhtCallback*)((System.Byte*)c + 16);

        if (Module1.GetMht((br*)_This) != null)
        {
            Module1.DerefMht((br*)_This).FireBinaryData(Module1.GetMht((br*)_This), binaryArgs);
        }
    }

    /// <summary>
    /// A null task pointer returns at once. Otherwise the native task becomes a Task for the Mht
    /// TaskCompleted handlers.
    /// </summary>
    internal unsafe static void MhtTaskCompleted(Chilkat._MhtCallback* c, ClsTask* pClsTask)
    {
        Chilkat.Task task;
        Chilkat._MhtCallback* _This;
        Chilkat.TaskCompletedEventArgs taskCompletedArgs;

        if (pClsTask == null)
        {
            return;
        }

        task = new Chilkat.Task((void*)pClsTask);
        taskCompletedArgs = new Chilkat.TaskCompletedEventArgs(task);
        _This = (Chilkat._MhtCallback*)((System.Byte*)c + 16);

        if (Module1.GetMht((br*)_This) != null)
        {
            Module1.DerefMht((br*)_This).FireTaskCompleted(Module1.GetMht((br*)_This), taskCompletedArgs);
        }
    }

    /// <summary>
    /// Converts the slot's int back into a GCHandle and returns its Target as Mht.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Chilkat.Mht DerefMht(br* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        return (Chilkat.Mht)handle.Target;
    }

    /// <summary>
    /// Does the same read as DerefMht and returns the instance used as sender and for the null
    /// test.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Chilkat.Mht GetMht(br* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        return (Chilkat.Mht)handle.Target;
    }

    /// <summary>
    /// Releases the Mht handle and writes zero to the slot, so later reads of that slot no longer
    /// yield a handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeMhtHandle(br* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        handle.Free();
        *((int*)c) = 0;
        return;
    }

    /// <summary>
    /// Abort poll for OAuth2. The flag is cleared first and set to true only if a handler requests
    /// cancellation. A null pointer means no event fires.
    /// </summary>
    internal unsafe static void OAuth2AbortCheck(Chilkat._OAuth2Callback* c, bool* abort)
    {
        Chilkat.AbortCheckEventArgs abortCheckArgs;
        Chilkat._OAuth2Callback* _This;

        if (abort != null)
        {
            *abort = false;
            _This = (Chilkat._OAuth2Callback*)((System.Byte*)c + 16);

            if (Module1.GetOAuth2((bs*)_This) != null)
            {
                abortCheckArgs = new Chilkat.AbortCheckEventArgs();


                Module1.DerefOAuth2((bs*)_This).FireAbortCheck(Module1.GetOAuth2((bs*)_This), abortCheckArgs);
                if (abortCheckArgs.Abort)
                {
                    *abort = true;
                }
            }
        }
    }

    /// <summary>
    /// Progress for OAuth2. The flag is reset before any lookup, the event fires whether or not
    /// abort is null, and Abort is copied back only through a non-null pointer.
    /// </summary>
    internal unsafe static void OAuth2PercentDone(Chilkat._OAuth2Callback* c, int pctDone, bool* abort)
    {
        Chilkat._OAuth2Callback* _This;

        if (abort != null)
        {
            *abort = false;
        }


        Chilkat.PercentDoneEventArgs pctArgs;
        pctArgs = new Chilkat.PercentDoneEventArgs((int)pctDone);
        _This = (Chilkat._OAuth2Callback*)((System.Byte*)c + 16);

        if (Module1.GetOAuth2((bs*)_This) != null)
        {
            Module1.DerefOAuth2((bs*)_This).FirePercentDone(Module1.GetOAuth2((bs*)_This), pctArgs);
            if ((abort != null && pctArgs.Abort))
            {
                *abort = true;
            }
        }
    }

    /// <summary>
    /// Passes native name and value pointers to the OAuth2 object's ProgressInfo handlers. There is
    /// no result for native code.
    /// </summary>
    internal unsafe static void OAuth2ProgressInfo(Chilkat._OAuth2Callback* c, sbyte* name, sbyte* value)
    {
        Chilkat._OAuth2Callback* _This;

        Chilkat.ProgressInfoEventArgs progressInfoEventArgs;
        progressInfoEventArgs = new Chilkat.ProgressInfoEventArgs(name, value);
        _This = (Chilkat._OAuth2Callback*)((System.Byte*)c + 16);

        if (Module1.GetOAuth2((bs*)_This) != null)
        {
            Module1.DerefOAuth2((bs*)_This).FireProgressInfo(Module1.GetOAuth2((bs*)_This), progressInfoEventArgs);
        }
    }

    /// <summary>
    /// Raises TextData on the OAuth2 object from a native text pointer.
    /// </summary>
    internal unsafe static void OAuth2TextData(Chilkat._OAuth2Callback* c, sbyte* data)
    {
        Chilkat._OAuth2Callback* _This;

        Chilkat.TextDataEventArgs textArgs;
        textArgs = new Chilkat.TextDataEventArgs(data);
        _This = (Chilkat._OAuth2Callback*)((System.Byte*)c + 16);

        if (Module1.GetOAuth2((bs*)_This) != null)
        {
            Module1.DerefOAuth2((bs*)_This).FireTextData(Module1.GetOAuth2((bs*)_This), textArgs);
        }
    }

    /// <summary>
    /// Raises BinaryData on the OAuth2 object with length bytes at data. Zero-length data is not
    /// filtered.
    /// </summary>
    internal unsafe static void OAuth2BinaryData(Chilkat._OAuth2Callback* c, byte* data, uint length)
    {
        Chilkat._OAuth2Callback* _This;

        Chilkat.BinaryDataEventArgs binaryArgs;
        binaryArgs = new Chilkat.BinaryDataEventArgs(data, (uint)length);
        _This = (Chilkat._OAuth2Callback*)((System.Byte*)c + 16);

        if (Module1.GetOAuth2((bs*)_This) != null)
        {
            Module1.DerefOAuth2((bs*)_This).FireBinaryData(Module1.GetOAuth2((bs*)_This), binaryArgs);
        }
    }

    /// <summary>
    /// Wraps a non-null native task in a Task for OAuth2 TaskCompleted handlers. A null pointer
    /// ends the call before any lookup.
    /// </summary>
    internal unsafe static void OAuth2TaskCompleted(Chilkat._OAuth2Callback* c, ClsTask* pClsTask)
    {
        Chilkat.Task task;
        Chilkat._OAuth2Callback* _This;
        Chilkat.TaskCompletedEventArgs taskCompletedArgs;

        if (pClsTask == null)
        {
            return;
        }

        task = new Chilkat.Task((void*)pClsTask);
        taskCompletedArgs = new Chilkat.TaskCompletedEventArgs(task);
        _This = (Chilkat._OAuth2Callback*)((System.Byte*)c + 16);

        if (Module1.GetOAuth2((bs*)_This) != null)
        {
            Module1.DerefOAuth2((bs*)_This).FireTaskCompleted(Module1.GetOAuth2((bs*)_This), taskCompletedArgs);
        }
    }

    /// <summary>
    /// Returns the slot handle's Target cast to OAuth2. A zero slot makes the GCHandle conversion
    /// throw.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Chilkat.OAuth2 DerefOAuth2(bs* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        return (Chilkat.OAuth2)handle.Target;
    }

    /// <summary>
    /// Does the same conversion as DerefOAuth2. The callbacks use this one to test for null and as
    /// the sender.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Chilkat.OAuth2 GetOAuth2(bs* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        return (Chilkat.OAuth2)handle.Target;
    }

    /// <summary>
    /// Frees the OAuth2 handle and zeroes its slot, which ends delivery through it.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeOAuth2Handle(bs* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        handle.Free();
        *((int*)c) = 0;
        return;
    }

    /// <summary>
    /// Abort poll for Pdf. A null flag pointer skips everything. Otherwise the flag becomes true
    /// only when a Pdf handler sets Abort.
    /// </summary>
    internal unsafe static void PdfAbortCheck(Chilkat._PdfCallback* c, bool* abort)
    {
        Chilkat.AbortCheckEventArgs abortCheckArgs;
        Chilkat._PdfCallback* _This;

        if (abort != null)
        {
            *abort = false;
            _This = (Chilkat._PdfCallback*)((System.Byte*)c + 16);

            if (Module1.GetPdf((bt*)_This) != null)
            {
                abortCheckArgs = new Chilkat.AbortCheckEventArgs();


                Module1.DerefPdf((bt*)_This).FireAbortCheck(Module1.GetPdf((bt*)_This), abortCheckArgs);
                if (abortCheckArgs.Abort)
                {
                    *abort = true;
                }
            }
        }
    }

    /// <summary>
    /// Progress for Pdf. Example: pctDone 75 and a handler that sets Abort with a non-null pointer
    /// gives *abort == true, which asks native code to cancel.
    /// </summary>
    internal unsafe static void PdfPercentDone(Chilkat._PdfCallback* c, int pctDone, bool* abort)
    {
        Chilkat._PdfCallback* _This;

        if (abort != null)
        {
            *abort = false;
        }


        Chilkat.PercentDoneEventArgs pctArgs;
        pctArgs = new Chilkat.PercentDoneEventArgs((int)pctDone);
        _This = (Chilkat._PdfCallback*)((System.Byte*)c + 16);

        if (Module1.GetPdf((bt*)_This) != null)
        {
            Module1.DerefPdf((bt*)_This).FirePercentDone(Module1.GetPdf((bt*)_This), pctArgs);
            if ((abort != null && pctArgs.Abort))
            {
                *abort = true;
            }
        }
    }

    /// <summary>
    /// Forwards a native name/value pair to the Pdf object's ProgressInfo handlers.
    /// </summary>
    internal unsafe static void PdfProgressInfo(Chilkat._PdfCallback* c, sbyte* name, sbyte* value)
    {
        Chilkat._PdfCallback* _This;

        Chilkat.ProgressInfoEventArgs progressInfoEventArgs;
        progressInfoEventArgs = new Chilkat.ProgressInfoEventArgs(name, value);
        _This = (Chilkat._PdfCallback*)((System.Byte*)c + 16);

        if (Module1.GetPdf((bt*)_This) != null)
        {
            Module1.DerefPdf((bt*)_This).FireProgressInfo(Module1.GetPdf((bt*)_This), progressInfoEventArgs);
        }
    }

    /// <summary>
    /// Raises TextData on the Pdf object with the native text pointer wrapped in args.
    /// </summary>
    internal unsafe static void PdfTextData(Chilkat._PdfCallback* c, sbyte* data)
    {
        Chilkat._PdfCallback* _This;

        Chilkat.TextDataEventArgs textArgs;
        textArgs = new Chilkat.TextDataEventArgs(data);
        _This = (Chilkat._PdfCallback*)((System.Byte*)c + 16);

        if (Module1.GetPdf((bt*)_This) != null)
        {
            Module1.DerefPdf((bt*)_This).FireTextData(Module1.GetPdf((bt*)_This), textArgs);
        }
    }

    /// <summary>
    /// Raises BinaryData on the Pdf object for length bytes starting at data.
    /// </summary>
    internal unsafe static void PdfBinaryData(Chilkat._PdfCallback* c, byte* data, uint length)
    {
        Chilkat._PdfCallback* _This;

        Chilkat.BinaryDataEventArgs binaryArgs;
        binaryArgs = new Chilkat.BinaryDataEventArgs(data, (uint)length);
        _This = (Chilkat._PdfCallback*)((System.Byte*)c + 16);

        if (Module1.GetPdf((bt*)_This) != null)
        {
            Module1.DerefPdf((bt*)_This).FireBinaryData(Module1.GetPdf((bt*)_This), binaryArgs);
        }
    }

    /// <summary>
    /// Returns early on a null task pointer. Otherwise it wraps the native task in a Task for Pdf
    /// TaskCompleted handlers.
    /// </summary>
    internal unsafe static void PdfTaskCompleted(Chilkat._PdfCallback* c, ClsTask* pClsTask)
    {
        Chilkat.Task task;
        Chilkat._PdfCallback* _This;
        Chilkat.TaskCompletedEventArgs taskCompletedArgs;

        if (pClsTask == null)
        {
            return;
        }

        task = new Chilkat.Task((void*)pClsTask);
        taskCompletedArgs = new Chilkat.TaskCompletedEventArgs(task);
        _This = (Chilkat._PdfCallback*)((System.Byte*)c + 16);

        if (Module1.GetPdf((bt*)_This) != null)
        {
            Module1.DerefPdf((bt*)_This).FireTaskCompleted(Module1.GetPdf((bt*)_This), taskCompletedArgs);
        }
    }

    /// <summary>
    /// Casts the Target of the handle in the slot to Pdf. A null Target yields null.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Chilkat.Pdf DerefPdf(bt* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        return (Chilkat.Pdf)handle.Target;
    }

    /// <summary>
    /// Does the same read as DerefPdf. It is used for the null check and as the sender.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Chilkat.Pdf GetPdf(bt* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        return (Chilkat.Pdf)handle.Target;
    }

    /// <summary>
    /// Frees the Pdf handle and zeroes the slot. Calling it twice makes the second conversion
    /// throw.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreePdfHandle(bt* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        handle.Free();
        *((int*)c) = 0;
        return;
    }

    /// <summary>
    /// Abort poll for PrivateKey. It clears a non-null flag and sets it only when a handler sets
    /// Abort. A null pointer means no event.
    /// </summary>
    internal unsafe static void PrivateKeyAbortCheck(Chilkat._PrivateKeyCallback* c, bool* abort)
    {
        Chilkat.AbortCheckEventArgs abortCheckArgs;
        Chilkat._PrivateKeyCallback* _This;

        if (abort != null)
        {
            *abort = false;
            _This = (Chilkat._PrivateKeyCallback*)((System.Byte*)c + 16);

            if (Module1.GetPrivateKey((bv*)_This) != null)
            {
                abortCheckArgs = new Chilkat.AbortCheckEventArgs();


                Module1.DerefPrivateKey((bv*)_This).FireAbortCheck(Module1.GetPrivateKey((bv*)_This), abortCheckArgs);
                if (abortCheckArgs.Abort)
                {
                    *abort = true;
                }
            }
        }
    }

    /// <summary>
    /// Progress for PrivateKey. The event fires even without an abort pointer, and a cancel request
    /// is kept only when the pointer is not null.
    /// </summary>
    internal unsafe static void PrivateKeyPercentDone(Chilkat._PrivateKeyCallback* c, int pctDone, bool* abort)
    {
        Chilkat._PrivateKeyCallback* _This;

        if (abort != null)
        {
            *abort = false;
        }


        Chilkat.PercentDoneEventArgs pctArgs;
        pctArgs = new Chilkat.PercentDoneEventArgs((int)pctDone);
        _This = (Chilkat._PrivateKeyCallback*)((System.Byte*)c + 16);

        if (Module1.GetPrivateKey((bv*)_This) != null)
        {
            Module1.DerefPrivateKey((bv*)_This).FirePercentDone(Module1.GetPrivateKey((bv*)_This), pctArgs);
            if ((abort != null && pctArgs.Abort))
            {
                *abort = true;
            }
        }
    }

    /// <summary>
    /// Passes native name and value pointers to the PrivateKey object's ProgressInfo handlers.
    /// </summary>
    internal unsafe static void PrivateKeyProgressInfo(Chilkat._PrivateKeyCallback* c, sbyte* name, sbyte* value)
    {
        Chilkat._PrivateKeyCallback* _This;

        Chilkat.ProgressInfoEventArgs progressInfoEventArgs;
        progressInfoEventArgs = new Chilkat.ProgressInfoEventArgs(name, value);
        _This = (Chilkat._PrivateKeyCallback*)((System.Byte*)c + 16);

        if (Module1.GetPrivateKey((bv*)_This) != null)
        {
            Module1.DerefPrivateKey((bv*)_This).FireProgressInfo(Module1.GetPrivateKey((bv*)_This), progressInfoEventArgs);
        }
    }

    /// <summary>
    /// Raises TextData on the PrivateKey object from a native text pointer.
    /// </summary>
    internal unsafe static void PrivateKeyTextData(Chilkat._PrivateKeyCallback* c, sbyte* data)
    {
        Chilkat._PrivateKeyCallback* _This;

        Chilkat.TextDataEventArgs textArgs;
        textArgs = new Chilkat.TextDataEventArgs(data);
        _This = (Chilkat._PrivateKeyCallback*)((System.Byte*)c + 16);

        if (Module1.GetPrivateKey((bv*)_This) != null)
        {
            Module1.DerefPrivateKey((bv*)_This).FireTextData(Module1.GetPrivateKey((bv*)_This), textArgs);
        }
    }

    /// <summary>
    /// Raises BinaryData on the PrivateKey object with length bytes at data.
    /// </summary>
    internal unsafe static void PrivateKeyBinaryData(Chilkat._PrivateKeyCallback* c, byte* data, uint length)
    {
        Chilkat._PrivateKeyCallback* _This;

        Chilkat.BinaryDataEventArgs binaryArgs;
        binaryArgs = new Chilkat.BinaryDataEventArgs(data, (uint)length);
        _This = (Chilkat._PrivateKeyCallback*)((System.Byte*)c + 16);

        if (Module1.GetPrivateKey((bv*)_This) != null)
        {
            Module1.DerefPrivateKey((bv*)_This).FireBinaryData(Module1.GetPrivateKey((bv*)_This), binaryArgs);
        }
    }

    /// <summary>
    /// Ignores a null task pointer. Otherwise it builds a Task around the native task and raises
    /// TaskCompleted on the PrivateKey object.
    /// </summary>
    internal unsafe static void PrivateKeyTaskCompleted(Chilkat._PrivateKeyCallback* c, ClsTask* pClsTask)
    {
        Chilkat.Task task;
        Chilkat._PrivateKeyCallback* _This;
        Chilkat.TaskCompletedEventArgs taskCompletedArgs;

        if (pClsTask == null)
        {
            return;
        }

        task = new Chilkat.Task((void*)pClsTask);
        taskCompletedArgs = new Chilkat.TaskCompletedEventArgs(task);
        _This = (Chilkat._PrivateKeyCallback*)((System.Byte*)c + 16);

        if (Module1.GetPrivateKey((bv*)_This) != null)
        {
            Module1.DerefPrivateKey((bv*)_This).FireTaskCompleted(Module1.GetPrivateKey((bv*)_This), taskCompletedArgs);
        }
    }

    /// <summary>
    /// Returns the slot handle's Target cast to PrivateKey, or null when the Target is null.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Chilkat.PrivateKey DerefPrivateKey(bv* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        return (Chilkat.PrivateKey)handle.Target;
    }

    /// <summary>
    /// Does the same conversion as DerefPrivateKey. It supplies the null test and the sender.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Chilkat.PrivateKey GetPrivateKey(bv* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        return (Chilkat.PrivateKey)handle.Target;
    }

    /// <summary>
    /// Frees the PrivateKey handle and writes zero into its slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreePrivateKeyHandle(bv* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        handle.Free();
        *((int*)c) = 0;
        return;
    }

    /// <summary>
    /// Abort poll for Rest. It does nothing for a null pointer. Otherwise the flag reads true only
    /// if a Rest handler set Abort.
    /// </summary>
    internal unsafe static void RestAbortCheck(Chilkat._RestCallback* c, bool* abort)
    {
        Chilkat.AbortCheckEventArgs abortCheckArgs;
        Chilkat._RestCallback* _This;

        if (abort != null)
        {
            *abort = false;
            _This = (Chilkat._RestCallback*)((System.Byte*)c + 16);

            if (Module1.GetRest((bw*)_This) != null)
            {
                abortCheckArgs = new Chilkat.AbortCheckEventArgs();


                Module1.DerefRest((bw*)_This).FireAbortCheck(Module1.GetRest((bw*)_This), abortCheckArgs);
                if (abortCheckArgs.Abort)
                {
                    *abort = true;
                }
            }
        }
    }

    /// <summary>
    /// Progress for Rest. The flag is reset at entry, the handlers run if a Rest target exists, and
    /// Abort is copied back only through a non-null pointer.
    /// </summary>
    internal unsafe static void RestPercentDone(Chilkat._RestCallback* c, int pctDone, bool* abort)
    {
        Chilkat._RestCallback* _This;

        if (abort != null)
        {
            *abort = false;
        }


        Chilkat.PercentDoneEventArgs pctArgs;
        pctArgs = new Chilkat.PercentDoneEventArgs((int)pctDone);
        _This = (Chilkat._RestCallback*)((System.Byte*)c + 16);

        if (Module1.GetRest((bw*)_This) != null)
        {
            Module1.DerefRest((bw*)_This).FirePercentDone(Module1.GetRest((bw*)_This), pctArgs);
            if ((abort != null && pctArgs.Abort))
            {
                *abort = true;
            }
        }
    }

    /// <summary>
    /// Forwards a native name/value pair to the Rest object's ProgressInfo handlers. Nothing goes
    /// back to native code.
    /// </summary>
    internal unsafe static void RestProgressInfo(Chilkat._RestCallback* c, sbyte* name, sbyte* value)
    {
        Chilkat._RestCallback* _This;

        Chilkat.ProgressInfoEventArgs progressInfoEventArgs;
        progressInfoEventArgs = new Chilkat.ProgressInfoEventArgs(name, value);
        _This = (Chilkat._RestCallback*)((System.Byte*)c + 16);

        if (Module1.GetRest((bw*)_This) != null)
        {
            Module1.DerefRest((bw*)_This).FireProgressInfo(Module1.GetRest((bw*)_This), progressInfoEventArgs);
        }
    }

    /// <summary>
    /// Raises TextData on the Rest object with the native text pointer in the args.
    /// </summary>
    internal unsafe static void RestTextData(Chilkat._RestCallback* c, sbyte* data)
    {
        Chilkat._RestCallback* _This;

        Chilkat.TextDataEventArgs textArgs;
        textArgs = new Chilkat.TextDataEventArgs(data);
        _This = (Chilkat._RestCallback*)((System.Byte*)c + 16);

        if (Module1.GetRest((bw*)_This) != null)
        {
            Module1.DerefRest((bw*)_This).FireTextData(Module1.GetRest((bw*)_This), textArgs);
        }
    }

    /// <summary>
    /// Raises BinaryData on the Rest object for length bytes at data. A zero length still fires the
    /// event.
    /// </summary>
    internal unsafe static void RestBinaryData(Chilkat._RestCallback* c, byte* data, uint length)
    {
        Chilkat._RestCallback* _This;

        Chilkat.BinaryDataEventArgs binaryArgs;
        binaryArgs = new Chilkat.BinaryDataEventArgs(data, (uint)length);
        _This = (Chilkat._RestCallback*)((System.Byte*)c + 16);

        if (Module1.GetRest((bw*)_This) != null)
        {
            Module1.DerefRest((bw*)_This).FireBinaryData(Module1.GetRest((bw*)_This), binaryArgs);
        }
    }

    /// <summary>
    /// Returns at once on a null task pointer. Otherwise it wraps the native task in a Task and
    /// raises TaskCompleted on the Rest object.
    /// </summary>
    internal unsafe static void RestTaskCompleted(Chilkat._RestCallback* c, ClsTask* pClsTask)
    {
        Chilkat.Task task;
        Chilkat._RestCallback* _This;
        Chilkat.TaskCompletedEventArgs taskCompletedArgs;

        if (pClsTask == null)
        {
            return;
        }

        task = new Chilkat.Task((void*)pClsTask);
        taskCompletedArgs = new Chilkat.TaskCompletedEventArgs(task);
        _This = (Chilkat._RestCallback*)((System.Byte*)c + 16);

        if (Module1.GetRest((bw*)_This) != null)
        {
            Module1.DerefRest((bw*)_This).FireTaskCompleted(Module1.GetRest((bw*)_This), taskCompletedArgs);
        }
    }

    /// <summary>
    /// Converts the slot's int to a GCHandle and casts its Target to Rest.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Chilkat.Rest DerefRest(bw* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        return (Chilkat.Rest)handle.Target;
    }

    /// <summary>
    /// Does the same read as DerefRest. It is used as the sender and for the null check.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Chilkat.Rest GetRest(bw* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        return (Chilkat.Rest)handle.Target;
    }

    /// <summary>
    /// Frees the Rest handle and zeroes the slot. It must run once per handle, because a second
    /// call would try to convert zero and throw.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeRestHandle(bw* c)
    {
        System.IntPtr ptr = new System.IntPtr(*((int*)c));
        GCHandle handle = (GCHandle)ptr;
        handle.Free();
        *((int*)c) = 0;
        return;
    }
}
