/*
 * Wraps a native ClsXmlDSig pointer in a managed object whose properties and methods forward to
 * Module1 routines. When the pointer is null, properties yield false or 0 and ignore assignments.
 * Each method takes m_lockImpl, refuses to run unless the int at byte offset 688 of the native
 * object equals a fixed value, clears the byte at offset 692, calls Module1, and rewrites that
 * byte before releasing the lock. GetKeyInfo and GetPublicKey wrap a returned native pointer in a
 * new Xml or PublicKey, or return null.
 */
namespace Chilkat
{
	using System;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Threading;

	
	public partial class XmlDSig : IDisposable
	{
		/// <summary>
		/// Serializes the method calls below. The properties read and write the native object
		/// without taking this lock.
		/// </summary>
		private object m_lockImpl;
		private unsafe ClsXmlDSig *m_impl;
		

		// Constructor
		public unsafe XmlDSig(void *impl)
		{
		    // Adopts the given pointer. If it is not null, it is passed to Module1.atq as a
		    // RefCountedObject, as the parameterless constructor does with the pointer from icg.
		    m_impl = (ClsXmlDSig *)impl;
		    m_lockImpl = new object();
		    ClsXmlDSig *objPtr = m_impl;
		    if (objPtr != null) {
		        Module1.atq((RefCountedObject *)objPtr);
		    }
		    Module1.so = 71;
		}

		public unsafe XmlDSig()
		{
		    m_lockImpl = new object();
		    // A null result from Module1.icg leaves the wrapper inert: properties return defaults
		    // and methods return false or null.
		    ClsXmlDSig *newObjPtr = Module1.icg();
		    m_impl = newObjPtr;
		    if (newObjPtr != null) {
		        Module1.atq((RefCountedObject *)newObjPtr);
		    }
		    Module1.so = 71;
		}

		public unsafe void *getImpl()
		{
		    return (void *)m_impl;
		}



		

