/*
 * Pairs a native coordinate pointer with a managed vector created for each instance, and disposes
 * that vector through Dispose; the native pointer is only stored.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public class CCalStbCoordsCLI : IDisposable
{
    /// <summary>
    /// The caller supplies this pointer, and nothing in this class dereferences or frees it.
    /// </summary>
    internal unsafe CCalStbCoords* m_pCoords;
    internal readonly cliext.CoordVector m_vhCoords;

    internal unsafe CCalStbCoordsCLI(CCalStbCoords* pCoords)
    {
        m_pCoords = pCoords;
        m_vhCoords = new cliext.CoordVector();
    }

    private void ReleaseCoordsHandle()
    {
        // A null handle gives null here and is left alone.
        IDisposable disposable = m_vhCoords as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                ReleaseCoordsHandle();
            }
            finally
            {
                // Being in finally, this runs even when ReleaseCoordsHandle throws.
                m_vhCoords.Dispose();
            }
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
