using System;
using System.Threading;

#pragma warning disable 1591

namespace Chilkat
{
	/// <summary>
	/// The JSON array object
	/// </summary>
	public partial class JsonArray : IDisposable
	{

		/// <summary>
		/// Pointer to the native array. It is null when native creation failed or a null pointer
		/// was wrapped. Every member then returns its default value without calling into native
		/// code.
		/// </summary>
		unsafe void *m_impl;

		/// <summary>
		/// Serializes method calls on this wrapper. The property accessors don't take this lock.
		/// </summary>
		private object m_lockImpl;
		/// <summary>
		/// Wraps a native pointer returned by another call and adds a reference, so this wrapper
		/// holds its own reference to it. A null pointer gives an inert wrapper.
		/// </summary>
		public unsafe JsonArray(void *impl)
		{    
			m_impl = impl;
			m_lockImpl = new object();
			if (m_impl != null) {
				Chilkat.Global.ChilkatObjectAddRef((void *)m_impl);
			}
			Chilkat.Global.ChilkatSetObjectOwner((int)71);
		}

		public unsafe JsonArray()
		{    
			m_lockImpl = new object();
			// Creates a fresh native array. The reference is added only when creation returned a
			// non-null pointer.
			m_impl = (void *)Chilkat.Global.ChilkatJsonArray_Create();
			if (m_impl != null) {
				Chilkat.Global.ChilkatObjectAddRef((void *)m_impl);
			}

			Chilkat.Global.ChilkatSetObjectOwner((int)71);
		}


		// Returns the unmanaged interface pointer.
		public unsafe void *getImpl()
		{    
			return m_impl;
		}

		/// <summary>
		/// Reads the int at byte offset 688 of the native object. Each method compares it with a
		/// fixed constant and makes no native call when the two differ.
		/// </summary>
		private static unsafe int ImplMagic(void *impl)
		{
			return *(int *)((byte *)impl + 688);
		}

		/// <summary>
		/// Writes the bool at byte offset 692 of the native object directly. The methods use it to
		/// record whether the current call succeeded.
		/// </summary>
		private static unsafe void SetImplLastSuccess(void *impl, bool success)
		{
			*(bool *)((byte *)impl + 692) = success;
		}

		/// <summary>
		/// Controls the default output format for how JSON is emitted when calling AsString, or calling ToJsonString from other Chilkat objects. Setting it to 1 will cause JSON to be emitted in compact format, without CRLFs inserted.
		/// </summary>
		public unsafe bool EmitCompact
		{
			get
			{    
				// With no native object, every property getter reports false or 0, and every
				// setter is silently ignored.
				if (m_impl == null) {
					return false;
				}

				return Chilkat.Global.CkJsonArray_getEmitCompact((void *)m_impl);
			}

			set
			{    
				if (m_impl != null) {
					Chilkat.Global.CkJsonArray_putEmitCompact((void *)m_impl,value);
				}

			}
		}

		/// <summary>
		/// Selects the type of line ending (CRLF or LF) to be emitted when JSON is output.
		/// </summary>
		public unsafe bool EmitCrlf
		{
			get
			{    
				if (m_impl == null) {
					return false;
				}

				return Chilkat.Global.CkJsonArray_getEmitCrlf((void *)m_impl);
			}

			set
			{    
				if (m_impl != null) {
					Chilkat.Global.CkJsonArray_putEmitCrlf((void *)m_impl,value);
				}

			}
		}

		/// <summary>
		/// Gets or sets the index at which find operations begin.
		/// </summary>
		public unsafe int FindStartIndex
		{
			get
			{    
				if (m_impl == null) {
					return (int)0;
				}

				return (int)Chilkat.Global.CkJsonArray_getFindStartIndex((void *)m_impl);
			}

			set
			{    
				if (m_impl != null) {
					Chilkat.Global.CkJsonArray_putFindStartIndex((void *)m_impl,value);
				}

			}
		}

		/// <summary>
		/// This property is for informational purposes and gives information about the last method or property called.
		/// </summary>
		public unsafe bool LastMethodSuccess
		{
			get
			{    
				if (m_impl == null) {
					return false;
				}

				return Chilkat.Global.CkJsonArray_getLastMethodSuccess((void *)m_impl);
			}

			set
			{    
				if (m_impl != null) {
					Chilkat.Global.CkJsonArray_putLastMethodSuccess((void *)m_impl,value);
				}

			}
		}

