/*
 * Wraps a native CCalStbColumns pointer together with a managed column vector that the constructor
 * creates. Calling Dispose(true) releases the vector, first through ReleaseManaged and then again
 * in a finally block. The native pointer is only stored and is never freed by this class.
 */
using System;
using System.Runtime.InteropServices;

namespace CalStbCLI
{
    //
    // class to test the CCalStbColumns
    //

    public class CCalStbColumnsCLI : IDisposable
    {
        internal unsafe CCalStbColumns* m_pColumns;
        internal readonly cliext.ColumnVector m_vhColumns;

        internal unsafe CCalStbColumnsCLI(CCalStbColumns* pColumns)
        {
            m_pColumns = pColumns;
            m_vhColumns = new cliext.ColumnVector();
        }

        private void ReleaseManaged()
        {
            // The as-cast yields null when the handle is null, so its Dispose call is then
            // skipped.
            var vhColumns = m_vhColumns as IDisposable;
            if (vhColumns != null)
                vhColumns.Dispose();
        }

        private void ReleaseNative()
        {
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool d)
        {
            // Only the explicit Dispose path, where d is true, touches the vector; a false
            // argument releases nothing.
            if (d)
            {
                try
                { ReleaseManaged(); }
                finally { m_vhColumns.Dispose(); }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
