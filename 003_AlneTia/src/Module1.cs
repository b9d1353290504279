/*
 * Routes native Chilkat callbacks to .NET events for the Ai, AuthGoogle, Bz2, Cert, CodeSign,
 * Compression, Crypt2 and Dkim components. Each component has six entry points: abort check,
 * percent done, progress info, text data, binary data and task completed. Each entry point steps
 * 0x10 bytes past the native callback pointer to a root slot and reads a 32-bit GCHandle value
 * there. It resolves that value to the managed component and, if the result is non-null, raises
 * the matching event with args built from the native arguments, copying any abort request back
 * through the supplied pointer. The FreeXRoot methods release the handle and zero the slot, so
 * they must run after the last callback for that root.
 */
using System;
using Microsoft.Win32;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using Chilkat;

partial class Module1
{
	/// <summary>
	/// Binds the C runtime abort entry point with the cdecl convention; SetLastError has the
	/// marshaller capture the OS error code after the call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("msvcrt.dll", SetLastError = true,CallingConvention=CallingConvention.Cdecl, EntryPoint = "abort")]
	internal static extern void abort();

	/// <summary>
	/// Asks the managed Ai object whether the running native operation should stop, and reports the
	/// answer through the abort pointer.
	/// </summary>
	internal static unsafe void AiAbortCheck(_AiCallback *c, System.Boolean *abort)
	{ 
		// A null abort pointer leaves nowhere to write the answer, so the whole check, including
		// the event, is skipped.
		if (abort != null) {
			*abort = false;
			// The root slot holding the handle value sits 0x10 bytes past the callback pointer,
			// and every callback in this file uses that offset, so the native layout must match
			// it.
			_AiCallback *p = (_AiCallback *)((IntPtr)c + 0x10);
			// If the handle target is null, no event fires and *abort keeps the false written
			// above, so the native side keeps running.
			if (Module1.GetAi((AiRoot *)p) != null) {
				Chilkat.AbortCheckEventArgs e = new Chilkat.AbortCheckEventArgs();
				// GetAiTarget and GetAi read the same slot, so the event is raised on the same
				// object that is passed as its sender.
				Module1.GetAiTarget((AiRoot *)p).FireAbortCheck(Module1.GetAi((AiRoot *)p), e);
				// Only a handler that sets e.Abort flips the flag; otherwise the earlier false
				// stands.
				if (e.Abort) {
					*abort = true;
				}
			}
		}
	}

	/// <summary>
	/// Reports progress to the Ai object. Unlike the abort check, the event still fires when abort
	/// is null; only the write-back is skipped.
	/// </summary>
	internal static unsafe void AiPercentDone(_AiCallback *c, System.Int32 pctDone, System.Boolean *abort)
	{ 
		// The flag is cleared before the event, so a missing target or a handler that does nothing
		// leaves the operation running.
		if (abort != null) {
			*abort = false;
		}
		// The args are built before the target is checked, so they are created even when no event
		// ends up firing.
		Chilkat.PercentDoneEventArgs e = new Chilkat.PercentDoneEventArgs(pctDone);
		_AiCallback *p = (_AiCallback *)((IntPtr)c + 0x10);
		if (Module1.GetAi((AiRoot *)p) != null) {
			Module1.GetAiTarget((AiRoot *)p).FirePercentDone(Module1.GetAi((AiRoot *)p), e);
			// The pointer is tested again here because this path reaches the event without needing
			// a non-null abort pointer.
			if (abort != null) {
				if (e.Abort) {
					*abort = true;
				}
			}
		}
	}

	/// <summary>
	/// Forwards a name/value pair of native strings to the ProgressInfo event; both raw pointers go
	/// unchanged to the args constructor.
	/// </summary>
	internal static unsafe void AiProgressInfo(_AiCallback *c, sbyte *name, sbyte *value)
	{ 
		Chilkat.ProgressInfoEventArgs e = new Chilkat.ProgressInfoEventArgs(name,value);
		_AiCallback *p = (_AiCallback *)((IntPtr)c + 0x10);
		if (Module1.GetAi((AiRoot *)p) != null) {
			Module1.GetAiTarget((AiRoot *)p).FireProgressInfo(Module1.GetAi((AiRoot *)p), e);
		}
	}

	/// <summary>
	/// Follows the same resolve-then-fire path for a single native string of text data.
	/// </summary>
	internal static unsafe void AiTextData(_AiCallback *c, sbyte *data)
	{ 
		Chilkat.TextDataEventArgs e = new Chilkat.TextDataEventArgs(data);
		_AiCallback *p = (_AiCallback *)((IntPtr)c + 0x10);
		if (Module1.GetAi((AiRoot *)p) != null) {
			Module1.GetAiTarget((AiRoot *)p).FireTextData(Module1.GetAi((AiRoot *)p), e);
		}
	}

	/// <summary>
	/// Passes data and length to the args constructor as a pair; nothing in this method reads the
	/// buffer itself.
	/// </summary>
	internal static unsafe void AiBinaryData(_AiCallback *c, System.Byte *data, uint length)
	{ 
		Chilkat.BinaryDataEventArgs e = new Chilkat.BinaryDataEventArgs(data,length);
		_AiCallback *p = (_AiCallback *)((IntPtr)c + 0x10);
		if (Module1.GetAi((AiRoot *)p) != null) {
			Module1.GetAiTarget((AiRoot *)p).FireBinaryData(Module1.GetAi((AiRoot *)p), e);
		}
	}

