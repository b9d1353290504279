// This wraps a native "ClsBase" object
namespace Chilkat {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

public partial class Crypt2 : IDisposable {

	/// <summary>
	/// Six handler signatures, one for each event this class exposes. Each takes the sender and an
	/// args object of the matching type.
	/// </summary>
	public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
	public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
	public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
	public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
	public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
	public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

	// member variables
	Object m_lockImpl;
	/// <summary>
	/// This points to the native object that every property and method forwards to. When it is
	/// null, the getters return false or 0 and the setters and methods do nothing. Each constructor
	/// takes a native reference on it, and LoadTaskCaller can replace it with another object.
	/// </summary>
	unsafe ClsCrypt2* m_impl;
	/// <summary>
	/// These are the backing delegates for the six events. Each is null until a handler is added
	/// and becomes null again when its last handler is removed.
	/// </summary>
	AbortCheckEventHandler m_AbortCheckEvent;
	PercentDoneEventHandler m_PercentDoneEvent;
	ProgressInfoEventHandler m_ProgressInfoEvent;
	TextDataEventHandler m_TextDataEvent;
	BinaryDataEventHandler m_BinaryDataEvent;
	TaskCompletedEventHandler m_TaskCompletedEvent;

	// constructor
	public unsafe Crypt2(void* impl) {
		// Wraps a native pointer that already exists, without creating a new one. The reference
		// taken below gives this wrapper its own count on the object, alongside any other holder.
		// Passing null produces a wrapper whose members do nothing.
		m_impl = (ClsCrypt2*)impl;
		m_lockImpl = new Object();
		if (m_impl != null) {
			// Increments the native reference count through the embedded baseData part.
			// LoadTaskCaller balances this with ChilkatRelease before it switches objects.
			Chilkat.Global.ChilkatRef(&m_impl->baseData);
		}
		
		// Both constructors assign the same value to this static field, so it is shared by the
		// whole process rather than kept per instance.
		Global.ck_flag = 71;
	}

	// constructor
	public unsafe Crypt2() {
		m_lockImpl = new Object();
		// Creates a fresh native object. If creation returns null, no reference is taken and the
		// wrapper behaves as if it were empty.
		m_impl = Chilkat.Global.ClsCrypt2Create();
		if (m_impl != null) {
			Chilkat.Global.ChilkatRef(&m_impl->baseData);
		}
		
		Global.ck_flag = 71;
	}

	// internal mechanism for accessing C++ ClsBase impl object
	// void* getImpl()
	public unsafe void* getImpl() {
		// Returns the raw pointer without calling ChilkatRef. The pointer therefore stays usable
		// only while some holder still keeps a reference on the native object.
		return m_impl;
	}


	// properties

	
	// bool EnableEvents
	public bool EnableEvents
	{
		// The getter always returns true and the setter discards its value, so events stay
		// available whatever a caller assigns.
		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return true; }
		[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set { }
	}
	
	public event AbortCheckEventHandler OnAbortCheck {
		// Synchronized locks on this instance, so two threads subscribing at once cannot both read
		// the old delegate and lose one handler. Delegate.Combine with a null field simply returns
		// the new handler.
		[MethodImpl(MethodImplOptions.Synchronized)]
		add { m_AbortCheckEvent = (AbortCheckEventHandler)System.Delegate.Combine(m_AbortCheckEvent, value); }
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove { m_AbortCheckEvent = (AbortCheckEventHandler)System.Delegate.Remove(m_AbortCheckEvent, value); }
	}

	/// <summary>
	/// The field is copied to a local before the null test, so an unsubscribe on another thread
	/// between the test and the call cannot cause a null invocation. Handlers run synchronously on
	/// the calling thread, and an exception from one handler stops the handlers after it.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1) {
		AbortCheckEventHandler abortCheckEvent = m_AbortCheckEvent;
		if (abortCheckEvent != null)
			abortCheckEvent(value0, value1);
	}

