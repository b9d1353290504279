/*
 * Wraps a native, reference-counted MIME object in a managed class, forwarding each property and
 * method to a Module1 entry point that takes the raw ClsMime pointer. Both constructors store the
 * pointer, create the lock object and add a reference on the base object that sits 1376 bytes into
 * the native object. Properties read and write through the pointer without locking. Every method
 * takes m_lockImpl, compares the int at byte offset 2064 with a fixed constant, clears the byte at
 * offset 2068, makes the native call, then writes that byte again. Getters that return parts,
 * certificates or JSON wrap the returned native pointer in a new managed object; GetPart builds
 * its result with the pointer constructor, which adds its own reference.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Runtime.ExceptionServices;
using System.Threading;

#pragma warning disable 0219, 0414

namespace Chilkat {
    public partial class Mime : IDisposable  {
        /// <summary>
        /// Serializes the methods below on one wrapper instance. The properties and getImpl do not
        /// take it, so a property access can run while another thread is inside a native call made
        /// by a method.
        /// </summary>
        private object m_lockImpl;


        // Note: m_impl is a pointer to the implementation.
        private unsafe ClsMime* m_impl;

        /// <summary>
        /// Wraps a native object created elsewhere, as GetPart does with the child pointer it gets
        /// back. A null pointer is stored as is and yields a wrapper whose properties and methods
        /// return defaults or do nothing.
        /// </summary>
        public unsafe Mime(void* impl)
        {
              // Keep a pointer to the internal implementation object.
              m_impl = (ClsMime*)impl;
              // Created even when impl is null, since every method locks on this object before
              // testing m_impl, and Monitor.Enter throws on a null argument.
              m_lockImpl = new Object();

              // Add-ref the internal reference-counted C++ impl object
              // so that it doesn't get deleted prematurely.
              if (m_impl != null)
	                Module1.atq((RefCountedObject *)(((byte *)m_impl) + 1376));

              // Both constructors assign this shared static on every construction, so it is
              // written by any thread that creates a Mime.
              Module1.so = 71;
        }

        /// <summary>
        /// Asks Module1.fhr for a fresh native object; if that yields null, the wrapper is left
        /// inert in the same way as the pointer constructor given null.
        /// </summary>
        public unsafe Mime()
        {
              // Every method locks on this object, so it must exist whatever fhr returns.
              m_lockImpl = new Object();

              // Keep a pointer to the internal implementation object.
              m_impl = Module1.fhr();

              // Add-ref the internal reference-counted C++ impl object
              // so that it doesn't get deleted prematurely.
              if (m_impl != null)
	                Module1.atq((RefCountedObject *)(((byte *)m_impl) + 1376));

              Module1.so = 71;
        }

        /// <summary>
        /// Hands out the raw pointer without locking and without adding a reference, so the pointer
        /// stays valid only as long as references held elsewhere, such as this wrapper's own, keep
        /// the native object alive.
        /// </summary>
        public unsafe void *getImpl()
        {
            return m_impl;
        }

        /// <summary>
        /// Goes through the base object at offset 1376, the same address whose reference count the
        /// constructors raise, rather than through the ClsMime entry points the other properties
        /// use. No lock is taken for either accessor.
        /// </summary>
        public unsafe bool LastMethodSuccess
        {
	          get {
		            // The field is copied once so that the null test and the native call use the
		            // same pointer value.
		            ClsMime* obj = m_impl;
		            if (obj == null)
			              return false;
		            return Module1.asq((ClsBase*)(((byte *)obj) + 1376));
	          }
	          set {
		            ClsMime* obj = m_impl;
		            if (obj != null)
			              Module1.asp((ClsBase *)(((byte *)obj) + 1376), value);
	          }
        }

        /// <summary>
        /// Returns 0 rather than throwing when there is no native object.
        /// </summary>
        public unsafe int NumDecryptCerts
        {
	          get {
		            ClsMime* obj = m_impl;
		            if (obj == null)
			              return (int)default(int);
		            return Module1.fgz(obj);
	          }
        }

        /// <summary>
        /// Read without the lock, so a count taken here and a following GetEncryptCert call are not
        /// one atomic step when other threads use the same wrapper.
        /// </summary>
        public unsafe int NumEncryptCerts
        {
            get {
                ClsMime* obj = m_impl;
                if (obj == null)
                    return (int)default(int);
                return Module1.fgy(obj);
            }
        }

        /// <summary>
        /// Returns 0 for an empty wrapper.
        /// </summary>
        public unsafe int NumHeaderFields
        {
            get {
                ClsMime* obj = m_impl;
                if (obj == null)
                    return (int)default(int);
                return Module1.fgx(obj);
            }
        }

        /// <summary>
        /// Read without m_lockImpl, so the count and a following GetPart or RemovePart call are not
        /// one atomic step; callers sharing the wrapper across threads must coordinate themselves.
        /// </summary>
        public unsafe int NumParts
        {
            get {
                ClsMime* obj = m_impl;
                if (obj == null)
                    return (int)default(int);
                return Module1.fgw(obj);
            }
        }

        /// <summary>
        /// Returns 0 for an empty wrapper; GetSignerCert, GetSignerCertChain and
        /// HasSignatureSigningTime each take an int index that is passed through unchecked.
        /// </summary>
        public unsafe int NumSignerCerts
        {
            get {
                ClsMime* obj = m_impl;
                if (obj == null)
                    return (int)default(int);
                return Module1.fgv(obj);
            }
        }

        /// <summary>
        /// The setter forwards to fgp; on an empty wrapper the value is dropped and the getter then
        /// reports false.
        /// </summary>
        public unsafe bool OaepPadding
        {
	          get {
		            ClsMime* obj = m_impl;
		            if (obj == null)
			              return (bool)default(bool);
		            return Module1.fgq(obj);
	          }
	          set {
		            ClsMime* obj = m_impl;
		            if (obj != null)
			              Module1.fgp(obj, value);
	          }
        }

        /// <summary>
        /// The getter reports 0 without a native object, and the setter passes any int, including
        /// zero or negative values, to fgl with no range test here.
        /// </summary>
        public unsafe int Pkcs7KeyLength
        {
	          get {
		            ClsMime* obj = m_impl;
		            if (obj == null)
			              return (int)default(int);
		            return Module1.fgm(obj);
	          }
	          set {
		            ClsMime* obj = m_impl;
		            if (obj != null)
			              Module1.fgl(obj, value);
	          }
        }

        /// <summary>
        /// Setting it on an empty wrapper has no effect, and the getter then reads false.
        /// </summary>
        public unsafe bool UnwrapExtras
        {
	          get {
		            ClsMime* obj = m_impl;
		            if (obj == null)
			              return (bool)default(bool);
		            return Module1.fge(obj);
	          }
	          set {
		            ClsMime* obj = m_impl;
		            if (obj != null)
			              Module1.fgd(obj, value);
	          }
        }

        /// <summary>
        /// Getter fgc and setter fgb act on the same native object with no lock held.
        /// </summary>
        public unsafe bool UseMmDescription
        {
	          get {
		            ClsMime* obj = m_impl;
		            if (obj == null)
			              return (bool)default(bool);
		            return Module1.fgc(obj);
	          }
	          set {
		            ClsMime* obj = m_impl;
		            if (obj != null)
			              Module1.fgb(obj, value);
	          }
        }

        /// <summary>
        /// The assigned value is dropped silently when m_impl is null.
        /// </summary>
        public unsafe bool UseXPkcs7
        {
            get {
                ClsMime* obj = m_impl;
                if (obj == null)
                    return (bool)default(bool);
                return Module1.fga(obj);
            }
            set {
                ClsMime* obj = m_impl;
                if (obj != null)
                    Module1.ffz(obj, value);
            }
        }


        /// <summary>
        /// Follows the shape shared by every method here: lock, return on a null pointer, check the
        /// int at offset 2064, clear the byte at offset 2068, call Module1, write that byte again,
        /// unlock. Each early return releases the lock on its own path before leaving.
        /// </summary>
        public unsafe void AddContentLength()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return; }
            // Compares the int at byte offset 2064 with a fixed constant; on any other value the
            // method returns without making the native call and without touching the byte at 2068.
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return;
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            // The byte at 2068 is cleared before this call and set to 1 after it, so for this void
            // call it ends at 1 whenever ffy returns.
            Module1.ffy(m_impl);
            *(sbyte *)(((byte *)m_impl) + 2068) = 1;
            Monitor.Exit(m_lockImpl);
        }

        /// <summary>
        /// Same shape as AddContentLength: a void call after which the flag byte is set to 1.
        /// </summary>
        public unsafe void ClearEncryptCerts()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return; }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return;
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            Module1.ffk(m_impl);
            *(sbyte *)(((byte *)m_impl) + 2068) = 1;
            Monitor.Exit(m_lockImpl);
        }

        /// <summary>
        /// Query methods like this one set the byte at offset 2068 to 1 whatever they return, so a
        /// false answer is not reflected in that byte.
        /// </summary>
        public unsafe bool /* BOOL */ ContainsEncryptedParts()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            // Returns false both for an empty wrapper and for a failed offset-2064 check, so false
            // alone does not tell those cases apart from a real negative answer.
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.ffj(m_impl);
            *(sbyte *)(((byte *)m_impl) + 2068) = 1;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Same flow as ContainsEncryptedParts, calling ffi instead of ffj.
        /// </summary>
        public unsafe bool /* BOOL */ ContainsSignedParts()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.ffi(m_impl);
            *(sbyte *)(((byte *)m_impl) + 2068) = 1;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Void call; the flag byte ends at 1 once ffh returns.
        /// </summary>
        public unsafe void Convert8Bit()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return; }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return;
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            Module1.ffh(m_impl);
            *(sbyte *)(((byte *)m_impl) + 2068) = 1;
            Monitor.Exit(m_lockImpl);
        }

        /// <summary>
        /// Unlike the query methods, the result is copied into the byte at 2068. For example, a
        /// false return from ffg leaves that byte at 0, while IsHtml returning false still ends
        /// with 1 there.
        /// </summary>
        public unsafe bool /* BOOL */ ConvertToMultipartAlt()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.ffg(m_impl);
            *(bool *)(((byte *)m_impl) + 2068) = retVal;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Copies the result of fff into the flag byte, as ConvertToMultipartAlt does with ffg.
        /// </summary>
        public unsafe bool /* BOOL */ ConvertToMultipartMixed()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fff(m_impl);
            *(bool *)(((byte *)m_impl) + 2068) = retVal;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// The result of ffc goes into the byte at 2068, so a false result leaves the byte at the 0
        /// written just before the call.
        /// </summary>
        public unsafe bool /* BOOL */ Decrypt()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.ffc(m_impl);
            *(bool *)(((byte *)m_impl) + 2068) = retVal;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Result of few copied into the flag byte, as in Decrypt; nothing is passed besides the
        /// native pointer.
        /// </summary>
        public unsafe bool /* BOOL */ EncryptN()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.few(m_impl);
            *(bool *)(((byte *)m_impl) + 2068) = retVal;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Returns null for an empty wrapper, a failed offset-2064 check or a null from feo. Only a
        /// non-null result sets the byte at 2068 to true, so a null from the native call leaves it
        /// at 0.
        /// </summary>
        public unsafe Cert GetEncryptCert(int index)
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return null; }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return null;
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            // index reaches feo unchanged; no test against NumEncryptCerts is made here.
            ClsCert *objN = Module1.feo(m_impl,index);
            if (objN != null)
                *(bool *)(((byte *)m_impl) + 2068) = true;
            // default(Cert) is null, so the second test on objN decides between returning null and
            // a new wrapper.
            Cert retVal = default(Cert);
            if (objN != null)
               retVal = new Cert(objN);
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Wraps the child pointer with the Mime(void*) constructor, which adds a reference on the
        /// child's base object at offset 1376, so the returned Mime holds its own reference. Each
        /// call builds a new wrapper, so two calls with the same index return distinct managed
        /// objects.
        /// </summary>
        public unsafe Mime GetPart(int index)
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return null; }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return null;
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            // A null return from fed leaves the flag byte at 0 and makes GetPart return null.
            ClsMime *objN = Module1.fed(m_impl,index);
            if (objN != null)
                *(bool *)(((byte *)m_impl) + 2068) = true;
            Mime retVal = default(Mime);
            if (objN != null)
               retVal = new Mime(objN);
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Same flow as GetEncryptCert, with feb supplying the native certificate pointer.
        /// </summary>
        public unsafe Cert GetSignerCert(int index)
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return null; }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return null;
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            ClsCert *objN = Module1.feb(m_impl,index);
            if (objN != null)
                *(bool *)(((byte *)m_impl) + 2068) = true;
            Cert retVal = default(Cert);
            if (objN != null)
               retVal = new Cert(objN);
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Wraps the native chain in a CertChain; as with the other getters, the flag byte is set
        /// only for a non-null result.
        /// </summary>
        public unsafe CertChain GetSignerCertChain(int index)
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return null; }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return null;
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            ClsCertChain *objN = Module1.fea(m_impl,index);
            if (objN != null)
                *(bool *)(((byte *)m_impl) + 2068) = true;
            CertChain retVal = default(CertChain);
            if (objN != null)
               retVal = new CertChain(objN);
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Treated as a query despite taking an index: the flag byte ends at 1 even when fdx
        /// returns false.
        /// </summary>
        public unsafe bool /* BOOL */ HasSignatureSigningTime(int index)
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fdx(m_impl,index);
            *(sbyte *)(((byte *)m_impl) + 2068) = 1;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Returns fdw's answer; the byte at 2068 ends at 1 for either answer.
        /// </summary>
        public unsafe bool /* BOOL */ IsApplicationData()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fdw(m_impl);
            *(sbyte *)(((byte *)m_impl) + 2068) = 1;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Same query shape; false also comes back for an empty wrapper or a failed offset-2064
        /// check.
        /// </summary>
        public unsafe bool /* BOOL */ IsAttachment()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fdv(m_impl);
            *(sbyte *)(((byte *)m_impl) + 2068) = 1;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Holds m_lockImpl across the native call although it only returns a result.
        /// </summary>
        public unsafe bool /* BOOL */ IsAudio()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fdu(m_impl);
            *(sbyte *)(((byte *)m_impl) + 2068) = 1;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Differs from ContainsEncryptedParts only in the entry point called, fdt instead of ffj.
        /// </summary>
        public unsafe bool /* BOOL */ IsEncrypted()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fdt(m_impl);
            *(sbyte *)(((byte *)m_impl) + 2068) = 1;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Uses fds; an empty wrapper and a failed offset-2064 check both yield false.
        /// </summary>
        public unsafe bool /* BOOL */ IsHtml()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fds(m_impl);
            *(sbyte *)(((byte *)m_impl) + 2068) = 1;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Uses fdr, with the flag byte set to 1 afterwards whatever it returns.
        /// </summary>
        public unsafe bool /* BOOL */ IsImage()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fdr(m_impl);
            *(sbyte *)(((byte *)m_impl) + 2068) = 1;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// fdq answers for this object; IsMultipartAlternative, IsMultipartMixed and
        /// IsMultipartRelated call separate entry points, so none of their results is derived from
        /// this one here.
        /// </summary>
        public unsafe bool /* BOOL */ IsMultipart()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fdq(m_impl);
            *(sbyte *)(((byte *)m_impl) + 2068) = 1;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Uses fdp under the same lock and flag handling as IsMultipart.
        /// </summary>
        public unsafe bool /* BOOL */ IsMultipartAlternative()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fdp(m_impl);
            *(sbyte *)(((byte *)m_impl) + 2068) = 1;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Uses fdo; false is also the result for an empty wrapper.
        /// </summary>
        public unsafe bool /* BOOL */ IsMultipartMixed()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fdo(m_impl);
            *(sbyte *)(((byte *)m_impl) + 2068) = 1;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Uses fdn; the flag byte ends at 1 for either answer.
        /// </summary>
        public unsafe bool /* BOOL */ IsMultipartRelated()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fdn(m_impl);
            *(sbyte *)(((byte *)m_impl) + 2068) = 1;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Uses fdm, with the same query flag handling.
        /// </summary>
        public unsafe bool /* BOOL */ IsPlainText()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fdm(m_impl);
            *(sbyte *)(((byte *)m_impl) + 2068) = 1;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Uses fdl; the flag byte does not record whether the answer was true or false.
        /// </summary>
        public unsafe bool /* BOOL */ IsSigned()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fdl(m_impl);
            *(sbyte *)(((byte *)m_impl) + 2068) = 1;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Uses fdk under the lock.
        /// </summary>
        public unsafe bool /* BOOL */ IsText()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fdk(m_impl);
            *(sbyte *)(((byte *)m_impl) + 2068) = 1;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Uses fdj; false is returned without a native call when m_impl is null.
        /// </summary>
        public unsafe bool /* BOOL */ IsVideo()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fdj(m_impl);
            *(sbyte *)(((byte *)m_impl) + 2068) = 1;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Uses fdi, the last of the query methods that set the flag to 1 unconditionally.
        /// </summary>
        public unsafe bool /* BOOL */ IsXml()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fdi(m_impl);
            *(sbyte *)(((byte *)m_impl) + 2068) = 1;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Unlike the other methods, calls bsb with the base object at offset 1376 rather than the
        /// ClsMime pointer, the same base LastMethodSuccess uses. A non-null result sets the flag
        /// byte and is wrapped in a new JsonObject; null leaves the byte at 0 and returns null.
        /// </summary>
        public unsafe JsonObject LastJsonData()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return null; }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return null;
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            ClsJsonObject *objN = Module1.bsb((ClsBase *)(((byte *)m_impl) + 1376));
            if (objN != null)
                *(bool *)(((byte *)m_impl) + 2068) = true;
            JsonObject retVal = default(JsonObject);
            if (objN != null)
               retVal = new JsonObject(objN);
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Result of fcx copied into the byte at 2068, so false leaves it at 0.
        /// </summary>
        public unsafe bool /* BOOL */ NewMultipartAlternative()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fcx(m_impl);
            *(bool *)(((byte *)m_impl) + 2068) = retVal;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Same flow as NewMultipartAlternative, calling fcw.
        /// </summary>
        public unsafe bool /* BOOL */ NewMultipartMixed()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fcw(m_impl);
            *(bool *)(((byte *)m_impl) + 2068) = retVal;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Same flow, calling fcv; the flag byte takes the result.
        /// </summary>
        public unsafe bool /* BOOL */ NewMultipartRelated()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fcv(m_impl);
            *(bool *)(((byte *)m_impl) + 2068) = retVal;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// index is passed to fcr unchecked, and the flag byte takes the boolean result.
        /// </summary>
        public unsafe bool /* BOOL */ RemovePart(int index)
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fcr(m_impl,index);
            *(bool *)(((byte *)m_impl) + 2068) = retVal;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Result of fcd copied into the flag byte, so a false return leaves it at 0.
        /// </summary>
        public unsafe bool /* BOOL */ UnwrapSecurity()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fcd(m_impl);
            *(bool *)(((byte *)m_impl) + 2068) = retVal;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }

        /// <summary>
        /// Result of fca copied into the flag byte; false is also returned for an empty wrapper or
        /// a failed offset-2064 check.
        /// </summary>
        public unsafe bool /* BOOL */ Verify()
        {
            Monitor.Enter(m_lockImpl);

            ClsMime* obj = m_impl;
            if (obj == null) { Monitor.Exit(m_lockImpl); return (bool)default(bool); }
            if (*(int*)(((byte *)obj) + 2064) != -1726921558)
            {
                Monitor.Exit(m_lockImpl);
                return (bool)default(bool);
            }

            *(sbyte *)(((byte *)obj) + 2068) = 0;
            bool retVal = Module1.fca(m_impl);
            *(bool *)(((byte *)m_impl) + 2068) = retVal;
            Monitor.Exit(m_lockImpl);
            return retVal;
        }


        // Call Dispose to dispose of the internal C++ object and free all associated memory.
        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // Dispose() passes true, which routes to DisposeImpl; any other caller passing false
            // takes the FinalizeImpl branch.
            if (disposing) {
                DisposeImpl();
			       } else {
                      // We are being finalized by the garbage collector.
				      FinalizeImpl();
			  }

		}

         /// <summary>
         /// Runs Dispose(true) and then suppresses finalization, in that order, so finalization is
         /// cancelled only after the explicit disposal has returned.
         /// </summary>
         public  void Dispose()
         {
		             Dispose(true);     
		             // Take this object off the finalization queue
		             // to prevent finalization code for this object
		             // from executing a second time.
		             GC.SuppressFinalize(this); 
         }

    }
}
