namespace Chilkat {
using System;
using System.Runtime.InteropServices;

    // CLSID {FD8E9E67-1888-45DD-9C1A-32276CCCA108}
    /// <summary>
    /// Represents a generic ASN.1 element.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0055:Fix formatting", Justification = "<Pending>")]
    public partial class Asn : IDisposable {
    /// <summary>
    /// Wraps a native ClsAsn pointer. Methods take m_lockImpl, but properties read m_impl without
    /// it. When m_impl is null, every member returns a default (false, 0 or null) or drops the
    /// write instead of throwing.
    /// </summary>
    private object m_lockImpl;
    private unsafe ClsAsn* m_impl;

    /// <summary>
    /// Wraps an existing native object. AppendSequenceR, AppendSetR, GetLastSubItem and GetSubItem
    /// build their results this way. A null pointer is accepted and gives a wrapper whose members
    /// all fall back to defaults.
    /// </summary>
    public unsafe Asn(void* impl) {
        m_impl = (ClsAsn*)impl;
        m_lockImpl = new Object();
        ClsAsn* tmp_impl = m_impl;
        if (tmp_impl != null) {
            // Only a non-null pointer goes to Module1.atq, passed as a RefCountedObject.
            Module1.atq((RefCountedObject*) tmp_impl);
        }
        // Both constructors assign this same value to the shared static field.
        Module1.so = 71;
    }
    /// <summary>
    /// Base constructor
    /// </summary>
    public unsafe Asn() {
        m_lockImpl = new Object();
        // The native object comes from Module1.avs. If that yields null, this wrapper behaves like
        // one built from a null pointer.
        m_impl = Module1.avs();
        ClsAsn* tmp_impl = m_impl;
        if (tmp_impl != null) {
            Module1.atq((RefCountedObject*) tmp_impl);
        }
        Module1.so = 71;
    }

    /// <summary>
    /// Returns the raw pointer without taking the lock, and it can be null.
    /// </summary>
    public unsafe void* getImpl() {
        return (void*)m_impl;
    }

    /// <summary>
    /// The value of the boolean. Valid values are 0 and 1.
    /// </summary>
    public unsafe bool BoolValue {
        [return: MarshalAs(UnmanagedType.U1)] get {
            ClsAsn* tmp_impl = m_impl;
            // With no native object this reads as false, the same as a stored false.
            if (tmp_impl == null) {
                return false;
            }
            return Module1.avr(tmp_impl);
        }
        [param: MarshalAs(UnmanagedType.U1)] set {
            ClsAsn* tmp_impl = m_impl;
            if (tmp_impl == null) {
                // Assigning with no native object is silently ignored.
                return;
            }
            Module1.avq(tmp_impl,value);
        }
    }

    /// <summary>
    /// true if the element is a class constructed element, or false if the element is a primitive element.
    /// </summary>
    public unsafe bool Constructed {
        [return: MarshalAs(UnmanagedType.U1)] get {
            ClsAsn* tmp_impl = m_impl;
            if (tmp_impl == null) {
                return false;
            }
            return Module1.avp(tmp_impl);
        }
    }

    /// <summary>
    /// The integer value.
    /// </summary>
    public unsafe int IntValue {
        get {
            ClsAsn* tmp_impl = m_impl;
            // A missing native object reads as 0, the same as a stored 0.
            if (tmp_impl == null) {
                return 0;
            }
            return Module1.avm(tmp_impl);
        }
        set {
            ClsAsn* tmp_impl = m_impl;
            if (tmp_impl == null) {
                return;
            }
            Module1.avl(tmp_impl,value);
        }
    }

