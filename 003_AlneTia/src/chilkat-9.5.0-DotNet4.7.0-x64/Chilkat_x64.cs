/*
 * Wraps two native objects, a compression engine and a stream, in disposable managed classes whose
 * properties and methods forward to functions on a shared native module through a raw pointer.
 * Each wrapper adds a reference on its native object when it is built. LoadTaskCaller swaps that
 * pointer for the object a task hands back, releasing the old one only after every check has
 * passed. When the pointer is null, getters return the type's default and setters do nothing, so a
 * wrapper whose native side was never created does not throw. Events are plain multicast
 * delegates, and Stream's Reset and WriteClose run their native calls under a per-instance lock.
 */
namespace Chilkat {
        public partial class Compression : System.IDisposable {
        	private object m_lockImpl;
            /// <summary>
            /// Raw pointer to the native compression object. Reference counting and the shared
            /// base-level accessors address its m_base field, not this pointer itself.
            /// </summary>
            private unsafe Chilkat.ClsCompression* m_impl;

            /// <summary>
            /// Wraps an existing native object instead of creating one. It adds its own reference
            /// rather than taking over the caller's. A null pointer is accepted and leaves every
            /// property at its default.
            /// </summary>
            public unsafe Compression( void* impl) {
                m_impl = (Chilkat.ClsCompression*)impl;
                m_lockImpl = new object();
			
				Chilkat.ClsCompression* pClsImpl = (Chilkat.ClsCompression*)this.m_impl;
				if (null != pClsImpl) {
					// The reference is taken on the embedded m_base, the same address
					// LoadTaskCaller releases and the base-level properties pass to the module.
					Chilkat.Module.CkaddRef((Chilkat.RefCountedObject*)(&pClsImpl->m_base));
				}


				// Both constructors of both classes write the same value 71 into this module-wide
				// field.
				Chilkat.Module.s_chilkatLibraryLoaded = 71;
            }

            /// <summary>
            /// Asks the module to create a new native object, then adds a reference to it, the same
            /// step the pointer-taking constructor performs.
            /// </summary>
            public unsafe Compression() {
                m_lockImpl = new object();
                Chilkat.ClsCompression* impl = Chilkat.Module.CkPrivSwitchesCreateCompression();
                this.m_impl = impl;
	
				Chilkat.ClsCompression* pClsImpl = (Chilkat.ClsCompression*)this.m_impl;
				if (null != pClsImpl) {
					Chilkat.Module.CkaddRef((Chilkat.RefCountedObject*)(&pClsImpl->m_base));
				}

				Chilkat.Module.s_chilkatLibraryLoaded = 71;

            }

			/// <summary>
			/// Returns the current pointer without adding a reference. LoadTaskCaller can replace
			/// it, so a value read before that call may no longer be the one this wrapper holds.
			/// </summary>
			public unsafe void* getImpl() {
				return (void*)m_impl;
			}


