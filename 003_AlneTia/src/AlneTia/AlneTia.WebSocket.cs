/*
 * Wraps a native ClsWebSocket pointer held in m_impl and exposes it as a managed object with
 * properties, methods and six events. Properties read or write through Module1 routines. When
 * m_impl is null, getters return false or 0 and setters drop the value. The locked methods follow
 * a fixed sequence: take m_lockImpl, check an int at byte offset 688 of the native object against
 * a fixed value, clear the byte at offset 692, call a Module1 routine, then rewrite that byte
 * before releasing the lock. LoadTaskCaller can swap m_impl for a native object taken from a Task.
 * Events are multicast delegates stored in fields and invoked through raise_ and Fire methods.
 */
namespace Chilkat
{
	using System;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Collections.Generic;
	using System.Threading;

	
	public partial class WebSocket : IDisposable
	{
		

		// Constructor
		public unsafe WebSocket(void *impl)
		{
		    // Adopts an existing native object. The pointer is stored as given and, unless it is
		    // null, handed to Module1.atq as a RefCountedObject, the same step the parameterless
		    // constructor takes for the pointer it obtains.
		    m_impl = (ClsWebSocket *)impl;
		    m_lockImpl = new object();
		    ClsWebSocket *objPtr = m_impl;
		    if (objPtr != null) {
		        Module1.atq((RefCountedObject *)objPtr);
		    }
		    // Both constructors assign 71 to the static Module1.so once the pointer has been set
		    // up.
		    Module1.so = 71;
		}

		public unsafe WebSocket()
		{
		    m_lockImpl = new object();
		    // Gets a new native object from Module1.hto. A null result leaves m_impl null, so
		    // every property then yields its default and every locked method returns false.
		    ClsWebSocket *newObjPtr = Module1.hto();
		    m_impl = newObjPtr;
		    if (newObjPtr != null) {
		        Module1.atq((RefCountedObject *)newObjPtr);
		    }
		    Module1.so = 71;
		}

		/// <summary>
		/// Hands out the raw pointer, which may be null, so other wrappers can reach the native
		/// object.
		/// </summary>
		public unsafe void *getImpl()
		{
		    return (void *)m_impl;
		}



		

		// Properties
		public bool EnableEvents
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{
				// Always reports true, and the setter discards whatever is assigned, so changing
				// this has no effect on the object.
				return true;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set 
			{
			}
		}

		// Events

		// Event: OnAbortCheck
		public event AbortCheckEventHandler OnAbortCheck
		{
		    // Synchronized locks on this instance, so two threads subscribing at once cannot
		    // overwrite each other's Combine result; the remove accessor is guarded the same way.
		    [MethodImpl(MethodImplOptions.Synchronized)]
		    add
		    {
		        m_onAbortCheck = (AbortCheckEventHandler)Delegate.Combine(m_onAbortCheck, value);

		    }
		    [MethodImpl(MethodImplOptions.Synchronized)]
		    remove
		    {
		        m_onAbortCheck = (AbortCheckEventHandler)Delegate.Remove(m_onAbortCheck, value);

		    }
		}

		[SpecialName]
		protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1)
		{
		    // The handler is copied to a local before the null check. A Remove on another thread
		    // between the check and the call then cannot make the call hit null.
		    AbortCheckEventHandler handler = m_onAbortCheck;
		    if (handler != null) {
		        handler(value0, value1);
		    }

		}

		public void FireAbortCheck(object sender, AbortCheckEventArgs args)
		{
		    // Does the same as raise_OnAbortCheck but is public, so code outside the class can
		    // raise the event; each of the six events has such a pair.
		    AbortCheckEventHandler handler = m_onAbortCheck;
		    if (handler != null) {
		        handler(sender, args);
		    }
		}

		// Event: OnPercentDone
		public event PercentDoneEventHandler OnPercentDone
		{
		    [MethodImpl(MethodImplOptions.Synchronized)]
		    add
		    {
		        m_onPercentDone = (PercentDoneEventHandler)Delegate.Combine(m_onPercentDone, value);

		    }
		    [MethodImpl(MethodImplOptions.Synchronized)]
		    remove
		    {
		        m_onPercentDone = (PercentDoneEventHandler)Delegate.Remove(m_onPercentDone, value);

		    }
		}