	/// <summary>
	/// Wraps the native task pointer in a Chilkat.Task and raises TaskCompleted on the owning Ai
	/// object.
	/// </summary>
	internal static unsafe void AiTaskCompleted(_AiCallback *c, ClsTask *pClsTask)
	{ 
		// With a null task pointer, no wrapper is built and no event fires, so handlers never
		// receive a Task around a null pointer.
		if (pClsTask != null) {
			Chilkat.TaskCompletedEventArgs e = new Chilkat.TaskCompletedEventArgs(new Chilkat.Task((void *)pClsTask));
			_AiCallback *p = (_AiCallback *)((IntPtr)c + 0x10);
			if (Module1.GetAi((AiRoot *)p) != null) {
				Module1.GetAiTarget((AiRoot *)p).FireTaskCompleted(Module1.GetAi((AiRoot *)p), e);
			}
		}
	}

	/// <summary>
	/// Turns the 32-bit value stored at the root into a GCHandle and returns its target as
	/// Chilkat.Ai. The slot must hold a live handle value, which FreeAiRoot replaces with zero.
	/// </summary>
	[SecuritySafeCriticalAttribute]
	internal static unsafe Chilkat.Ai GetAiTarget(AiRoot *c)
	{
		// Only four bytes are read from the slot, and that integer becomes the handle value.
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		// A null target passes through the cast as null, which is the case the callbacks test for
		// before firing.
		return (Chilkat.Ai)(gch.Target);
	}

	/// <summary>
	/// Does the same steps on the same slot as GetAiTarget; the callbacks call both, one for the
	/// event source and one for the sender.
	/// </summary>
	[SecuritySafeCriticalAttribute]
	internal static unsafe Chilkat.Ai GetAi(AiRoot *c)
	{
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		return (Chilkat.Ai)(gch.Target);
	}

	/// <summary>
	/// Releases the handle stored at the root, then zeros the slot. No callback for this root may
	/// run afterward, because a zeroed slot cannot be converted back to a handle.
	/// </summary>
	[SecurityCriticalAttribute]
	[DebuggerStepThrough()]
	internal static unsafe void FreeAiRoot(AiRoot *c)
	{ 
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		// The handle value is read from the slot before Free because the slot is the only place it
		// is kept; zeroing afterward keeps the released value from being resolved again.
		gch.Free();
		*(System.Int32 *)c = 0;
	}

	/// <summary>
	/// Abort check for AuthGoogle; the native caller passes a flag pointer, and the answer goes
	/// back only through that pointer.
	/// </summary>
	internal static unsafe void AuthGoogleAbortCheck(_AuthGoogleCallback *c, System.Boolean *abort)
	{ 
		if (abort != null) {
			*abort = false;
			// The offset is added on IntPtr, so 0x10 counts bytes rather than
			// _AuthGoogleCallback-sized steps as typed pointer addition would.
			_AuthGoogleCallback *p = (_AuthGoogleCallback *)((IntPtr)c + 0x10);
			if (Module1.GetAuthGoogle((AuthGoogleRoot *)p) != null) {
				Chilkat.AbortCheckEventArgs e = new Chilkat.AbortCheckEventArgs();
				// A fresh AbortCheckEventArgs is made on each call, so an abort request never
				// carries over from an earlier check.
				Module1.GetAuthGoogleTarget((AuthGoogleRoot *)p).FireAbortCheck(Module1.GetAuthGoogle((AuthGoogleRoot *)p), e);
				if (e.Abort) {
					*abort = true;
				}
			}
		}
	}

	/// <summary>
	/// Progress for AuthGoogle; the abort pointer is optional here and may be null.
	/// </summary>
	internal static unsafe void AuthGooglePercentDone(_AuthGoogleCallback *c, System.Int32 pctDone, System.Boolean *abort)
	{ 
		if (abort != null) {
			*abort = false;
		}
		Chilkat.PercentDoneEventArgs e = new Chilkat.PercentDoneEventArgs(pctDone);
		_AuthGoogleCallback *p = (_AuthGoogleCallback *)((IntPtr)c + 0x10);
		if (Module1.GetAuthGoogle((AuthGoogleRoot *)p) != null) {
			// If the handle target is null, nothing fires and *abort, when present, stays false.
			Module1.GetAuthGoogleTarget((AuthGoogleRoot *)p).FirePercentDone(Module1.GetAuthGoogle((AuthGoogleRoot *)p), e);
			if (abort != null) {
				if (e.Abort) {
					*abort = true;
				}
			}
		}
	}

	/// <summary>
	/// Name and value reach the handler together in one args object.
	/// </summary>
	internal static unsafe void AuthGoogleProgressInfo(_AuthGoogleCallback *c, sbyte *name, sbyte *value)
	{ 
		Chilkat.ProgressInfoEventArgs e = new Chilkat.ProgressInfoEventArgs(name,value);
		_AuthGoogleCallback *p = (_AuthGoogleCallback *)((IntPtr)c + 0x10);
		if (Module1.GetAuthGoogle((AuthGoogleRoot *)p) != null) {
			Module1.GetAuthGoogleTarget((AuthGoogleRoot *)p).FireProgressInfo(Module1.GetAuthGoogle((AuthGoogleRoot *)p), e);
		}
	}

	internal static unsafe void AuthGoogleTextData(_AuthGoogleCallback *c, sbyte *data)
	{ 
		Chilkat.TextDataEventArgs e = new Chilkat.TextDataEventArgs(data);
		_AuthGoogleCallback *p = (_AuthGoogleCallback *)((IntPtr)c + 0x10);
		if (Module1.GetAuthGoogle((AuthGoogleRoot *)p) != null) {
			Module1.GetAuthGoogleTarget((AuthGoogleRoot *)p).FireTextData(Module1.GetAuthGoogle((AuthGoogleRoot *)p), e);
		}
	}

