/*
 * Pairs a raw CCalStbPosts pointer with a managed PostVector and tears the vector down through the
 * dispose pattern. The public Dispose calls Dispose(true), which releases the vector, while the
 * false path runs an empty unmanaged step.
 */
using System;
using System.Runtime.InteropServices;

namespace CalStbCLI
{
    public class CCalStbPostsCLI : IDisposable
    {
        internal unsafe CCalStbPosts* m_pPosts;

        internal readonly PostVector m_vhPosts;

        internal unsafe CCalStbPostsCLI(CCalStbPosts* pPosts)
        {
            m_pPosts = pPosts;
            // Each wrapper gets its own fresh vector; the constructor does not fill it from the
            // pointer.
            m_vhPosts = new PostVector();
        }

        void ReleaseManaged()
        {
            // The as-cast yields null when the handle is null; release is then skipped.
            IDisposable vhg = m_vhPosts as IDisposable;
            if (vhg != null) {
                vhg.Dispose();
            }
        }

        void ReleaseUnmanaged()
        {
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) {
                try {
                    ReleaseManaged();
                } finally {
                    this.m_vhPosts.Dispose();
                }
            } else {
                ReleaseUnmanaged();
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose(true);
            // Keeps the runtime from running a finalizer for this object later.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