		// Properties
		public unsafe bool IgnoreExternalRefs 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{ 
				ClsXmlDSig *objPtr = m_impl;
				if (objPtr == null) {
				    return false;
				}
				return Module1.icd(m_impl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set 
			{
				ClsXmlDSig *objPtr = m_impl;
				if (objPtr != null) {
					Module1.icc(m_impl, value);
				}
			}
		}

		public unsafe bool LastMethodSuccess 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{ 
				ClsXmlDSig *objPtr = m_impl;
				if (objPtr == null) {
				    return false;
				}
				// Goes through the ClsBase view with asq and asp, the same routines WebSocket uses
				// for its LastMethodSuccess.
				return Module1.asq((ClsBase *)m_impl);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set 
			{
				ClsXmlDSig *objPtr = m_impl;
				if (objPtr != null) {
					Module1.asp((ClsBase *)m_impl, value);
				}
			}
		}

		public unsafe int NumReferences 
		{
			get 
			{ 
				ClsXmlDSig *objPtr = m_impl;
				if (objPtr == null) {
				    return 0;
				}
				return Module1.icb(m_impl);
			}
		}

		public unsafe int NumSignatures 
		{
			get 
			{ 
				ClsXmlDSig *objPtr = m_impl;
				if (objPtr == null) {
				    return 0;
				}
				return Module1.ica(m_impl);
			}
		}

		public unsafe int RefFailReason 
		{
			get 
			{ 
				ClsXmlDSig *objPtr = m_impl;
				if (objPtr == null) {
				    return 0;
				}
				return Module1.ibz(m_impl);
			}
		}

		public unsafe int Selector 
		{
			get 
			{ 
				ClsXmlDSig *objPtr = m_impl;
				if (objPtr == null) {
				    return 0;
				}
				return Module1.iby(m_impl);
			}
			set 
			{
				ClsXmlDSig *objPtr = m_impl;
				if (objPtr != null) {
					Module1.ibx(m_impl, value);
				}
			}
		}

		// Methods
		public unsafe Xml GetKeyInfo()
		{
		    // Every exit path releases the lock explicitly, so any new return must call
		    // Monitor.Exit first.
		    Monitor.Enter(m_lockImpl);
		    ClsXmlDSig *objPtr = m_impl;
		    if (objPtr == null) {
		        Monitor.Exit(m_lockImpl);
		        return null;
		    }
		    // A mismatch with this fixed value returns null at once, leaving the byte at offset
		    // 692 untouched.
		    if (*(int *)(((byte *)objPtr) + 688) != -1726921558) {
		        Monitor.Exit(m_lockImpl);
		        return null;
		    }
		    *(byte *)(((byte *)objPtr) + 692) = 0;
		    // The byte at offset 692 is set to 1 only when a non-null ClsXml comes back. On a null
		    // result it stays 0, and the method returns null.
		    ClsXml *objPtr3 = Module1.ibs(m_impl);
		    ClsXmlDSig *objPtr4 = m_impl;
		    if (objPtr3 != null) {
		        *(byte *)(((byte *)objPtr4) + 692) = 1;
		    }
		    Xml result = null;
		    if (objPtr3 != null) {
		        // A wrapper is built only for a non-null pointer, so a failed lookup yields null
		        // rather than an empty Xml.
		        result = new Xml((void *)objPtr3);
		    }
		    Monitor.Exit(m_lockImpl);
		    return result;
		}


		public unsafe PublicKey GetPublicKey()
		{
		    Monitor.Enter(m_lockImpl);
		    ClsXmlDSig *objPtr = m_impl;
		    if (objPtr == null) {
		        Monitor.Exit(m_lockImpl);
		        return null;
		    }
		    if (*(int *)(((byte *)objPtr) + 688) != -1726921558) {
		        Monitor.Exit(m_lockImpl);
		        return null;
		    }
		    *(byte *)(((byte *)objPtr) + 692) = 0;
		    // Same pattern as GetKeyInfo. A non-null ClsPublicKey sets the byte at offset 692 to 1
		    // and is wrapped in a new PublicKey; null leaves the byte at 0 and returns null.
		    ClsPublicKey *objPtr3 = Module1.ibr(m_impl);
		    ClsXmlDSig *objPtr4 = m_impl;
		    if (objPtr3 != null) {
		        *(byte *)(((byte *)objPtr4) + 692) = 1;
		    }
		    PublicKey result = null;
		    if (objPtr3 != null) {
		        result = new PublicKey((void *)objPtr3);
		    }
		    Monitor.Exit(m_lockImpl);
		    return result;
		}


		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool HasEncapsulatedTimeStamp()
		{
		    Monitor.Enter(m_lockImpl);
		    ClsXmlDSig *objPtr = m_impl;
		    if (objPtr == null) {
		        Monitor.Exit(m_lockImpl);
		        return false;
		    }
		    if (*(int *)(((byte *)objPtr) + 688) != -1726921558) {
		        Monitor.Exit(m_lockImpl);
		        return false;
		    }
		    *(byte *)(((byte *)objPtr) + 692) = 0;
		    // The byte at offset 692 becomes 1 whether the result is true or false, unlike
		    // VerifySignature, which stores its result there.
		    bool bResult = Module1.ibq(m_impl);
		    *(byte *)(((byte *)m_impl) + 692) = 1;
		    Monitor.Exit(m_lockImpl);
		    return bResult;
		}


		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsReferenceExternal(int index)
		{
		    Monitor.Enter(m_lockImpl);
		    ClsXmlDSig *objPtr = m_impl;
		    if (objPtr == null) {
		        Monitor.Exit(m_lockImpl);
		        return false;
		    }
		    if (*(int *)(((byte *)objPtr) + 688) != -1726921558) {
		        Monitor.Exit(m_lockImpl);
		        return false;
		    }
		    *(byte *)(((byte *)objPtr) + 692) = 0;
		    // The index is passed through without any range check at this level.
		    bool bResult = Module1.ibp(m_impl, index);
		    *(byte *)(((byte *)m_impl) + 692) = 1;
		    Monitor.Exit(m_lockImpl);
		    return bResult;
		}


		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool VerifyReferenceDigest(int index)
		{
		    Monitor.Enter(m_lockImpl);
		    ClsXmlDSig *objPtr = m_impl;
		    if (objPtr == null) {
		        Monitor.Exit(m_lockImpl);
		        return false;
		    }
		    if (*(int *)(((byte *)objPtr) + 688) != -1726921558) {
		        Monitor.Exit(m_lockImpl);
		        return false;
		    }
		    *(byte *)(((byte *)objPtr) + 692) = 0;
		    // As in IsReferenceExternal, the index is not checked here, and the byte at offset 692
		    // is set to 1 whatever the result.
		    bool bResult = Module1.ibd(m_impl, index);
		    *(byte *)(((byte *)m_impl) + 692) = 1;
		    Monitor.Exit(m_lockImpl);
		    return bResult;
		}


		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool VerifySignature([MarshalAs(UnmanagedType.U1)] bool verifyReferenceDigests)
		{
		    Monitor.Enter(m_lockImpl);
		    ClsXmlDSig *objPtr = m_impl;
		    if (objPtr == null) {
		        Monitor.Exit(m_lockImpl);
		        return false;
		    }
		    if (*(int *)(((byte *)objPtr) + 688) != -1726921558) {
		        Monitor.Exit(m_lockImpl);
		        return false;
		    }
		    *(byte *)(((byte *)objPtr) + 692) = 0;
		    // The flag goes straight to Module1.ibc, and the byte at offset 692 then equals the
		    // returned result, 0 after a failed verification.
		    bool bResult = Module1.ibc(m_impl, verifyReferenceDigests);
		    *(bool *)(((byte *)m_impl) + 692) = bResult;
		    Monitor.Exit(m_lockImpl);
		    return bResult;
		}



		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// Dispose() passes true, so explicit disposal runs jfy, while a call with false runs
			// jfz.
			if (A_0) {
			    jfy();
			} else {
			    jfz();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Once disposed explicitly, the object is taken off the runtime's finalization queue.
			GC.SuppressFinalize(this);
		}
	}
}