	/// <summary>
	/// Binary chunks for AuthGoogle are forwarded with their byte count, only when the handle
	/// resolves to an object.
	/// </summary>
	internal static unsafe void AuthGoogleBinaryData(_AuthGoogleCallback *c, System.Byte *data, uint length)
	{ 
		Chilkat.BinaryDataEventArgs e = new Chilkat.BinaryDataEventArgs(data,length);
		_AuthGoogleCallback *p = (_AuthGoogleCallback *)((IntPtr)c + 0x10);
		if (Module1.GetAuthGoogle((AuthGoogleRoot *)p) != null) {
			Module1.GetAuthGoogleTarget((AuthGoogleRoot *)p).FireBinaryData(Module1.GetAuthGoogle((AuthGoogleRoot *)p), e);
		}
	}

	/// <summary>
	/// Task completion for AuthGoogle; a null task pointer ends the call before any lookup.
	/// </summary>
	internal static unsafe void AuthGoogleTaskCompleted(_AuthGoogleCallback *c, ClsTask *pClsTask)
	{ 
		if (pClsTask != null) {
			Chilkat.TaskCompletedEventArgs e = new Chilkat.TaskCompletedEventArgs(new Chilkat.Task((void *)pClsTask));
			_AuthGoogleCallback *p = (_AuthGoogleCallback *)((IntPtr)c + 0x10);
			if (Module1.GetAuthGoogle((AuthGoogleRoot *)p) != null) {
				Module1.GetAuthGoogleTarget((AuthGoogleRoot *)p).FireTaskCompleted(Module1.GetAuthGoogle((AuthGoogleRoot *)p), e);
			}
		}
	}

	/// <summary>
	/// Converts the slot to a handle in the same way as the other Get methods, typed for
	/// Chilkat.AuthGoogle; a target of any other class makes the cast throw.
	/// </summary>
	[SecuritySafeCriticalAttribute]
	internal static unsafe Chilkat.AuthGoogle GetAuthGoogleTarget(AuthGoogleRoot *c)
	{
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		return (Chilkat.AuthGoogle)(gch.Target);
	}

	[SecuritySafeCriticalAttribute]
	internal static unsafe Chilkat.AuthGoogle GetAuthGoogle(AuthGoogleRoot *c)
	{
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		return (Chilkat.AuthGoogle)(gch.Target);
	}

	/// <summary>
	/// DebuggerStepThrough has debuggers step over this body when stepping into it.
	/// </summary>
	[DebuggerStepThrough()]
	[SecurityCriticalAttribute]
	internal static unsafe void FreeAuthGoogleRoot(AuthGoogleRoot *c)
	{ 
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		// The slot ends at zero after this call, so calling it twice for one root would fail on
		// the second handle conversion.
		gch.Free();
		*(System.Int32 *)c = 0;
	}

	/// <summary>
	/// Abort check for Bz2 operations, with the same contract: the flag defaults to false and
	/// becomes true only if a handler sets e.Abort.
	/// </summary>
	internal static unsafe void Bz2AbortCheck(_Bz2Callback *c, System.Boolean *abort)
	{ 
		if (abort != null) {
			*abort = false;
			_Bz2Callback *p = (_Bz2Callback *)((IntPtr)c + 0x10);
			if (Module1.GetBz2((Bz2Root *)p) != null) {
				Chilkat.AbortCheckEventArgs e = new Chilkat.AbortCheckEventArgs();
				Module1.GetBz2Target((Bz2Root *)p).FireAbortCheck(Module1.GetBz2((Bz2Root *)p), e);
				if (e.Abort) {
					*abort = true;
				}
			}
		}
	}

	/// <summary>
	/// Progress for Bz2. For example, with abort null and pctDone 50, the event still fires with
	/// 50, but any e.Abort the handler sets is not reported back.
	/// </summary>
	internal static unsafe void Bz2PercentDone(_Bz2Callback *c, System.Int32 pctDone, System.Boolean *abort)
	{ 
		if (abort != null) {
			*abort = false;
		}
		Chilkat.PercentDoneEventArgs e = new Chilkat.PercentDoneEventArgs(pctDone);
		_Bz2Callback *p = (_Bz2Callback *)((IntPtr)c + 0x10);
		if (Module1.GetBz2((Bz2Root *)p) != null) {
			Module1.GetBz2Target((Bz2Root *)p).FirePercentDone(Module1.GetBz2((Bz2Root *)p), e);
			if (abort != null) {
				if (e.Abort) {
					*abort = true;
				}
			}
		}
	}

	/// <summary>
	/// Native name and value strings become one ProgressInfo event on the Bz2 object.
	/// </summary>
	internal static unsafe void Bz2ProgressInfo(_Bz2Callback *c, sbyte *name, sbyte *value)
	{ 
		Chilkat.ProgressInfoEventArgs e = new Chilkat.ProgressInfoEventArgs(name,value);
		_Bz2Callback *p = (_Bz2Callback *)((IntPtr)c + 0x10);
		if (Module1.GetBz2((Bz2Root *)p) != null) {
			Module1.GetBz2Target((Bz2Root *)p).FireProgressInfo(Module1.GetBz2((Bz2Root *)p), e);
		}
	}

	internal static unsafe void Bz2TextData(_Bz2Callback *c, sbyte *data)
	{ 
		Chilkat.TextDataEventArgs e = new Chilkat.TextDataEventArgs(data);
		_Bz2Callback *p = (_Bz2Callback *)((IntPtr)c + 0x10);
		if (Module1.GetBz2((Bz2Root *)p) != null) {
			Module1.GetBz2Target((Bz2Root *)p).FireTextData(Module1.GetBz2((Bz2Root *)p), e);
		}
	}