	/// <summary>
	/// This is the public counterpart of raise_OnAbortCheck and takes the same snapshot before
	/// invoking. It lets code outside the class trigger the event.
	/// </summary>
	public void FireAbortCheck(object sender, AbortCheckEventArgs args) {
		AbortCheckEventHandler abortCheckEvent = m_AbortCheckEvent;
		if (abortCheckEvent != null)
			abortCheckEvent(sender, args);
	}
	
	
	/// <summary>
	/// Uses the same synchronized combine and remove pattern as OnAbortCheck, here for
	/// PercentDoneEventArgs handlers.
	/// </summary>
	public event PercentDoneEventHandler OnPercentDone {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add { m_PercentDoneEvent = (PercentDoneEventHandler)System.Delegate.Combine(m_PercentDoneEvent, value); }
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove { m_PercentDoneEvent = (PercentDoneEventHandler)System.Delegate.Remove(m_PercentDoneEvent, value); }
	}

	[System.Runtime.CompilerServices.SpecialName]
	protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1) {
		PercentDoneEventHandler percentDoneEvent = m_PercentDoneEvent;
		if (percentDoneEvent != null)
			percentDoneEvent(value0, value1);
	}

	public void FirePercentDone(object sender, PercentDoneEventArgs args) {
		PercentDoneEventHandler percentDoneEvent = m_PercentDoneEvent;
		if (percentDoneEvent != null)
			percentDoneEvent(sender, args);
	}
	
	
	/// <summary>
	/// Uses the same synchronized subscription pattern, here for ProgressInfoEventArgs handlers.
	/// </summary>
	public event ProgressInfoEventHandler OnProgressInfo {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add { m_ProgressInfoEvent = (ProgressInfoEventHandler)System.Delegate.Combine(m_ProgressInfoEvent, value); }
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove { m_ProgressInfoEvent = (ProgressInfoEventHandler)System.Delegate.Remove(m_ProgressInfoEvent, value); }
	}

	[System.Runtime.CompilerServices.SpecialName]
	protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1) {
		ProgressInfoEventHandler progressInfoEvent = m_ProgressInfoEvent;
		if (progressInfoEvent != null)
			progressInfoEvent(value0, value1);
	}

	public void FireProgressInfo(object sender, ProgressInfoEventArgs args) {
		ProgressInfoEventHandler progressInfoEvent = m_ProgressInfoEvent;
		if (progressInfoEvent != null)
			progressInfoEvent(sender, args);
	}
	
	
	/// <summary>
	/// Uses the same synchronized subscription pattern, here for TextDataEventArgs handlers.
	/// </summary>
	public event TextDataEventHandler OnTextData {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add { m_TextDataEvent = (TextDataEventHandler)System.Delegate.Combine(m_TextDataEvent, value); }
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove { m_TextDataEvent = (TextDataEventHandler)System.Delegate.Remove(m_TextDataEvent, value); }
	}

	[System.Runtime.CompilerServices.SpecialName]
	protected void raise_OnTextData(object value0, TextDataEventArgs value1) {
		TextDataEventHandler textDataEvent = m_TextDataEvent;
		if (textDataEvent != null)
			textDataEvent(value0, value1);
	}

	public void FireTextData(object sender, TextDataEventArgs args) {
		TextDataEventHandler textDataEvent = m_TextDataEvent;
		if (textDataEvent != null)
			textDataEvent(sender, args);
	}
	
	
	/// <summary>
	/// Uses the same synchronized subscription pattern, here for BinaryDataEventArgs handlers.
	/// </summary>
	public event BinaryDataEventHandler OnBinaryData {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add { m_BinaryDataEvent = (BinaryDataEventHandler)System.Delegate.Combine(m_BinaryDataEvent, value); }
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove { m_BinaryDataEvent = (BinaryDataEventHandler)System.Delegate.Remove(m_BinaryDataEvent, value); }
	}

	[System.Runtime.CompilerServices.SpecialName]
	protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1) {
		BinaryDataEventHandler binaryDataEvent = m_BinaryDataEvent;
		if (binaryDataEvent != null)
			binaryDataEvent(value0, value1);
	}

	public void FireBinaryData(object sender, BinaryDataEventArgs args) {
		BinaryDataEventHandler binaryDataEvent = m_BinaryDataEvent;
		if (binaryDataEvent != null)
			binaryDataEvent(sender, args);
	}
	
	
	/// <summary>
	/// Uses the same synchronized subscription pattern, here for TaskCompletedEventArgs handlers.
	/// </summary>
	public event TaskCompletedEventHandler OnTaskCompleted {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add { m_TaskCompletedEvent = (TaskCompletedEventHandler)System.Delegate.Combine(m_TaskCompletedEvent, value); }
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove { m_TaskCompletedEvent = (TaskCompletedEventHandler)System.Delegate.Remove(m_TaskCompletedEvent, value); }
	}

	[System.Runtime.CompilerServices.SpecialName]
	protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1) {
		TaskCompletedEventHandler taskCompletedEvent = m_TaskCompletedEvent;
		if (taskCompletedEvent != null)
			taskCompletedEvent(value0, value1);
	}

	public void FireTaskCompleted(object sender, TaskCompletedEventArgs args) {
		TaskCompletedEventHandler taskCompletedEvent = m_TaskCompletedEvent;
		if (taskCompletedEvent != null)
			taskCompletedEvent(sender, args);
	}
	
	
	// Wrapper for bool AbortCurrent
	public unsafe bool AbortCurrent {
		// Unlike the methods further down, the properties do not take m_lockImpl and do not check
		// objMagic; they only test m_impl for null.
		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get {
			if (m_impl == null) return false;
			// AbortCurrent, HeartbeatMs, LastMethodSuccess and LastJsonData pass the address of
			// the embedded baseData. Most other members pass m_impl itself.
			return Chilkat.Global.ClsBase_getAbortCurrent(&m_impl->baseData);
		}
		[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set {
			if (m_impl != null) Chilkat.Global.ClsBase_putAbortCurrent(&m_impl->baseData, value);
		}
	}
	
	// Wrapper for int BCryptWorkFactor
	public unsafe int BCryptWorkFactor {
		get {
			if (m_impl == null) return 0;
			// When m_impl is null, the getter returns 0 and the setter is silently dropped. No
			// error is raised in either case.
			return Chilkat.Global.Chilkat_getBCryptWorkFactor(m_impl);
		}
		set {
			if (m_impl != null) Chilkat.Global.Chilkat_setBCryptWorkFactor(m_impl, value);
		}
	}
	
	// int BlockSize
	public unsafe int BlockSize
	{
		// BlockSize has no setter, so it is read-only from managed code.
		get {
			if (m_impl == null) return 0;
			return Chilkat.Global.Chilkat_getBlockSize(m_impl);
		}
		
	}
	
	// Wrapper for bool CadesEnabled
	public unsafe bool CadesEnabled {
		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get {
			if (m_impl == null) return false;
			// Passes the address of the embedded cades_data field, cast to _clsCades*, rather than
			// the whole object.
			return Chilkat.Global.Chilkat_getCadesEnabled((_clsCades*)(&m_impl->cades_data));
		}
		[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set {
			if (m_impl != null) Chilkat.Global.Chilkat_setCadesEnabled((_clsCades*)(&m_impl->cades_data), value);
		}
	}
	
	// bool FirstChunk
	public unsafe bool FirstChunk
	{
		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get {
			if (m_impl == null) return false;
			return Chilkat.Global.Chilkat_getFirstChunk(m_impl);
		}
		[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set {
			if (m_impl != null) Chilkat.Global.Chilkat_setFirstChunk(m_impl, value);
		}
	}
	
	// Wrapper for int HavalRounds
	public unsafe int HavalRounds {
		get {
			if (m_impl == null) return 0;
			return Chilkat.Global.Chilkat_getHavalRounds(m_impl);
		}
		set {
			if (m_impl != null) Chilkat.Global.Chilkat_setHavalRounds(m_impl, value);
		}
	}
	
	// Wrapper for int HeartbeatMs
	public unsafe int HeartbeatMs {
		get {
			if (m_impl == null) return 0;
			return Chilkat.Global.ClsBase_getHeartbeatMs(&m_impl->baseData);
		}
		set {
			if (m_impl != null) Chilkat.Global.ClsBase_putHeartbeatMs(&m_impl->baseData, value);
		}
	}
	
	// Wrapper for bool IncludeCertChain
	public unsafe bool IncludeCertChain {
		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get {
			if (m_impl == null) return false;
			return Chilkat.Global.Chilkat_getIncludeCertChain(m_impl);
		}
		[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set {
			if (m_impl != null) Chilkat.Global.Chilkat_setIncludeCertChain(m_impl, value);
		}
	}
	
	// Wrapper for int InitialCount
	public unsafe int InitialCount {
		get {
			if (m_impl == null) return 0;
			return Chilkat.Global.Chilkat_getInitialCount(m_impl);
		}
		set {
			if (m_impl != null) Chilkat.Global.Chilkat_setInitialCount(m_impl, value);
		}
	}
	
	// Wrapper for int IterationCount
	public unsafe int IterationCount {
		get {
			if (m_impl == null) return 0;
			return Chilkat.Global.Chilkat_getIterationCount(m_impl);
		}
		set {
			if (m_impl != null) Chilkat.Global.Chilkat_setIterationCount(m_impl, value);
		}
	}
	
	// Wrapper for int KeyLength
	public unsafe int KeyLength {
		get {
			if (m_impl == null) return 0;
			return Chilkat.Global.Chilkat_getKeyLength(m_impl);
		}
		set {
			if (m_impl != null) Chilkat.Global.Chilkat_setKeyLength(m_impl, value);
		}
	}
	
	// bool LastChunk
	public unsafe bool LastChunk
	{
		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get {
			if (m_impl == null) return false;
			return Chilkat.Global.Chilkat_getLastChunk(m_impl);
		}
		[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set {
			if (m_impl != null) Chilkat.Global.Chilkat_setLastChunk(m_impl, value);
		}
	}
	
	// Wrapper for bool LastMethodSuccess
	public unsafe bool LastMethodSuccess {
		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get {
			if (m_impl == null) return false;
			return Chilkat.Global.ClsBase_getLastMethodSuccess(&m_impl->baseData);
		}
		[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set {
			if (m_impl != null) Chilkat.Global.ClsBase_putLastMethodSuccess(&m_impl->baseData, value);
		}
	}
	
	// Wrapper for int NumSignerCerts
	public unsafe int NumSignerCerts {
		get {
			if (m_impl == null) return 0;
			// This property is read-only and is read from the embedded lastSignerCerts_data field.
			// GetSignerCert, GetSignerCertChain and HasSignatureSigningTime take an index that is
			// passed on unchecked.
			return Chilkat.Global.Chilkat_getNumSignerCerts((_clsLastSignerCerts*)(&m_impl->lastSignerCerts_data));
		}
	}
	
	// Wrapper for bool OaepPadding
	public unsafe bool OaepPadding {
		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get {
			if (m_impl == null) return false;
			return Chilkat.Global.Chilkat_getOaepPadding(m_impl);
		}
		[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set {
			if (m_impl != null) Chilkat.Global.Chilkat_setOaepPadding(m_impl, value);
		}
	}
	
	// Wrapper for int PaddingScheme
	public unsafe int PaddingScheme {
		get {
			if (m_impl == null) return 0;
			return Chilkat.Global.Chilkat_getPaddingScheme(m_impl);
		}
		set {
			if (m_impl != null) Chilkat.Global.Chilkat_setPaddingScheme(m_impl, value);
		}
	}
	
	// Wrapper for int Rc2EffectiveKeyLength
	public unsafe int Rc2EffectiveKeyLength {
		get {
			if (m_impl == null) return 0;
			return Chilkat.Global.Chilkat_getRc2EffectiveKeyLength(m_impl);
		}
		set {
			if (m_impl != null) Chilkat.Global.Chilkat_setRc2EffectiveKeyLength(m_impl, value);
		}
	}
	
	// Wrapper for void ClearEncryptCerts()
	public unsafe void ClearEncryptCerts() {
		// Each method follows one shape: take m_lockImpl, return early if m_impl is null, run the
		// native call only if objMagic matches, and release the lock on every return path. Because
		// there is no finally block, each branch must call Monitor.Exit itself.
		System.Threading.Monitor.Enter(m_lockImpl);
		if (m_impl == null) {
			System.Threading.Monitor.Exit(m_lockImpl);
			return;
		}

		// objMagic is compared against a fixed constant. On a mismatch the native call is skipped
		// and the method returns its default value.
		if (m_impl->objMagic == -1726921558) {
			// idleFlag is cleared while the native call runs and set back to 1 after it returns.
			m_impl->idleFlag = 0;
			Chilkat.Global.ClsCrypt2_ClearEncryptCerts(m_impl);
			m_impl->idleFlag = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
			return;
		}
		else {
			System.Threading.Monitor.Exit(m_lockImpl);
			return;
		}
	}

	// Wrapper for void ClearSigningCerts()
	public unsafe void ClearSigningCerts() {
		System.Threading.Monitor.Enter(m_lockImpl);
		if (m_impl == null) {
			System.Threading.Monitor.Exit(m_lockImpl);
			return;
		}

		if (m_impl->objMagic == -1726921558) {
			m_impl->idleFlag = 0;
			Chilkat.Global.ClsCrypt2_ClearSigningCerts(m_impl);
			m_impl->idleFlag = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
			return;
		}
		else {
			System.Threading.Monitor.Exit(m_lockImpl);
			return;
		}
	}

	// Wrapper for Cert* GetDecryptCert()
	public unsafe Cert GetDecryptCert() {
		System.Threading.Monitor.Enter(m_lockImpl);
		ClsCert* retObj;
		if (m_impl == null) {
			System.Threading.Monitor.Exit(m_lockImpl);
			return null;
		}

		if (m_impl->objMagic == -1726921558) {
			m_impl->idleFlag = 0;
			// The native call returns a certificate pointer. A null result makes the method return
			// null instead of a wrapper.
			retObj = Chilkat.Global.ClsCrypt2_GetDecryptCert(m_impl);
			if (retObj != null) {
				m_impl->idleFlag = 1;
			}
		}
		else {
			System.Threading.Monitor.Exit(m_lockImpl);
			return null;
		}
		Cert __wrapperObj_GetDecryptCert = null;
		if (retObj != null) {
			// A managed Cert is built around the returned native pointer only when that pointer is
			// non-null.
			__wrapperObj_GetDecryptCert = new Cert(retObj);
		}

		System.Threading.Monitor.Exit(m_lockImpl);
		return __wrapperObj_GetDecryptCert;
	}

	// Wrapper for Cert* GetSignerCert(int A_0)
	public unsafe Cert GetSignerCert(int index) {
		System.Threading.Monitor.Enter(m_lockImpl);
		ClsCert* retObj;
		if (m_impl == null) {
			System.Threading.Monitor.Exit(m_lockImpl);
			return null;
		}

		if (m_impl->objMagic == -1726921558) {
			m_impl->idleFlag = 0;
			// The index goes straight to the native call. An index with no certificate gives a
			// null pointer, and the method then returns null.
			retObj = Chilkat.Global.ClsCrypt2_GetSignerCert(m_impl, index);
			if (retObj != null) {
				m_impl->idleFlag = 1;
			}
		}
		else {
			System.Threading.Monitor.Exit(m_lockImpl);
			return null;
		}
		Cert __wrapperObj_GetSignerCert = null;
		if (retObj != null) {
			__wrapperObj_GetSignerCert = new Cert(retObj);
		}

		System.Threading.Monitor.Exit(m_lockImpl);
		return __wrapperObj_GetSignerCert;
	}

	// Wrapper for CertChain* GetSignerCertChain(int A_0)
	public unsafe CertChain GetSignerCertChain(int index) {
		System.Threading.Monitor.Enter(m_lockImpl);
		ClsCertChain* retObj;
		if (m_impl == null) {
			System.Threading.Monitor.Exit(m_lockImpl);
			return null;
		}

		if (m_impl->objMagic == -1726921558) {
			m_impl->idleFlag = 0;
			retObj = Chilkat.Global.ClsCrypt2_GetSignerCertChain(m_impl, index);
			if (retObj != null) {
				m_impl->idleFlag = 1;
			}
		}
		else {
			System.Threading.Monitor.Exit(m_lockImpl);
			return null;
		}
		CertChain __wrapperObj_GetSignerCertChain = null;
		if (retObj != null) {
			__wrapperObj_GetSignerCertChain = new CertChain(retObj);
		}

		System.Threading.Monitor.Exit(m_lockImpl);
		return __wrapperObj_GetSignerCertChain;
	}

	// Wrapper for bool HasSignatureSigningTime(int A_0)
	[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe bool HasSignatureSigningTime(int index) {
		System.Threading.Monitor.Enter(m_lockImpl);
		if (m_impl == null) {
			System.Threading.Monitor.Exit(m_lockImpl);
			return false;
		}

		if (m_impl->objMagic == -1726921558) {
			m_impl->idleFlag = 0;
			// The result is captured before idleFlag is restored and the lock released, so all
			// three steps happen while the lock is still held.
			bool retVal_HasSignatureSigningTime = Chilkat.Global.ClsCrypt2_HasSignatureSigningTime(m_impl, index);
			m_impl->idleFlag = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
			return retVal_HasSignatureSigningTime;
		}
		else {
			System.Threading.Monitor.Exit(m_lockImpl);
			return false;
		}
	}

	// Wrapper for JsonObject* LastJsonData()
	public unsafe JsonObject LastJsonData() {
		System.Threading.Monitor.Enter(m_lockImpl);
		ClsJsonObject* retObj;
		if (m_impl == null) {
			System.Threading.Monitor.Exit(m_lockImpl);
			return null;
		}

		if (m_impl->objMagic == -1726921558) {
			m_impl->idleFlag = 0;
			// JSON data is fetched through the shared base part and, when non-null, wrapped in a
			// new JsonObject.
			retObj = Chilkat.Global.ClsBase_lastJsonData(&m_impl->baseData);
			if (retObj != null) {
				m_impl->idleFlag = 1;
			}
		}
		else {
			System.Threading.Monitor.Exit(m_lockImpl);
			return null;
		}
		JsonObject __wrapperObj_LastJsonData = null;
		if (retObj != null) {
			__wrapperObj_LastJsonData = new JsonObject(retObj);
		}

		System.Threading.Monitor.Exit(m_lockImpl);
		return __wrapperObj_LastJsonData;
	}

	// Wrapper for bool LoadTaskCaller(Task* A_0)
	[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public unsafe bool LoadTaskCaller(Task task) {
		// Unlike the other methods, this one does not take m_lockImpl. It returns false without
		// changing anything when the task or its native pointer is null.
		if (task == null) {
			return false;
		}
		ClsTask* impl_task = ((ClsTask*)task.getImpl());
		if (impl_task == null) {
			return false;
		}

		// Asks the native task for its caller object as a ClsBase pointer. A null result leaves
		// this wrapper unchanged and returns false.
		ClsBase* impl_caller = Chilkat.Global.ClsTask_GetTaskCaller(impl_task, 50);
		ClsCrypt2* impl_brefObj;
		if (impl_caller != null) {
			// Converts the returned base pointer into a ClsCrypt2 pointer by subtracting a fixed
			// byte offset.
			impl_brefObj = ((ClsCrypt2*)((byte*)impl_caller - 2208));
			if (impl_brefObj == null) {
				return false;
			}
		}
		else {
			return false;
		}
		// Release the underlying C++ object (decrement the C++ reference count)
		if (m_impl != null) {
			// Drops this wrapper's reference to its previous native object before taking one on
			// the new object. This keeps the wrapper at exactly one held reference.
			Chilkat.Global.ChilkatRelease(&m_impl->baseData);
		}
		// Replace with the new underlying C++ object:
		Chilkat.Global.ChilkatRef(&impl_brefObj->baseData);
		// From here on, every property and method of this wrapper works on the task's caller
		// object. Handlers already registered stay in the managed event fields.
		m_impl = impl_brefObj;

		// Returns true only on the path where the native pointer was actually swapped.
		return true;
	}

	// Wrapper for void RandomizeIV()
	public unsafe void RandomizeIV() {
		System.Threading.Monitor.Enter(m_lockImpl);
		if (m_impl == null) {
			System.Threading.Monitor.Exit(m_lockImpl);
			return;
		}

		if (m_impl->objMagic == -1726921558) {
			m_impl->idleFlag = 0;
			// Runs under the same lock, null check, magic check and idleFlag steps as the other
			// void methods.
			Chilkat.Global.ClsCrypt2_RandomizeIV(m_impl);
			m_impl->idleFlag = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
			return;
		}
		else {
			System.Threading.Monitor.Exit(m_lockImpl);
			return;
		}
	}

	// Wrapper for void RandomizeKey()
	public unsafe void RandomizeKey() {
		System.Threading.Monitor.Enter(m_lockImpl);
		if (m_impl == null) {
			System.Threading.Monitor.Exit(m_lockImpl);
			return;
		}

		if (m_impl->objMagic == -1726921558) {
			m_impl->idleFlag = 0;
			// Uses the same guarded pattern. If the wrapper is empty or the magic check fails,
			// nothing happens and no error is reported.
			Chilkat.Global.ClsCrypt2_RandomizeKey(m_impl);
			m_impl->idleFlag = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
			return;
		}
		else {
			System.Threading.Monitor.Exit(m_lockImpl);
			return;
		}
	}

	// Wrapper for void XtsSetDataUnitNumber(unsigned int A_0, unsigned int A_1)
	public unsafe void XtsSetDataUnitNumber(uint loUint32, uint hiUint32) {
		System.Threading.Monitor.Enter(m_lockImpl);
		if (m_impl == null) {
			System.Threading.Monitor.Exit(m_lockImpl);
			return;
		}

		if (m_impl->objMagic == -1726921558) {
			m_impl->idleFlag = 0;
			// The two 32-bit values are passed through unchanged in low, high order. For example,
			// a ulong n = 4294967298 split as (uint)n and (uint)(n >> 32) gives loUint32 = 2 and
			// hiUint32 = 1.
			Chilkat.Global.ClsCrypt2_XtsSetDataUnitNumber(m_impl, loUint32, hiUint32);
			m_impl->idleFlag = 1;
			System.Threading.Monitor.Exit(m_lockImpl);
			return;
		}
		else {
			System.Threading.Monitor.Exit(m_lockImpl);
			return;
		}
	}

	// void Dispose(bool A_0)
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0) {
		// A true argument, used by explicit Dispose, runs DestroyWrapper. A false argument runs
		// FinalizeWrapper instead.
		if (A_0) {
			// Call this externally, when it is important the object
			// is deleted at a specific time, rather than waiting for the GC.
			DestroyWrapper();
		}
		else {
			FinalizeWrapper();
		}
	}

	
	// Wrapper for void Dispose()
	public void Dispose() {
		// SuppressFinalize is called after the destroy step, so if DestroyWrapper throws, the
		// object stays eligible for finalization.
		this.Dispose(true);
		System.GC.SuppressFinalize(this);
	}

}

}
