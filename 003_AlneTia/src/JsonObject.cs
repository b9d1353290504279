/*
 * Wraps native JSON-object and string-table handles as disposable managed classes whose properties
 * and methods forward to native functions imported statically from NativeModule. Each instance
 * holds a raw pointer and a private lock object. Constructors either create a native object or
 * adopt an existing pointer, and in both cases raise its reference count when it is non-null.
 * Properties read the pointer once and call straight through without locking. Methods take the
 * lock, check an int at byte offset 688 against a fixed value, clear the byte at offset 692, make
 * the native call and write that byte again before unlocking; handles that come back are wrapped
 * in new managed objects.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using static NativeModule;

namespace Chilkat {
	public partial class JsonObject : IDisposable {
		/// <summary>
		/// Per-instance monitor: each method holds it across its check, call and offset-692 update,
		/// so calls through one wrapper run one at a time; property accessors never take it.
		/// </summary>
		object m_lockImpl;
		/// <summary>
		/// Null means there is no native object: accessors and methods then return false, 0, -1 or
		/// null, or do nothing, without calling native code.
		/// </summary>
		unsafe ClsJsonObject *m_impl;

		/// <summary>
		/// Adopts an existing native object instead of creating one, and raises its reference count
		/// so this wrapper holds its own reference; Clone, GetDocRoot and ObjectAt use this
		/// constructor to wrap the handles they get back. A null pointer is accepted and gives a
		/// wrapper whose members all return defaults.
		/// </summary>
		public unsafe JsonObject(void *impl)
		{
			m_impl = (ClsJsonObject *)impl;
			m_lockImpl = new object();
			if (m_impl != null) {
				RefCountedObject_incRefCount((RefCountedObject *)m_impl);
			}
			// ConstructorMarker is a static on NativeModule, and each constructor in both classes
			// writes the same value to it.
			NativeModule.ConstructorMarker = 71;
		}

		/// <summary>
		/// If JsonObject_Create returns null, the wrapper still exists but acts as empty: for
		/// example Size reads 0 and Clone returns null.
		/// </summary>
		public unsafe JsonObject()
		{
			m_lockImpl = new object();
			m_impl = JsonObject_Create();
			if (m_impl != null) {
				RefCountedObject_incRefCount((RefCountedObject *)m_impl);
			}
			NativeModule.ConstructorMarker = 71;
		}

		/// <summary>
		/// Returns the stored pointer as is, with no lock and no change to the reference count.
		/// </summary>
		public unsafe void *getImpl()
		{
			return (void *) m_impl;
		}

		public unsafe bool EmitCompact
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Copying the field into a local first means the null check and the native call
				// always use the same pointer value.
				ClsJsonObject *tmpImpl = m_impl;
				if (tmpImpl == null) {
					return false;
				}
				return JsonObject_get_EmitCompact(tmpImpl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsJsonObject *tmpImpl = m_impl;
				// With no native object the setter does nothing, so a later get returns false
				// rather than the value just assigned.
				if (tmpImpl != null) {
					JsonObject_put_EmitCompact(tmpImpl, value);
				}
			}
		}

		public unsafe bool EmitCrLf
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				ClsJsonObject *tmpImpl = m_impl;
				if (tmpImpl == null) {
					return false;
				}
				return JsonObject_get_EmitCrLf(tmpImpl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsJsonObject *tmpImpl = m_impl;
				if (tmpImpl != null) {
					JsonObject_put_EmitCrLf(tmpImpl, value);
				}
			}
		}

		public unsafe bool EnableSecrets
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				ClsJsonObject *tmpImpl = m_impl;
				if (tmpImpl == null) {
					return false;
				}
				// Unlike the JsonObject_ accessors, this goes through a base-level function taking
				// ClsBase*; LastMethodSuccess in both classes uses the same kind of cast.
				return Chilkat_get_EnableSecrets((ClsBase *)tmpImpl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsJsonObject *tmpImpl = m_impl;
				if (tmpImpl != null) {
					Chilkat_put_EnableSecrets((ClsBase *)tmpImpl, value);
				}
			}
		}

		/// <summary>
		/// I, J and K share one pattern: 0 when there is no native object, a dropped assignment in
		/// that case, and otherwise their own native get/put pair.
		/// </summary>
		public unsafe int I
		{
			get
			{
				ClsJsonObject *tmpImpl = m_impl;
				if (tmpImpl == null) {
					return 0;
				}
				return JsonObject_get_I(tmpImpl);
			}
			set {
				ClsJsonObject *tmpImpl = m_impl;
				if (tmpImpl != null) {
					JsonObject_put_I(tmpImpl, value);
				}
			}
		}

		public unsafe int J
		{
			get
			{
				ClsJsonObject *tmpImpl = m_impl;
				if (tmpImpl == null) {
					return 0;
				}
				return JsonObject_get_J(tmpImpl);
			}
			set {
				ClsJsonObject *tmpImpl = m_impl;
				if (tmpImpl != null) {
					JsonObject_put_J(tmpImpl, value);
				}
			}
		}

		public unsafe int K
		{
			get
			{
				ClsJsonObject *tmpImpl = m_impl;
				if (tmpImpl == null) {
					return 0;
				}
				return JsonObject_get_K(tmpImpl);
			}
			set {
				ClsJsonObject *tmpImpl = m_impl;
				if (tmpImpl != null) {
					JsonObject_put_K(tmpImpl, value);
				}
			}
		}

		public unsafe bool LastMethodSuccess
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				ClsJsonObject *tmpImpl = m_impl;
				if (tmpImpl == null) {
					return false;
				}
				// LastMethodSuccess can also be written from managed code; with no native object
				// it reads false and writes are ignored.
				return Chilkat_get_LastMethodSuccess((ClsBase *)tmpImpl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsJsonObject *tmpImpl = m_impl;
				if (tmpImpl != null) {
					Chilkat_put_LastMethodSuccess((ClsBase *)tmpImpl, value);
				}
			}
		}

		public unsafe bool LowerCaseNames
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				ClsJsonObject *tmpImpl = m_impl;
				if (tmpImpl == null) {
					return false;
				}
				return JsonObject_get_LowerCaseNames(tmpImpl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsJsonObject *tmpImpl = m_impl;
				if (tmpImpl != null) {
					JsonObject_put_LowerCaseNames(tmpImpl, value);
				}
			}
		}

		public unsafe int Size
		{
			get
			{
				ClsJsonObject *tmpImpl = m_impl;
				if (tmpImpl == null) {
					return 0;
				}
				// Size is read-only; it is 0 without a native object, otherwise whatever the
				// native side reports.
				return JsonObject_get_Size(tmpImpl);
			}
		}

		public unsafe bool Strict
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				ClsJsonObject *tmpImpl = m_impl;
				if (tmpImpl == null) {
					return false;
				}
				return JsonObject_get_Strict(tmpImpl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsJsonObject *tmpImpl = m_impl;
				if (tmpImpl != null) {
					JsonObject_put_Strict(tmpImpl, value);
				}
			}
		}

		public unsafe JsonArray ArrayAt(int index)
		{
			// The lock is held from here to every return, and each early exit releases it before
			// returning.
			Monitor.Enter(m_lockImpl);
			ClsJsonObject *tmpImpl = m_impl;
			if (tmpImpl == null) {
				Monitor.Exit(m_lockImpl);
				return null;
			}
			// The int at offset 688 must equal this fixed value; otherwise the method returns the
			// same default as for a null pointer and leaves offset 692 untouched.
			int magic = *(int *)((byte *)tmpImpl + 688);
			if (magic != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return null;
			}
			*((byte *)tmpImpl + 692) = 0;
			// Offset 692 was cleared just above and is set to 1 only when a handle comes back, so
			// a null result leaves it at 0.
			ClsJsonArray *objHandle = JsonObject_ArrayAt(m_impl, index);
			if (objHandle != null) {
				*((byte *)m_impl + 692) = 1;
			}
			JsonArray retObj = null;
			if (objHandle != null) {
				// A non-null handle becomes a new JsonArray; a null handle reaches the caller as
				// null.
				retObj = new JsonArray ((void *)objHandle);
			}
			Monitor.Exit(m_lockImpl);
			return retObj;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool BoolAt(int index)
		{
			Monitor.Enter(m_lockImpl);
			ClsJsonObject *tmpImpl = m_impl;
			if (tmpImpl == null) {
				Monitor.Exit(m_lockImpl);
				return false;
			}
			int magic = *(int *)((byte *)tmpImpl + 688);
			if (magic != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return false;
			}
			*((byte *)tmpImpl + 692) = 0;
			// Unlike ArrayAt, offset 692 is set to 1 after the call whatever value comes back.
			bool retVal = JsonObject_BoolAt(m_impl, index);
			*((byte *)m_impl + 692) = 1;
			Monitor.Exit(m_lockImpl);
			return retVal;
		}

		public unsafe void Clear()
		{
			Monitor.Enter(m_lockImpl);
			ClsJsonObject *tmpImpl = m_impl;
			if (tmpImpl == null) {
				Monitor.Exit(m_lockImpl);
				return;
			}
			int magic = *(int *)((byte *)tmpImpl + 688);
			if (magic != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return;
			}
			*((byte *)tmpImpl + 692) = 0;
			// Clear gives no result, so offset 692 is set to 1 unconditionally afterwards.
			JsonObject_Clear(m_impl);
			*((byte *)m_impl + 692) = 1;
			Monitor.Exit(m_lockImpl);
		}

		public unsafe JsonObject Clone()
		{
			Monitor.Enter(m_lockImpl);
			ClsJsonObject *tmpImpl = m_impl;
			if (tmpImpl == null) {
				Monitor.Exit(m_lockImpl);
				return null;
			}
			int magic = *(int *)((byte *)tmpImpl + 688);
			if (magic != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return null;
			}
			*((byte *)tmpImpl + 692) = 0;
			// A non-null handle is adopted by the pointer constructor, which raises its reference
			// count; a null handle leaves offset 692 at 0 and yields null.
			ClsJsonObject *objHandle = JsonObject_Clone(m_impl);
			if (objHandle != null) {
				*((byte *)m_impl + 692) = 1;
			}
			JsonObject retObj = null;
			if (objHandle != null) {
				retObj = new JsonObject ((void *)objHandle);
			}
			Monitor.Exit(m_lockImpl);
			return retObj;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool DeleteAt(int index)
		{
			Monitor.Enter(m_lockImpl);
			ClsJsonObject *tmpImpl = m_impl;
			if (tmpImpl == null) {
				Monitor.Exit(m_lockImpl);
				return false;
			}
			int magic = *(int *)((byte *)tmpImpl + 688);
			if (magic != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return false;
			}
			*((byte *)tmpImpl + 692) = 0;
			// Here offset 692 takes the call's own result, true as 1 and false as 0, instead of a
			// constant; MoveMember, SetBoolAt, SetIntAt, SetNullAt, Swap and StringTable.Sort do
			// the same.
			bool retVal = JsonObject_DeleteAt(m_impl, index);
			*(bool *)((byte *)m_impl + 692) = retVal;
			Monitor.Exit(m_lockImpl);
			return retVal;
		}

		public unsafe JsonObject GetDocRoot()
		{
			Monitor.Enter(m_lockImpl);
			ClsJsonObject *tmpImpl = m_impl;
			if (tmpImpl == null) {
				Monitor.Exit(m_lockImpl);
				return null;
			}
			int magic = *(int *)((byte *)tmpImpl + 688);
			if (magic != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return null;
			}
			*((byte *)tmpImpl + 692) = 0;
			// The same wrap-on-success pattern as Clone: null from native gives null here, and
			// offset 692 stays 0.
			ClsJsonObject *objHandle = JsonObject_GetDocRoot(m_impl);
			if (objHandle != null) {
				*((byte *)m_impl + 692) = 1;
			}
			JsonObject retObj = null;
			if (objHandle != null) {
				retObj = new JsonObject ((void *)objHandle);
			}
			Monitor.Exit(m_lockImpl);
			return retObj;
		}

		public unsafe int IntAt(int index)
		{
			Monitor.Enter(m_lockImpl);
			ClsJsonObject *tmpImpl = m_impl;
			if (tmpImpl == null) {
				Monitor.Exit(m_lockImpl);
				// Both guards return -1, so from the return value alone a missing native object
				// looks the same as a stored -1.
				return -1;
			}
			int magic = *(int *)((byte *)tmpImpl + 688);
			if (magic != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return -1;
			}
			*((byte *)tmpImpl + 692) = 0;
			int retVal = JsonObject_IntAt(m_impl, index);
			*((byte *)m_impl + 692) = 1;
			Monitor.Exit(m_lockImpl);
			return retVal;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsNullAt(int index)
		{
			Monitor.Enter(m_lockImpl);
			ClsJsonObject *tmpImpl = m_impl;
			if (tmpImpl == null) {
				Monitor.Exit(m_lockImpl);
				return false;
			}
			int magic = *(int *)((byte *)tmpImpl + 688);
			if (magic != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return false;
			}
			*((byte *)tmpImpl + 692) = 0;
			// A false return can mean either a non-null member or that one of the guards failed.
			bool retVal = JsonObject_IsNullAt(m_impl, index);
			*((byte *)m_impl + 692) = 1;
			Monitor.Exit(m_lockImpl);
			return retVal;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool MoveMember(int fromIndex, int toIndex)
		{
			Monitor.Enter(m_lockImpl);
			ClsJsonObject *tmpImpl = m_impl;
			if (tmpImpl == null) {
				Monitor.Exit(m_lockImpl);
				return false;
			}
			int magic = *(int *)((byte *)tmpImpl + 688);
			if (magic != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return false;
			}
			*((byte *)tmpImpl + 692) = 0;
			// Both indices go to native code unchanged, with no range check on the managed side;
			// the boolean result also goes into offset 692.
			bool retVal = JsonObject_MoveMember(m_impl, fromIndex, toIndex);
			*(bool *)((byte *)m_impl + 692) = retVal;
			Monitor.Exit(m_lockImpl);
			return retVal;
		}

		public unsafe JsonObject ObjectAt(int index)
		{
			Monitor.Enter(m_lockImpl);
			ClsJsonObject *tmpImpl = m_impl;
			if (tmpImpl == null) {
				Monitor.Exit(m_lockImpl);
				return null;
			}
			int magic = *(int *)((byte *)tmpImpl + 688);
			if (magic != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return null;
			}
			*((byte *)tmpImpl + 692) = 0;
			// A non-null handle is wrapped by the pointer constructor, which raises its reference
			// count; a null handle gives null and leaves offset 692 at 0.
			ClsJsonObject *objHandle = JsonObject_ObjectAt(m_impl, index);
			if (objHandle != null) {
				*((byte *)m_impl + 692) = 1;
			}
			JsonObject retObj = null;
			if (objHandle != null) {
				retObj = new JsonObject ((void *)objHandle);
			}
			Monitor.Exit(m_lockImpl);
			return retObj;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetBoolAt(int index, [MarshalAs(UnmanagedType.U1)] bool value)
		{
			Monitor.Enter(m_lockImpl);
			ClsJsonObject *tmpImpl = m_impl;
			if (tmpImpl == null) {
				Monitor.Exit(m_lockImpl);
				return false;
			}
			int magic = *(int *)((byte *)tmpImpl + 688);
			if (magic != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return false;
			}
			*((byte *)tmpImpl + 692) = 0;
			// The value is marshalled as one byte, and the boolean result becomes the byte at
			// offset 692.
			bool retVal = JsonObject_SetBoolAt(m_impl, index, value);
			*(bool *)((byte *)m_impl + 692) = retVal;
			Monitor.Exit(m_lockImpl);
			return retVal;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetIntAt(int index, int value)
		{
			Monitor.Enter(m_lockImpl);
			ClsJsonObject *tmpImpl = m_impl;
			if (tmpImpl == null) {
				Monitor.Exit(m_lockImpl);
				return false;
			}
			int magic = *(int *)((byte *)tmpImpl + 688);
			if (magic != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return false;
			}
			*((byte *)tmpImpl + 692) = 0;
			// The int value is passed through unchanged, and success or failure is written to
			// offset 692.
			bool retVal = JsonObject_SetIntAt(m_impl, index, value);
			*(bool *)((byte *)m_impl + 692) = retVal;
			Monitor.Exit(m_lockImpl);
			return retVal;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetNullAt(int index)
		{
			Monitor.Enter(m_lockImpl);
			ClsJsonObject *tmpImpl = m_impl;
			if (tmpImpl == null) {
				Monitor.Exit(m_lockImpl);
				return false;
			}
			int magic = *(int *)((byte *)tmpImpl + 688);
			if (magic != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return false;
			}
			*((byte *)tmpImpl + 692) = 0;
			// Returns false either from the guards or from native code; offset 692 holds the
			// native result only when the call was made.
			bool retVal = JsonObject_SetNullAt(m_impl, index);
			*(bool *)((byte *)m_impl + 692) = retVal;
			Monitor.Exit(m_lockImpl);
			return retVal;
		}

		public unsafe void Sort([MarshalAs(UnmanagedType.U1)] bool ascending, [MarshalAs(UnmanagedType.U1)] bool caseSensitive)
		{
			Monitor.Enter(m_lockImpl);
			ClsJsonObject *tmpImpl = m_impl;
			if (tmpImpl == null) {
				Monitor.Exit(m_lockImpl);
				return;
			}
			int magic = *(int *)((byte *)tmpImpl + 688);
			if (magic != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return;
			}
			*((byte *)tmpImpl + 692) = 0;
			// This Sort returns nothing, so offset 692 becomes 1 after the call, unlike
			// StringTable.Sort, which stores its boolean result there.
			JsonObject_Sort(m_impl, ascending, caseSensitive);
			*((byte *)m_impl + 692) = 1;
			Monitor.Exit(m_lockImpl);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Swap(int index1, int index2)
		{
			Monitor.Enter(m_lockImpl);
			ClsJsonObject *tmpImpl = m_impl;
			if (tmpImpl == null) {
				Monitor.Exit(m_lockImpl);
				return false;
			}
			int magic = *(int *)((byte *)tmpImpl + 688);
			if (magic != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return false;
			}
			*((byte *)tmpImpl + 692) = 0;
			// Both indices go to native code unchanged; the result sets offset 692 and is
			// returned.
			bool retVal = JsonObject_Swap(m_impl, index1, index2);
			*(bool *)((byte *)m_impl + 692) = retVal;
			Monitor.Exit(m_lockImpl);
			return retVal;
		}

		public unsafe int TypeAt(int index)
		{
			Monitor.Enter(m_lockImpl);
			ClsJsonObject *tmpImpl = m_impl;
			if (tmpImpl == null) {
				Monitor.Exit(m_lockImpl);
				return -1;
			}
			int magic = *(int *)((byte *)tmpImpl + 688);
			if (magic != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return -1;
			}
			*((byte *)tmpImpl + 692) = 0;
			// Like IntAt, -1 is returned both when there is no native object and when the
			// offset-688 check fails.
			int retVal = JsonObject_TypeAt(m_impl, index);
			*((byte *)m_impl + 692) = 1;
			Monitor.Exit(m_lockImpl);
			return retVal;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// An explicit Dispose passes true and takes the ReleaseOnDispose path; a false flag
			// takes ReleaseOnFinalize instead.
			if (disposing) {
				this.ReleaseOnDispose();
			}
			else {
				this.ReleaseOnFinalize();
			}
		}

		public void Dispose()
		{
			Dispose( true);
			// Stops the runtime from also finalizing this instance after the explicit dispose path
			// has run.
			GC.SuppressFinalize(this);
		}
	}
}
namespace Chilkat {
	public partial class StringTable : IDisposable {
		/// <summary>
		/// Private monitor held by each StringTable method across its native call; Count and
		/// LastMethodSuccess do not take it.
		/// </summary>
		object m_lockImpl;
		unsafe ClsStringTable *m_impl;

		/// <summary>
		/// Adopts an existing native string table and raises its reference count when the pointer
		/// is non-null.
		/// </summary>
		public unsafe StringTable(void *impl)
		{
			m_impl = (ClsStringTable *)impl;
			m_lockImpl = new object();
			if (m_impl != null) {
				RefCountedObject_incRefCount((RefCountedObject *)m_impl);
			}
			NativeModule.ConstructorMarker = 71;
		}

		public unsafe StringTable()
		{
			m_lockImpl = new object();
			// Creates a native table; a null result leaves a wrapper whose Count reads 0 and whose
			// methods return defaults.
			m_impl = StringTable_Create();
			if (m_impl != null) {
				RefCountedObject_incRefCount((RefCountedObject *)m_impl);
			}
			NativeModule.ConstructorMarker = 71;
		}

		public unsafe void *getImpl()
		{
			// Gives back the raw pointer with no lock and no change to the reference count.
			return (void *) m_impl;
		}

		public unsafe int Count
		{
			get
			{
				ClsStringTable *tmpImpl = m_impl;
				if (tmpImpl == null) {
					return 0;
				}
				// Count is read-only and goes through the underscore-prefixed native function; it
				// is 0 without a native object.
				return _StringTable_Count(tmpImpl);
			}
		}

		public unsafe bool LastMethodSuccess
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				ClsStringTable *tmpImpl = m_impl;
				if (tmpImpl == null) {
					return false;
				}
				// Uses the same base-level accessor as JsonObject.LastMethodSuccess, through a
				// ClsBase* cast.
				return Chilkat_get_LastMethodSuccess((ClsBase *)tmpImpl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsStringTable *tmpImpl = m_impl;
				if (tmpImpl != null) {
					Chilkat_put_LastMethodSuccess((ClsBase *)tmpImpl, value);
				}
			}
		}

		public unsafe void Clear()
		{
			Monitor.Enter(m_lockImpl);
			ClsStringTable *tmpImpl = m_impl;
			if (tmpImpl == null) {
				Monitor.Exit(m_lockImpl);
				return;
			}
			int magic = *(int *)((byte *)tmpImpl + 688);
			if (magic != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return;
			}
			*((byte *)tmpImpl + 692) = 0;
			// No result to check, so offset 692 is set to 1 once the native call returns.
			StringTable_Clear(m_impl);
			*((byte *)m_impl + 692) = 1;
			Monitor.Exit(m_lockImpl);
		}

		public unsafe int IntAt(int index)
		{
			Monitor.Enter(m_lockImpl);
			ClsStringTable *tmpImpl = m_impl;
			if (tmpImpl == null) {
				Monitor.Exit(m_lockImpl);
				return -1;
			}
			int magic = *(int *)((byte *)tmpImpl + 688);
			if (magic != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return -1;
			}
			*((byte *)tmpImpl + 692) = 0;
			// As in JsonObject.IntAt, -1 comes back for a missing object, for a failed offset-688
			// check, or as the native value itself.
			int retVal = _StringTable_IntAt(m_impl, index);
			*((byte *)m_impl + 692) = 1;
			Monitor.Exit(m_lockImpl);
			return retVal;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Sort([MarshalAs(UnmanagedType.U1)] bool ascending, [MarshalAs(UnmanagedType.U1)] bool caseSensitive)
		{
			Monitor.Enter(m_lockImpl);
			ClsStringTable *tmpImpl = m_impl;
			if (tmpImpl == null) {
				Monitor.Exit(m_lockImpl);
				return false;
			}
			int magic = *(int *)((byte *)tmpImpl + 688);
			if (magic != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return false;
			}
			*((byte *)tmpImpl + 692) = 0;
			// Unlike JsonObject.Sort, this returns the native success flag, and that flag is also
			// written to offset 692.
			bool retVal = StringTable_Sort(m_impl, ascending, caseSensitive);
			*(bool *)((byte *)m_impl + 692) = retVal;
			Monitor.Exit(m_lockImpl);
			return retVal;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) {
				// The flag picks the release path: true from Dispose() uses ReleaseOnDispose,
				// false uses ReleaseOnFinalize.
				this.ReleaseOnDispose();
			}
			else {
				this.ReleaseOnFinalize();
			}
		}

		public void Dispose()
		{
			Dispose( true);
			// Keeps the runtime from also running a finalizer for this instance after the explicit
			// release.
			GC.SuppressFinalize(this);
		}
	}
}