	/// <summary>
	/// Raw bytes plus length go to the Bz2 object's BinaryData event.
	/// </summary>
	internal static unsafe void Bz2BinaryData(_Bz2Callback *c, System.Byte *data, uint length)
	{ 
		Chilkat.BinaryDataEventArgs e = new Chilkat.BinaryDataEventArgs(data,length);
		_Bz2Callback *p = (_Bz2Callback *)((IntPtr)c + 0x10);
		if (Module1.GetBz2((Bz2Root *)p) != null) {
			Module1.GetBz2Target((Bz2Root *)p).FireBinaryData(Module1.GetBz2((Bz2Root *)p), e);
		}
	}

	/// <summary>
	/// Raises TaskCompleted on Bz2 only for a non-null task pointer whose root resolves to an
	/// object.
	/// </summary>
	internal static unsafe void Bz2TaskCompleted(_Bz2Callback *c, ClsTask *pClsTask)
	{ 
		if (pClsTask != null) {
			Chilkat.TaskCompletedEventArgs e = new Chilkat.TaskCompletedEventArgs(new Chilkat.Task((void *)pClsTask));
			_Bz2Callback *p = (_Bz2Callback *)((IntPtr)c + 0x10);
			if (Module1.GetBz2((Bz2Root *)p) != null) {
				Module1.GetBz2Target((Bz2Root *)p).FireTaskCompleted(Module1.GetBz2((Bz2Root *)p), e);
			}
		}
	}

	/// <summary>
	/// Typed lookup for Bz2; returns null rather than throwing when the handle's target is null.
	/// </summary>
	[SecuritySafeCriticalAttribute]
	internal static unsafe Chilkat.Bz2 GetBz2Target(Bz2Root *c)
	{
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		return (Chilkat.Bz2)(gch.Target);
	}

	[SecuritySafeCriticalAttribute]
	internal static unsafe Chilkat.Bz2 GetBz2(Bz2Root *c)
	{
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		return (Chilkat.Bz2)(gch.Target);
	}

	/// <summary>
	/// Must run once per root, after the last Bz2 callback that could read the slot.
	/// </summary>
	[SecurityCriticalAttribute]
	[DebuggerStepThrough()]
	internal static unsafe void FreeBz2Root(Bz2Root *c)
	{ 
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		gch.Free();
		*(System.Int32 *)c = 0;
	}

	/// <summary>
	/// Cert abort check; *abort is left untouched only when the abort pointer itself is null.
	/// </summary>
	internal static unsafe void CertAbortCheck(_CertCallback *c, System.Boolean *abort)
	{ 
		if (abort != null) {
			*abort = false;
			_CertCallback *p = (_CertCallback *)((IntPtr)c + 0x10);
			if (Module1.GetCert((CertRoot *)p) != null) {
				Chilkat.AbortCheckEventArgs e = new Chilkat.AbortCheckEventArgs();
				Module1.GetCertTarget((CertRoot *)p).FireAbortCheck(Module1.GetCert((CertRoot *)p), e);
				if (e.Abort) {
					*abort = true;
				}
			}
		}
	}

	/// <summary>
	/// Cert progress; the args exist before the target lookup, so a null target simply discards
	/// them.
	/// </summary>
	internal static unsafe void CertPercentDone(_CertCallback *c, System.Int32 pctDone, System.Boolean *abort)
	{ 
		if (abort != null) {
			*abort = false;
		}
		Chilkat.PercentDoneEventArgs e = new Chilkat.PercentDoneEventArgs(pctDone);
		_CertCallback *p = (_CertCallback *)((IntPtr)c + 0x10);
		if (Module1.GetCert((CertRoot *)p) != null) {
			Module1.GetCertTarget((CertRoot *)p).FirePercentDone(Module1.GetCert((CertRoot *)p), e);
			if (abort != null) {
				if (e.Abort) {
					*abort = true;
				}
			}
		}
	}

	/// <summary>
	/// Progress text for Cert is passed on as the raw name and value pointers received.
	/// </summary>
	internal static unsafe void CertProgressInfo(_CertCallback *c, sbyte *name, sbyte *value)
	{ 
		Chilkat.ProgressInfoEventArgs e = new Chilkat.ProgressInfoEventArgs(name,value);
		_CertCallback *p = (_CertCallback *)((IntPtr)c + 0x10);
		if (Module1.GetCert((CertRoot *)p) != null) {
			Module1.GetCertTarget((CertRoot *)p).FireProgressInfo(Module1.GetCert((CertRoot *)p), e);
		}
	}

	internal static unsafe void CertTextData(_CertCallback *c, sbyte *data)
	{ 
		Chilkat.TextDataEventArgs e = new Chilkat.TextDataEventArgs(data);
		_CertCallback *p = (_CertCallback *)((IntPtr)c + 0x10);
		if (Module1.GetCert((CertRoot *)p) != null) {
			Module1.GetCertTarget((CertRoot *)p).FireTextData(Module1.GetCert((CertRoot *)p), e);
		}
	}

	/// <summary>
	/// Binary data for Cert, forwarded with its native length.
	/// </summary>
	internal static unsafe void CertBinaryData(_CertCallback *c, System.Byte *data, uint length)
	{ 
		Chilkat.BinaryDataEventArgs e = new Chilkat.BinaryDataEventArgs(data,length);
		_CertCallback *p = (_CertCallback *)((IntPtr)c + 0x10);
		if (Module1.GetCert((CertRoot *)p) != null) {
			Module1.GetCertTarget((CertRoot *)p).FireBinaryData(Module1.GetCert((CertRoot *)p), e);
		}
	}

