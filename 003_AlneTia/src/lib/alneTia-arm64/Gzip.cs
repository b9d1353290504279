/*
 * Wraps a native object through a reference-counted pointer and adds events, each with a public
 * Fire method that raises it to subscribers. Constructors leave m_impl holding one reference added
 * by this wrapper. Property accessors forward to native getters and setters, and they return 0 or
 * false when m_impl is null. GetDt runs under m_lockImpl and wraps a returned native date-time in
 * a new CkDateTime. LoadTaskCaller replaces m_impl with the object that a Task yields, moving the
 * wrapper's single reference to it, so later calls act on that object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.Runtime.Versioning;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Security.AccessControl;

namespace Chilkat {
	#pragma warning disable 1591

	public partial class Gzip : IDisposable {

	/// <summary>
	/// Adopts the given pointer and adds a reference when it is non-null. A null pointer stays
	/// null, and members then return defaults.
	/// </summary>
	public unsafe Gzip(void *impl)
	    {
		m_impl = (ClsGzip *)impl;
		m_lockImpl = new Object();
		ClsGzip *tmp  = (ClsGzip *)m_impl;
		if (tmp != (ClsGzip *)0) {
		    Chilkat.ChilkatApi.CkRefCountedObj_AddRef((RefCountedObject *)tmp);
		}
		// Stores the same fixed value into the shared static wakeup field as every other
		// constructor here.
		Chilkat.ChilkatApi.wakeup = 0x47;
	    }

		
	/// <summary>
	/// Creates a new native object. If the result is null, no reference is taken.
	/// </summary>
	public unsafe Gzip()
        {
		m_lockImpl = new Object();
		m_impl = Chilkat.ChilkatApi.CkGzip_Create();
		ClsGzip *tmp  = (ClsGzip *)m_impl;
		if (tmp != (ClsGzip *)0) {
		    Chilkat.ChilkatApi.CkRefCountedObj_AddRef((RefCountedObject *)tmp);
		}
		Chilkat.ChilkatApi.wakeup = 0x47;
	    }

		/// <summary>
		/// Returns the raw pointer with no reference added. LoadTaskCaller can replace m_impl, so a
		/// pointer fetched before that call may no longer be the one this wrapper uses.
		/// </summary>
		public unsafe void *getImpl() 
		{ 
		return (void *)m_impl;
	    }

		
	public bool EnableEvents
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

	public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
        // AbortCheck Event
        public event AbortCheckEventHandler OnAbortCheck;

        /// <summary>
        /// The delegate is copied into a local before the null test. That way, another thread
        /// removing the last handler between the test and the call cannot cause a null invocation.
        /// With no subscribers nothing happens, and sender and args pass through unchanged.
        /// </summary>
        public void FireAbortCheck(object sender, AbortCheckEventArgs args) {
            AbortCheckEventHandler handler = OnAbortCheck;
            if (handler != null)
                handler(sender, args);
        }
        // PercentDone Event
        public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
        public event PercentDoneEventHandler OnPercentDone;

        /// <summary>
        /// Uses the same local-copy pattern as FireAbortCheck.
        /// </summary>
        public void FirePercentDone(object sender, PercentDoneEventArgs args) {
            PercentDoneEventHandler handler = OnPercentDone;
            if (handler != null)
                handler(sender, args);
        }
        // ProgressInfo Event
        public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
        public event ProgressInfoEventHandler OnProgressInfo;

        public void FireProgressInfo(object sender, ProgressInfoEventArgs args) {
            ProgressInfoEventHandler handler = OnProgressInfo;
            if (handler != null)
                handler(sender, args);
        }
        // TextData Event
        public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
        public event TextDataEventHandler OnTextData;

        public void FireTextData(object sender, TextDataEventArgs args) {
            TextDataEventHandler handler = OnTextData;
            if (handler != null)
                handler(sender, args);
        }
        // BinaryData Event
        public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
        public event BinaryDataEventHandler OnBinaryData;

        public void FireBinaryData(object sender, BinaryDataEventArgs args) {
            BinaryDataEventHandler handler = OnBinaryData;
            if (handler != null)
                handler(sender, args);
        }
        // TaskCompleted Event
        public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
        public event TaskCompletedEventHandler OnTaskCompleted;

        public void FireTaskCompleted(object sender, TaskCompletedEventArgs args) {
            TaskCompletedEventHandler handler = OnTaskCompleted;
            if (handler != null)
                handler(sender, args);
        }
        /// <summary>
        /// Reaches the native value through the shared CkBase entry points with a ClsBase cast. A
        /// null wrapper reads false and ignores writes.
        /// </summary>
        public unsafe bool AbortCurrent {
		 get {
			ClsGzip *tmp = (ClsGzip *)m_impl;
			if (tmp == (ClsGzip *)0) {
				return false;
			}
			return Chilkat.ChilkatApi.CkBase_get_AbortCurrent((ClsBase *)tmp);
		}
		 set {
			ClsGzip *tmp = (ClsGzip *)m_impl;
			if (tmp != (ClsGzip *)0) {
				Chilkat.ChilkatApi.CkBase_put_AbortCurrent((ClsBase *)tmp,value);

		    }
		}
	}


	/// <summary>
	/// The value is passed to native code unchanged, with no range check in this wrapper. A null
	/// wrapper reads 0.
	/// </summary>
	public unsafe Int32 CompressionLevel {
		 get {
			ClsGzip *tmp = (ClsGzip *)m_impl;
			if (tmp == (ClsGzip *)0) {
				return 0;
			}
			return  (int) Chilkat.ChilkatApi.CkGzip_get_CompressionLevel(tmp);
		}
		 set {
			ClsGzip *tmp = (ClsGzip *)m_impl;
			if (tmp != (ClsGzip *)0) {
				Chilkat.ChilkatApi.CkGzip_put_CompressionLevel(tmp,value);

		    }
		}
	}


	/// <summary>
	/// Uses the shared CkBase getter and setter, as AbortCurrent does. A null wrapper reads 0.
	/// </summary>
	public unsafe Int32 HeartbeatMs {
		 get {
			ClsGzip *tmp = (ClsGzip *)m_impl;
			if (tmp == (ClsGzip *)0) {
				return 0;
			}
			return  (int) Chilkat.ChilkatApi.CkBase_get_HeartbeatMs((ClsBase *)tmp);
		}
		 set {
			ClsGzip *tmp = (ClsGzip *)m_impl;
			if (tmp != (ClsGzip *)0) {
				Chilkat.ChilkatApi.CkBase_put_HeartbeatMs((ClsBase *)tmp,value);

		    }
		}
	}


	public unsafe bool LastMethodSuccess {
		 get {
			ClsGzip *tmp = (ClsGzip *)m_impl;
			if (tmp == (ClsGzip *)0) {
				return false;
			}
			return Chilkat.ChilkatApi.CkBase_get_LastMethodSuccess((ClsBase *)tmp);
		}
		 set {
			ClsGzip *tmp = (ClsGzip *)m_impl;
			if (tmp != (ClsGzip *)0) {
				Chilkat.ChilkatApi.CkBase_put_LastMethodSuccess((ClsBase *)tmp,value);

		    }
		}
	}


	public unsafe bool UseCurrentDate {
		 get {
			ClsGzip *tmp = (ClsGzip *)m_impl;
			if (tmp == (ClsGzip *)0) {
				return false;
			}
			return Chilkat.ChilkatApi.CkGzip_get_UseCurrentDate(tmp);
		}
		 set {
			ClsGzip *tmp = (ClsGzip *)m_impl;
			if (tmp != (ClsGzip *)0) {
				Chilkat.ChilkatApi.CkGzip_put_UseCurrentDate(tmp,value);

		    }
		}
	}


	/// <summary>
	/// Returns null when m_impl is null, when the marker check fails, or when native code returns
	/// no date-time. Only the native-null case also resets m_success to false.
	/// </summary>
	public unsafe Chilkat.CkDateTime GetDt()
	    {
		ClsDateTime *retval;
            lock (m_lockImpl) {
		ClsGzip *impl = (ClsGzip *)m_impl;
		if (impl == (ClsGzip *)0) {return null;}
		if(impl->m_magic != -1726921558) {return null;}  // deleted or garbage
		impl->m_success = false;
		retval = Chilkat.ChilkatApi.CkGzip_GetDt(m_impl);
		// m_success becomes true only when a non-null date-time comes back, so a null result
		// leaves it false from the reset above.
		if (retval != (ClsDateTime *)0) {m_impl->m_success = true;}
		Chilkat.CkDateTime obj = null;
		if (retval != (ClsDateTime *)0) {obj = new Chilkat.CkDateTime((void *)retval);}
		return obj;
		}
         }
		
	/// <summary>
	/// Takes no lock. It returns false and leaves m_impl untouched when task is null, when the
	/// task's pointer is null, or when the task yields no object for the value 47.
	/// </summary>
	public unsafe bool LoadTaskCaller(Chilkat.Task task)
	    {
	    if (task == null) {return false;}
	    ClsGzip *tmpImpl;
	    ClsGzip *savedImpl;
	    ClsTask *implTask = (ClsTask *)task.getImpl();
	    if (implTask == (ClsTask *)0) { return false; }
	    tmpImpl = (ClsGzip *)Chilkat.ChilkatApi.CkTask__GetSelfObject(implTask,47);
	    if (tmpImpl == (ClsGzip *)0) { return false; }

	    // The current reference is released and the task's object gains one. The wrapper therefore
	    // still holds exactly one reference, now to the new object.
	    savedImpl = (ClsGzip *)m_impl;
	    if (savedImpl != (ClsGzip *)0) { Chilkat.ChilkatApi.CkRefCountedObj_Release((RefCountedObject *)savedImpl); }
		Chilkat.ChilkatApi.CkRefCountedObj_AddRef((RefCountedObject *)tmpImpl);
		m_impl = tmpImpl;
		return true;
	}
		[HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeImpl();
            }
            else
            {
                FinalizeImpl();
            }
        }


	/// <summary>
	/// SuppressFinalize keeps the finalizer from later running the FinalizeImpl path after this
	/// explicit dispose.
	/// </summary>
	public void Dispose()
	{
	  Dispose(true);
	  System.GC.SuppressFinalize(this);
	}



	private object m_lockImpl;
	private unsafe ClsGzip *m_impl;

	}

	#pragma warning restore 1591
}