			/// <summary>
			/// The getter always reports true and the setter discards the value, so events cannot
			/// be switched off through this property.
			/// </summary>
			public bool EnableEvents {
				[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				get {
					return true;
				}


				[param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				set {
				}

			} 

			/// <summary>
			/// Handler signatures for the six events below; each receives the sender and an
			/// event-specific argument object.
			/// </summary>
			public delegate void AbortCheckEventHandler(object sender, Chilkat.AbortCheckEventArgs args);
			public delegate void BinaryDataEventHandler(object sender, Chilkat.BinaryDataEventArgs args);
			public delegate void PercentDoneEventHandler(object sender, Chilkat.PercentDoneEventArgs args);
			public delegate void ProgressInfoEventHandler(object sender, Chilkat.ProgressInfoEventArgs args);
			public delegate void TaskCompletedEventHandler(object sender, Chilkat.TaskCompletedEventArgs args);
			public delegate void TextDataEventHandler(object sender, Chilkat.TextDataEventArgs args);

			public event AbortCheckEventHandler OnAbortCheck;

			/// <summary>
			/// The delegate is copied to a local before the null check, so a handler removed on
			/// another thread between the check and the call cannot lead to invoking null.
			/// </summary>
			protected void raise_OnAbortCheck(object sender, Chilkat.AbortCheckEventArgs e) {
				AbortCheckEventHandler handler = OnAbortCheck;
				if (handler != null) {
					handler(sender, e);
				}
			}

			/// <summary>
			/// Same body as raise_OnAbortCheck but public, so code outside the class hierarchy can
			/// raise the event. Handlers run synchronously on the calling thread, and any exception
			/// they throw reaches the caller.
			/// </summary>
			public void FireAbortCheck(object sender, Chilkat.AbortCheckEventArgs e) {
				AbortCheckEventHandler handler = OnAbortCheck;
				if (handler != null) {
					handler(sender, e);
				}
			}


			public event PercentDoneEventHandler OnPercentDone;

			/// <summary>
			/// Same copy-then-check pattern as raise_OnAbortCheck; FirePercentDone below is its
			/// public twin.
			/// </summary>
			protected void raise_OnPercentDone(object sender, Chilkat.PercentDoneEventArgs e) {
				PercentDoneEventHandler handler = OnPercentDone;
				if (handler != null) {
					handler(sender, e);
				}
			}

			public void FirePercentDone(object sender, Chilkat.PercentDoneEventArgs e) {
				PercentDoneEventHandler handler = OnPercentDone;
				if (handler != null) {
					handler(sender, e);
				}
			}


			public event ProgressInfoEventHandler OnProgressInfo;

			protected void raise_OnProgressInfo(object sender, Chilkat.ProgressInfoEventArgs e) {
				ProgressInfoEventHandler handler = OnProgressInfo;
				if (handler != null) {
					handler(sender, e);
				}
			}

			public void FireProgressInfo(object sender, Chilkat.ProgressInfoEventArgs e) {
				ProgressInfoEventHandler handler = OnProgressInfo;
				if (handler != null) {
					handler(sender, e);
				}
			}


			public event TextDataEventHandler OnTextData;

			protected void raise_OnTextData(object sender, Chilkat.TextDataEventArgs e) {
				TextDataEventHandler handler = OnTextData;
				if (handler != null) {
					handler(sender, e);
				}
			}

			public void FireTextData(object sender, Chilkat.TextDataEventArgs e) {
				TextDataEventHandler handler = OnTextData;
				if (handler != null) {
					handler(sender, e);
				}
			}


			public event BinaryDataEventHandler OnBinaryData;

			protected void raise_OnBinaryData(object sender, Chilkat.BinaryDataEventArgs e) {
				BinaryDataEventHandler handler = OnBinaryData;
				if (handler != null) {
					handler(sender, e);
				}
			}

			public void FireBinaryData(object sender, Chilkat.BinaryDataEventArgs e) {
				BinaryDataEventHandler handler = OnBinaryData;
				if (handler != null) {
					handler(sender, e);
				}
			}


			public event TaskCompletedEventHandler OnTaskCompleted;

			protected void raise_OnTaskCompleted(object sender, Chilkat.TaskCompletedEventArgs e) {
				TaskCompletedEventHandler handler = OnTaskCompleted;
				if (handler != null) {
					handler(sender, e);
				}
			}

			public void FireTaskCompleted(object sender, Chilkat.TaskCompletedEventArgs e) {
				TaskCompletedEventHandler handler = OnTaskCompleted;
				if (handler != null) {
					handler(sender, e);
				}
			}

			

			/// <summary>
			/// Returns 0 and drops assignments when there is no native object; otherwise the value
			/// goes straight to the native object.
			/// </summary>
			public unsafe int DeflateLevel {
				get { return (m_impl == null) ? 0 : Chilkat.Module.Ckget_Compression_DeflateLevel(m_impl); }
				set { if (m_impl != null) Chilkat.Module.Ckput_Compression_DeflateLevel(m_impl, value); }
			}

			


			/// <summary>
			/// FirstChunk and LastChunk are plain flags stored on the native object; with no native
			/// object they read false and writes are ignored.
			/// </summary>
			public unsafe bool FirstChunk {
				[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				get { return (m_impl == null) ? default(bool) : Chilkat.Module.Ckget_Compression_FirstChunk(m_impl); }
				[param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				set { if (m_impl != null) Chilkat.Module.Ckput_Compression_FirstChunk(m_impl, value); }
			}

			


			/// <summary>
			/// The heartbeat interval belongs to the shared base part, so both accessors pass the
			/// address of m_base rather than the compression pointer.
			/// </summary>
			public unsafe int HeartbeatMs {
				get { return (m_impl == null) ? 0 : Chilkat.Module.Ckget_Base_HeartbeatMs((Chilkat.ClsBase*)(((Chilkat.ClsBase*)(&m_impl->m_base)))); }
				set { if (m_impl != null) Chilkat.Module.Ckput_Base_HeartbeatMs((Chilkat.ClsBase*)(((Chilkat.ClsBase*)(&m_impl->m_base))), value); }
			}

			


			public unsafe bool LastChunk {
				[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				get { return (m_impl == null) ? default(bool) : Chilkat.Module.Ckget_Compression_LastChunk(m_impl); }
				[param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				set { if (m_impl != null) Chilkat.Module.Ckput_Compression_LastChunk(m_impl, value); }
			}

			


			/// <summary>
			/// Success flag of the most recent native call, kept in the base part; the setter lets
			/// a caller overwrite it.
			/// </summary>
			public unsafe bool LastMethodSuccess {
				[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				get { return (m_impl == null) ? default(bool) : Chilkat.Module.CkgetbLastMethodSuccess((Chilkat.ClsBase*)(((Chilkat.ClsBase*)(&m_impl->m_base)))); }
				[param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				set { if (m_impl != null) Chilkat.Module.CkputbLastMethodSuccess((Chilkat.ClsBase*)(((Chilkat.ClsBase*)(&m_impl->m_base))),value); }
			}
	

			/// <summary>
			/// Rebinds this wrapper to an object obtained from a task. A null task, a null task
			/// pointer, or a null result from the module for the argument 51 each return false and
			/// leave m_impl untouched.
			/// </summary>
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
			public unsafe bool LoadTaskCaller(Chilkat.Task task) {
				if (task == null) {
					return false;
				}

				Chilkat.ClsTask* retValTaskImpl = (Chilkat.ClsTask*)(task.getImpl());
				if (null == retValTaskImpl) {
					return false;
				}

				Chilkat.ClsBase* pTaskBase = Chilkat.Module.CkACTask_x_getObject(retValTaskImpl, 51);
				if (null == pTaskBase) {
					return false;
				}
				// The returned base pointer is moved back 688 bytes before being treated as a
				// compression object, and the code later takes m_base from that result. This
				// offset and the native type's layout must agree.
				Chilkat.ClsCompression* pTaskCaller = (Chilkat.ClsCompression*)((byte*)pTaskBase - 688);

				// Release the existing impl (if any)...
				{
					// The old object is released only here, after every check has passed, so a
					// false return never drops the current reference.
					Chilkat.ClsCompression* __pCurImpl = ((Chilkat.ClsCompression*)this.m_impl);
					if (null != __pCurImpl) {
						Chilkat.Module.CkAutoRelease((Chilkat.RefCountedObject*)(&__pCurImpl->m_base));
					}
				}
				
				
				Chilkat.ClsBase* pClsBase_pTaskCaller = &((Chilkat.ClsCompression*)pTaskCaller)->m_base;
				// The reference is added before the pointer is stored, so the wrapper holds a
				// reference on the new object just as the constructors do.
				Chilkat.Module.CkaddRef((Chilkat.RefCountedObject*)pClsBase_pTaskCaller);
				this.m_impl = ((Chilkat.ClsCompression*)pTaskCaller);
				
				
				return true;
			}

			#region IDisposable Members

			/// <summary>
			/// Calls Chilkat_Dispose when disposing is true and Chilkat_Finalize otherwise. The
			/// attribute allows the method to handle corrupted-state exceptions raised from native
			/// code.
			/// </summary>
			[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
			protected virtual void Dispose(bool disposing) {
				if (disposing) {
					// Cleanup any managed objects this object references.
					this.Chilkat_Dispose();
				}
				else {
					this.Chilkat_Finalize();
				}
			}

			/// <summary>
			/// Runs Dispose(true), then removes the object from the finalization queue.
			/// </summary>
			public void Dispose()
			{
				Dispose(true);

				// Take this object off the finalization queue because the managed and unmanaged resources have been cleaned up.
				System.GC.SuppressFinalize(this);
			}

			#endregion
		}
		///////////////////////////////////////////////////////////////////////////////////
		///////////////////////////////////////////////////////////////////////////////////
		public partial class Stream : System.IDisposable {
        	private object m_lockImpl;
            /// <summary>
            /// Unlike Compression, the stream pointer is cast directly to the base and
            /// reference-counted types with no m_base step. Keep that difference when moving code
            /// between the two classes.
            /// </summary>
            private unsafe Chilkat.ClsStream* m_impl;

            /// <summary>
            /// Wraps an existing native stream and adds its own reference to it. A null pointer is
            /// accepted and leaves the wrapper inert.
            /// </summary>
            public unsafe Stream( void* impl) {
                m_impl = (Chilkat.ClsStream*)impl;
                m_lockImpl = new object();
			
				Chilkat.ClsStream* pClsImpl = (Chilkat.ClsStream*)this.m_impl;
				if (null != pClsImpl) {
					Chilkat.Module.CkaddRef((Chilkat.RefCountedObject*)pClsImpl);
				}


				Chilkat.Module.s_chilkatLibraryLoaded = 71;
            }

            /// <summary>
            /// Creates a new native stream through the module, then adds the wrapper's own
            /// reference to it.
            /// </summary>
            public unsafe Stream() {
                m_lockImpl = new object();
                Chilkat.ClsStream* impl = Chilkat.Module.CkPrivSwitchesCreateStream();
                this.m_impl = impl;
	
				Chilkat.ClsStream* pClsImpl = (Chilkat.ClsStream*)this.m_impl;
				if (null != pClsImpl) {
					Chilkat.Module.CkaddRef((Chilkat.RefCountedObject*)pClsImpl);
				}

				Chilkat.Module.s_chilkatLibraryLoaded = 71;

            }

			/// <summary>
			/// Returns the current pointer without adding a reference; LoadTaskCaller can change it
			/// later.
			/// </summary>
			public unsafe void* getImpl() {
				return (void*)m_impl;
			}


			/// <summary>
			/// Always reports true and ignores assignments, exactly as in Compression.
			/// </summary>
			public bool EnableEvents {
				[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				get {
					return true;
				}


				[param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				set {
				}

			} 

			public delegate void AbortCheckEventHandler(object sender, Chilkat.AbortCheckEventArgs args);
			public delegate void BinaryDataEventHandler(object sender, Chilkat.BinaryDataEventArgs args);
			public delegate void PercentDoneEventHandler(object sender, Chilkat.PercentDoneEventArgs args);
			public delegate void ProgressInfoEventHandler(object sender, Chilkat.ProgressInfoEventArgs args);
			public delegate void TaskCompletedEventHandler(object sender, Chilkat.TaskCompletedEventArgs args);
			public delegate void TextDataEventHandler(object sender, Chilkat.TextDataEventArgs args);

			public event AbortCheckEventHandler OnAbortCheck;

			/// <summary>
			/// Copies the delegate before the null check, so a concurrent unsubscribe cannot lead
			/// to invoking null; FireAbortCheck below is the public twin.
			/// </summary>
			protected void raise_OnAbortCheck(object sender, Chilkat.AbortCheckEventArgs e) {
				AbortCheckEventHandler handler = OnAbortCheck;
				if (handler != null) {
					handler(sender, e);
				}
			}

			public void FireAbortCheck(object sender, Chilkat.AbortCheckEventArgs e) {
				AbortCheckEventHandler handler = OnAbortCheck;
				if (handler != null) {
					handler(sender, e);
				}
			}


			/// <summary>
			/// The remaining events follow the same pattern: a public event plus a protected raise
			/// method and a public Fire method with identical bodies.
			/// </summary>
			public event PercentDoneEventHandler OnPercentDone;

			protected void raise_OnPercentDone(object sender, Chilkat.PercentDoneEventArgs e) {
				PercentDoneEventHandler handler = OnPercentDone;
				if (handler != null) {
					handler(sender, e);
				}
			}

			public void FirePercentDone(object sender, Chilkat.PercentDoneEventArgs e) {
				PercentDoneEventHandler handler = OnPercentDone;
				if (handler != null) {
					handler(sender, e);
				}
			}


			public event ProgressInfoEventHandler OnProgressInfo;

			protected void raise_OnProgressInfo(object sender, Chilkat.ProgressInfoEventArgs e) {
				ProgressInfoEventHandler handler = OnProgressInfo;
				if (handler != null) {
					handler(sender, e);
				}
			}

			public void FireProgressInfo(object sender, Chilkat.ProgressInfoEventArgs e) {
				ProgressInfoEventHandler handler = OnProgressInfo;
				if (handler != null) {
					handler(sender, e);
				}
			}


			public event TextDataEventHandler OnTextData;

			protected void raise_OnTextData(object sender, Chilkat.TextDataEventArgs e) {
				TextDataEventHandler handler = OnTextData;
				if (handler != null) {
					handler(sender, e);
				}
			}

			public void FireTextData(object sender, Chilkat.TextDataEventArgs e) {
				TextDataEventHandler handler = OnTextData;
				if (handler != null) {
					handler(sender, e);
				}
			}


			public event BinaryDataEventHandler OnBinaryData;

			protected void raise_OnBinaryData(object sender, Chilkat.BinaryDataEventArgs e) {
				BinaryDataEventHandler handler = OnBinaryData;
				if (handler != null) {
					handler(sender, e);
				}
			}

			public void FireBinaryData(object sender, Chilkat.BinaryDataEventArgs e) {
				BinaryDataEventHandler handler = OnBinaryData;
				if (handler != null) {
					handler(sender, e);
				}
			}


			public event TaskCompletedEventHandler OnTaskCompleted;

			protected void raise_OnTaskCompleted(object sender, Chilkat.TaskCompletedEventArgs e) {
				TaskCompletedEventHandler handler = OnTaskCompleted;
				if (handler != null) {
					handler(sender, e);
				}
			}

			public void FireTaskCompleted(object sender, Chilkat.TaskCompletedEventArgs e) {
				TaskCompletedEventHandler handler = OnTaskCompleted;
				if (handler != null) {
					handler(sender, e);
				}
			}

			

			/// <summary>
			/// Base-level flag reached by casting m_impl straight to the base type. The setter is
			/// the only writable flag in the read-side group that follows.
			/// </summary>
			public unsafe bool AbortCurrent {
				[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				get { return (m_impl == null) ? default(bool) : Chilkat.Module.Ckget_Stream_AbortCurrent((Chilkat.ClsBase*)(((Chilkat.ClsBase*)m_impl))); }
				[param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				set { if (m_impl != null) Chilkat.Module.Ckput_Stream_AbortCurrent((Chilkat.ClsBase*)(((Chilkat.ClsBase*)m_impl)), value); }
			}

			


			/// <summary>
			/// CanRead, CanWrite, DataAvailable, EndOfStream and IsWriteClosed are read-only
			/// queries of the native stream, and each reads false when there is no native object.
			/// </summary>
			public unsafe bool CanRead {
				[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				get { return (m_impl == null) ? default(bool) : Chilkat.Module.Ckget_Stream_CanRead((Chilkat.ClsStream*)m_impl); }
			}

			


			public unsafe bool CanWrite {
				[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				get { return (m_impl == null) ? default(bool) : Chilkat.Module.Ckget_Stream_CanWrite((Chilkat.ClsStream*)m_impl); }
			}

			


			public unsafe bool DataAvailable {
				[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				get { return (m_impl == null) ? default(bool) : Chilkat.Module.Ckget_Stream_DataAvailable((Chilkat.ClsStream*)m_impl); }
			}

			


			/// <summary>
			/// Read and written on the native stream; it reads 0 when there is no native object.
			/// </summary>
			public unsafe int DefaultChunkSize {
				get { return (m_impl == null) ? 0 : Chilkat.Module.Ckget_Stream_DefaultChunkSize((Chilkat.ClsStream*)m_impl); }
				set { if (m_impl != null) Chilkat.Module.Ckput_Stream_DefaultChunkSize((Chilkat.ClsStream*)m_impl, value); }
			}

			


			public unsafe bool EndOfStream {
				[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				get { return (m_impl == null) ? default(bool) : Chilkat.Module.Ckget_Stream_EndOfStream((Chilkat.ClsStream*)m_impl); }
			}

			


			/// <summary>
			/// Base-level setting reached by casting m_impl to the base type, where Compression
			/// uses the address of m_base.
			/// </summary>
			public unsafe int HeartbeatMs {
				get { return (m_impl == null) ? 0 : Chilkat.Module.Ckget_Base_HeartbeatMs((Chilkat.ClsBase*)(((Chilkat.ClsBase*)m_impl))); }
				set { if (m_impl != null) Chilkat.Module.Ckput_Base_HeartbeatMs((Chilkat.ClsBase*)(((Chilkat.ClsBase*)m_impl)), value); }
			}

			


			public unsafe bool IsWriteClosed {
				[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				get { return (m_impl == null) ? default(bool) : Chilkat.Module.Ckget_Stream_IsWriteClosed((Chilkat.ClsStream*)m_impl); }
			}

			


			/// <summary>
			/// Success flag of the last native call on this stream, stored in the base part.
			/// </summary>
			public unsafe bool LastMethodSuccess {
				[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				get { return (m_impl == null) ? default(bool) : Chilkat.Module.CkgetbLastMethodSuccess((Chilkat.ClsBase*)(((Chilkat.ClsBase*)m_impl))); }
				[param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				set { if (m_impl != null) Chilkat.Module.CkputbLastMethodSuccess((Chilkat.ClsBase*)(((Chilkat.ClsBase*)m_impl)),value); }
			}
	

			/// <summary>
			/// Length is the 64-bit accessor and Length32 the int accessor. Each calls its own
			/// native getter and setter, and both read 0 when there is no native object.
			/// </summary>
			public unsafe long Length {
				get { return (m_impl == null) ? 0 : Chilkat.Module.Ckget_Stream_Length((Chilkat.ClsStream*)m_impl); }
				set { if (m_impl != null) Chilkat.Module.Ckput_Stream_Length((Chilkat.ClsStream*)m_impl, value); }
			}

			


			public unsafe int Length32 {
				get { return (m_impl == null) ? 0 : Chilkat.Module.Ckget_Stream_Length32((Chilkat.ClsStream*)m_impl); }
				set { if (m_impl != null) Chilkat.Module.Ckput_Stream_Length32((Chilkat.ClsStream*)m_impl, value); }
			}

			


			/// <summary>
			/// NumReceived and NumSent are read-only 64-bit counters on the native stream; both
			/// read 0 with no native object.
			/// </summary>
			public unsafe long NumReceived {
				get { return (m_impl == null) ? 0 : Chilkat.Module.Ckget_Stream_NumReceived((Chilkat.ClsStream*)m_impl); }
			}

			


			public unsafe long NumSent {
				get { return (m_impl == null) ? 0 : Chilkat.Module.Ckget_Stream_NumSent((Chilkat.ClsStream*)m_impl); }
			}

			


			/// <summary>
			/// Numeric codes from the native side. With no native object they read 0, so a 0 here
			/// does not by itself show whether a native stream exists.
			/// </summary>
			public unsafe int ReadFailReason {
				get { return (m_impl == null) ? 0 : Chilkat.Module.Ckget_Stream_ReadFailReason((Chilkat.ClsStream*)m_impl); }
			}

			


			/// <summary>
			/// ReadTimeoutMs and WriteTimeoutMs are forwarded unchanged; writes are ignored when
			/// there is no native object.
			/// </summary>
			public unsafe int ReadTimeoutMs {
				get { return (m_impl == null) ? 0 : Chilkat.Module.Ckget_Stream_ReadTimeoutMs((Chilkat.ClsStream*)m_impl); }
				set { if (m_impl != null) Chilkat.Module.Ckput_Stream_ReadTimeoutMs((Chilkat.ClsStream*)m_impl, value); }
			}

			


			/// <summary>
			/// Flag stored on the native stream; it reads false and ignores writes when m_impl is
			/// null.
			/// </summary>
			public unsafe bool SinkFileAppend {
				[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				get { return (m_impl == null) ? default(bool) : Chilkat.Module.Ckget_Stream_SinkFileAppend((Chilkat.ClsStream*)m_impl); }
				[param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				set { if (m_impl != null) Chilkat.Module.Ckput_Stream_SinkFileAppend((Chilkat.ClsStream*)m_impl, value); }
			}

			


			/// <summary>
			/// SourceFilePart and SourceFilePartSize are int values forwarded to the native stream,
			/// reading 0 with no native object.
			/// </summary>
			public unsafe int SourceFilePart {
				get { return (m_impl == null) ? 0 : Chilkat.Module.Ckget_Stream_SourceFilePart((Chilkat.ClsStream*)m_impl); }
				set { if (m_impl != null) Chilkat.Module.Ckput_Stream_SourceFilePart((Chilkat.ClsStream*)m_impl, value); }
			}

			


			public unsafe int SourceFilePartSize {
				get { return (m_impl == null) ? 0 : Chilkat.Module.Ckget_Stream_SourceFilePartSize((Chilkat.ClsStream*)m_impl); }
				set { if (m_impl != null) Chilkat.Module.Ckput_Stream_SourceFilePartSize((Chilkat.ClsStream*)m_impl, value); }
			}

			


			/// <summary>
			/// Flag forwarded to the native stream, with the same null handling as the other flags.
			/// </summary>
			public unsafe bool StringBom {
				[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				get { return (m_impl == null) ? default(bool) : Chilkat.Module.Ckget_Stream_StringBom((Chilkat.ClsStream*)m_impl); }
				[param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
				set { if (m_impl != null) Chilkat.Module.Ckput_Stream_StringBom((Chilkat.ClsStream*)m_impl, value); }
			}

			


			/// <summary>
			/// Read-only code from the native stream, reading 0 when there is no native object.
			/// </summary>
			public unsafe int WriteFailReason {
				get { return (m_impl == null) ? 0 : Chilkat.Module.Ckget_Stream_WriteFailReason((Chilkat.ClsStream*)m_impl); }
			}

			


			public unsafe int WriteTimeoutMs {
				get { return (m_impl == null) ? 0 : Chilkat.Module.Ckget_Stream_WriteTimeoutMs((Chilkat.ClsStream*)m_impl); }
				set { if (m_impl != null) Chilkat.Module.Ckput_Stream_WriteTimeoutMs((Chilkat.ClsStream*)m_impl, value); }
			}

			


			/// <summary>
			/// Same rebinding steps as Compression.LoadTaskCaller, but it asks the module with the
			/// argument 35. Each null check returns false before the current reference is touched.
			/// </summary>
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
			public unsafe bool LoadTaskCaller(Chilkat.Task task) {
				if (task == null) {
					return false;
				}

				Chilkat.ClsTask* retValTaskImpl = (Chilkat.ClsTask*)(task.getImpl());
				if (null == retValTaskImpl) {
					return false;
				}

				// The returned pointer is used as the stream object directly, with no offset
				// adjustment, unlike the compression version.
				Chilkat.ClsStream* pTaskCaller = (Chilkat.ClsStream*)Chilkat.Module.CkACTask_x_getObject(retValTaskImpl, 35);
				if (null == pTaskCaller) {
					return false;
				}

				// Release the existing impl (if any)...
				
				
				{
					// The old reference is released only after the new pointer is known to be
					// non-null.
					Chilkat.ClsStream* __pCurImpl = ((Chilkat.ClsStream*)this.m_impl);
					if (null != __pCurImpl) {
						Chilkat.Module.CkAutoRelease((Chilkat.RefCountedObject*)__pCurImpl);
					}
				}
				
				
				Chilkat.ClsBase* pClsBase_pTaskCaller = ((Chilkat.ClsBase*)pTaskCaller);
				Chilkat.Module.CkaddRef((Chilkat.RefCountedObject*)pClsBase_pTaskCaller);
				this.m_impl = ((Chilkat.ClsStream*)pTaskCaller);
				
				
				return true;
			}
			
			/// <summary>
			/// Takes the per-instance lock, then returns without calling native code if m_impl is
			/// null or its m_alive field does not equal -1726921558. WriteClose uses the same
			/// guard.
			/// </summary>
			unsafe public void Reset() {
				System.Threading.Monitor.Enter(m_lockImpl);
				if (null == m_impl) {
					// Every early return exits the monitor itself, because the lock is entered and
					// exited by hand rather than through a lock statement.
					System.Threading.Monitor.Exit(m_lockImpl);
					return;
				}
				if (m_impl->m_alive != -1726921558) {
					System.Threading.Monitor.Exit(m_lockImpl);
					return;
				}
				// m_inCount is set to 0 before the native reset and back to 1 after it.
				m_impl->m_inCount = 0;

				Chilkat.Module.Ckreset_Stream(this.m_impl);

				m_impl->m_inCount = 1;
				System.Threading.Monitor.Exit(m_lockImpl);
			}
			
			/// <summary>
			/// Returns false, without calling native code, when m_impl is null or m_alive does not
			/// hold the expected constant. Otherwise it returns the native result.
			/// </summary>
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I1)]
			unsafe public bool WriteClose() {
				System.Threading.Monitor.Enter(m_lockImpl);
				if (null == m_impl) {
					System.Threading.Monitor.Exit(m_lockImpl);
					return false;
				}
				if (m_impl->m_alive != -1726921558) {
					System.Threading.Monitor.Exit(m_lockImpl);
					return false;
				}
				// m_inCount is 0 during the native call and is set back to 1 only when the call
				// succeeds; on failure it stays 0.
				m_impl->m_inCount = 0;

				bool ret = Chilkat.Module.Ckmtd_WriteClose(this.m_impl);

				if (ret) {
					m_impl->m_inCount = 1;
				}
				else {
					m_impl->m_inCount = 0;
				}
				// Every path, including both guard exits, releases the monitor before returning.
				System.Threading.Monitor.Exit(m_lockImpl);
				return ret;
			}
			

			#region IDisposable Members

			/// <summary>
			/// Calls Chilkat_Dispose for an explicit dispose and Chilkat_Finalize otherwise. The
			/// attribute allows corrupted-state exceptions from native code to be handled in this
			/// method.
			/// </summary>
			[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
			protected virtual void Dispose(bool disposing) {
				if (disposing) {
					// Cleanup any managed objects this object references.
					this.Chilkat_Dispose();
				}
				else {
					this.Chilkat_Finalize();
				}
			}

			/// <summary>
			/// Runs Dispose(true), then takes the object off the finalization queue.
			/// </summary>
			public void Dispose()
			{
				Dispose(true);

				// Take this object off the finalization queue because the managed and unmanaged resources have been cleaned up.
				System.GC.SuppressFinalize(this);
			}

			#endregion
		}
}