	/// <summary>
	/// The Task wrapper is built only after the null check, so a null task pointer creates no
	/// Chilkat.Task.
	/// </summary>
	internal static unsafe void CertTaskCompleted(_CertCallback *c, ClsTask *pClsTask)
	{ 
		if (pClsTask != null) {
			Chilkat.TaskCompletedEventArgs e = new Chilkat.TaskCompletedEventArgs(new Chilkat.Task((void *)pClsTask));
			_CertCallback *p = (_CertCallback *)((IntPtr)c + 0x10);
			if (Module1.GetCert((CertRoot *)p) != null) {
				Module1.GetCertTarget((CertRoot *)p).FireTaskCompleted(Module1.GetCert((CertRoot *)p), e);
			}
		}
	}

	/// <summary>
	/// Resolves the Cert root slot to its handle target, with the same conversion used by the other
	/// components.
	/// </summary>
	[SecuritySafeCriticalAttribute]
	internal static unsafe Chilkat.Cert GetCertTarget(CertRoot *c)
	{
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		return (Chilkat.Cert)(gch.Target);
	}

	/// <summary>
	/// Same slot and result as GetCertTarget; the callbacks use it as the event sender.
	/// </summary>
	[SecuritySafeCriticalAttribute]
	internal static unsafe Chilkat.Cert GetCert(CertRoot *c)
	{
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		return (Chilkat.Cert)(gch.Target);
	}

	/// <summary>
	/// Frees the Cert handle, then writes zero into the slot.
	/// </summary>
	[SecurityCriticalAttribute]
	[DebuggerStepThrough()]
	internal static unsafe void FreeCertRoot(CertRoot *c)
	{ 
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		gch.Free();
		*(System.Int32 *)c = 0;
	}

	/// <summary>
	/// CodeSign abort check; the answer is false unless a resolved target's handler requests an
	/// abort.
	/// </summary>
	internal static unsafe void CodeSignAbortCheck(_CodeSignCallback *c, System.Boolean *abort)
	{ 
		if (abort != null) {
			*abort = false;
			_CodeSignCallback *p = (_CodeSignCallback *)((IntPtr)c + 0x10);
			if (Module1.GetCodeSign((CodeSignRoot *)p) != null) {
				Chilkat.AbortCheckEventArgs e = new Chilkat.AbortCheckEventArgs();
				Module1.GetCodeSignTarget((CodeSignRoot *)p).FireAbortCheck(Module1.GetCodeSign((CodeSignRoot *)p), e);
				if (e.Abort) {
					*abort = true;
				}
			}
		}
	}

	/// <summary>
	/// CodeSign progress; the write-back is guarded separately from the event because the abort
	/// pointer may be null.
	/// </summary>
	internal static unsafe void CodeSignPercentDone(_CodeSignCallback *c, System.Int32 pctDone, System.Boolean *abort)
	{ 
		if (abort != null) {
			*abort = false;
		}
		Chilkat.PercentDoneEventArgs e = new Chilkat.PercentDoneEventArgs(pctDone);
		_CodeSignCallback *p = (_CodeSignCallback *)((IntPtr)c + 0x10);
		if (Module1.GetCodeSign((CodeSignRoot *)p) != null) {
			Module1.GetCodeSignTarget((CodeSignRoot *)p).FirePercentDone(Module1.GetCodeSign((CodeSignRoot *)p), e);
			if (abort != null) {
				if (e.Abort) {
					*abort = true;
				}
			}
		}
	}

	/// <summary>
	/// Forwards CodeSign progress-info strings only when the root resolves to an object.
	/// </summary>
	internal static unsafe void CodeSignProgressInfo(_CodeSignCallback *c, sbyte *name, sbyte *value)
	{ 
		Chilkat.ProgressInfoEventArgs e = new Chilkat.ProgressInfoEventArgs(name,value);
		_CodeSignCallback *p = (_CodeSignCallback *)((IntPtr)c + 0x10);
		if (Module1.GetCodeSign((CodeSignRoot *)p) != null) {
			Module1.GetCodeSignTarget((CodeSignRoot *)p).FireProgressInfo(Module1.GetCodeSign((CodeSignRoot *)p), e);
		}
	}

	internal static unsafe void CodeSignTextData(_CodeSignCallback *c, sbyte *data)
	{ 
		Chilkat.TextDataEventArgs e = new Chilkat.TextDataEventArgs(data);
		_CodeSignCallback *p = (_CodeSignCallback *)((IntPtr)c + 0x10);
		if (Module1.GetCodeSign((CodeSignRoot *)p) != null) {
			Module1.GetCodeSignTarget((CodeSignRoot *)p).FireTextData(Module1.GetCodeSign((CodeSignRoot *)p), e);
		}
	}

	/// <summary>
	/// CodeSign binary data; length travels with the pointer because the args receive a raw buffer.
	/// </summary>
	internal static unsafe void CodeSignBinaryData(_CodeSignCallback *c, System.Byte *data, uint length)
	{ 
		Chilkat.BinaryDataEventArgs e = new Chilkat.BinaryDataEventArgs(data,length);
		_CodeSignCallback *p = (_CodeSignCallback *)((IntPtr)c + 0x10);
		if (Module1.GetCodeSign((CodeSignRoot *)p) != null) {
			Module1.GetCodeSignTarget((CodeSignRoot *)p).FireBinaryData(Module1.GetCodeSign((CodeSignRoot *)p), e);
		}
	}

	/// <summary>
	/// Wraps a non-null native task for CodeSign and raises TaskCompleted on the resolved object.
	/// </summary>
	internal static unsafe void CodeSignTaskCompleted(_CodeSignCallback *c, ClsTask *pClsTask)
	{ 
		if (pClsTask != null) {
			Chilkat.TaskCompletedEventArgs e = new Chilkat.TaskCompletedEventArgs(new Chilkat.Task((void *)pClsTask));
			_CodeSignCallback *p = (_CodeSignCallback *)((IntPtr)c + 0x10);
			if (Module1.GetCodeSign((CodeSignRoot *)p) != null) {
				Module1.GetCodeSignTarget((CodeSignRoot *)p).FireTaskCompleted(Module1.GetCodeSign((CodeSignRoot *)p), e);
			}
		}
	}