		[SpecialName]
		protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1)
		{
		    PercentDoneEventHandler handler = m_onPercentDone;
		    if (handler != null) {
		        handler(value0, value1);
		    }

		}

		public void FirePercentDone(object sender, PercentDoneEventArgs args)
		{
		    PercentDoneEventHandler handler = m_onPercentDone;
		    if (handler != null) {
		        handler(sender, args);
		    }
		}

		/// <summary>
		/// Nested delegate types, all taking a sender and a typed args object. Each event below is
		/// backed by a private field of one of these types.
		/// </summary>
		public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
		public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
		public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
		public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
		public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
		public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
		// Event: OnProgressInfo
		public event ProgressInfoEventHandler OnProgressInfo
		{
		    [MethodImpl(MethodImplOptions.Synchronized)]
		    add
		    {
		        m_onProgressInfo = (ProgressInfoEventHandler)Delegate.Combine(m_onProgressInfo, value);

		    }
		    [MethodImpl(MethodImplOptions.Synchronized)]
		    remove
		    {
		        m_onProgressInfo = (ProgressInfoEventHandler)Delegate.Remove(m_onProgressInfo, value);

		    }
		}

		[SpecialName]
		protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1)
		{
		    ProgressInfoEventHandler handler = m_onProgressInfo;
		    if (handler != null) {
		        handler(value0, value1);
		    }

		}

		public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
		{
		    ProgressInfoEventHandler handler = m_onProgressInfo;
		    if (handler != null) {
		        handler(sender, args);
		    }
		}

		// Event: OnTextData
		public event TextDataEventHandler OnTextData
		{
		    [MethodImpl(MethodImplOptions.Synchronized)]
		    add
		    {
		        m_onTextData = (TextDataEventHandler)Delegate.Combine(m_onTextData, value);

		    }
		    [MethodImpl(MethodImplOptions.Synchronized)]
		    remove
		    {
		        m_onTextData = (TextDataEventHandler)Delegate.Remove(m_onTextData, value);

		    }
		}

		[SpecialName]
		protected void raise_OnTextData(object value0, TextDataEventArgs value1)
		{
		    TextDataEventHandler handler = m_onTextData;
		    if (handler != null) {
		        handler(value0, value1);
		    }

		}

		public void FireTextData(object sender, TextDataEventArgs args)
		{
		    TextDataEventHandler handler = m_onTextData;
		    if (handler != null) {
		        handler(sender, args);
		    }
		}

		// Event: OnBinaryData
		public event BinaryDataEventHandler OnBinaryData
		{
		    [MethodImpl(MethodImplOptions.Synchronized)]
		    add
		    {
		        m_onBinaryData = (BinaryDataEventHandler)Delegate.Combine(m_onBinaryData, value);

		    }
		    [MethodImpl(MethodImplOptions.Synchronized)]
		    remove
		    {
		        m_onBinaryData = (BinaryDataEventHandler)Delegate.Remove(m_onBinaryData, value);

		    }
		}

		[SpecialName]
		protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1)
		{
		    BinaryDataEventHandler handler = m_onBinaryData;
		    if (handler != null) {
		        handler(value0, value1);
		    }

		}

		public void FireBinaryData(object sender, BinaryDataEventArgs args)
		{
		    BinaryDataEventHandler handler = m_onBinaryData;
		    if (handler != null) {
		        handler(sender, args);
		    }
		}

		// Event: OnTaskCompleted
		public event TaskCompletedEventHandler OnTaskCompleted
		{
		    [MethodImpl(MethodImplOptions.Synchronized)]
		    add
		    {
		        m_onTaskCompleted = (TaskCompletedEventHandler)Delegate.Combine(m_onTaskCompleted, value);

		    }
		    [MethodImpl(MethodImplOptions.Synchronized)]
		    remove
		    {
		        m_onTaskCompleted = (TaskCompletedEventHandler)Delegate.Remove(m_onTaskCompleted, value);

		    }
		}

		[SpecialName]
		protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1)
		{
		    TaskCompletedEventHandler handler = m_onTaskCompleted;
		    if (handler != null) {
		        handler(value0, value1);
		    }

		}

		public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
		{
		    TaskCompletedEventHandler handler = m_onTaskCompleted;
		    if (handler != null) {
		        handler(sender, args);
		    }
		}
		// End of events
		public unsafe bool CloseAutoRespond 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{ 
				// Each property copies m_impl and checks it for null before calling Module1. A
				// null pointer makes the getter return false or 0, and the setter silently ignores
				// the value.
				ClsWebSocket *objPtr = m_impl;
				if (objPtr == null) {
				    return false;
				}
				return Module1.htn(m_impl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set 
			{
				ClsWebSocket *objPtr = m_impl;
				if (objPtr != null) {
					Module1.htm(m_impl, value);
				}
			}
		}

		public unsafe bool CloseReceived 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{ 
				ClsWebSocket *objPtr = m_impl;
				if (objPtr == null) {
				    return false;
				}
				return Module1.htk(m_impl);
			}
		}

		public unsafe int CloseStatusCode 
		{
			get 
			{ 
				ClsWebSocket *objPtr = m_impl;
				if (objPtr == null) {
				    return 0;
				}
				return Module1.htj(m_impl);
			}
		}

		public unsafe bool FinalFrame 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{ 
				ClsWebSocket *objPtr = m_impl;
				if (objPtr == null) {
				    return false;
				}
				return Module1.hti(m_impl);
			}
		}

		public unsafe int FrameDataLen 
		{
			get 
			{ 
				ClsWebSocket *objPtr = m_impl;
				if (objPtr == null) {
				    return 0;
				}
				return Module1.hth(m_impl);
			}
		}

		public unsafe int FrameOpcodeInt 
		{
			get 
			{ 
				ClsWebSocket *objPtr = m_impl;
				if (objPtr == null) {
				    return 0;
				}
				return Module1.htf(m_impl);
			}
		}

		public unsafe int HeartbeatMs 
		{
			get 
			{ 
				ClsWebSocket *objPtr = m_impl;
				if (objPtr == null) {
					
					return 0;
				}
				// Unlike most properties here, the heartbeat goes through Module1.atb and ata on
				// the object viewed as a ClsBase. LastMethodSuccess uses the same base view with
				// asq and asp.
				return Module1.atb((ClsBase *)m_impl);
			}
			set 
			{
				ClsWebSocket *objPtr = m_impl;
				if (objPtr != null) {
					Module1.ata((ClsBase *)m_impl, value);
				}
			}
		}

		public unsafe int IdleTimeoutMs 
		{
			get 
			{ 
				ClsWebSocket *objPtr = m_impl;
				if (objPtr == null) {
				    return 0;
				}
				return Module1.hte(m_impl);
			}
			set 
			{
				ClsWebSocket *objPtr = m_impl;
				if (objPtr != null) {
					Module1.htd(m_impl, value);
				}
			}
		}

		public unsafe bool IsConnected 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{ 
				ClsWebSocket *objPtr = m_impl;
				if (objPtr == null) {
				    return false;
				}
				return Module1.htc(m_impl);
			}
		}

		public unsafe bool LastMethodSuccess 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{ 
				ClsWebSocket *objPtr = m_impl;
				if (objPtr == null) {
				    return false;
				}
				// Read through the ClsBase view rather than a ClsWebSocket-specific routine.
				return Module1.asq((ClsBase *)m_impl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set 
			{
				ClsWebSocket *objPtr = m_impl;
				if (objPtr != null) {
					Module1.asp((ClsBase *)m_impl, value);
				}
			}
		}

		public unsafe bool NeedSendPong 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{ 
				ClsWebSocket *objPtr = m_impl;
				if (objPtr == null) {
				    return false;
				}
				return Module1.htb(m_impl);
			}
		}

		public unsafe bool PingAutoRespond 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{ 
				ClsWebSocket *objPtr = m_impl;
				if (objPtr == null) {
				    return false;
				}
				return Module1.hta(m_impl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set 
			{
				ClsWebSocket *objPtr = m_impl;
				if (objPtr != null) {
					Module1.hsz(m_impl, value);
				}
			}
		}

		public unsafe bool PongAutoConsume 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{ 
				ClsWebSocket *objPtr = m_impl;
				if (objPtr == null) {
				    return false;
				}
				return Module1.hsy(m_impl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set 
			{
				ClsWebSocket *objPtr = m_impl;
				if (objPtr != null) {
					Module1.hsx(m_impl, value);
				}
			}
		}

		public unsafe bool PongConsumed 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{ 
				ClsWebSocket *objPtr = m_impl;
				if (objPtr == null) {
				    return false;
				}
				return Module1.hsw(m_impl);
			}
		}

		public unsafe int ReadFrameFailReason 
		{
			get 
			{ 
				ClsWebSocket *objPtr = m_impl;
				if (objPtr == null) {
				    return 0;
				}
				return Module1.hsv(m_impl);
			}
		}

		// Methods
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool AddClientHeaders()
		{
		    // The lock is released by hand on each exit path, so any new early return must also
		    // call Monitor.Exit before leaving.
		    Monitor.Enter(m_lockImpl);
		    ClsWebSocket *objPtr = m_impl;
		    if (objPtr == null) {
		        Monitor.Exit(m_lockImpl);
		        return false;
		    }
		    // If the int at byte offset 688 does not equal this fixed value, the call is refused.
		    // False is returned without calling Module1 or touching offset 692.
		    if (*(int *)(((byte *)objPtr) + 688) != -1726921558) {
		        Monitor.Exit(m_lockImpl);
		        return false;
		    }
		    *(byte *)(((byte *)objPtr) + 692) = 0;
		    // The byte at offset 692 was cleared just before this call and is then set to this
		    // result, so it reads 0 after a failure and 1 after success.
		    bool bResult = Module1.hsu(m_impl);
		    *(bool *)(((byte *)m_impl) + 692) = bResult;
		    Monitor.Exit(m_lockImpl);
		    return bResult;
		}


		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool CloseConnection()
		{
		    Monitor.Enter(m_lockImpl);
		    ClsWebSocket *objPtr = m_impl;
		    if (objPtr == null) {
		        Monitor.Exit(m_lockImpl);
		        return false;
		    }
		    if (*(int *)(((byte *)objPtr) + 688) != -1726921558) {
		        Monitor.Exit(m_lockImpl);
		        return false;
		    }
		    *(byte *)(((byte *)objPtr) + 692) = 0;
		    // Follows the same sequence as AddClientHeaders, and the byte at offset 692 again ends
		    // up equal to the returned result.
		    bool bResult = Module1.hst(m_impl);
		    *(bool *)(((byte *)m_impl) + 692) = bResult;
		    Monitor.Exit(m_lockImpl);
		    return bResult;
		}


		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool LoadTaskCaller(Task task)
		{
		    // Returns false and keeps the current native object in three cases: the task is null,
		    // its pointer is null, or Module1.axj, given that pointer and 30, returns null.
		    if (task == null) {
		        return false;
		    }
		    ClsTask *ptr2 = (ClsTask *)task.getImpl();
		    if (ptr2 == null) {
		        return false;
		    }
		    ClsWebSocket *ptr3 = (ClsWebSocket *)Module1.axj(ptr2, 30u);
		    if (ptr3 == null) {
		        return false;
		    }
		    ClsWebSocket *objPtr = m_impl;
		    if (objPtr != null) {
		        // The outgoing object is passed to Module1.axi, and the incoming one to
		        // Module1.atq before it replaces m_impl, matching the atq call each constructor
		        // makes. For example, a wrapper made by the parameterless constructor points
		        // afterwards at the task's object instead of the one from hto.
		        Module1.axi((RefCountedObject *)objPtr);
		    }
		    Module1.atq((RefCountedObject *)ptr3);
		    m_impl = ptr3;
		    return true;
		}


		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool PollDataAvailable()
		{
		    Monitor.Enter(m_lockImpl);
		    ClsWebSocket *objPtr = m_impl;
		    if (objPtr == null) {
		        Monitor.Exit(m_lockImpl);
		        return false;
		    }
		    if (*(int *)(((byte *)objPtr) + 688) != -1726921558) {
		        Monitor.Exit(m_lockImpl);
		        return false;
		    }
		    *(byte *)(((byte *)objPtr) + 692) = 0;
		    // Here the byte at offset 692 is set to 1 whatever hsp returns. CloseConnection and
		    // AddClientHeaders store their result there instead.
		    bool bResult = Module1.hsp(m_impl);
		    *(byte *)(((byte *)m_impl) + 692) = 1;
		    Monitor.Exit(m_lockImpl);
		    return bResult;
		}


		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool ValidateServerHandshake()
		{
		    Monitor.Enter(m_lockImpl);
		    ClsWebSocket *objPtr = m_impl;
		    if (objPtr == null) {
		        Monitor.Exit(m_lockImpl);
		        return false;
		    }
		    if (*(int *)(((byte *)objPtr) + 688) != -1726921558) {
		        Monitor.Exit(m_lockImpl);
		        return false;
		    }
		    *(byte *)(((byte *)objPtr) + 692) = 0;
		    // The byte at offset 692 ends up equal to the returned result, as in CloseConnection.
		    bool bResult = Module1.hsf(m_impl);
		    *(bool *)(((byte *)m_impl) + 692) = bResult;
		    Monitor.Exit(m_lockImpl);
		    return bResult;
		}



		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// Dispose() passes true, so explicit disposal runs jfw, while a call with false runs
			// jfx instead.
			if (A_0) {
			    jfw();
			} else {
			    jfx();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Tells the runtime not to run a finalizer for this object once it has been disposed
			// explicitly.
			GC.SuppressFinalize(this);
		}

		// Fields
		private object m_lockImpl;
		/// <summary>
		/// Set by the constructors and replaced by LoadTaskCaller. It may be null, and every member
		/// checks for that before use.
		/// </summary>
		private unsafe ClsWebSocket *m_impl;
		/// <summary>
		/// Invocation lists for the six events; a field is null while nobody is subscribed to that
		/// event.
		/// </summary>
		private AbortCheckEventHandler m_onAbortCheck;
		private PercentDoneEventHandler m_onPercentDone;
		private ProgressInfoEventHandler m_onProgressInfo;
		private TextDataEventHandler m_onTextData;
		private BinaryDataEventHandler m_onBinaryData;
		private TaskCompletedEventHandler m_onTaskCompleted;
	}
}
