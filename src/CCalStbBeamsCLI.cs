/*
 * Holds a pointer to an unmanaged CCalStbBeams and owns a byte vector, which the standard dispose
 * pattern releases.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public class CCalStbBeamsCLI : IDisposable
{
    internal unsafe CCalStbBeams* m_pBeams;           // pointer to unmanaged CCalStbBeams instance
    internal readonly cliext.vector<byte> m_vhBeams;  // unmanaged context

    internal unsafe CCalStbBeamsCLI(CCalStbBeams* pBeams)
    {
        m_pBeams = pBeams;
        m_vhBeams = new cliext.vector<byte>();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool d)
    {
        // The vector is disposed only when d is true, as the public Dispose passes.
        if (d)
        {
            m_vhBeams.Dispose();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Called after disposal so the collector skips finalizing this object.
        GC.SuppressFinalize(this);
    }
}
