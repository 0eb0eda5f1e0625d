/*
 * Holds a native CCalStbCommon pointer passed to its internal constructor; every release and
 * dispose method is empty, so disposing frees nothing and the pointer is never released here.
 */
using System;
using System.Runtime.InteropServices;

namespace CalStbCLI
{
    public class CCalStbCommonCLI : IDisposable
    {
        internal unsafe CCalStbCommon* m_pCommon;

        internal unsafe CCalStbCommonCLI(CCalStbCommon* pCommon)
        {
            m_pCommon = pCommon;
        }

        private void ReleaseManaged()
        {
        }

        private void ReleaseNative()
        {
        }

        //
        // interface destructor
        //
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool d)
        {
        }

        public void Dispose()
        {
            // This call does no work, because the virtual Dispose body is empty.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
