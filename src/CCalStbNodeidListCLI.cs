/*
 * Pairs a native node-id list pointer with a managed node-id vector, and releases the vector
 * through the dispose pattern.
 */
using System;

public class CCalStbNodeidListCLI : IDisposable
{
    internal unsafe CCalStbNodeidList* m_pNodeidList;
    internal readonly cliext.NodeidVector m_vhNodeids;

    private void DisposeManaged()
    {
        if (m_vhNodeids is IDisposable) m_vhNodeids.Dispose();
    }
    private void FinalizeUnmanaged()
    {
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] Boolean disposing) {
        if ( disposing ) {
            try { DisposeManaged(); }
            finally { m_vhNodeids.Dispose(); }
        }
        else {
            // With disposing false, no managed member is touched; only the unmanaged step runs.
            FinalizeUnmanaged();
        }
    }

    public void Dispose() {
        Dispose(true);
        // Cleanup is done, so no finalizer call is needed afterwards.
        System.GC.SuppressFinalize(this);
    }
}