	/// <summary>
	/// Reads the CodeSign root's 32-bit handle value and casts its target to Chilkat.CodeSign.
	/// </summary>
	[SecuritySafeCriticalAttribute]
	internal static unsafe Chilkat.CodeSign GetCodeSignTarget(CodeSignRoot *c)
	{
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		return (Chilkat.CodeSign)(gch.Target);
	}

	[SecuritySafeCriticalAttribute]
	internal static unsafe Chilkat.CodeSign GetCodeSign(CodeSignRoot *c)
	{
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		return (Chilkat.CodeSign)(gch.Target);
	}

	/// <summary>
	/// After this call the CodeSign slot holds zero, and no further callbacks for that root may
	/// arrive.
	/// </summary>
	[SecurityCriticalAttribute]
	[DebuggerStepThrough()]
	internal static unsafe void FreeCodeSignRoot(CodeSignRoot *c)
	{ 
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		gch.Free();
		*(System.Int32 *)c = 0;
	}

	/// <summary>
	/// Compression abort check; as with the other components, a null abort pointer skips the event
	/// entirely.
	/// </summary>
	internal static unsafe void CompressionAbortCheck(_CompressionCallback *c, System.Boolean *abort)
	{ 
		if (abort != null) {
			*abort = false;
			_CompressionCallback *p = (_CompressionCallback *)((IntPtr)c + 0x10);
			if (Module1.GetCompression((CompressionRoot *)p) != null) {
				Chilkat.AbortCheckEventArgs e = new Chilkat.AbortCheckEventArgs();
				Module1.GetCompressionTarget((CompressionRoot *)p).FireAbortCheck(Module1.GetCompression((CompressionRoot *)p), e);
				if (e.Abort) {
					*abort = true;
				}
			}
		}
	}

	/// <summary>
	/// Compression progress; the flag is cleared first so the native side sees false unless a
	/// handler sets e.Abort.
	/// </summary>
	internal static unsafe void CompressionPercentDone(_CompressionCallback *c, System.Int32 pctDone, System.Boolean *abort)
	{ 
		if (abort != null) {
			*abort = false;
		}
		Chilkat.PercentDoneEventArgs e = new Chilkat.PercentDoneEventArgs(pctDone);
		_CompressionCallback *p = (_CompressionCallback *)((IntPtr)c + 0x10);
		if (Module1.GetCompression((CompressionRoot *)p) != null) {
			Module1.GetCompressionTarget((CompressionRoot *)p).FirePercentDone(Module1.GetCompression((CompressionRoot *)p), e);
			if (abort != null) {
				if (e.Abort) {
					*abort = true;
				}
			}
		}
	}

	/// <summary>
	/// Name/value progress info for Compression, raised only on a resolved object.
	/// </summary>
	internal static unsafe void CompressionProgressInfo(_CompressionCallback *c, sbyte *name, sbyte *value)
	{ 
		Chilkat.ProgressInfoEventArgs e = new Chilkat.ProgressInfoEventArgs(name,value);
		_CompressionCallback *p = (_CompressionCallback *)((IntPtr)c + 0x10);
		if (Module1.GetCompression((CompressionRoot *)p) != null) {
			Module1.GetCompressionTarget((CompressionRoot *)p).FireProgressInfo(Module1.GetCompression((CompressionRoot *)p), e);
		}
	}

	internal static unsafe void CompressionTextData(_CompressionCallback *c, sbyte *data)
	{ 
		Chilkat.TextDataEventArgs e = new Chilkat.TextDataEventArgs(data);
		_CompressionCallback *p = (_CompressionCallback *)((IntPtr)c + 0x10);
		if (Module1.GetCompression((CompressionRoot *)p) != null) {
			Module1.GetCompressionTarget((CompressionRoot *)p).FireTextData(Module1.GetCompression((CompressionRoot *)p), e);
		}
	}

	/// <summary>
	/// Compression binary data is handed to the args as a pointer and a byte count.
	/// </summary>
	internal static unsafe void CompressionBinaryData(_CompressionCallback *c, System.Byte *data, uint length)
	{ 
		Chilkat.BinaryDataEventArgs e = new Chilkat.BinaryDataEventArgs(data,length);
		_CompressionCallback *p = (_CompressionCallback *)((IntPtr)c + 0x10);
		if (Module1.GetCompression((CompressionRoot *)p) != null) {
			Module1.GetCompressionTarget((CompressionRoot *)p).FireBinaryData(Module1.GetCompression((CompressionRoot *)p), e);
		}
	}

	/// <summary>
	/// Compression task completion; nothing happens for a null task pointer.
	/// </summary>
	internal static unsafe void CompressionTaskCompleted(_CompressionCallback *c, ClsTask *pClsTask)
	{ 
		if (pClsTask != null) {
			Chilkat.TaskCompletedEventArgs e = new Chilkat.TaskCompletedEventArgs(new Chilkat.Task((void *)pClsTask));
			_CompressionCallback *p = (_CompressionCallback *)((IntPtr)c + 0x10);
			if (Module1.GetCompression((CompressionRoot *)p) != null) {
				Module1.GetCompressionTarget((CompressionRoot *)p).FireTaskCompleted(Module1.GetCompression((CompressionRoot *)p), e);
			}
		}
	}

	/// <summary>
	/// Typed lookup for Compression; the cast throws if the handle targets another class.
	/// </summary>
	[SecuritySafeCriticalAttribute]
	internal static unsafe Chilkat.Compression GetCompressionTarget(CompressionRoot *c)
	{
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		return (Chilkat.Compression)(gch.Target);
	}

