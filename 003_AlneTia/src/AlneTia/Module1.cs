/*
 * Defines event-argument classes that carry a progress percentage, name/value progress pairs,
 * text, binary payloads and a finished task, along with a wrapper class Ai around a native ClsAi
 * pointer and CkMarshal helpers that move data between managed and unmanaged memory. Each
 * event-args constructor copies native strings or bytes into managed fields through CkMarshal, so
 * no object holds on to the native buffers afterward. Ai gets or receives a native pointer and
 * hands it to Module1 functions for every property. Its three blocking methods take a per-instance
 * lock, check a value at a fixed offset in the native object, and clear a flag byte for the length
 * of the native call. Ai events run only when outside code calls a Fire method or a derived class
 * calls a raise_ method.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat
{
    /// <summary>
    /// Summary description for PercentDoneEventArgs.
    /// </summary>
    public class PercentDoneEventArgs : EventArgs, IDisposable
    {
        /// <summary>
        /// Stores pctDone as given, with no range check. Abort starts false, so nothing asks to
        /// stop unless a handler sets it.
        /// </summary>
        public PercentDoneEventArgs(int pctDone)
        {
            m_percentDone = pctDone;
            m_abort = false;
        }
        
        public int PercentDone
        {
            get { return m_percentDone; }
        }
        
        /// <summary>
        /// The setter only stores the flag here. Whether anything stops depends on the code that
        /// raised the event and reads Abort back afterward.
        /// </summary>
        public bool Abort
        {
            get { return m_abort; }
            set { m_abort = value; }
        }
        
	    /// <summary>
	    /// Dispose() is the only caller shown, and it passes true. ReleaseManagedResources has an
	    /// empty body, so disposing releases nothing this class holds.
	    /// </summary>
	    protected virtual void Dispose(bool disposing)
	    {
		    if (disposing)
		    {
			    ReleaseManagedResources();
		    }
	    }
		
	    private void ReleaseManagedResources()
	    {
	    }
	    		
	    public void Dispose()
	    {
		    Dispose(true);
		    GC.SuppressFinalize(this);
	    }
	    		
		
	    private int m_percentDone;
	    private bool m_abort;
	    
    }
    // End of class PercentDoneEventArgs
    
    // ------------------------------------------------------------------------
    // ------------------------------------------------------------------------
    /// <summary>
    /// Summary description for ProgressInfoEventArgs.
    /// </summary>
    public class ProgressInfoEventArgs : EventArgs, IDisposable
    {
        /// <summary>
        /// Both native strings are converted to managed strings at once, so the object keeps no
        /// pointer into native memory after construction.
        /// </summary>
        public unsafe ProgressInfoEventArgs(sbyte *name,sbyte *value)
        {
            m_name = CkMarshal.Utf8ToString(name);
            m_value = CkMarshal.Utf8ToString(value);
        }
        
        public string Name
        {
            get { return m_name; }
        }
        
        public string Value
        {
            get { return m_value; }
        }
        
	    protected virtual void Dispose(bool disposing)
	    {
		    if (disposing)
		    {
			    ReleaseManagedResources();
		    }
	    }
		
	    private void ReleaseManagedResources()
	    {
	    }
	    		
	    public void Dispose()
	    {
		    Dispose(true);
		    GC.SuppressFinalize(this);
	    }
	    		
		
	    private string m_name;
	    private string m_value;
	    
    }
    // End of class ProgressInfoEventArgs
    
    // ------------------------------------------------------------------------
    // ------------------------------------------------------------------------
    /// <summary>
    /// Summary description for TextDataEventArgs.
    /// </summary>
    public class TextDataEventArgs : EventArgs, IDisposable
    {
        /// <summary>
        /// Converts the native text to a managed string as soon as the object is built. Data
        /// returns that copy every time.
        /// </summary>
        public unsafe TextDataEventArgs(sbyte *data)
        {
            m_data = CkMarshal.Utf8ToString(data);
        }
        
        public string Data
        {
            get { return m_data; }
        }
        
	    protected virtual void Dispose(bool disposing)
	    {
		    if (disposing)
		    {
			    ReleaseManagedResources();
		    }
	    }
		
	    private void ReleaseManagedResources()
	    {
	    }
	    		
	    public void Dispose()
	    {
		    Dispose(true);
		    GC.SuppressFinalize(this);
	    }
	    		
		
	    private string m_data;
	    
    }
    // End of class TextDataEventArgs
    
    // ------------------------------------------------------------------------
    // ------------------------------------------------------------------------
    /// <summary>
    /// Summary description for BinaryDataEventArgs.
    /// </summary>
    public class BinaryDataEventArgs : EventArgs, IDisposable
    {
        /// <summary>
        /// length is cast to int without a check, so a uint above int.MaxValue arrives negative,
        /// and the array allocation inside UnmanagedToManaged then throws.
        /// </summary>
        public unsafe BinaryDataEventArgs(byte*data, uint length)
        {
            // A zero length or a null pointer gives an empty array, never null. Any other value
            // gives a fresh copy of that many bytes.
            m_data = CkMarshal.UnmanagedToManaged(data, (int)length);
        }
        
        public byte[] Data
        {
            get { return m_data; }
        }
        
	    protected virtual void Dispose(bool disposing)
	    {
		    if (disposing)
		    {
			    ReleaseManagedResources();
		    }
	    }
		
	    private void ReleaseManagedResources()
	    {
	    }
	    		
	    public void Dispose()
	    {
		    Dispose(true);
		    GC.SuppressFinalize(this);
	    }
	    		
		
	    private byte[] m_data;
	    
    }
    // End of class BinaryDataEventArgs
    
    // ------------------------------------------------------------------------
    // ------------------------------------------------------------------------
    /// <summary>
    /// Summary description for TaskCompletedEventArgs.
    /// </summary>
    public class TaskCompletedEventArgs : EventArgs, IDisposable
    {
        /// <summary>
        /// Keeps the task reference as it is passed. Disposing these args does not dispose the
        /// task.
        /// </summary>
        public TaskCompletedEventArgs(Task task)
        {
            m_task = task;
        }
        
        public Task Task
        {
            get { return m_task; }
        }
        
	    protected virtual void Dispose(bool disposing)
	    {
		    if (disposing)
		    {
			    ReleaseManagedResources();
		    }
	    }
		
	    private void ReleaseManagedResources()
	    {
	    }
	    		
	    public void Dispose()
	    {
		    Dispose(true);
		    GC.SuppressFinalize(this);
	    }
	    		
		
	    private Task m_task;
	    
    }
    // End of class TaskCompletedEventArgs
    
    // ------------------------------------------------------------------------
    // ------------------------------------------------------------------------
    // ------------------------------------------------------------------------
    // ------------------------------------------------------------------------
    // ------------------------------------------------------------------------
    // ------------------------------------------------------------------------
    /// <summary>
    /// Summary description for Ai.
    /// </summary>
    public partial class Ai : IDisposable
    {
        /// <summary>
        /// The blocking methods read a 32-bit value at this byte offset in the native object. They
        /// call into Module1 only if it equals ObjectCheckValue.
        /// </summary>
        private const int ObjectCheckOffset = 688;
        /// <summary>
        /// unchecked is needed because the literal is larger than int.MaxValue. The cast keeps the
        /// same 32-bit pattern as a negative int.
        /// </summary>
        private const int ObjectCheckValue = unchecked((int)0x991144AA);
        /// <summary>
        /// The byte at this offset is set to 0 right before a blocking native call and set again
        /// once the call returns.
        /// </summary>
        private const int ActiveFlagOffset = 692;
        
        /// <summary>
        /// Serializes InputClear, PollAi and SleepMs on one instance. The property accessors do not
        /// take this lock.
        /// </summary>
        private object m_lockImpl;
        /// <summary>
        /// Can be null when the native side returns no object. Every member checks for null first
        /// and falls back to a default instead of dereferencing.
        /// </summary>
        private unsafe ClsAi* m_impl;
        
        public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
        public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
        public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
        public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
        public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
        public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
        /// <summary>
        /// Wraps a pointer made elsewhere. A non-null pointer is passed to Module1.atq, just as in
        /// the parameterless constructor, and both constructors set Module1.so to the same value.
        /// </summary>
        public unsafe Ai(void* impl)
        {
            m_impl = (ClsAi*)impl;
            m_lockImpl = new object();
            if (m_impl != null) Module1.atq((RefCountedObject*)m_impl);
            Module1.so = 71;
        }
        
        public unsafe Ai()
        {
            m_lockImpl = new object();
            // Module1.atr supplies the native object here. If it returns null, the properties give
            // false or 0, setters are ignored, and the blocking methods return at once.
            m_impl = Module1.atr();
            if (m_impl != null) Module1.atq((RefCountedObject*)m_impl);
            Module1.so = 71;
        }
        
        /// <summary>
        /// Returns the stored pointer itself, not a copy. It stays tied to this wrapper's lifetime.
        /// </summary>
        public unsafe void *getImpl()
        {
            return m_impl;
        }
        
        /// <summary>
        /// Always reads true, and the setter drops its value, so events cannot be turned off
        /// through this property.
        /// </summary>
        public bool EnableEvents
        {
            get { return true; }
            set {}
        }
        
        public event AbortCheckEventHandler OnAbortCheck;
        
        /// <summary>
        /// raise_ and Fire do the same thing: invoke the handlers if any are attached. Raising an
        /// event with no subscribers does nothing.
        /// </summary>
        protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1)
        {
            if (OnAbortCheck != null) OnAbortCheck(value0, value1);
        }
        
        /// <summary>
        /// Public so outside code, such as native callback glue, can deliver an abort check through
        /// this instance's subscribers.
        /// </summary>
        public void FireAbortCheck(object sender, AbortCheckEventArgs args)
        {
            if (OnAbortCheck != null) OnAbortCheck(sender, args);
        }
        
        public event PercentDoneEventHandler OnPercentDone;
        
        protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1)
        {
            if (OnPercentDone != null) OnPercentDone(value0, value1);
        }
        
        public void FirePercentDone(object sender, PercentDoneEventArgs args)
        {
            if (OnPercentDone != null) OnPercentDone(sender, args);
        }
        
        public event ProgressInfoEventHandler OnProgressInfo;
        
        protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1)
        {
            if (OnProgressInfo != null) OnProgressInfo(value0, value1);
        }
        
        public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
        {
            if (OnProgressInfo != null) OnProgressInfo(sender, args);
        }
        
        public event TextDataEventHandler OnTextData;
        
        protected void raise_OnTextData(object value0, TextDataEventArgs value1)
        {
            if (OnTextData != null) OnTextData(value0, value1);
        }
        
        public void FireTextData(object sender, TextDataEventArgs args)
        {
            if (OnTextData != null) OnTextData(sender, args);
        }
        
        public event BinaryDataEventHandler OnBinaryData;
        
        protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1)
        {
            if (OnBinaryData != null) OnBinaryData(value0, value1);
        }
        
        public void FireBinaryData(object sender, BinaryDataEventArgs args)
        {
            if (OnBinaryData != null) OnBinaryData(sender, args);
        }
        
        public event TaskCompletedEventHandler OnTaskCompleted;
        
        protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1)
        {
            if (OnTaskCompleted != null) OnTaskCompleted(value0, value1);
        }
        
        public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
        {
            if (OnTaskCompleted != null) OnTaskCompleted(sender, args);
        }
        
        /// <summary>
        /// All the properties share one pattern: a null m_impl reads as false or 0, and setters are
        /// skipped. Some pass the pointer as ClsBase and others as ClsAi.
        /// </summary>
        public unsafe bool EnableSecrets
        {
            get {
     if (m_impl == null) { return false; }
     return Module1.atg((ClsBase *)m_impl);
     
            }
            
            set {
     if (m_impl != null) { Module1.atf((ClsBase *)m_impl, value); }
     
            }
        }
        
        public unsafe bool FullTranscript
        {
            get {
     if (m_impl == null) { return false; }
     return Module1.ate((ClsAi *)m_impl);
     
            }
            
            set {
     if (m_impl != null) { Module1.atd((ClsAi *)m_impl, value); }
     
            }
        }
        
        /// <summary>
        /// Read-only. It has no setter, unlike most of the flags around it.
        /// </summary>
        public unsafe bool HasFunctionCalls
        {
            get {
     if (m_impl == null) { return false; }
     return Module1.atc((ClsAi *)m_impl);
     
            }
            
        }
        
        public unsafe int HeartbeatMs
        {
            get {
     if (m_impl == null) { return 0; }
     return Module1.atb((ClsBase *)m_impl);
     
            }
            
            set {
     if (m_impl != null) { Module1.ata((ClsBase *)m_impl, value); }
     
            }
        }
        
        public unsafe bool HostedConvo
        {
            get {
     if (m_impl == null) { return false; }
     return Module1.asz((ClsAi *)m_impl);
     
            }
            
            set {
     if (m_impl != null) { Module1.asy((ClsAi *)m_impl, value); }
     
            }
        }
        
        public unsafe int IdleTimeoutMs
        {
            get {
     if (m_impl == null) { return 0; }
     return Module1.asx((ClsAi *)m_impl);
     
            }
            
            set {
     if (m_impl != null) { Module1.asw((ClsAi *)m_impl, value); }
     
            }
        }
        
        public unsafe int JsToolTimeout
        {
            get {
     if (m_impl == null) { return 0; }
     return Module1.asv((ClsAi *)m_impl);
     
            }
            
            set {
     if (m_impl != null) { Module1.asu((ClsAi *)m_impl, value); }
     
            }
        }
        
        /// <summary>
        /// Settable as well as readable, so callers can reset the stored success flag.
        /// </summary>
        public unsafe bool LastMethodSuccess
        {
            get {
     if (m_impl == null) { return false; }
     return Module1.asq((ClsBase *)m_impl);
     
            }
            
            set {
     if (m_impl != null) { Module1.asp((ClsBase *)m_impl, value); }
     
            }
        }
        
        public unsafe bool LastResponseRefused
        {
            get {
     if (m_impl == null) { return false; }
     return Module1.aso((ClsAi *)m_impl);
     
            }
            
        }
        
        public unsafe int ResponseStatusCode
        {
            get {
     if (m_impl == null) { return 0; }
     return Module1.asi((ClsAi *)m_impl);
     
            }
            
        }
        
        public unsafe bool Streaming
        {
            get {
     if (m_impl == null) { return false; }
     return Module1.asf((ClsAi *)m_impl);
     
            }
            
            set {
     if (m_impl != null) { Module1.ase((ClsAi *)m_impl, value); }
     
            }
        }
        
        /// <summary>
        /// Returns without doing anything if the pointer is null or the check value does not match.
        /// Callers get no sign of which case occurred.
        /// </summary>
        public unsafe void InputClear()
        {
     System.Threading.Monitor.Enter(m_lockImpl);
     if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return; }
     // Reads four bytes at ObjectCheckOffset and compares them with the expected constant before
     // any write into the native object.
     if (*(int*)((byte*)m_impl + ObjectCheckOffset) != ObjectCheckValue) { System.Threading.Monitor.Exit(m_lockImpl); return; }
     *((byte*)m_impl + ActiveFlagOffset) = 0;
     // The flag byte is 0 for the length of this call and is written back to 1 afterward.
     Module1.aqx(m_impl);
     *((byte*)m_impl + ActiveFlagOffset) = 1;
     System.Threading.Monitor.Exit(m_lockImpl);
        }
        
        /// <summary>
        /// Returns -1 when the pointer is null or the check fails. A -1 from the native call looks
        /// the same to the caller.
        /// </summary>
        public unsafe int PollAi(bool abort)
        {
     System.Threading.Monitor.Enter(m_lockImpl);
     if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return -1; }
     if (*(int*)((byte*)m_impl + ObjectCheckOffset) != ObjectCheckValue) { System.Threading.Monitor.Exit(m_lockImpl); return -1; }
     *((byte*)m_impl + ActiveFlagOffset) = 0;
     int retVal = Module1.aqt(m_impl, abort);
     *(bool*)((byte*)m_impl + ActiveFlagOffset) = retVal >= 0;
     System.Threading.Monitor.Exit(m_lockImpl);
     return retVal;
        }
        
        /// <summary>
        /// The lock is held for the whole sleep, so InputClear and PollAi on the same instance wait
        /// until it ends.
        /// </summary>
        public unsafe void SleepMs(int millisec)
        {
     System.Threading.Monitor.Enter(m_lockImpl);
     if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return; }
     if (*(int*)((byte*)m_impl + ObjectCheckOffset) != ObjectCheckValue) { System.Threading.Monitor.Exit(m_lockImpl); return; }
     *((byte*)m_impl + ActiveFlagOffset) = 0;
     Module1.aqm(m_impl, millisec);
     *((byte*)m_impl + ActiveFlagOffset) = 1;
     System.Threading.Monitor.Exit(m_lockImpl);
        }
        
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Dispose() passes true, which runs iob. Any call with false runs ioc instead.
            if (disposing)
            {
                iob();
            }
            else
            {
                ioc();
            }
            
        }
        		
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        		
        
    }
    // End of class Ai
    
    // ------------------------------------------------------------------------
    // ------------------------------------------------------------------------
    /// <summary>
    /// Summary description for CkMarshal.
    /// </summary>
    public class CkMarshal : IDisposable
    {
        public CkMarshal()
        {
        }
        
        /// <summary>
        /// A null pointer gives an empty string, not null. Otherwise the bytes are read up to the
        /// first zero byte.
        /// </summary>
        public static unsafe string AnsiToString(sbyte *x)
        {
            if (x == null) { return ""; }
            
           return new string(x);
        }
        
        /// <summary>
        /// *length is both input and output. For a 10-byte array, a request of 20 is clamped to 10
        /// and a request of 0 means the whole array. An empty array with 0 returns null and leaves
        /// *length at 0.
        /// </summary>
        public static unsafe void *ManagedToUnmanaged(byte[] x, int *length)
        {
            if (x == null) { *length = 0; return null; }
            int len;
            
            len = x.Length;
            if (*length > len) { *length = len; }
            if (*length == 0) { len = x.Length; *length = len; if (len == 0) { return null; } }
            IntPtr b;
            void *y;
            
            // Exactly *length bytes are allocated with AllocHGlobal. The caller owns the block and
            // must release it with CkMarshal.free.
            b = Marshal.AllocHGlobal(*length);
            y = b.ToPointer();
            
            Marshal.Copy(x,0,b,*length);
            
            return y;
        }
        
        /// <summary>
        /// Checks the length before the pointer, so a null pointer with a zero length also gives an
        /// empty array without touching memory.
        /// </summary>
        public static unsafe byte[] UnmanagedToManaged(byte *x, int length)
        {
            if (length == 0) { return new byte[0]; }
            if (x == null) { return new byte[0]; }
            byte[] m;
            IntPtr a;
            
            a = new IntPtr(x);
            m = new byte[length];
            Marshal.Copy(a,m,0,length);
            
            return m;
        }
        
        /// <summary>
        /// Module1.bms is called on x before s is checked, so a null or empty s leaves x only with
        /// whatever that call did.
        /// </summary>
        public static unsafe void StringToX(string s, XString *x)
        {
            if (x == null) { return; }
            Module1.bms(x);
            if (s == null) { return; }
            int len;
            
            len = s.Length;
            if (len == 0) { return; }
            
            IntPtr b;
            void *y;
            
            // Makes a UTF-16 copy in unmanaged memory. The count passed to Module1.inm is in
            // characters, not bytes, so "abc" passes 3 with a 6-byte payload.
            b = Marshal.StringToHGlobalUni(s);
            y = b.ToPointer();
            
            Module1.inm(x, (byte *)y, len);
            
            // The buffer is freed as soon as inm returns, so inm must not keep this pointer.
            Marshal.FreeHGlobal((System.IntPtr)y);
            return;
        }
        
        /// <summary>
        /// Ignores null. Meant for blocks allocated with AllocHGlobal, such as those returned by
        /// ManagedToUnmanaged.
        /// </summary>
        public static unsafe void free(void *x)
        {
            if (x == null) { return; }
            
            Marshal.FreeHGlobal((System.IntPtr)x);
            return;
        }
        
	    /// <summary>
	    /// Every helper is static, and an instance holds no fields, so disposing a CkMarshal has no
	    /// effect on memory handed out by the helpers.
	    /// </summary>
	    protected virtual void Dispose(bool disposing)
	    {
		    if (disposing)
		    {
			    ReleaseManagedResources();
		    }
	    }
		
	    private void ReleaseManagedResources()
	    {
	    }
	    		
	    public void Dispose()
	    {
		    Dispose(true);
		    GC.SuppressFinalize(this);
	    }
	    		
        
    }
    // End of class CkMarshal
    
 }
