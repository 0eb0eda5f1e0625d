/*
 * Wraps a pointer to a native girder calculation object together with a girder collection created
 * at construction; disposing releases the collection, while the pointer is only stored, never
 * freed here.
 */
using System;


namespace bridge_ws
{
    public class CCalStbGirdersCLI : System.IDisposable
    {

        internal unsafe CCalStbGirders* m_pGirders = null; // ネイティブ計算クラス

        internal readonly cliext.GirderVector m_vhGirders = null; // 桁クラス配列

        /// <summary>
        /// No null check is made, so the pointer may be null; the collection is always new.
        /// </summary>
        internal unsafe CCalStbGirdersCLI(CCalStbGirders* pGirders)
        {
            m_pGirders = pGirders;
            m_vhGirders = new cliext.GirderVector();
        }

        private void DisposeGirders()
        {
            // A null field yields null, so nothing is disposed.
            System.IDisposable disposable = m_vhGirders as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // Dispose() passes true, so the collection is released on that path only.
            if (disposing)
            {
                try
                {
                    DisposeGirders();
                }
                finally
                {
                    m_vhGirders.Dispose();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

    };
}