	[SecuritySafeCriticalAttribute]
	internal static unsafe Chilkat.Compression GetCompression(CompressionRoot *c)
	{
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		return (Chilkat.Compression)(gch.Target);
	}

	/// <summary>
	/// Releases the Compression handle before zeroing the slot that held its value.
	/// </summary>
	[SecurityCriticalAttribute]
	[DebuggerStepThrough()]
	internal static unsafe void FreeCompressionRoot(CompressionRoot *c)
	{ 
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		gch.Free();
		*(System.Int32 *)c = 0;
	}

	/// <summary>
	/// Crypt2 abort check; the default answer is written before the target is resolved.
	/// </summary>
	internal static unsafe void Crypt2AbortCheck(_Crypt2Callback *c, System.Boolean *abort)
	{ 
		if (abort != null) {
			*abort = false;
			_Crypt2Callback *p = (_Crypt2Callback *)((IntPtr)c + 0x10);
			if (Module1.GetCrypt2((Crypt2Root *)p) != null) {
				Chilkat.AbortCheckEventArgs e = new Chilkat.AbortCheckEventArgs();
				Module1.GetCrypt2Target((Crypt2Root *)p).FireAbortCheck(Module1.GetCrypt2((Crypt2Root *)p), e);
				if (e.Abort) {
					*abort = true;
				}
			}
		}
	}

	/// <summary>
	/// Crypt2 progress; the event fires whenever the root resolves, whether or not abort is null.
	/// </summary>
	internal static unsafe void Crypt2PercentDone(_Crypt2Callback *c, System.Int32 pctDone, System.Boolean *abort)
	{ 
		if (abort != null) {
			*abort = false;
		}
		Chilkat.PercentDoneEventArgs e = new Chilkat.PercentDoneEventArgs(pctDone);
		_Crypt2Callback *p = (_Crypt2Callback *)((IntPtr)c + 0x10);
		if (Module1.GetCrypt2((Crypt2Root *)p) != null) {
			Module1.GetCrypt2Target((Crypt2Root *)p).FirePercentDone(Module1.GetCrypt2((Crypt2Root *)p), e);
			if (abort != null) {
				if (e.Abort) {
					*abort = true;
				}
			}
		}
	}

	/// <summary>
	/// Crypt2 progress info passes both native strings unchanged to the args.
	/// </summary>
	internal static unsafe void Crypt2ProgressInfo(_Crypt2Callback *c, sbyte *name, sbyte *value)
	{ 
		Chilkat.ProgressInfoEventArgs e = new Chilkat.ProgressInfoEventArgs(name,value);
		_Crypt2Callback *p = (_Crypt2Callback *)((IntPtr)c + 0x10);
		if (Module1.GetCrypt2((Crypt2Root *)p) != null) {
			Module1.GetCrypt2Target((Crypt2Root *)p).FireProgressInfo(Module1.GetCrypt2((Crypt2Root *)p), e);
		}
	}

	internal static unsafe void Crypt2TextData(_Crypt2Callback *c, sbyte *data)
	{ 
		Chilkat.TextDataEventArgs e = new Chilkat.TextDataEventArgs(data);
		_Crypt2Callback *p = (_Crypt2Callback *)((IntPtr)c + 0x10);
		if (Module1.GetCrypt2((Crypt2Root *)p) != null) {
			Module1.GetCrypt2Target((Crypt2Root *)p).FireTextData(Module1.GetCrypt2((Crypt2Root *)p), e);
		}
	}

	/// <summary>
	/// Crypt2 binary data goes to the event along with its byte length.
	/// </summary>
	internal static unsafe void Crypt2BinaryData(_Crypt2Callback *c, System.Byte *data, uint length)
	{ 
		Chilkat.BinaryDataEventArgs e = new Chilkat.BinaryDataEventArgs(data,length);
		_Crypt2Callback *p = (_Crypt2Callback *)((IntPtr)c + 0x10);
		if (Module1.GetCrypt2((Crypt2Root *)p) != null) {
			Module1.GetCrypt2Target((Crypt2Root *)p).FireBinaryData(Module1.GetCrypt2((Crypt2Root *)p), e);
		}
	}

	/// <summary>
	/// Crypt2 task completion; the Chilkat.Task wraps the native pointer as a void pointer.
	/// </summary>
	internal static unsafe void Crypt2TaskCompleted(_Crypt2Callback *c, ClsTask *pClsTask)
	{ 
		if (pClsTask != null) {
			Chilkat.TaskCompletedEventArgs e = new Chilkat.TaskCompletedEventArgs(new Chilkat.Task((void *)pClsTask));
			_Crypt2Callback *p = (_Crypt2Callback *)((IntPtr)c + 0x10);
			if (Module1.GetCrypt2((Crypt2Root *)p) != null) {
				Module1.GetCrypt2Target((Crypt2Root *)p).FireTaskCompleted(Module1.GetCrypt2((Crypt2Root *)p), e);
			}
		}
	}

	/// <summary>
	/// Converts the Crypt2 slot value to a GCHandle and returns its target typed as Chilkat.Crypt2.
	/// </summary>
	[SecuritySafeCriticalAttribute]
	internal static unsafe Chilkat.Crypt2 GetCrypt2Target(Crypt2Root *c)
	{
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		return (Chilkat.Crypt2)(gch.Target);
	}

	[SecuritySafeCriticalAttribute]
	internal static unsafe Chilkat.Crypt2 GetCrypt2(Crypt2Root *c)
	{
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		return (Chilkat.Crypt2)(gch.Target);
	}

