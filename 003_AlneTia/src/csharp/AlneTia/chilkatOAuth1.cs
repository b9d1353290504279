/*
 * Wraps a native ClsOAuth1 object and exposes its OAuth 1.0 steps as methods that return bool.
 * Construction follows the other wrappers: the pointer comes from the caller or from Module1.fkn,
 * a non-null one is passed to Module1.atq, and Module1.so is set to 71. Generate, GenNonce and
 * GenTimestamp share one sequence. Each enters the m_lockImpl monitor and returns false if the
 * pointer is null or its magic field differs from 0x991144AA. Otherwise it clears inCall, calls
 * the native routine, stores the result in inCall and exits the monitor.
 */
using System;

namespace Chilkat {
	// CLASS: OAuth1
	/// <summary>
    /// Provides support for the OAuth 1.0 specifications.
    /// </summary>
    public partial class OAuth1 : IDisposable
    {
		/// <summary>
		/// Only the three methods below hold this monitor; LastMethodSuccess reads and writes
		/// without it.
		/// </summary>
		private object m_lockImpl;
		unsafe ClsOAuth1 *m_impl;

		// Native object alloc/delete/dispose
        public unsafe OAuth1(void *impl)
        {
			m_impl = (ClsOAuth1 *)impl;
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

        public unsafe OAuth1()
        {
			m_lockImpl = new object();

			ClsOAuth1 *impl = Module1.fkn();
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
				ClsOAuth1 *k_ref = m_impl;
				if (k_ref == null)  {
					return false;
				}
				return Module1.asq((ClsBase *)k_ref);
			}
		    set { 
				ClsOAuth1 *k_ref = m_impl;
				if (k_ref != null) {
					Module1.asp((ClsBase *)k_ref,value);
				}
			} 
        }


        /// <summary>
        /// Generates the OAuth1 values for the request.
        /// </summary>
        public unsafe bool Generate() {
            object obj = m_lockImpl;
            System.Threading.Monitor.Enter(obj);
            if (m_impl == null) {
                bool bRetVal = false;
                // Enter and Exit are paired by hand, so every early return has to release the
                // monitor itself before leaving.
                System.Threading.Monitor.Exit(obj);
                return bRetVal;
            }
            // Generate never reaches Module1.fji unless this check passes, so a mismatched object
            // gives false just as a null one does.
            if (m_impl->magic != unchecked((int)0x991144AA)) {
                bool bRetVal = false;
                System.Threading.Monitor.Exit(obj);
                return bRetVal;
            }
            m_impl->inCall = (sbyte)0;
            bool methodResult = Module1.fji(m_impl);
            // After the call inCall holds 1 on success and 0 on failure; for example, it reads 0
            // after Generate returns false.
            m_impl->inCall = (sbyte)(methodResult ? 1 : 0);
            System.Threading.Monitor.Exit(obj);
            return methodResult;
        }

        /// <summary>
        /// Generates a "nonce". (A nonce is a series of random letters and numbers. It MUST NOT be reused for different requests). 
        /// The number of bytes to generate is specified by numBytes. 
        /// </summary>
        public unsafe bool GenNonce(int numBytes) {
            object obj = m_lockImpl;
            System.Threading.Monitor.Enter(obj);
            if (m_impl == null) {
                bool bRetVal = false;
                System.Threading.Monitor.Exit(obj);
                return bRetVal;
            }
            if (m_impl->magic != unchecked((int)0x991144AA)) {
                bool bRetVal = false;
                System.Threading.Monitor.Exit(obj);
                return bRetVal;
            }
            m_impl->inCall = (sbyte)0;
            // numBytes is forwarded unchanged with no range check here, so Module1.fjh decides
            // whether a count of 0 or a negative count fails.
            bool methodResult = Module1.fjh(m_impl,numBytes);
            m_impl->inCall = (sbyte)(methodResult ? 1 : 0);
            System.Threading.Monitor.Exit(obj);
            return methodResult;
        }

        /// <summary>
        /// Generates a timestamp for the web request.
        /// </summary>
        public unsafe bool GenTimestamp() {
            object obj = m_lockImpl;
            System.Threading.Monitor.Enter(obj);
            if (m_impl == null) {
                bool bRetVal = false;
                System.Threading.Monitor.Exit(obj);
                return bRetVal;
            }
            if (m_impl->magic != unchecked((int)0x991144AA)) {
                bool bRetVal = false;
                System.Threading.Monitor.Exit(obj);
                return bRetVal;
            }
            m_impl->inCall = (sbyte)0;
            bool methodResult = Module1.fjg(m_impl);
            m_impl->inCall = (sbyte)(methodResult ? 1 : 0);
            System.Threading.Monitor.Exit(obj);
            return methodResult;
        }
    }
}
