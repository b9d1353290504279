/*
 * Wraps a pointer to a native ClsHttp object in a disposable managed class. Property reads and
 * writes and a few operations are forwarded to static Module1 functions. Both constructors pass
 * the part at byte offset 2280 to Module1.atq, and Dispose later passes that same part to atw or
 * axi and sets m_impl to null. Property accessors read m_impl without locking and fall back to
 * false or 0 when it is null. The Clear methods, DnsCacheClear, LastJsonData and SleepMs take
 * m_lockImpl, check a fixed int at byte offset 2968, and clear mJavaCallbackOkToUse around their
 * native call. Twelve events keep their handlers in delegate fields, and Dispose uses those fields
 * to choose which Module1 functions to call before clearing mCbOwner.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
namespace Chilkat {
    /// <summary>
    /// Implements IDisposable so callers can release the native object at a known point. Properties
    /// and most methods check m_impl for null before reaching Module1.
    /// </summary>
    public class Http : IDisposable {
        /// <summary>
        /// Lock object for the native-calling methods. Property accessors and LoadTaskCaller do not
        /// take it. The event add and remove accessors lock on the instance itself through
        /// MethodImplOptions.Synchronized, so these are two separate locks.
        /// </summary>
        object m_lockImpl;
        /// <summary>
        /// Pointer to the native object this wrapper operates on. When it is null, properties
        /// return false or 0 and the locking methods return early. The code casts byte offsets from
        /// it (2280, 856, 2968) to other native types, and LoadTaskCaller can replace it after
        /// construction.
        /// </summary>
        unsafe ClsHttp* m_impl;
        /// <summary>
        /// One handler chain per event, twelve fields in all. Each chain is combined and removed by
        /// its event accessors and invoked by the matching Fire and raise_ methods. Dispose(true)
        /// tests each one for null to choose which Module1 function to call on m_impl.
        /// </summary>
        AbortCheckEventHandler m_abortCheck;
        PercentDoneEventHandler m_percentDone;
        ProgressInfoEventHandler m_progressInfo;
        TaskCompletedEventHandler m_taskCompleted;
        SendRateEventHandler m_sendRate;
        ReceiveRateEventHandler m_receiveRate;
        HttpChunkedEventHandler m_httpChunked;
        HttpRedirectEventHandler m_httpRedirect;
        HttpBeginReceiveEventHandler m_httpBeginReceive;
        HttpBeginSendEventHandler m_httpBeginSend;
        HttpEndReceiveEventHandler m_httpEndReceive;
        HttpEndSendEventHandler m_httpEndSend;
        /// <summary>
        /// Adopts a pointer supplied by the caller. A null pointer is accepted and leaves the
        /// wrapper with no native object, so later properties return their defaults and the locking
        /// methods do nothing.
        /// </summary>
        public unsafe Http (void *impl) {
            m_impl = (ClsHttp *) impl;
            m_lockImpl = new System.Object();
            // The pointer is copied to a local and tested first, so a null impl skips Module1.atq
            // instead of passing it an address computed from null.
            ClsHttp *tempVoidStar28 = m_impl;
            if (tempVoidStar28 != null) {
                // Casting to byte* before adding 2280 makes the offset count bytes; added to a
                // ClsHttp* it would advance by 2280 whole ClsHttp objects. The result is treated
                // as the RefCountedObject part of the same native object, the part that Dispose
                // and LoadTaskCaller later pass to atw or axi.
                Module1.atq(((RefCountedObject*)((byte *) tempVoidStar28 + 2280)));
            }
            // Both constructors end by storing the same value in the static Module1.so, whichever
            // constructor ran.
            Module1.so = 71;
        }
        /// <summary>
        /// Obtains a new native object from Module1.dtq instead of taking one from the caller. If
        /// dtq returns null the wrapper is still constructed and m_impl stays null.
        /// </summary>
        public unsafe Http () {
            m_lockImpl = new System.Object();
            ClsHttp *tempVoidStar28 = Module1.dtq();
            m_impl = tempVoidStar28;
            if (tempVoidStar28 != null) {
                Module1.atq(((RefCountedObject*)((byte *) tempVoidStar28 + 2280)));
            }
            Module1.so = 71;
        }
        /// <summary>
        /// Exposes the raw native pointer to other code, just as LoadTaskCaller reads a Task's
        /// pointer through task.getImpl. Unlike the constructors, this call does not pass the
        /// pointer to atq.
        /// </summary>
        public unsafe void *getImpl () {
            return (void*) m_impl;
        }
        public bool EnableEvents {
            [return: MarshalAs(UnmanagedType.U1)]get {
                return true;
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
            }
        }
        /// <summary>
        /// Explicit accessors store handlers in m_abortCheck. Synchronized makes add and remove run
        /// under a lock on this instance, so two threads subscribing at once cannot overwrite each
        /// other's combined chain.
        /// </summary>
        public unsafe event AbortCheckEventHandler OnAbortCheck {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Delegate.Combine appends value to the chain. When the field is null it returns
                // value itself, and when value is null it returns the field unchanged.
                m_abortCheck = (AbortCheckEventHandler)System.Delegate.Combine(m_abortCheck, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Delegate.Remove takes out the last matching occurrence of value. It returns null
                // once the chain is empty and returns the field unchanged when value was never
                // added.
                m_abortCheck = (AbortCheckEventHandler)System.Delegate.Remove(m_abortCheck, value);
            }
        }
        /// <summary>
        /// raise_OnAbortCheck and FireAbortCheck have the same body: both invoke the current
        /// m_abortCheck chain with the given sender and args. The first is protected for derived
        /// classes; the second is public.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        protected unsafe void raise_OnAbortCheck (object value0, AbortCheckEventArgs value1) {
            // Copying the field to a local before testing it means a concurrent remove that
            // empties m_abortCheck cannot cause a NullReferenceException between the test and the
            // call. A handler removed after the copy may still run once.
            AbortCheckEventHandler tempEvent162 = m_abortCheck;
            if (tempEvent162 != null) {
                tempEvent162(value0,value1);
            }
        }
        /// <summary>
        /// With no subscribers this does nothing. An exception thrown by a handler propagates to
        /// the caller and stops the handlers after it in the chain.
        /// </summary>
        public unsafe void FireAbortCheck (object sender, AbortCheckEventArgs args) {
            AbortCheckEventHandler tempEvent160 = m_abortCheck;
            if (tempEvent160 != null) {
                tempEvent160(sender,args);
            }
        }
        /// <summary>
        /// Same accessor pattern as OnAbortCheck, storing handlers in m_percentDone under the same
        /// instance lock.
        /// </summary>
        public unsafe event PercentDoneEventHandler OnPercentDone {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                m_percentDone = (PercentDoneEventHandler)System.Delegate.Combine(m_percentDone, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                m_percentDone = (PercentDoneEventHandler)System.Delegate.Remove(m_percentDone, value);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected unsafe void raise_OnPercentDone (object value0, PercentDoneEventArgs value1) {
            PercentDoneEventHandler tempEvent162 = m_percentDone;
            if (tempEvent162 != null) {
                tempEvent162(value0,value1);
            }
        }
        /// <summary>
        /// Invokes the m_percentDone snapshot if any handler is attached. The same args object is
        /// handed to each handler in turn.
        /// </summary>
        public unsafe void FirePercentDone (object sender, PercentDoneEventArgs args) {
            PercentDoneEventHandler tempEvent160 = m_percentDone;
            if (tempEvent160 != null) {
                tempEvent160(sender,args);
            }
        }
        /// <summary>
        /// Handlers are kept in m_progressInfo. All event accessors here lock on this instance, so
        /// subscribing to different events on one wrapper also serializes.
        /// </summary>
        public unsafe event ProgressInfoEventHandler OnProgressInfo {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                m_progressInfo = (ProgressInfoEventHandler)System.Delegate.Combine(m_progressInfo, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                m_progressInfo = (ProgressInfoEventHandler)System.Delegate.Remove(m_progressInfo, value);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected unsafe void raise_OnProgressInfo (object value0, ProgressInfoEventArgs value1) {
            ProgressInfoEventHandler tempEvent162 = m_progressInfo;
            if (tempEvent162 != null) {
                tempEvent162(value0,value1);
            }
        }
        /// <summary>
        /// Raises OnProgressInfo with the caller's sender and args. Neither is checked for null
        /// here; both reach the handlers as given.
        /// </summary>
        public unsafe void FireProgressInfo (object sender, ProgressInfoEventArgs args) {
            ProgressInfoEventHandler tempEvent160 = m_progressInfo;
            if (tempEvent160 != null) {
                tempEvent160(sender,args);
            }
        }
        /// <summary>
        /// Stores handlers in m_taskCompleted. Dispose(true) calls Module1.dcq on m_impl only if
        /// this field is non-null at that moment, so removing every handler before disposing skips
        /// that call.
        /// </summary>
        public unsafe event TaskCompletedEventHandler OnTaskCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                m_taskCompleted = (TaskCompletedEventHandler)System.Delegate.Combine(m_taskCompleted, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                m_taskCompleted = (TaskCompletedEventHandler)System.Delegate.Remove(m_taskCompleted, value);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected unsafe void raise_OnTaskCompleted (object value0, TaskCompletedEventArgs value1) {
            TaskCompletedEventHandler tempEvent162 = m_taskCompleted;
            if (tempEvent162 != null) {
                tempEvent162(value0,value1);
            }
        }
        /// <summary>
        /// Raises OnTaskCompleted for the chain held at the moment of the call, using the
        /// snapshot-then-invoke steps of the other Fire methods.
        /// </summary>
        public unsafe void FireTaskCompleted (object sender, TaskCompletedEventArgs args) {
            TaskCompletedEventHandler tempEvent160 = m_taskCompleted;
            if (tempEvent160 != null) {
                tempEvent160(sender,args);
            }
        }
        /// <summary>
        /// OnSendRate and OnReceiveRate have different delegate types but share DataRateEventArgs.
        /// Handlers for this event go into m_sendRate.
        /// </summary>
        public unsafe event SendRateEventHandler OnSendRate {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                m_sendRate = (SendRateEventHandler)System.Delegate.Combine(m_sendRate, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                m_sendRate = (SendRateEventHandler)System.Delegate.Remove(m_sendRate, value);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected unsafe void raise_OnSendRate (object value0, DataRateEventArgs value1) {
            SendRateEventHandler tempEvent162 = m_sendRate;
            if (tempEvent162 != null) {
                tempEvent162(value0,value1);
            }
        }
        /// <summary>
        /// Raises OnSendRate. A ReceiveRateEventHandler instance cannot be attached here even
        /// though its parameters match, because the delegate types differ.
        /// </summary>
        public unsafe void FireSendRate (object sender, DataRateEventArgs args) {
            SendRateEventHandler tempEvent160 = m_sendRate;
            if (tempEvent160 != null) {
                tempEvent160(sender,args);
            }
        }
        /// <summary>
        /// The handler chain for OnReceiveRate lives in m_receiveRate; Dispose(true) checks it to
        /// decide whether to call Module1.dco.
        /// </summary>
        public unsafe event ReceiveRateEventHandler OnReceiveRate {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                m_receiveRate = (ReceiveRateEventHandler)System.Delegate.Combine(m_receiveRate, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                m_receiveRate = (ReceiveRateEventHandler)System.Delegate.Remove(m_receiveRate, value);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected unsafe void raise_OnReceiveRate (object value0, DataRateEventArgs value1) {
            ReceiveRateEventHandler tempEvent162 = m_receiveRate;
            if (tempEvent162 != null) {
                tempEvent162(value0,value1);
            }
        }
        /// <summary>
        /// Raises OnReceiveRate with the given DataRateEventArgs, which every handler in the chain
        /// receives as the same instance.
        /// </summary>
        public unsafe void FireReceiveRate (object sender, DataRateEventArgs args) {
            ReceiveRateEventHandler tempEvent160 = m_receiveRate;
            if (tempEvent160 != null) {
                tempEvent160(sender,args);
            }
        }
        /// <summary>
        /// OnHttpChunked carries plain EventArgs, so handlers receive no typed data beyond the
        /// sender. Handlers are stored in m_httpChunked.
        /// </summary>
        public unsafe event HttpChunkedEventHandler OnHttpChunked {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                m_httpChunked = (HttpChunkedEventHandler)System.Delegate.Combine(m_httpChunked, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                m_httpChunked = (HttpChunkedEventHandler)System.Delegate.Remove(m_httpChunked, value);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected unsafe void raise_OnHttpChunked (object value0, EventArgs value1) {
            HttpChunkedEventHandler tempEvent162 = m_httpChunked;
            if (tempEvent162 != null) {
                tempEvent162(value0,value1);
            }
        }
        /// <summary>
        /// Raises OnHttpChunked with whatever EventArgs instance the caller passes, including null.
        /// </summary>
        public unsafe void FireHttpChunked (object sender, EventArgs args) {
            HttpChunkedEventHandler tempEvent160 = m_httpChunked;
            if (tempEvent160 != null) {
                tempEvent160(sender,args);
            }
        }
        /// <summary>
        /// Handlers are stored in m_httpRedirect. This is the only event here whose args type is
        /// HttpRedirectEventArgs.
        /// </summary>
        public unsafe event HttpRedirectEventHandler OnHttpRedirect {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                m_httpRedirect = (HttpRedirectEventHandler)System.Delegate.Combine(m_httpRedirect, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                m_httpRedirect = (HttpRedirectEventHandler)System.Delegate.Remove(m_httpRedirect, value);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected unsafe void raise_OnHttpRedirect (object value0, HttpRedirectEventArgs value1) {
            HttpRedirectEventHandler tempEvent162 = m_httpRedirect;
            if (tempEvent162 != null) {
                tempEvent162(value0,value1);
            }
        }
        /// <summary>
        /// Raises OnHttpRedirect. Handlers receive the same args instance in turn, and the caller
        /// still holds that instance after this returns.
        /// </summary>
        public unsafe void FireHttpRedirect (object sender, HttpRedirectEventArgs args) {
            HttpRedirectEventHandler tempEvent160 = m_httpRedirect;
            if (tempEvent160 != null) {
                tempEvent160(sender,args);
            }
        }
        /// <summary>
        /// The begin-receive and begin-send events use plain EventArgs, and the end events use
        /// StatusEventArgs. Handlers for this one go into m_httpBeginReceive.
        /// </summary>
        public unsafe event HttpBeginReceiveEventHandler OnHttpBeginReceive {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                m_httpBeginReceive = (HttpBeginReceiveEventHandler)System.Delegate.Combine(m_httpBeginReceive, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                m_httpBeginReceive = (HttpBeginReceiveEventHandler)System.Delegate.Remove(m_httpBeginReceive, value);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected unsafe void raise_OnHttpBeginReceive (object value0, EventArgs value1) {
            HttpBeginReceiveEventHandler tempEvent162 = m_httpBeginReceive;
            if (tempEvent162 != null) {
                tempEvent162(value0,value1);
            }
        }
        /// <summary>
        /// Raises OnHttpBeginReceive from the current m_httpBeginReceive snapshot; it does nothing
        /// when no handler is attached.
        /// </summary>
        public unsafe void FireHttpBeginReceive (object sender, EventArgs args) {
            HttpBeginReceiveEventHandler tempEvent160 = m_httpBeginReceive;
            if (tempEvent160 != null) {
                tempEvent160(sender,args);
            }
        }
        /// <summary>
        /// Stores handlers in m_httpBeginSend; Dispose(true) checks this field before calling
        /// Module1.dck.
        /// </summary>
        public unsafe event HttpBeginSendEventHandler OnHttpBeginSend {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                m_httpBeginSend = (HttpBeginSendEventHandler)System.Delegate.Combine(m_httpBeginSend, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                m_httpBeginSend = (HttpBeginSendEventHandler)System.Delegate.Remove(m_httpBeginSend, value);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected unsafe void raise_OnHttpBeginSend (object value0, EventArgs value1) {
            HttpBeginSendEventHandler tempEvent162 = m_httpBeginSend;
            if (tempEvent162 != null) {
                tempEvent162(value0,value1);
            }
        }
        /// <summary>
        /// Raises OnHttpBeginSend from the current m_httpBeginSend snapshot.
        /// </summary>
        public unsafe void FireHttpBeginSend (object sender, EventArgs args) {
            HttpBeginSendEventHandler tempEvent160 = m_httpBeginSend;
            if (tempEvent160 != null) {
                tempEvent160(sender,args);
            }
        }
        /// <summary>
        /// Stored in m_httpEndReceive. Its args type, StatusEventArgs, is shared with
        /// OnHttpEndSend.
        /// </summary>
        public unsafe event HttpEndReceiveEventHandler OnHttpEndReceive {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                m_httpEndReceive = (HttpEndReceiveEventHandler)System.Delegate.Combine(m_httpEndReceive, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                m_httpEndReceive = (HttpEndReceiveEventHandler)System.Delegate.Remove(m_httpEndReceive, value);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected unsafe void raise_OnHttpEndReceive (object value0, StatusEventArgs value1) {
            HttpEndReceiveEventHandler tempEvent162 = m_httpEndReceive;
            if (tempEvent162 != null) {
                tempEvent162(value0,value1);
            }
        }
        /// <summary>
        /// Raises OnHttpEndReceive, passing the StatusEventArgs through to each handler.
        /// </summary>
        public unsafe void FireHttpEndReceive (object sender, StatusEventArgs args) {
            HttpEndReceiveEventHandler tempEvent160 = m_httpEndReceive;
            if (tempEvent160 != null) {
                tempEvent160(sender,args);
            }
        }
        /// <summary>
        /// The last of the twelve events. Dispose(true) checks m_httpEndSend last and calls
        /// Module1.dci before clearing mCbOwner.
        /// </summary>
        public unsafe event HttpEndSendEventHandler OnHttpEndSend {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                m_httpEndSend = (HttpEndSendEventHandler)System.Delegate.Combine(m_httpEndSend, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                m_httpEndSend = (HttpEndSendEventHandler)System.Delegate.Remove(m_httpEndSend, value);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected unsafe void raise_OnHttpEndSend (object value0, StatusEventArgs value1) {
            HttpEndSendEventHandler tempEvent162 = m_httpEndSend;
            if (tempEvent162 != null) {
                tempEvent162(value0,value1);
            }
        }
        /// <summary>
        /// Raises OnHttpEndSend from the current m_httpEndSend snapshot.
        /// </summary>
        public unsafe void FireHttpEndSend (object sender, StatusEventArgs args) {
            HttpEndSendEventHandler tempEvent160 = m_httpEndSend;
            if (tempEvent160 != null) {
                tempEvent160(sender,args);
            }
        }
        /// <summary>
        /// Reads and writes go through Module1.bah and bag on the part at byte offset 2280, cast
        /// here to ClsBase rather than RefCountedObject. With no native object the getter reports
        /// false and a write is dropped without error. No lock is taken, so a write can run while
        /// another thread is inside a locked method.
        /// </summary>
        public unsafe bool AbortCurrent {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.bah(((ClsBase*)((byte *) tempVoidStar28 + 2280)));
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.bag(((ClsBase*)((byte *) tempVoidStar28 + 2280)),value);
                }
            }
        }
        /// <summary>
        /// Like the other boolean settings, this passes the whole ClsHttp pointer to a getter and
        /// setter pair (dtj and dti here). A false result does not tell a native false apart from a
        /// missing native object.
        /// </summary>
        public unsafe bool AllowGzip {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dtj(tempVoidStar28);
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dti(tempVoidStar28,value);
                }
            }
        }
        public unsafe bool AllowHeaderFolding {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dth(tempVoidStar28);
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dtg(tempVoidStar28,value);
                }
            }
        }
        public unsafe bool AutoAddHostHeader {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dtb(tempVoidStar28);
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dta(tempVoidStar28,value);
                }
            }
        }
        /// <summary>
        /// Integer settings return 0 when m_impl is null, so reading 0 does not show whether the
        /// native value is 0 or there is no object. The value is passed to Module1.dso with no
        /// range check in this class.
        /// </summary>
        public unsafe int AwsSignatureVersion {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.dsp(tempVoidStar28);
            }
            set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dso(tempVoidStar28,value);
                }
            }
        }
        /// <summary>
        /// Read-only: there is no setter. The value comes from Module1.ddq with the pointer
        /// reinterpreted as _clsTcp at offset 0, unlike the ClsBase accessors that add 2280.
        /// </summary>
        public unsafe int BandwidthThrottleDown {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.ddq(((_clsTcp*)(tempVoidStar28)));
            }
        }
        /// <summary>
        /// Companion read-only value, read through ddp on the same _clsTcp view.
        /// </summary>
        public unsafe int BandwidthThrottleUp {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.ddp(((_clsTcp*)(tempVoidStar28)));
            }
        }
        /// <summary>
        /// BasicAuth, DigestAuth, NegotiateAuth, NtlmAuth and OAuth1 each have their own getter and
        /// setter, so this class does not stop more than one of them from being true at once.
        /// </summary>
        public unsafe bool BasicAuth {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dsl(tempVoidStar28);
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dsk(tempVoidStar28,value);
                }
            }
        }
        /// <summary>
        /// Read-only value from Module1.ddk on the _clsTcp view; it returns 0 when there is no
        /// native object.
        /// </summary>
        public unsafe int ConnectFailReason {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.ddk(((_clsTcp*)(tempVoidStar28)));
            }
        }
        /// <summary>
        /// Reads through ddj and writes through ddi on the _clsTcp view of the same pointer. The
        /// unit and the accepted range are not checked here.
        /// </summary>
        public unsafe int ConnectTimeout {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.ddj(((_clsTcp*)(tempVoidStar28)));
            }
            set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.ddi(((_clsTcp*)(tempVoidStar28)),value);
                }
            }
        }
        /// <summary>
        /// One of several cache-freshness integers, with MaxFreshPeriod, MinFreshPeriod, LMFactor
        /// and FreshnessAlgorithm. Each is set on its own, so this wrapper does not keep
        /// MinFreshPeriod at or below MaxFreshPeriod.
        /// </summary>
        public unsafe int DefaultFreshPeriod {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.dsf(tempVoidStar28);
            }
            set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dse(tempVoidStar28,value);
                }
            }
        }
        public unsafe bool DigestAuth {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dsd(tempVoidStar28);
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dsc(tempVoidStar28,value);
                }
            }
        }
        /// <summary>
        /// Uses the ClsBase part at offset 2280 rather than the ClsHttp pointer itself, as do
        /// AbortCurrent, HeartbeatMs, LastMethodSuccess and PercentDoneScale.
        /// </summary>
        public unsafe bool EnableSecrets {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.atg(((ClsBase*)((byte *) tempVoidStar28 + 2280)));
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.atf(((ClsBase*)((byte *) tempVoidStar28 + 2280)),value);
                }
            }
        }
        /// <summary>
        /// These properties cast m_impl to _clsHttp with no offset, so that view starts at the same
        /// address as ClsHttp: FetchFromCache, FollowRedirects, MaxResponseSize, MaxUrlLen, the two
        /// Mimic flags, NumCacheLevels, NumCacheRoots, ProxyDirectTls, ProxyPort, ReadTimeout,
        /// UpdateCache and WasRedirected.
        /// </summary>
        public unsafe bool FetchFromCache {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dsb(((_clsHttp*)(tempVoidStar28)));
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dsa(((_clsHttp*)(tempVoidStar28)),value);
                }
            }
        }
        public unsafe bool FollowRedirects {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dry(((_clsHttp*)(tempVoidStar28)));
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.drx(((_clsHttp*)(tempVoidStar28)),value);
                }
            }
        }
        public unsafe int FreshnessAlgorithm {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.drw(tempVoidStar28);
            }
            set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.drv(tempVoidStar28,value);
                }
            }
        }
        /// <summary>
        /// Stored on the offset-2280 ClsBase part through atb and ata. The value is passed on as
        /// given, including zero or a negative number.
        /// </summary>
        public unsafe int HeartbeatMs {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.atb(((ClsBase*)((byte *) tempVoidStar28 + 2280)));
            }
            set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.ata(((ClsBase*)((byte *) tempVoidStar28 + 2280)),value);
                }
            }
        }
        public unsafe bool IgnoreMustRevalidate {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dru(tempVoidStar28);
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.drt(tempVoidStar28,value);
                }
            }
        }
        public unsafe bool IgnoreNoCache {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.drs(tempVoidStar28);
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.drr(tempVoidStar28,value);
                }
            }
        }
        public unsafe bool KeepResponseBody {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.drq(tempVoidStar28);
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.drp(tempVoidStar28,value);
                }
            }
        }
        /// <summary>
        /// Read-only flag from Module1.drn; the class offers no way to set it.
        /// </summary>
        public unsafe bool LastFromCache {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.drn(tempVoidStar28);
            }
        }
        /// <summary>
        /// Unlike most status values this one has a setter (asp), so callers can overwrite it. The
        /// getter reads it from the ClsBase part through asq.
        /// </summary>
        public unsafe bool LastMethodSuccess {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.asq(((ClsBase*)((byte *) tempVoidStar28 + 2280)));
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.asp(((ClsBase*)((byte *) tempVoidStar28 + 2280)),value);
                }
            }
        }
        /// <summary>
        /// Read-only integer from Module1.dri. It reads 0 both when there is no native object and
        /// whenever dri itself returns 0.
        /// </summary>
        public unsafe int LastStatus {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.dri(tempVoidStar28);
            }
        }
        public unsafe int LMFactor {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.drg(tempVoidStar28);
            }
            set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.drf(tempVoidStar28,value);
                }
            }
        }
        public unsafe int MaxConnections {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.dra(tempVoidStar28);
            }
            set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dqz(tempVoidStar28,value);
                }
            }
        }
        public unsafe int MaxFreshPeriod {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.dqy(tempVoidStar28);
            }
            set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dqx(tempVoidStar28,value);
                }
            }
        }
        /// <summary>
        /// The only unsigned property here. Because reads and writes use uint, values above
        /// int.MaxValue, such as 3000000000, can be stored, and the null fallback is written as
        /// (uint)0.
        /// </summary>
        public unsafe uint MaxResponseSize {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return (uint)0;
                }
                return Module1.dqw(((_clsHttp*)(tempVoidStar28)));
            }
            set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dqv(((_clsHttp*)(tempVoidStar28)),value);
                }
            }
        }
        public unsafe int MaxUrlLen {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.dqu(((_clsHttp*)(tempVoidStar28)));
            }
            set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dqt(((_clsHttp*)(tempVoidStar28)),value);
                }
            }
        }
        /// <summary>
        /// MimicFireFox and MimicIE are written through separate functions (dqr and dqp), so
        /// setting one does not clear the other in this wrapper.
        /// </summary>
        public unsafe bool MimicFireFox {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dqs(((_clsHttp*)(tempVoidStar28)));
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dqr(((_clsHttp*)(tempVoidStar28)),value);
                }
            }
        }
        public unsafe bool MimicIE {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dqq(((_clsHttp*)(tempVoidStar28)));
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dqp(((_clsHttp*)(tempVoidStar28)),value);
                }
            }
        }
        public unsafe int MinFreshPeriod {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.dqo(tempVoidStar28);
            }
            set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dqn(tempVoidStar28,value);
                }
            }
        }
        public unsafe bool NegotiateAuth {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dqm(tempVoidStar28);
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dql(tempVoidStar28,value);
                }
            }
        }
        public unsafe bool NtlmAuth {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dqk(tempVoidStar28);
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dqj(tempVoidStar28,value);
                }
            }
        }
        /// <summary>
        /// NumCacheLevels can be written through dqh, but NumCacheRoots below has only a getter,
        /// read through dqg.
        /// </summary>
        public unsafe int NumCacheLevels {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.dqi(((_clsHttp*)(tempVoidStar28)));
            }
            set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dqh(((_clsHttp*)(tempVoidStar28)),value);
                }
            }
        }
        public unsafe int NumCacheRoots {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.dqg(((_clsHttp*)(tempVoidStar28)));
            }
        }
        public unsafe bool OAuth1 {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dqf(tempVoidStar28);
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dqe(tempVoidStar28,value);
                }
            }
        }
        public unsafe bool OAuthBodyHash {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dqd(tempVoidStar28);
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dqc(tempVoidStar28,value);
                }
            }
        }
        /// <summary>
        /// Read from and written to the ClsBase part at offset 2280 through dbh and dbg; the int
        /// passes through unchanged.
        /// </summary>
        public unsafe int PercentDoneScale {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.dbh(((ClsBase*)((byte *) tempVoidStar28 + 2280)));
            }
            set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dbg(((ClsBase*)((byte *) tempVoidStar28 + 2280)),value);
                }
            }
        }
        /// <summary>
        /// Uses the _clsTcp view, like BandwidthThrottleDown, BandwidthThrottleUp,
        /// ConnectFailReason, ConnectTimeout, SoRcvBuf and SoSndBuf.
        /// </summary>
        public unsafe bool PreferIpv6 {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dbd(((_clsTcp*)(tempVoidStar28)));
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dbc(((_clsTcp*)(tempVoidStar28)),value);
                }
            }
        }
        public unsafe bool ProxyDirectTls {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dph(((_clsHttp*)(tempVoidStar28)));
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dpg(((_clsHttp*)(tempVoidStar28)),value);
                }
            }
        }
        /// <summary>
        /// A plain int with no range check here, so values outside 0 to 65535 reach Module1.dow
        /// unchanged.
        /// </summary>
        public unsafe int ProxyPort {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.dox(((_clsHttp*)(tempVoidStar28)));
            }
            set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dow(((_clsHttp*)(tempVoidStar28)),value);
                }
            }
        }
        public unsafe int ReadTimeout {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.dov(((_clsHttp*)(tempVoidStar28)));
            }
            set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dou(((_clsHttp*)(tempVoidStar28)),value);
                }
            }
        }
        /// <summary>
        /// Read-only flag from Module1.dot, read straight off the ClsHttp pointer.
        /// </summary>
        public unsafe bool ReceivedCertReq {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dot(tempVoidStar28);
            }
        }
        /// <summary>
        /// RequireHostnameMatch and RequireSslCertVerify cast m_impl to _clsTls with no offset.
        /// Both getters return false with no native object, which callers cannot tell apart from a
        /// native false.
        /// </summary>
        public unsafe bool RequireHostnameMatch {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dom(((_clsTls*)(tempVoidStar28)));
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dol(((_clsTls*)(tempVoidStar28)),value);
                }
            }
        }
        public unsafe bool RequireSslCertVerify {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.daj(((_clsTls*)(tempVoidStar28)));
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dai(((_clsTls*)(tempVoidStar28)),value);
                }
            }
        }
        /// <summary>
        /// SaveCookies and SendCookies are independent flags, using dok/doj and dog/dof
        /// respectively.
        /// </summary>
        public unsafe bool SaveCookies {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dok(tempVoidStar28);
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.doj(tempVoidStar28,value);
                }
            }
        }
        /// <summary>
        /// Goes through doi and doh on ClsHttp, while the read-only SoSndBuf further down is read
        /// through czt on the _clsTcp view, a different function.
        /// </summary>
        public unsafe int SendBufferSize {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.doi(tempVoidStar28);
            }
            set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.doh(tempVoidStar28,value);
                }
            }
        }
        public unsafe bool SendCookies {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dog(tempVoidStar28);
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dof(tempVoidStar28,value);
                }
            }
        }
        /// <summary>
        /// SocksPort and SocksVersion cast m_impl to _clsSocksClient at offset 0. As with
        /// ProxyPort, the port is not range-checked here.
        /// </summary>
        public unsafe int SocksPort {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.daa(((_clsSocksClient*)(tempVoidStar28)));
            }
            set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.czz(((_clsSocksClient*)(tempVoidStar28)),value);
                }
            }
        }
        public unsafe int SocksVersion {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.czw(((_clsSocksClient*)(tempVoidStar28)));
            }
            set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.czv(((_clsSocksClient*)(tempVoidStar28)),value);
                }
            }
        }
        /// <summary>
        /// Read-only, read through czu on the _clsTcp view; no setter is offered, like SoSndBuf
        /// next.
        /// </summary>
        public unsafe int SoRcvBuf {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.czu(((_clsTcp*)(tempVoidStar28)));
            }
        }
        public unsafe int SoSndBuf {
            get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return 0;
                }
                return Module1.czt(((_clsTcp*)(tempVoidStar28)));
            }
        }
        public unsafe bool UpdateCache {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dny(((_clsHttp*)(tempVoidStar28)));
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dnx(((_clsHttp*)(tempVoidStar28)),value);
                }
            }
        }
        /// <summary>
        /// The only accessor that uses byte offset 856. The pointer is moved 856 bytes and treated
        /// as _clsHttpProxyClient, so the native layout has to keep that part at the same offset
        /// for this to read the right data.
        /// </summary>
        public unsafe bool UseIEProxy {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dnw(((_clsHttpProxyClient*)((byte *) tempVoidStar28 + 856)));
            }
            [param: MarshalAs(UnmanagedType.U1)]set {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.dnv(((_clsHttpProxyClient*)((byte *) tempVoidStar28 + 856)),value);
                }
            }
        }
        /// <summary>
        /// Read-only flag from dnt on the _clsHttp view; it returns false when there is no native
        /// object.
        /// </summary>
        public unsafe bool WasRedirected {
            [return: MarshalAs(UnmanagedType.U1)]get {
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 == null) {
                    return false;
                }
                return Module1.dnt(((_clsHttp*)(tempVoidStar28)));
            }
        }
        /// <summary>
        /// ClearHeaders, ClearInMemoryCookies, ClearUrlVars, DnsCacheClear and SleepMs all follow
        /// the same steps. Each takes m_lockImpl and returns silently if m_impl is null or the int
        /// at byte offset 2968 differs from the expected constant. Otherwise it clears
        /// mJavaCallbackOkToUse, calls one Module1 function, sets the flag back to 1 and releases
        /// the lock.
        /// </summary>
        public unsafe void ClearHeaders () {
            // Monitor.Enter on m_lockImpl serializes this call with the other locking methods of
            // the same wrapper. Another Http instance holding the same native object, through
            // LoadTaskCaller or the pointer constructor, uses its own lock.
            Monitor.Enter(m_lockImpl);
            ClsHttp *tempVoidStar28 = m_impl;
            if (tempVoidStar28 == null) {
                // Each early return releases the lock first. Leaving without Monitor.Exit would
                // keep the monitor held by this thread, and other threads calling these methods
                // would wait.
                Monitor.Exit(m_lockImpl);
                return;
            }
            // The pointer is cast to byte*, moved 2968 bytes, then read as an int. Any other value
            // makes the method a no-op, just as a null pointer does, with no error reported.
            if (*((int*)((byte *) tempVoidStar28 + 2968) + 0) != -1726921558) {
                Monitor.Exit(m_lockImpl);
                return;
            }
            // The flag is set to 0 before the native call and back to 1 after it, so code that
            // reads mJavaCallbackOkToUse during dnr sees 0.
            m_impl->mJavaCallbackOkToUse = (sbyte)0;
            Module1.dnr(m_impl);
            m_impl->mJavaCallbackOkToUse = (sbyte)1;
            Monitor.Exit(m_lockImpl);
        }
        /// <summary>
        /// Same lock, check and flag sequence as ClearHeaders, calling Module1.dnq instead.
        /// </summary>
        public unsafe void ClearInMemoryCookies () {
            Monitor.Enter(m_lockImpl);
            ClsHttp *tempVoidStar28 = m_impl;
            if (tempVoidStar28 == null) {
                Monitor.Exit(m_lockImpl);
                return;
            }
            if (*((int*)((byte *) tempVoidStar28 + 2968) + 0) != -1726921558) {
                Monitor.Exit(m_lockImpl);
                return;
            }
            m_impl->mJavaCallbackOkToUse = (sbyte)0;
            Module1.dnq(m_impl);
            m_impl->mJavaCallbackOkToUse = (sbyte)1;
            Monitor.Exit(m_lockImpl);
        }
        /// <summary>
        /// Same sequence, calling Module1.dnp.
        /// </summary>
        public unsafe void ClearUrlVars () {
            Monitor.Enter(m_lockImpl);
            ClsHttp *tempVoidStar28 = m_impl;
            if (tempVoidStar28 == null) {
                Monitor.Exit(m_lockImpl);
                return;
            }
            if (*((int*)((byte *) tempVoidStar28 + 2968) + 0) != -1726921558) {
                Monitor.Exit(m_lockImpl);
                return;
            }
            m_impl->mJavaCallbackOkToUse = (sbyte)0;
            Module1.dnp(m_impl);
            m_impl->mJavaCallbackOkToUse = (sbyte)1;
            Monitor.Exit(m_lockImpl);
        }
        /// <summary>
        /// Same sequence around Module1.dnl. Nothing is returned, so a caller cannot tell whether
        /// the check at offset 2968 skipped the call.
        /// </summary>
        public unsafe void DnsCacheClear () {
            Monitor.Enter(m_lockImpl);
            ClsHttp *tempVoidStar28 = m_impl;
            if (tempVoidStar28 == null) {
                Monitor.Exit(m_lockImpl);
                return;
            }
            if (*((int*)((byte *) tempVoidStar28 + 2968) + 0) != -1726921558) {
                Monitor.Exit(m_lockImpl);
                return;
            }
            m_impl->mJavaCallbackOkToUse = (sbyte)0;
            Module1.dnl(m_impl);
            m_impl->mJavaCallbackOkToUse = (sbyte)1;
            Monitor.Exit(m_lockImpl);
        }
        /// <summary>
        /// Returns a new JsonObject wrapper or null. Null comes back when m_impl is null, when the
        /// check at offset 2968 fails, or when Module1.bsb returns null.
        /// </summary>
        public unsafe JsonObject LastJsonData () {
            Monitor.Enter(m_lockImpl);
            ClsHttp *tempVoidStar27 = m_impl;
            if (tempVoidStar27 == null) {
                Monitor.Exit(m_lockImpl);
                return null;
            }
            if (*((int*)((byte *) tempVoidStar27 + 2968) + 0) != -1726921558) {
                Monitor.Exit(m_lockImpl);
                return null;
            }
            m_impl->mJavaCallbackOkToUse = (sbyte)0;
            // bsb receives the offset-2280 ClsBase part, not the ClsHttp pointer. Its result is a
            // ClsJsonObject pointer, which is handed to the JsonObject void* constructor.
            ClsJsonObject *iNull = Module1.bsb(((ClsBase*)((byte *) m_impl + 2280)));
            if (iNull != null) {
                m_impl->mJavaCallbackOkToUse = (sbyte)1;
            }
            JsonObject retObj = null;
            // A new JsonObject is created on each call, so two calls give two separate wrapper
            // objects even if bsb returns the same pointer both times.
            if (iNull != null) {
                retObj = new JsonObject((void*)iNull);
            }
            Monitor.Exit(m_lockImpl);
            return retObj;
        }
        /// <summary>
        /// Replaces this wrapper's native object with an Http object obtained from a Task and
        /// returns true on success. Events already attached to this wrapper stay attached to it.
        /// Unlike the other methods, it does not take m_lockImpl.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]public unsafe bool LoadTaskCaller (Task task) {
            if (task == null) {
                return false;
            }
            // Reads the Task's native pointer through getImpl. A null task or a null pointer
            // returns false and leaves m_impl unchanged.
            ClsTask *tempVoidStar28 = (ClsTask*) task.getImpl();
            if (tempVoidStar28 == null) {
                return false;
            }
            // Module1.axj is called with the argument 46 and returns a ClsBase pointer or null; on
            // null the method returns false without touching m_impl.
            ClsBase *baseTempVar29 = Module1.axj(tempVoidStar28,(uint)46);
            ClsHttp *tempVoidStar0;
            if (baseTempVar29 == null) {
                tempVoidStar0 = null;
            } else {
                // Elsewhere in this class the ClsBase part sits 2280 bytes into ClsHttp, so
                // subtracting 2280 bytes recovers the start of the enclosing ClsHttp. For example,
                // a part at address 65536 gives a ClsHttp at 63256.
                ClsHttp *childObj = (ClsHttp*)((byte *) baseTempVar29 - 2280);
                tempVoidStar0 = childObj;
            }
            if (tempVoidStar0 == null) {
                return false;
            }
            ClsHttp *tempVoidStar27 = m_impl;
            // If there is a current object, it is passed to Module1.axi before the new one is
            // passed to atq and stored. Dispose(false) uses the same axi call when it lets go of
            // m_impl.
            if (tempVoidStar27 != null) {
                Module1.axi(((RefCountedObject*)((byte *) tempVoidStar27 + 2280)));
            }
            // atq is called on the new object's part at offset 2280, as the constructors do for
            // the object they hold.
            Module1.atq(((RefCountedObject*)((byte *) tempVoidStar0 + 2280)));
            // Assigned last, after both calls, so m_impl changes only once the replacement has
            // been passed to atq.
            m_impl = tempVoidStar0;
            return true;
        }
        /// <summary>
        /// Same lock, check and flag sequence, passing millisec to Module1.dkd. The calling thread
        /// holds m_lockImpl for as long as dkd runs, so other locking methods on this wrapper wait
        /// until it returns.
        /// </summary>
        public unsafe void SleepMs (int millisec) {
            Monitor.Enter(m_lockImpl);
            ClsHttp *tempVoidStar28 = m_impl;
            if (tempVoidStar28 == null) {
                Monitor.Exit(m_lockImpl);
                return;
            }
            if (*((int*)((byte *) tempVoidStar28 + 2968) + 0) != -1726921558) {
                Monitor.Exit(m_lockImpl);
                return;
            }
            m_impl->mJavaCallbackOkToUse = (sbyte)0;
            Module1.dkd(m_impl,millisec);
            m_impl->mJavaCallbackOkToUse = (sbyte)1;
            Monitor.Exit(m_lockImpl);
        }
        /// <summary>
        /// With disposing true, the handler fields decide which Module1 functions run on m_impl,
        /// mCbOwner is set to zero, and the object is passed to atw. With disposing false only axi
        /// is called. Both paths leave m_impl null.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose ([MarshalAs(UnmanagedType.U1)]bool disposing) {
            if (disposing) {
                // The try covers the per-event calls and the mCbOwner write. An exception there is
                // caught and ignored, so the atw call and the nulling of m_impl below still run.
                try {
                    // Each non-null handler field selects one Module1 function, from dct here
                    // through dci for OnHttpEndSend, called in the order the events are declared.
                    // A field whose handlers were all removed is null, and its call is skipped.
                    if (m_abortCheck != null) {
                        Module1.dct(m_impl);
                    }
                    if (m_percentDone != null) {
                        Module1.dcs(m_impl);
                    }
                    if (m_progressInfo != null) {
                        Module1.dcr(m_impl);
                    }
                    if (m_taskCompleted != null) {
                        Module1.dcq(m_impl);
                    }
                    if (m_sendRate != null) {
                        Module1.dcp(m_impl);
                    }
                    if (m_receiveRate != null) {
                        Module1.dco(m_impl);
                    }
                    if (m_httpChunked != null) {
                        Module1.dcn(m_impl);
                    }
                    if (m_httpRedirect != null) {
                        Module1.dcm(m_impl);
                    }
                    if (m_httpBeginReceive != null) {
                        Module1.dcl(m_impl);
                    }
                    if (m_httpBeginSend != null) {
                        Module1.dck(m_impl);
                    }
                    if (m_httpEndReceive != null) {
                        Module1.dcj(m_impl);
                    }
                    if (m_httpEndSend != null) {
                        Module1.dci(m_impl);
                    }
                    // mCbOwner is zeroed after the per-event calls, so those calls still see its
                    // earlier value.
                    m_impl->mCbOwner = System.IntPtr.Zero;
                }
                catch (Exception) {
                }
                // The local copy and null test stop atw from receiving an address computed from
                // null when Dispose runs again after m_impl has been cleared below.
                ClsHttp *tempVoidStar28 = m_impl;
                if (tempVoidStar28 != null) {
                    Module1.atw(((RefCountedObject*)((byte *) tempVoidStar28 + 2280)));
                }
                // With m_impl null, later property reads return false or 0 and later locking
                // methods return early.
                m_impl = null;
            }
            else {
                // The non-disposing path calls axi, as LoadTaskCaller does for the object it
                // replaces. It does not look at the handler fields or touch mCbOwner.
                if (m_impl != null) {
                    Module1.axi(((RefCountedObject*)((byte *) m_impl + 2280)));
                    m_impl = null;
                }
            }
        }
        /// <summary>
        /// Public IDisposable entry point. It runs the disposing path, then GC.SuppressFinalize
        /// tells the runtime not to run a finalizer for this instance.
        /// </summary>
        public void Dispose () {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Delegate types for the events above. They are nested in Http, so outside code names them
        /// as Http.AbortCheckEventHandler and so on.
        /// </summary>
        public delegate void AbortCheckEventHandler (object sender, AbortCheckEventArgs args);
        public delegate void HttpBeginReceiveEventHandler (object sender, EventArgs args);
        public delegate void HttpBeginSendEventHandler (object sender, EventArgs args);
        public delegate void HttpChunkedEventHandler (object sender, EventArgs args);
        public delegate void HttpEndReceiveEventHandler (object sender, StatusEventArgs args);
        public delegate void HttpEndSendEventHandler (object sender, StatusEventArgs args);
        public delegate void HttpRedirectEventHandler (object sender, HttpRedirectEventArgs args);
        public delegate void PercentDoneEventHandler (object sender, PercentDoneEventArgs args);
        public delegate void ProgressInfoEventHandler (object sender, ProgressInfoEventArgs args);
        /// <summary>
        /// ReceiveRateEventHandler and SendRateEventHandler have identical signatures but are
        /// distinct types, so a delegate of one cannot be stored in the other's field without
        /// conversion.
        /// </summary>
        public delegate void ReceiveRateEventHandler (object sender, DataRateEventArgs args);
        public delegate void SendRateEventHandler (object sender, DataRateEventArgs args);
        public delegate void TaskCompletedEventHandler (object sender, TaskCompletedEventArgs args);
    }
}
