/*
 * Wraps a native PDF object, held as a raw pointer, in a managed class. Both constructors store
 * the pointer and, when it is not null, pass the address at byte offset 1376 inside it to
 * Module1.atq. Properties read and write through Module1 functions and return false or 0 when the
 * pointer is null. The two methods follow a shared sequence under m_lockImpl: check the pointer,
 * check a marker int, clear a flag byte, make the native call, then set the flag. Six events keep
 * multicast delegates that the raise_ and Fire methods invoke. Dispose(bool) picks DisposeImpl or
 * FinalizeImpl.
 */
namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Collections.Generic;
	using System.Runtime.ExceptionServices;
	using System.Threading;

	public unsafe partial class Pdf : IDisposable {

		/// <summary>
		/// Lock object for ClearEncryptCerts and LastJsonData. Both constructors create it before
		/// any method can use it.
		/// </summary>
		private object m_lockImpl;

		
		/// <summary>
		/// May be null. Every member below checks for null before touching it, so a null pointer
		/// gives an instance whose calls only return defaults. Offsets 1376, 2064 and 2068 are all
		/// measured from this address.
		/// </summary>
		private unsafe ClsPdf* m_impl;
		private AbortCheckEventHandler m_abortCheck;
		private PercentDoneEventHandler m_percentDone;
		private ProgressInfoEventHandler m_progressInfo;
		private TextDataEventHandler m_textData;
		private BinaryDataEventHandler m_binaryData;
		private TaskCompletedEventHandler m_taskCompleted;
		/// <summary>
		/// Adopts a pointer the caller supplies instead of creating one. A null argument gives an
		/// instance whose members only return false, 0 or null.
		/// </summary>
		public Pdf(void *impl)
		{
			m_impl = (ClsPdf *)impl;
			m_lockImpl = new Object();
			if (m_impl != null)
				Module1.atq((RefCountedObject *)((byte *)m_impl + 1376));
			
Module1.so = 71;}

		/// <summary>
		/// Gets its pointer from Module1.fpe, then makes the same offset-1376 call as the adopting
		/// constructor.
		/// </summary>
		public Pdf()
		{
			m_lockImpl = new Object();
			m_impl = Module1.fpe();
			if (m_impl != null)
				Module1.atq((RefCountedObject *)((byte *)m_impl + 1376));
			
Module1.so = 71;}
		/// <summary>
		/// Returns the stored pointer unchanged, so the caller and this instance share the same
		/// native object.
		/// </summary>
		public unsafe void *getImpl()
		{
			return (void *)m_impl;
		}
		
		
		public Boolean EnableEvents {
			get { return true; }
			set { }
		}
		/// <summary>
		/// The Synchronized accessors lock the instance, so two threads subscribing at once cannot
		/// lose a handler. Combine with a null field yields the new handler alone, and removing the
		/// last handler leaves the field null.
		/// </summary>
		public event AbortCheckEventHandler OnAbortCheck {
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		add { m_abortCheck = (AbortCheckEventHandler)System.Delegate.Combine(m_abortCheck, value); }
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		remove { m_abortCheck = (AbortCheckEventHandler)System.Delegate.Remove(m_abortCheck, value); }
	}
		[SpecialName]
		protected void raise_OnAbortCheck(Object value0, AbortCheckEventArgs value1)
		{
			// Copying the field to a local first means that if another thread removes the last
			// handler after the null check, the call still uses the copied delegate rather than a
			// null field.
			AbortCheckEventHandler handler = m_abortCheck;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		/// <summary>
		/// Behaves exactly like raise_OnAbortCheck but is public, so code outside the class and its
		/// subclasses can raise the event. The other Fire methods pair with their raise_ methods
		/// the same way.
		/// </summary>
		public void FireAbortCheck(Object sender, AbortCheckEventArgs args)
		{
			AbortCheckEventHandler handler = m_abortCheck;
			if (handler != null)
			{
				handler(sender, args);
			}
		}
		public event PercentDoneEventHandler OnPercentDone {
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		add { m_percentDone = (PercentDoneEventHandler)System.Delegate.Combine(m_percentDone, value); }
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		remove { m_percentDone = (PercentDoneEventHandler)System.Delegate.Remove(m_percentDone, value); }
	}
		[SpecialName]
		protected void raise_OnPercentDone(Object value0, PercentDoneEventArgs value1)
		{
			PercentDoneEventHandler handler = m_percentDone;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		public void FirePercentDone(Object sender, PercentDoneEventArgs args)
		{
			PercentDoneEventHandler handler = m_percentDone;
			if (handler != null)
			{
				handler(sender, args);
			}
		}
		public event ProgressInfoEventHandler OnProgressInfo {
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		add { m_progressInfo = (ProgressInfoEventHandler)System.Delegate.Combine(m_progressInfo, value); }
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		remove { m_progressInfo = (ProgressInfoEventHandler)System.Delegate.Remove(m_progressInfo, value); }
	}
		[SpecialName]
		protected void raise_OnProgressInfo(Object value0, ProgressInfoEventArgs value1)
		{
			ProgressInfoEventHandler handler = m_progressInfo;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		public void FireProgressInfo(Object sender, ProgressInfoEventArgs args)
		{
			ProgressInfoEventHandler handler = m_progressInfo;
			if (handler != null)
			{
				handler(sender, args);
			}
		}
		public event TextDataEventHandler OnTextData {
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		add { m_textData = (TextDataEventHandler)System.Delegate.Combine(m_textData, value); }
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		remove { m_textData = (TextDataEventHandler)System.Delegate.Remove(m_textData, value); }
	}
		[SpecialName]
		protected void raise_OnTextData(Object value0, TextDataEventArgs value1)
		{
			TextDataEventHandler handler = m_textData;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		public void FireTextData(Object sender, TextDataEventArgs args)
		{
			TextDataEventHandler handler = m_textData;
			if (handler != null)
			{
				handler(sender, args);
			}
		}
		public event BinaryDataEventHandler OnBinaryData {
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		add { m_binaryData = (BinaryDataEventHandler)System.Delegate.Combine(m_binaryData, value); }
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		remove { m_binaryData = (BinaryDataEventHandler)System.Delegate.Remove(m_binaryData, value); }
	}
		[SpecialName]
		protected void raise_OnBinaryData(Object value0, BinaryDataEventArgs value1)
		{
			BinaryDataEventHandler handler = m_binaryData;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		public void FireBinaryData(Object sender, BinaryDataEventArgs args)
		{
			BinaryDataEventHandler handler = m_binaryData;
			if (handler != null)
			{
				handler(sender, args);
			}
		}
		public event TaskCompletedEventHandler OnTaskCompleted {
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		add { m_taskCompleted = (TaskCompletedEventHandler)System.Delegate.Combine(m_taskCompleted, value); }
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		remove { m_taskCompleted = (TaskCompletedEventHandler)System.Delegate.Remove(m_taskCompleted, value); }
	}
		[SpecialName]
		protected void raise_OnTaskCompleted(Object value0, TaskCompletedEventArgs value1)
		{
			TaskCompletedEventHandler handler = m_taskCompleted;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		public void FireTaskCompleted(Object sender, TaskCompletedEventArgs args)
		{
			TaskCompletedEventHandler handler = m_taskCompleted;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		/// <summary>
		/// Like every property below, it returns false or 0 when m_impl is null instead of calling
		/// into native code.
		/// </summary>
		public unsafe Boolean HasCertificationSig {
			get { if (m_impl == null) return false; return Module1.fpd((ClsPdf *)m_impl); }
		}

		
		/// <summary>
		/// Goes through the sub-object at offset 1376, the same address the constructors pass to
		/// Module1.atq, rather than through m_impl itself.
		/// </summary>
		public unsafe Boolean LastMethodSuccess {
			get { if (m_impl == null) return false; return Module1.asq((ClsBase *)((byte *)m_impl + 1376)); }
			set { if (m_impl == null) return; Module1.asp((ClsBase *)((byte *)m_impl + 1376), value); }
		}
		
		public unsafe int NumEmbeddedFiles {
			get { if (m_impl == null) return 0; return Module1.fpc((ClsPdf *)m_impl); }
		}
		
		public unsafe int NumPages {
			get { if (m_impl == null) return 0; return Module1.fpb((ClsPdf *)m_impl); }
		}
		
		public unsafe int NumSignatures {
			get { if (m_impl == null) return 0; return Module1.fpa((ClsPdf *)m_impl); }
		}
		
		public unsafe Boolean PreserveSignatures {
			get { if (m_impl == null) return false; return Module1.fox((ClsPdf *)m_impl); }
			// The setter silently does nothing when m_impl is null, so a later read returns false
			// rather than the assigned value.
			set { if (m_impl == null) return; Module1.fow((ClsPdf *)m_impl, value); }
		}
		
		public unsafe int SigAllocateSize {
			get { if (m_impl == null) return 0; return Module1.fov((ClsPdf *)m_impl); }
			// The same null rule applies here: on a null pointer the value is dropped and reads
			// give 0.
			set { if (m_impl == null) return; Module1.fou((ClsPdf *)m_impl, value); }
		}

		/// <summary>
		/// Under the lock, the method returns early if the pointer is null or if the int at offset
		/// 2064 is not -1726921558. Every early return releases the lock first.
		/// </summary>
		public unsafe void ClearEncryptCerts()
		{
			Monitor.Enter(m_lockImpl);
		if (m_impl == null) { Monitor.Exit(m_lockImpl); return; }
			if (*(int *)((byte *)m_impl + 2064) != -1726921558) { Monitor.Exit(m_lockImpl); return; }
			*(sbyte *)((byte *)m_impl + 2068) = 0;
			
// Because Module1.foj returns nothing, the byte at offset 2068 is set back to 1 after it
// unconditionally.
Module1.foj((ClsPdf *)m_impl);
			*(sbyte *)((byte *)m_impl + 2068) = 1;
			Monitor.Exit(m_lockImpl);
			return;
			
		}

		public unsafe JsonObject LastJsonData()
		{
			Monitor.Enter(m_lockImpl);
		if (m_impl == null) { Monitor.Exit(m_lockImpl); return null; }
			if (*(int *)((byte *)m_impl + 2064) != -1726921558) { Monitor.Exit(m_lockImpl); return null; }
			*(sbyte *)((byte *)m_impl + 2068) = 0;
			
// Unlike ClearEncryptCerts, the byte at 2068 returns to 1 only if a non-null pointer comes back.
// On null it stays 0 and the method returns null.
ClsJsonObject *retObj = Module1.bsb((ClsBase *)((byte *)m_impl + 1376));
			if (retObj != null)
				*(sbyte *)((byte *)m_impl + 2068) = 1;
			JsonObject retV = null;
			if (retObj != null)
				retV = new JsonObject((void *)retObj);
			Monitor.Exit(m_lockImpl);
			return retV;
			
		}

		/// <summary>
		/// dispose is true on the path from the public Dispose(). Any other caller passing false
		/// gets FinalizeImpl instead.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool dispose) {
			
			if (dispose) {
				DisposeImpl();
			}
			else {
				FinalizeImpl();
			}
		}

		public void Dispose() {
			Dispose(true);
			// After explicit disposal, this stops the runtime from running the object's finalizer.
			GC.SuppressFinalize(this);
		}


		/// <summary>
		/// Each handler type takes the sender plus its own args class. The six event fields and
		/// their accessors use these types.
		/// </summary>
		public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
		public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
		public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
		public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
		public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
		public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
	}
}