	/// <summary>
	/// Frees the Crypt2 handle; the slot then holds zero, so this must follow the last Crypt2
	/// callback.
	/// </summary>
	[SecurityCriticalAttribute]
	[DebuggerStepThrough()]
	internal static unsafe void FreeCrypt2Root(Crypt2Root *c)
	{ 
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		gch.Free();
		*(System.Int32 *)c = 0;
	}

	/// <summary>
	/// Dkim abort check, the last component here, with the same offset, lookup and default-false
	/// flag as the others.
	/// </summary>
	internal static unsafe void DkimAbortCheck(_DkimCallback *c, System.Boolean *abort)
	{ 
		if (abort != null) {
			*abort = false;
			_DkimCallback *p = (_DkimCallback *)((IntPtr)c + 0x10);
			if (Module1.GetDkim((DkimRoot *)p) != null) {
				Chilkat.AbortCheckEventArgs e = new Chilkat.AbortCheckEventArgs();
				Module1.GetDkimTarget((DkimRoot *)p).FireAbortCheck(Module1.GetDkim((DkimRoot *)p), e);
				if (e.Abort) {
					*abort = true;
				}
			}
		}
	}

	/// <summary>
	/// Dkim progress; e.Abort is copied back only when the abort pointer is non-null.
	/// </summary>
	internal static unsafe void DkimPercentDone(_DkimCallback *c, System.Int32 pctDone, System.Boolean *abort)
	{ 
		if (abort != null) {
			*abort = false;
		}
		Chilkat.PercentDoneEventArgs e = new Chilkat.PercentDoneEventArgs(pctDone);
		_DkimCallback *p = (_DkimCallback *)((IntPtr)c + 0x10);
		if (Module1.GetDkim((DkimRoot *)p) != null) {
			Module1.GetDkimTarget((DkimRoot *)p).FirePercentDone(Module1.GetDkim((DkimRoot *)p), e);
			if (abort != null) {
				if (e.Abort) {
					*abort = true;
				}
			}
		}
	}

	/// <summary>
	/// Dkim progress info reaches the handler as one name/value args object.
	/// </summary>
	internal static unsafe void DkimProgressInfo(_DkimCallback *c, sbyte *name, sbyte *value)
	{ 
		Chilkat.ProgressInfoEventArgs e = new Chilkat.ProgressInfoEventArgs(name,value);
		_DkimCallback *p = (_DkimCallback *)((IntPtr)c + 0x10);
		if (Module1.GetDkim((DkimRoot *)p) != null) {
			Module1.GetDkimTarget((DkimRoot *)p).FireProgressInfo(Module1.GetDkim((DkimRoot *)p), e);
		}
	}

	internal static unsafe void DkimTextData(_DkimCallback *c, sbyte *data)
	{ 
		Chilkat.TextDataEventArgs e = new Chilkat.TextDataEventArgs(data);
		_DkimCallback *p = (_DkimCallback *)((IntPtr)c + 0x10);
		if (Module1.GetDkim((DkimRoot *)p) != null) {
			Module1.GetDkimTarget((DkimRoot *)p).FireTextData(Module1.GetDkim((DkimRoot *)p), e);
		}
	}

	/// <summary>
	/// Dkim binary data is forwarded with its length when the root resolves.
	/// </summary>
	internal static unsafe void DkimBinaryData(_DkimCallback *c, System.Byte *data, uint length)
	{ 
		Chilkat.BinaryDataEventArgs e = new Chilkat.BinaryDataEventArgs(data,length);
		_DkimCallback *p = (_DkimCallback *)((IntPtr)c + 0x10);
		if (Module1.GetDkim((DkimRoot *)p) != null) {
			Module1.GetDkimTarget((DkimRoot *)p).FireBinaryData(Module1.GetDkim((DkimRoot *)p), e);
		}
	}

	/// <summary>
	/// Dkim task completion; the null check comes before the wrapper and the lookup.
	/// </summary>
	internal static unsafe void DkimTaskCompleted(_DkimCallback *c, ClsTask *pClsTask)
	{ 
		if (pClsTask != null) {
			Chilkat.TaskCompletedEventArgs e = new Chilkat.TaskCompletedEventArgs(new Chilkat.Task((void *)pClsTask));
			_DkimCallback *p = (_DkimCallback *)((IntPtr)c + 0x10);
			if (Module1.GetDkim((DkimRoot *)p) != null) {
				Module1.GetDkimTarget((DkimRoot *)p).FireTaskCompleted(Module1.GetDkim((DkimRoot *)p), e);
			}
		}
	}

	/// <summary>
	/// Dkim lookup; a null handle target comes back as null, and the callers skip the event in that
	/// case.
	/// </summary>
	[SecuritySafeCriticalAttribute]
	internal static unsafe Chilkat.Dkim GetDkimTarget(DkimRoot *c)
	{
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		return (Chilkat.Dkim)(gch.Target);
	}

	/// <summary>
	/// Returns the same object as GetDkimTarget, because both read the one Dkim slot.
	/// </summary>
	[SecuritySafeCriticalAttribute]
	internal static unsafe Chilkat.Dkim GetDkim(DkimRoot *c)
	{
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		return (Chilkat.Dkim)(gch.Target);
	}

	/// <summary>
	/// Releases the Dkim handle and zeros its slot; a second call on the same root would fail
	/// converting zero to a handle.
	/// </summary>
	[SecurityCriticalAttribute]
	[DebuggerStepThrough()]
	internal static unsafe void FreeDkimRoot(DkimRoot *c)
	{ 
		IntPtr h = new IntPtr(*(System.Int32 *)c);
		GCHandle gch = (GCHandle)h;
		gch.Free();
		*(System.Int32 *)c = 0;
	}
}