    /// <summary>
    /// This property is set to indicate whether or not the last-called method succeeded for Chilkat Android
    /// implementations. * Important: This property only applies to Chilkat Android C++ implementations. * * For .NET
    /// languages, we recommend to use exceptions instead of the LastMethodSuccess property. All Chilkat methods and
    /// properties are exposed as normal with the exception that LastMethodSuccess property always return true and failures
    /// will raise an exception that should be handled in a try / except, or try / catch, block as shown in the examples.
    /// This also applies to all other Chilkat languages as well.
    /// </summary>
    public unsafe bool LastMethodSuccess {
        [return: MarshalAs(UnmanagedType.U1)] get {
            ClsAsn* tmp_impl = m_impl;
            if (tmp_impl == null) {
                return false;
            }
            // Goes through the ClsBase view with Module1.asq, the same call every wrapper here
            // uses for this flag.
            return Module1.asq((ClsBase*)tmp_impl);
        }
        [param: MarshalAs(UnmanagedType.U1)] set {
            ClsAsn* tmp_impl = m_impl;
            if (tmp_impl == null) {
                return;
            }
            // A value set here lasts only until the next method, which clears the flag before
            // running.
            Module1.asp((ClsBase*)tmp_impl, value);
        }
    }

    /// <summary>
    /// The number of sub-items contained in the ASN.1 element. Will be greater than 0 if the ASN.1 element is composed of
    /// other ASN.1 elements (which themselves might be composed of other ASN.1 elements).
    /// </summary>
    public unsafe int NumSubItems {
        get {
            ClsAsn* tmp_impl = m_impl;
            if (tmp_impl == null) {
                // Also 0 for a missing native object, so 0 alone does not show that the element is
                // childless.
                return 0;
            }
            return Module1.avk(tmp_impl);
        }
    }

    /// <summary>
    /// The tag value as defined by X.680 and modified by X.690.
    /// </summary>
    public unsafe int TagValue {
        get {
            ClsAsn* tmp_impl = m_impl;
            if (tmp_impl == null) {
                // A missing native object reads as 0, so callers cannot detect that case from the
                // tag alone.
                return 0;
            }
            return Module1.avi(tmp_impl);
        }
    }

    /// <summary>
    /// Creates a new boolean ASN.1 element and appends it to the current object's sub-items. Returns a reference to the
    /// newly created element.
    /// </summary>
    /// <param name="value">The boolean value to set for the new ASN.1 element.</param>
    /// <returns>Returns true for success, false for failure.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool AppendBool([MarshalAs(UnmanagedType.U1)] bool value) {
        unsafe {
            bool retVal;
            // The lock is taken before m_impl is checked, so each early return below calls
            // Monitor.Exit before leaving.
            System.Threading.Monitor.Enter(m_lockImpl);
            if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            // If instanceId does not hold the expected marker, the object is not used and the call
            // returns false. lastMethodSuccess is left as it was.
            if (m_impl->instanceId != unchecked((int)0x991144AA)) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            // Cleared before the native call and then set to its result. If avf does not return,
            // the flag reads false.
            m_impl->lastMethodSuccess = false;
            retVal = Module1.avf(m_impl, value);
            m_impl->lastMethodSuccess = retVal;

            System.Threading.Monitor.Exit(m_lockImpl);
            return retVal;
        }
    }

