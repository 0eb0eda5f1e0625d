using System;


namespace bridge_ws
{
    public class CCalStbGirdersCLI : System.IDisposable
    {

        internal unsafe CCalStbGirders* m_pGirders = null; // ネイティブ計算クラス

        internal readonly cliext.GirderVector m_vhGirders = null; // 桁クラス配列

        internal unsafe CCalStbGirdersCLI(CCalStbGirders* pGirders)
        {
            m_pGirders = pGirders;
            m_vhGirders = new cliext.GirderVector();
        }

        private void DisposeGirders()
        {
            // Casting through object lets the check compile for any field type; a null field or a
            // non-disposable object yields null, so nothing is disposed.
            System.IDisposable disposable = (object)m_vhGirders as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // Managed members are released only on the explicit Dispose path.
            if (disposing)
            {
                try
                {
                    DisposeGirders();
                }
                finally
                {
                    ((System.IDisposable)m_vhGirders).Dispose();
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
