/*
 * Wraps a native date-time object held by pointer and converts it to and from .NET DateTime ticks,
 * DOS dates, OLE dates, 32- and 64-bit Unix times, NTP time and DtObj instances. Each member
 * forwards to a Module1 function. Most members return false or 0 when the pointer is null, so a
 * disposed wrapper, or one whose create call returned null, fails without throwing. No reference
 * count is taken and no lock is used. Dispose or the finalizer deletes the native object and
 * clears the pointer.
 */
namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;
	public class CkDateTime: IDisposable {
		unsafe private ClsDateTime* m_impl;
		/// <summary>
		/// Stores the given pointer as is, with no reference-count call. Dispose still passes this
		/// pointer to ckIntDeleteObject.
		/// </summary>
		unsafe public CkDateTime(void* impl)
			{ m_impl = (ClsDateTime*)impl;
			}

		unsafe public CkDateTime()
			{ m_impl = Module1.ck_datetime_Create(); 
			  Module1.g_NativeFinalizeHits = 71; }

		unsafe public void *getImpl()
			{ return m_impl; }

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe public bool AddDays(int numDays)
			{ return (m_impl == null) ? false : Module1.ck_datetime_AddDays(m_impl,numDays); }

		/// <summary>
		/// Sends only dt.Ticks, so this behaves like SetFromDateTimeTicks(bLocal, dt.Ticks);
		/// dt.Kind is not passed on. Whether the value is read as local or UTC depends only on
		/// bLocal. For example, DateTime.MinValue sends 0 ticks.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe public bool SetFromDateTime([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLocal, DateTime dt)
			{ if (m_impl == null) { return false; }
			  long lowLong = dt.Ticks;
			  return Module1.ck_datetime_SetFromDateTime(m_impl,bLocal,lowLong); }

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe public bool SetFromDateTimeTicks([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLocal, long ticks)
			{ return (m_impl == null) ? false : Module1.ck_datetime_SetFromDateTime(m_impl,bLocal,ticks); }

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe public bool SetFromDosDate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLocal, uint t)
			{ return (m_impl == null) ? false : Module1.ck_datetime_SetFromDosDate(m_impl,bLocal,t); }

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe public bool SetFromOleDate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLocal, double dt)
			{ return (m_impl == null) ? false : Module1.ck_datetime_SetFromOleDate(m_impl,bLocal,dt); }

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe public bool SetFromUnixTime64([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLocal, long t)
			{ return (m_impl == null) ? false : Module1.ck_datetime_SetFromUnixTime64(m_impl,bLocal,t); }

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe public bool SetFromUnixTime([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLocal, int t)
			{ return (m_impl == null) ? false : Module1.ck_datetime_SetFromUnixTime(m_impl,bLocal,t); }

		/// <summary>
		/// A null pointer yields 0, which is also the tick count of DateTime.MinValue, so the value
		/// alone does not show which case occurred.
		/// </summary>
		unsafe public long GetAsDateTimeTicks([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLocal)
			{ return (m_impl == null) ? 0 : (long)Module1.ck_datetime_GetAsDateTimeTicks(m_impl,bLocal); }

		unsafe public uint GetAsDosDate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLocal)
			{ return (m_impl == null) ? 0 : (uint)Module1.ck_datetime_GetAsDosDate(m_impl,bLocal); }

		unsafe public double GetAsOleDate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLocal)
			{ return (m_impl == null) ? 0 : (double)Module1.ck_datetime_GetAsOleDate(m_impl,bLocal); }

		unsafe public long GetAsUnixTime64([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLocal)
			{ return (m_impl == null) ? 0 : Module1.ck_datetime_GetAsUnixTime64(m_impl,bLocal); }

		/// <summary>
		/// A null pointer yields 0, the same value as the Unix epoch itself.
		/// </summary>
		unsafe public int GetAsUnixTime([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLocal)
			{ return (m_impl == null) ? 0 : (int)Module1.ck_datetime_GetAsUnixTime(m_impl,bLocal); }

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe public bool SetFromCurrentSystemTime()
			{ return (m_impl == null) ? false : Module1.ck_datetime_SetFromCurrentSystemTime(m_impl); }

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe public bool SetFromNtpTime(int t)
			{ return (m_impl == null) ? false : Module1.ck_datetime_SetFromNtpTime(m_impl,t); }

		/// <summary>
		/// Allocates a fresh native DtObj, lets the native call fill it for the chosen local or UTC
		/// view, and wraps it in a new DtObj. Returns null when this wrapper's pointer is null or
		/// when the create call returns null.
		/// </summary>
		unsafe public Chilkat.DtObj GetDtObj([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLocal)
			{ if (m_impl == null) { return null; }
			  ClsDtObj *retObj = Module1.ck_dtobj_Create();
			  Module1.ck_datetime_GetDtObj(m_impl,bLocal,retObj);
			  Chilkat.DtObj outObj = null;
			  if (retObj != null) {
				 outObj = new DtObj(retObj); }
			  return outObj; }

		/// <summary>
		/// Returns false when dtObj is null or holds no native pointer. Otherwise it returns true
		/// once ck_datetime_SetFromDtObj has been called; that call has no result read here.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe public bool SetFromDtObj(Chilkat.DtObj dtObj)
			{ if (dtObj == null) { return false; }
			  ClsDtObj *dtObjNative = (ClsDtObj *)dtObj.getImpl();
			  if (dtObjNative == null) { return false; }
			  Module1.ck_datetime_SetFromDtObj(m_impl,dtObjNative);
			  return true; }

		/// <summary>
		/// Fills the caller's existing DtObj instead of allocating one as GetDtObj does. Does
		/// nothing when either pointer is null.
		/// </summary>
		unsafe public void ToDtObj([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLocal, Chilkat.DtObj dtObj)
			{ if (m_impl == null || dtObj == null) { return; }
			  ClsDtObj *dtObjNative = (ClsDtObj *)dtObj.getImpl();
			  if (dtObjNative == null) { return; }
			  Module1.ck_datetime_ToDtObj(m_impl,bLocal,dtObjNative); }

		/// <summary>
		/// Sets m_inCalbackContext to 0 for the native call and back to 1 only when that call
		/// returns true; when it returns false the field stays 0.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe public bool AddSeconds(int numSeconds)
			{ if (m_impl == null) { return false; }
			  m_impl->m_inCalbackContext = 0;
			  bool returnVal = Module1.ck_datetime_AddSeconds(m_impl,numSeconds);
			  if (returnVal) { m_impl->m_inCalbackContext = 1; }
			  return returnVal; }


		/// <summary>
		/// IsDst and UtcOffset read the native object on each access and return 0 when the pointer
		/// is null.
		/// </summary>
		unsafe public int IsDst
			{ get { return (m_impl == null) ? 0 : Module1.ck_datetime_get_IsDst(m_impl); }
			}

		unsafe public int UtcOffset
			{ get { return (m_impl == null) ? 0 : Module1.ck_datetime_get_UtcOffset(m_impl); }
			}
		~CkDateTime() { Dispose(false); }
		/// <summary>
		/// Both branches delete the native object if it is still held and then null the pointer, so
		/// a repeated call does nothing.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		unsafe protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
			{ if (A_0) { if (m_impl != null) { Module1.ckIntDeleteObject(m_impl); m_impl = null; } }
			  else { if (m_impl != null) { Module1.ckIntDeleteObject(m_impl); m_impl = null; } } }

		/// <summary>
		/// Runs the shared cleanup, then suppresses the finalizer so it does not call
		/// Dispose(false) later.
		/// </summary>
		public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
	}
}