    /// <summary>
    /// Creates a new context constructed ASN.1 element with the specified tag value. The context constructed element is
    /// automatically positioned at the end of the collection of sub-items in the current object. During subsequent calls
    /// to any AppendXXX methods or the AppendSequenceR and AppendSetR methods, child sub-items can be appended to the newly
    /// created context-constructed element.
    /// </summary>
    /// <param name="tag">The tag value to use for the new context constructed element.</param>
    /// <returns>Returns true for success, false for failure.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool AppendContextConstructed(int tag) {
        unsafe {
            bool retVal;
            System.Threading.Monitor.Enter(m_lockImpl);
            if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            if (m_impl->instanceId != unchecked((int)0x991144AA)) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            m_impl->lastMethodSuccess = false;
            retVal = Module1.ave(m_impl, tag);
            m_impl->lastMethodSuccess = retVal;

            System.Threading.Monitor.Exit(m_lockImpl);
            return retVal;
        }
    }

    /// <summary>
    /// Creates a new integer ASN.1 element and appends it to the current object's sub-items. Returns a reference to the
    /// newly created element.
    /// </summary>
    /// <param name="value">The integer value to set for the new ASN.1 element.</param>
    /// <returns>Returns true for success, false for failure.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool AppendInt(int value) {
        unsafe {
            bool retVal;
            System.Threading.Monitor.Enter(m_lockImpl);
            if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            if (m_impl->instanceId != unchecked((int)0x991144AA)) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            m_impl->lastMethodSuccess = false;
            retVal = Module1.avc(m_impl, value);
            m_impl->lastMethodSuccess = retVal;

            System.Threading.Monitor.Exit(m_lockImpl);
            return retVal;
        }
    }

    /// <summary>
    /// Creates a new NULL (no value) ASN.1 element and appends it to the current object's sub-items. Returns a reference
    /// to the newly created element.
    /// </summary>
    /// <returns>Returns true for success, false for failure.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool AppendNull() {
        unsafe {
            bool retVal;
            System.Threading.Monitor.Enter(m_lockImpl);
            if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            if (m_impl->instanceId != unchecked((int)0x991144AA)) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            m_impl->lastMethodSuccess = false;
            retVal = Module1.avb(m_impl);
            m_impl->lastMethodSuccess = retVal;

            System.Threading.Monitor.Exit(m_lockImpl);
            return retVal;
        }
    }

    /// <summary>
    /// Creates a new ASN.1 SEQUENCE element and appends it to the current object's sub-items. Returns a reference to the
    /// newly created element.
    /// </summary>
    /// <returns>Returns true for success, false for failure.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool AppendSequence() {
        unsafe {
            bool retVal;
            System.Threading.Monitor.Enter(m_lockImpl);
            if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            if (m_impl->instanceId != unchecked((int)0x991144AA)) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            m_impl->lastMethodSuccess = false;
            retVal = Module1.auy(m_impl);
            m_impl->lastMethodSuccess = retVal;

            System.Threading.Monitor.Exit(m_lockImpl);
            return retVal;
        }
    }

    /// <summary>
    /// Creates a new ASN.1 SEQUENCE element and appends it to the current object's sub-items. Returns a reference to the
    /// current object.
    /// </summary>
    /// <returns>Returns true for success, false for failure.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool AppendSequence2() {
        unsafe {
            bool retVal;
            System.Threading.Monitor.Enter(m_lockImpl);
            if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            if (m_impl->instanceId != unchecked((int)0x991144AA)) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            m_impl->lastMethodSuccess = false;
            retVal = Module1.aux(m_impl);
            m_impl->lastMethodSuccess = retVal;

            System.Threading.Monitor.Exit(m_lockImpl);
            return retVal;
        }
    }

    /// <summary>
    /// Same as AppendSequence, but returns a reference to the newly created element.
    /// </summary>
    public Asn AppendSequenceR() {
        // Each call wraps the returned pointer in a new Asn, so repeated calls give distinct
        // wrapper objects.
        unsafe {
            System.Threading.Monitor.Enter(m_lockImpl);
            if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
            if (m_impl->instanceId != unchecked((int)0x991144AA)) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
            m_impl->lastMethodSuccess = false;
            ClsAsn* retObj = Module1.auw(m_impl);
            // Only a non-null native result counts as success. Otherwise the flag stays false.
            if (retObj != null) { m_impl->lastMethodSuccess = true; }
            Asn __outObj = null;
            // Null is returned for a null native result and also for a null or mismatched m_impl.
            // A null return does not tell which of these happened.
            if (retObj != null) { __outObj = new Asn((void*)retObj); }
            System.Threading.Monitor.Exit(m_lockImpl);
            return __outObj;
        }
    }

    /// <summary>
    /// Creates a new ASN.1 SET element and appends it to the current object's sub-items. Returns a reference to the newly
    /// created element.
    /// </summary>
    /// <returns>Returns true for success, false for failure.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool AppendSet() {
        unsafe {
            bool retVal;
            System.Threading.Monitor.Enter(m_lockImpl);
            if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            if (m_impl->instanceId != unchecked((int)0x991144AA)) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            m_impl->lastMethodSuccess = false;
            retVal = Module1.auv(m_impl);
            m_impl->lastMethodSuccess = retVal;

            System.Threading.Monitor.Exit(m_lockImpl);
            return retVal;
        }
    }

    /// <summary>
    /// Creates a new ASN.1 SET element and appends it to the current object's sub-items. Returns a reference to the
    /// current object.
    /// </summary>
    /// <returns>Returns true for success, false for failure.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool AppendSet2() {
        unsafe {
            bool retVal;
            System.Threading.Monitor.Enter(m_lockImpl);
            if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            if (m_impl->instanceId != unchecked((int)0x991144AA)) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            m_impl->lastMethodSuccess = false;
            retVal = Module1.auu(m_impl);
            m_impl->lastMethodSuccess = retVal;

            System.Threading.Monitor.Exit(m_lockImpl);
            return retVal;
        }
    }

    /// <summary>
    /// Same as AppendSet, but returns a reference to the newly created element.
    /// </summary>
    public Asn AppendSetR() {
        unsafe {
            System.Threading.Monitor.Enter(m_lockImpl);
            if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
            if (m_impl->instanceId != unchecked((int)0x991144AA)) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
            m_impl->lastMethodSuccess = false;
            ClsAsn* retObj = Module1.aut(m_impl);
            if (retObj != null) { m_impl->lastMethodSuccess = true; }
            Asn __outObj = null;
            if (retObj != null) { __outObj = new Asn((void*)retObj); }
            System.Threading.Monitor.Exit(m_lockImpl);
            return __outObj;
        }
    }

    /// <summary>
    /// Deletes the Nth (by index) sub-item.
    /// </summary>
    /// <param name="index">The 0-based index of the sub-item to be deleted.</param>
    /// <returns>Returns true for success, false for failure.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool DeleteSubItem(int index) {
        unsafe {
            bool retVal;
            System.Threading.Monitor.Enter(m_lockImpl);
            if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            if (m_impl->instanceId != unchecked((int)0x991144AA)) { System.Threading.Monitor.Exit(m_lockImpl); return false; }
            m_impl->lastMethodSuccess = false;
            // No range check is done here. A negative or too-large index goes to Module1.aup as
            // given, and its result becomes the return value.
            retVal = Module1.aup(m_impl, index);
            m_impl->lastMethodSuccess = retVal;

            System.Threading.Monitor.Exit(m_lockImpl);
            return retVal;
        }
    }

    /// <summary>
    /// Returns the last sub-item in the collection. Returns Nothing if there are no sub-items.
    /// </summary>
    public Asn GetLastSubItem() {
        unsafe {
            System.Threading.Monitor.Enter(m_lockImpl);
            if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
            if (m_impl->instanceId != unchecked((int)0x991144AA)) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
            m_impl->lastMethodSuccess = false;
            // A null result from Module1.auh gives a null return and leaves the flag false.
            ClsAsn* retObj = Module1.auh(m_impl);
            if (retObj != null) { m_impl->lastMethodSuccess = true; }
            Asn __outObj = null;
            if (retObj != null) { __outObj = new Asn((void*)retObj); }
            System.Threading.Monitor.Exit(m_lockImpl);
            return __outObj;
        }
    }

    /// <summary>
    /// Returns the Nth (by index) sub-item.
    /// Note: The first sub-item has an index of 0.
    /// </summary>
    /// <param name="index">The 0-based index of the sub-item to be returned.</param>
    public Asn GetSubItem(int index) {
        unsafe {
            System.Threading.Monitor.Enter(m_lockImpl);
            if (m_impl == null) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
            if (m_impl->instanceId != unchecked((int)0x991144AA)) { System.Threading.Monitor.Exit(m_lockImpl); return null; }
            m_impl->lastMethodSuccess = false;
            // The 0-based index is passed on unchecked. A null native result gives a null return.
            ClsAsn* retObj = Module1.aug(m_impl, index);
            if (retObj != null) { m_impl->lastMethodSuccess = true; }
            Asn __outObj = null;
            if (retObj != null) { __outObj = new Asn((void*)retObj); }
            System.Threading.Monitor.Exit(m_lockImpl);
            return __outObj;
        }
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Explicit disposal calls ipk, and the finalizer path calls ipl. The two paths stay
        // separate.
        if (disposing) {
                ipk();
        }
        else  {
            ipl();
        }
    }

    public void Dispose() {
        // After explicit disposal, SuppressFinalize keeps the runtime from also finalizing this
        // object.
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
    }

}
