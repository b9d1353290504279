/*
 * Wraps a native Pfx object, either created by Module1.frz or adopted from a pointer such as the
 * one AuthGoogle.GetP12 returns. The counts come from Module1 with 0 as the fallback. Each method
 * that returns an object locks m_lockImpl, checks the int at offset 0x2b0, clears and then
 * conditionally sets the byte at 0x2b4, and wraps a non-null result in a new Cert, PrivateKey or
 * JsonObject. No events are declared, and Dispose chooses iqa or iqb by the disposing flag.
 */
namespace Chilkat
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Threading;

    public partial class Pfx : IDisposable
    {
        /// <summary>
        /// Serializes the three object-returning methods, so their header check, flag write and
        /// native call never interleave on one instance.
        /// </summary>
        private object m_lockImpl;
        private unsafe ClsPfx* m_impl;

        /// <summary>
        /// Adopts a native pointer, as GetP12 does when it builds this wrapper. A null pointer
        /// leaves every member at its default.
        /// </summary>
        public unsafe Pfx(void* impl)
        {
            this.m_impl = (ClsPfx*) impl;
            this.m_lockImpl = new object();
            if (this.m_impl != null)
            {
                Module1.atq((RefCountedObject*) this.m_impl);
            }
            Module1.so = 0x47;
        }

        public unsafe Pfx()
        {
            this.m_lockImpl = new object();
            this.m_impl = Module1.frz();
            if (this.m_impl != null)
            {
                Module1.atq((RefCountedObject*) this.m_impl);
            }
            Module1.so = 0x47;
        }

        public unsafe void* getImpl()
        {
            return (void*) this.m_impl;
        }

        public unsafe bool LastMethodSuccess
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.m_impl == null)
                {
                    return false;
                }
                return Module1.asq((ClsBase*) this.m_impl);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_impl != null)
                {
                    Module1.asp((ClsBase*) this.m_impl, value);
                }
            }
        }

        /// <summary>
        /// Reads through Module1.frw, or returns 0 when there is no native object.
        /// </summary>
        public unsafe int NumCerts
        {
            get
            {
                if (this.m_impl == null)
                {
                    return 0;
                }
                return Module1.frw(this.m_impl);
            }
        }

        /// <summary>
        /// Reads through Module1.frv, or returns 0 when there is no native object.
        /// </summary>
        public unsafe int NumPrivateKeys
        {
            get
            {
                if (this.m_impl == null)
                {
                    return 0;
                }
                return Module1.frv(this.m_impl);
            }
        }

        /// <summary>
        /// Passes index to Module1.frl without a range check here, so any rejection has to come
        /// back as a null pointer, which this method returns as null.
        /// </summary>
        public unsafe Cert GetCert(int index)
        {
            Monitor.Enter(this.m_lockImpl);
            if (this.m_impl == null)
            {
                Monitor.Exit(this.m_lockImpl);
                return null;
            }
            if (*((int*) ((byte*) this.m_impl + 0x2b0)) != -1726921558)
            {
                Monitor.Exit(this.m_lockImpl);
                return null;
            }
            *((sbyte*) ((byte*) this.m_impl + 0x2b4)) = 0;
            // The byte at 0x2b4 is 1 after this call only if frl returned a certificate.
            ClsCert* objPtr = Module1.frl(this.m_impl, index);
            if (objPtr != null)
            {
                *((sbyte*) ((byte*) this.m_impl + 0x2b4)) = 1;
            }
            Cert cert = null;
            if (objPtr != null)
            {
                cert = new Cert((void*) objPtr);
            }
            Monitor.Exit(this.m_lockImpl);
            return cert;
        }

        /// <summary>
        /// Follows the same lock, header check and flag sequence as GetCert, using Module1.frk and
        /// wrapping the result in a PrivateKey.
        /// </summary>
        public unsafe PrivateKey GetPrivateKey(int index)
        {
            Monitor.Enter(this.m_lockImpl);
            if (this.m_impl == null)
            {
                Monitor.Exit(this.m_lockImpl);
                return null;
            }
            if (*((int*) ((byte*) this.m_impl + 0x2b0)) != -1726921558)
            {
                Monitor.Exit(this.m_lockImpl);
                return null;
            }
            *((sbyte*) ((byte*) this.m_impl + 0x2b4)) = 0;
            ClsPrivateKey* objPtr = Module1.frk(this.m_impl, index);
            if (objPtr != null)
            {
                *((sbyte*) ((byte*) this.m_impl + 0x2b4)) = 1;
            }
            PrivateKey key = null;
            if (objPtr != null)
            {
                key = new PrivateKey((void*) objPtr);
            }
            Monitor.Exit(this.m_lockImpl);
            return key;
        }

        /// <summary>
        /// Calls Module1.bsb on the ClsBase* view of the pointer and wraps a non-null result in a
        /// new JsonObject. Null, a header mismatch or a null result all return null.
        /// </summary>
        public unsafe JsonObject LastJsonData()
        {
            Monitor.Enter(this.m_lockImpl);
            if (this.m_impl == null)
            {
                Monitor.Exit(this.m_lockImpl);
                return null;
            }
            if (*((int*) ((byte*) this.m_impl + 0x2b0)) != -1726921558)
            {
                Monitor.Exit(this.m_lockImpl);
                return null;
            }
            *((sbyte*) ((byte*) this.m_impl + 0x2b4)) = 0;
            ClsJsonObject* objPtr = Module1.bsb((ClsBase*) this.m_impl);
            if (objPtr != null)
            {
                *((sbyte*) ((byte*) this.m_impl + 0x2b4)) = 1;
            }
            JsonObject json = null;
            if (objPtr != null)
            {
                json = new JsonObject((void*) objPtr);
            }
            Monitor.Exit(this.m_lockImpl);
            return json;
        }

        /// <summary>
        /// A true flag, passed only by Dispose(), runs iqa. Any other call runs iqb.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.iqa();
            }
            else
            {
                this.iqb();
            }
        }

        /// <summary>
        /// Runs the explicit path, then stops the runtime from finalizing this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
