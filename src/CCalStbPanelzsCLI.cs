/*
 * Wraps a native panel-collection pointer for managed callers, turning native lookups by id into
 * new managed panel wrappers, and disposes its vector of wrappers on Dispose.
 */
using System;

    public class CCalStbPanelzsCLI : IDisposable
    {
        internal unsafe CCalStbPanelzs* m_pPanelzs;
        internal readonly cliext.vector<CCalStbPanelzCLI> m_vhPanelzs;

        /// <summary>
        /// The pointer is stored as given; nothing in this class frees it.
        /// </summary>
        internal unsafe CCalStbPanelzsCLI(CCalStbPanelzs* pPanelzs)
        {
            m_pPanelzs = pPanelzs;
            m_vhPanelzs = new cliext.vector<CCalStbPanelzCLI>();
        }

        private void ReleasePanelzs()
        {
            IDisposable d = m_vhPanelzs as IDisposable;
            if (d != null)
            {
                d.Dispose();
            }
        }

        /// <summary>
        /// Returns null when the native lookup finds nothing; otherwise each call builds a fresh
        /// wrapper that is not stored in the vector.
        /// </summary>
        unsafe public CCalStbPanelzCLI FindPanelz(int nId)
        {
            CCalStbPanelzCLI oPanelz = null;

            CCalStbPanelz* pPanelz = m_pPanelzs->FindPanelz(nId);
            if (pPanelz != null)
            {
                oPanelz = new CCalStbPanelzCLI(pPanelz);
            }

            return oPanelz;
        }

        /// <summary>
        /// Cleanup runs only when disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleasePanelzs();
                }
                finally
                {
                    m_vhPanelzs.Dispose();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
