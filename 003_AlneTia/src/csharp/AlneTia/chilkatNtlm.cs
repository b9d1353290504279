/*
 * Wraps a native ClsNtlm pointer in a disposable managed object whose three properties forward
 * reads and writes to Module1 routines. The pointer comes either from the caller or from
 * Module1.fjd. When it is non-null it is passed to Module1.atq, and both constructors then set
 * Module1.so to 71. No member here takes m_lockImpl. With a null pointer every getter returns
 * false or 0 and every setter is ignored.
 */
using System;

namespace Chilkat {
	// CLASS: Ntlm
    public partial class Ntlm : IDisposable
    {
		/// <summary>
		/// Both constructors create this monitor object, but none of this class's properties lock
		/// on it.
		/// </summary>
		private object m_lockImpl;
		unsafe ClsNtlm *m_impl;

		// Native object alloc/delete/dispose
        public unsafe Ntlm(void *impl)
        {
			m_impl = (ClsNtlm *)impl;
			m_lockImpl = new object();

			if (m_impl != null) {
				Module1.atq((RefCountedObject *)m_impl);
			}
			Module1.so = 71;
        }

        protected virtual void Dispose(bool disposing)
        {
			if (disposing)
				m_dispose();
			else
				m_finalize();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public unsafe Ntlm()
        {
			m_lockImpl = new object();

			ClsNtlm *impl = Module1.fjd();
			m_impl = impl;
			if (impl != null) {
				Module1.atq((RefCountedObject *)m_impl);
			}
			Module1.so = 71;
        }

		public unsafe void * getImpl()
		{
			return m_impl;
		}


        public unsafe bool LastMethodSuccess {
		    get { 
				ClsNtlm *k_ref = m_impl;
				if (k_ref == null)  {
					return false;
				}
				return Module1.asq((ClsBase *)k_ref);
			}
		    set { 
				ClsNtlm *k_ref = m_impl;
				if (k_ref != null) {
					Module1.asp((ClsBase *)k_ref,value);
				}
			} 
        }


        public unsafe int NtlmVersion { 
		    get { 
				ClsNtlm *k_ref = m_impl;
				if (k_ref == null)  { 
					return 0; 
				}
				return Module1.fio(k_ref);
			}
		    set { 
				ClsNtlm *k_ref = m_impl;
				if (k_ref != null) {
					Module1.fin(k_ref,value);
				}
			} 
        }


        public unsafe int OemCodePage { 
		    get { 
				ClsNtlm *k_ref = m_impl;
				if (k_ref == null)  { 
					return 0; 
				}
				return Module1.fim(k_ref);
			}
		    set { 
				ClsNtlm *k_ref = m_impl;
				if (k_ref != null) {
					Module1.fil(k_ref,value);
				}
			} 
        }
    }
}