		/// <summary>
		/// Returns the number of items contained within the array.
		/// </summary>
		public unsafe int Size
		{
			get
			{    
				// Zero here looks the same as an empty array.
				if (m_impl == null) {
					return (int)0;
				}

				return (int)Chilkat.Global.CkJsonArray_getSize((void *)m_impl);
			}

		}

		/// <summary>
		/// Adds a new sub-array at a given index. Returns false if the index is out of bounds.
		/// </summary>
		/// <param name="index">The index where the new JsonArray is to be added</param>
		/// <returns>true if successful, otherwise false</returns>
		public unsafe bool AddArrayAt(int index)
		{
			// The lock is released by hand on every exit path. Any new early return must call
			// Monitor.Exit first, or later calls on this wrapper will block.
			Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			// On a marker mismatch this returns false without touching the success flag at offset
			// 692.
			if ((int)ImplMagic((void *)m_impl) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			// The flag is cleared before the native call so it describes this call, not an earlier
			// one. It is then set to the native result.
			SetImplLastSuccess((void *)m_impl,(bool)false);
			bool retVal = (bool)Chilkat.Global.CkJsonArray_AddArrayAt((void *)m_impl,index);
			SetImplLastSuccess((void *)m_impl,(bool)retVal);
			Monitor.Exit(m_lockImpl);
			return (bool)retVal;
		}



		/// <summary>
		/// Adds a new bool value at a given index. Returns false if the index is out of bounds.
		/// </summary>
		/// <param name="index">The index where the new value is to be added</param>
		/// <param name="value">The value to be added</param>
		/// <returns>true if successful, otherwise false</returns>
		public unsafe bool AddBoolAt(int index, bool value)
		{
			Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			if ((int)ImplMagic((void *)m_impl) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			SetImplLastSuccess((void *)m_impl,(bool)false);
			bool retVal = (bool)Chilkat.Global.CkJsonArray_AddBoolAt((void *)m_impl,index,value);
			SetImplLastSuccess((void *)m_impl,(bool)retVal);
			Monitor.Exit(m_lockImpl);
			return (bool)retVal;
		}



		/// <summary>
		/// Adds a new int value at a given index. Returns false if the index is out of bounds.
		/// </summary>
		/// <param name="index">The index where the new int value is to be added</param>
		/// <param name="value">The int value to be added</param>
		/// <returns>true if successful, otherwise false</returns>
		public unsafe bool AddIntAt(int index, int value)
		{
			Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			if ((int)ImplMagic((void *)m_impl) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			SetImplLastSuccess((void *)m_impl,(bool)false);
			bool retVal = (bool)Chilkat.Global.CkJsonArray_AddIntAt((void *)m_impl,index,value);
			SetImplLastSuccess((void *)m_impl,(bool)retVal);
			Monitor.Exit(m_lockImpl);
			return (bool)retVal;
		}



		/// <summary>
		/// Adds a new null value at a given index. Returns false if the index is out of bounds.
		/// </summary>
		/// <param name="index">The index where the new null is to be added</param>
		/// <returns>true if successful, otherwise false</returns>
		public unsafe bool AddNullAt(int index)
		{
			Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			if ((int)ImplMagic((void *)m_impl) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			SetImplLastSuccess((void *)m_impl,(bool)false);
			bool retVal = (bool)Chilkat.Global.CkJsonArray_AddNullAt((void *)m_impl,index);
			SetImplLastSuccess((void *)m_impl,(bool)retVal);
			Monitor.Exit(m_lockImpl);
			return (bool)retVal;
		}



		/// <summary>
		/// Adds a new object at a given index. Returns false if the index is out of bounds.
		/// </summary>
		/// <param name="index">The index where the new object is to be added</param>
		/// <returns>true if successful, otherwise false</returns>
		public unsafe bool AddObjectAt(int index)
		{
			Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			if ((int)ImplMagic((void *)m_impl) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			SetImplLastSuccess((void *)m_impl,(bool)false);
			bool retVal = (bool)Chilkat.Global.CkJsonArray_AddObjectAt((void *)m_impl,index);
			SetImplLastSuccess((void *)m_impl,(bool)retVal);
			Monitor.Exit(m_lockImpl);
			return (bool)retVal;
		}



		/// <summary>
		/// Adds a new unsigned integer value at a given index. Returns false if the index is out of bounds.
		/// </summary>
		/// <param name="index">The index where the new unsigned int value is to be added</param>
		/// <param name="value">The unsigned int value to be added</param>
		/// <returns>true if successful, otherwise false</returns>
		public unsafe bool AddUIntAt(int index, uint value)
		{
			Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			if ((int)ImplMagic((void *)m_impl) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			SetImplLastSuccess((void *)m_impl,(bool)false);
			bool retVal = (bool)Chilkat.Global.CkJsonArray_AddUIntAt((void *)m_impl,index,value);
			SetImplLastSuccess((void *)m_impl,(bool)retVal);
			Monitor.Exit(m_lockImpl);
			return (bool)retVal;
		}



		/// <summary>
		/// Returns the item at the specified index as a sub-array
		/// </summary>
		/// <param name="index">The desired index, where the first member is at index 0</param>
		/// <returns>new instance of JsonArray if successful</returns>
		public unsafe JsonArray ArrayAt(int index)
		{
			Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				Monitor.Exit(m_lockImpl);
				return null;
			}
			if ((int)ImplMagic((void *)m_impl) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return null;
			}
			SetImplLastSuccess((void *)m_impl,(bool)false);
			// The flag stays false when the native call returns null, such as for an index with no
			// sub-array.
			void *retObj = (void *)Chilkat.Global.CkJsonArray_ArrayAt((void *)m_impl,index);
			if (retObj != null) { 
				SetImplLastSuccess((void *)m_impl,(bool)true);
			} 

			JsonArray obj = null;
			if (retObj != null) { 
				// The new wrapper adds its own reference to the returned native object. The caller
				// gets null when there was nothing to wrap.
				obj = new JsonArray((void *)retObj);
			} 

			Monitor.Exit(m_lockImpl);
			return obj;
		}



		/// <summary>
		/// Returns the member at the specified index as a bool.
		/// </summary>
		/// <param name="index">The desired index, where index of the first value is 0</param>
		/// <returns>The boolean value at the specified index</returns>
		public unsafe bool BoolAt(int index)
		{
			Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			if ((int)ImplMagic((void *)m_impl) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			SetImplLastSuccess((void *)m_impl,(bool)false);
			// The returned bool is the element's value, not a status. False also comes back when
			// there is no native object or the marker differs.
			bool retVal = (bool)Chilkat.Global.CkJsonArray_BoolAt((void *)m_impl,index);
			// Success is recorded as true whatever value came back. The native result is not used
			// as a status here.
			SetImplLastSuccess((void *)m_impl,(bool)true);
			Monitor.Exit(m_lockImpl);
			return (bool)retVal;
		}

		/// <summary>
		/// Clears the JsonArray to 0 members.
		/// </summary>
		public unsafe void Clear()
		{
			Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				Monitor.Exit(m_lockImpl);
				return;
			}
			if ((int)ImplMagic((void *)m_impl) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return;
			}
			SetImplLastSuccess((void *)m_impl,(bool)false);
			Chilkat.Global.CkJsonArray_Clear((void *)m_impl);
			// Clear has no result, so success is always recorded once the native call returns.
			SetImplLastSuccess((void *)m_impl,(bool)true);
			Monitor.Exit(m_lockImpl);
		}



		/// <summary>
		/// Deletes the member at the specified index. Returns false on failure, such as for an invalid index.
		/// </summary>
		/// <param name="index">The index of the member to be deleted, where index of the first member is 0</param>
		/// <returns>true if successful, otherwise false</returns>
		public unsafe bool DeleteAt(int index)
		{
			Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			if ((int)ImplMagic((void *)m_impl) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			SetImplLastSuccess((void *)m_impl,(bool)false);
			bool retVal = (bool)Chilkat.Global.CkJsonArray_DeleteAt((void *)m_impl,index);
			SetImplLastSuccess((void *)m_impl,(bool)retVal);
			Monitor.Exit(m_lockImpl);
			return (bool)retVal;
		}



		/// <summary>
		/// Returns the item at the specified index as an integer
		/// </summary>
		/// <param name="index">The index for which to return the value, where index of the first item is 0</param>
		/// <returns>-1 if the index is invalid, otherwise an integer value stored within the item found at the given index. </returns>
		public unsafe int IntAt(int index)
		{
			Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				Monitor.Exit(m_lockImpl);
				// -1 matches the documented invalid-index result. An element that actually holds
				// -1 reads the same.
				return (int)-1;
			}
			if ((int)ImplMagic((void *)m_impl) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return (int)-1;
			}
			SetImplLastSuccess((void *)m_impl,(bool)false);
			int retVal = (int)Chilkat.Global.CkJsonArray_IntAt((void *)m_impl,index);
			// As with BoolAt, success is recorded as true regardless of the value returned.
			SetImplLastSuccess((void *)m_impl,(bool)true);
			Monitor.Exit(m_lockImpl);
			return (int)retVal;
		}



		/// <summary>
		/// Returns true if the JSON member at the given index is null
		/// </summary>
		/// <param name="index">The index of the item to be checked</param>
		/// <returns>true if the JSON member is null</returns>
		public unsafe bool IsNullAt(int index)
		{
			Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				Monitor.Exit(m_lockImpl);
				// With no native object this reports false, the same answer as for a non-null
				// member.
				return (bool)false;
			}
			if ((int)ImplMagic((void *)m_impl) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			SetImplLastSuccess((void *)m_impl,(bool)false);
			bool retVal = (bool)Chilkat.Global.CkJsonArray_IsNullAt((void *)m_impl,index);
			SetImplLastSuccess((void *)m_impl,(bool)true);
			Monitor.Exit(m_lockImpl);
			return (bool)retVal;
		}



		/// <summary>
		/// Returns the item at the specified index as an object
		/// </summary>
		/// <param name="index">The desired index, where the first member is at index 0</param>
		/// <returns>new instance of JsonObject if successful</returns>
		public unsafe JsonObject ObjectAt(int index)
		{
			Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				Monitor.Exit(m_lockImpl);
				return null;
			}
			if ((int)ImplMagic((void *)m_impl) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return null;
			}
			SetImplLastSuccess((void *)m_impl,(bool)false);
			// The flag stays false when no object exists at the index, and the method returns
			// null.
			void *retObj = (void *)Chilkat.Global.CkJsonArray_ObjectAt((void *)m_impl,index);
			if (retObj != null) { 
				SetImplLastSuccess((void *)m_impl,(bool)true);
			} 

			JsonObject obj = null;
			if (retObj != null) { 
				// The JsonObject wrapper is built from the native pointer returned for this index,
				// and the caller gets that new wrapper.
				obj = new JsonObject((void *)retObj);
			} 

			Monitor.Exit(m_lockImpl);
			return obj;
		}



		/// <summary>
		/// Sets the member at the specified index to a new bool value. Returns false on failure (such as an invalid index).
		/// </summary>
		/// <param name="index">The desired index where the member value is to be set with a new bool value, where index of the first member is 0</param>
		/// <param name="value">The bool value to set</param>
		/// <returns>true if successful, otherwise false</returns>
		public unsafe bool SetBoolAt(int index, bool value)
		{
			Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			if ((int)ImplMagic((void *)m_impl) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			SetImplLastSuccess((void *)m_impl,(bool)false);
			bool retVal = (bool)Chilkat.Global.CkJsonArray_SetBoolAt((void *)m_impl,index,value);
			SetImplLastSuccess((void *)m_impl,(bool)retVal);
			Monitor.Exit(m_lockImpl);
			return (bool)retVal;
		}



		/// <summary>
		/// Sets the value of the member at the specified index to a new int value. Returns false on failure (such as an invalid index).
		/// </summary>
		/// <param name="index">The desired index where the member value is to be set with a new int value, where index of the first member is 0</param>
		/// <param name="value">The int value to set</param>
		/// <returns>true if successful, otherwise false</returns>
		public unsafe bool SetIntAt(int index, int value)
		{
			Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			if ((int)ImplMagic((void *)m_impl) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			SetImplLastSuccess((void *)m_impl,(bool)false);
			bool retVal = (bool)Chilkat.Global.CkJsonArray_SetIntAt((void *)m_impl,index,value);
			SetImplLastSuccess((void *)m_impl,(bool)retVal);
			Monitor.Exit(m_lockImpl);
			return (bool)retVal;
		}



		/// <summary>
		/// Sets the member at the specified member index to a NULL value. Returns false on failure (such as an invalid index).
		/// </summary>
		/// <param name="index">The desired index where the member value is to be set with a NULL value, where index of the first member is 0</param>
		/// <returns>true if successful, otherwise false</returns>
		public unsafe bool SetNullAt(int index)
		{
			Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			if ((int)ImplMagic((void *)m_impl) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			SetImplLastSuccess((void *)m_impl,(bool)false);
			bool retVal = (bool)Chilkat.Global.CkJsonArray_SetNullAt((void *)m_impl,index);
			SetImplLastSuccess((void *)m_impl,(bool)retVal);
			Monitor.Exit(m_lockImpl);
			return (bool)retVal;
		}



		/// <summary>
		/// Sets the member at the specified index to a new unsigned int value. Returns false on failure (such as an invalid index).
		/// </summary>
		/// <param name="index">The desired index where the value is to be set with a new unsigned int value, where index of the first member is 0</param>
		/// <param name="value">The unsigned int value to set</param>
		/// <returns>true if successful, otherwise false</returns>
		public unsafe bool SetUIntAt(int index, uint value)
		{
			Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			if ((int)ImplMagic((void *)m_impl) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			SetImplLastSuccess((void *)m_impl,(bool)false);
			bool retVal = (bool)Chilkat.Global.CkJsonArray_SetUIntAt((void *)m_impl,index,value);
			SetImplLastSuccess((void *)m_impl,(bool)retVal);
			Monitor.Exit(m_lockImpl);
			return (bool)retVal;
		}



		/// <summary>
		/// Swaps two members at the specified indices.
		/// </summary>
		/// <param name="index1">One index</param>
		/// <param name="index2">The index to swap with index1</param>
		/// <returns>true if successful, otherwise false</returns>
		public unsafe bool Swap(int index1, int index2)
		{
			Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			if ((int)ImplMagic((void *)m_impl) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return (bool)false;
			}
			SetImplLastSuccess((void *)m_impl,(bool)false);
			// Both indices are passed through unchanged. The native result decides the return
			// value and the success flag.
			bool retVal = (bool)Chilkat.Global.CkJsonArray_Swap((void *)m_impl,index1,index2);
			SetImplLastSuccess((void *)m_impl,(bool)retVal);
			Monitor.Exit(m_lockImpl);
			return (bool)retVal;
		}



		/// <summary>
		/// Returns the type of the item at the specified index.
		/// </summary>
		/// <param name="index">The desired index, where the first member is at index 0</param>
		/// <returns>-1 if the index is invalid, else the type of the member at the given index. </returns>
		public unsafe int TypeAt(int index)
		{
			Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				Monitor.Exit(m_lockImpl);
				// -1 matches the documented invalid-index result. Without a native object the
				// caller cannot tell this apart from a bad index.
				return (int)-1;
			}
			if ((int)ImplMagic((void *)m_impl) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return (int)-1;
			}
			SetImplLastSuccess((void *)m_impl,(bool)false);
			int retVal = (int)Chilkat.Global.CkJsonArray_TypeAt((void *)m_impl,index);
			SetImplLastSuccess((void *)m_impl,(bool)true);
			Monitor.Exit(m_lockImpl);
			return (int)retVal;
		}



		/// <summary>
		/// Returns the item at the specified index as an unsigned integer
		/// </summary>
		/// <param name="index">The index for which to return the value, where index of the first item is 0</param>
		/// <returns>An unsigned integer value stored within the item found at the given index. </returns>
		public unsafe uint UIntAt(int index)
		{
			Monitor.Enter(m_lockImpl);
			if (m_impl == null) {
				Monitor.Exit(m_lockImpl);
				// Zero is returned with no native object or a marker mismatch. This is the same
				// value as an element that holds 0.
				return (uint)0;
			}
			if ((int)ImplMagic((void *)m_impl) != -1726921558) {
				Monitor.Exit(m_lockImpl);
				return (uint)0;
			}
			SetImplLastSuccess((void *)m_impl,(bool)false);
			uint retVal = (uint)Chilkat.Global.CkJsonArray_UIntAt((void *)m_impl,index);
			SetImplLastSuccess((void *)m_impl,(bool)true);
			Monitor.Exit(m_lockImpl);
			return (uint)retVal;
		}



		/// <summary>
		/// On .NET Framework this attribute lets corrupted-state exceptions raised during native
		/// teardown reach handlers in this method.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			// True comes from Dispose(). False is the finalizer path of the standard dispose
			// pattern, where only unmanaged cleanup belongs.
			if (disposing) { 
				DisposeImpl();
			} 
			else { 
				FinalizeImpl();
			} 
		}

		public void Dispose()
		{    
			Dispose(true);
			// After an explicit dispose, the finalizer is suppressed so the native object is not
			// released a second time through FinalizeImpl.
			GC.SuppressFinalize(this);
		}

	}
}
