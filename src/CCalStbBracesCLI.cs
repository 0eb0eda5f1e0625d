/// <summary>
/// Wraps a native CCalStbBraces pointer with a BracesHandle created at construction, and disposes
/// that handle through the standard dispose pattern.
/// </summary>
public class CCalStbBracesCLI : System.IDisposable
{
    internal unsafe CCalStbBraces* m_pBraces;
    internal readonly BracesHandle m_vhBraces;

    /// <summary>
    /// The pointer is stored as given, with no null check, and each wrapper gets its own new
    /// handle.
    /// </summary>
    internal unsafe CCalStbBracesCLI(CCalStbBraces* pBraces)
    {
        m_pBraces = pBraces;
        m_vhBraces = new BracesHandle();
    }

    private void ReleaseBracesHandle()
    {
        // A null handle gives a null result, and then there is nothing to release.
        System.IDisposable handle = m_vhBraces as System.IDisposable;
        if (handle != null)
        {
            handle.Dispose();
        }
    }

    private void Initialize()
    {
    }

    protected virtual void Dispose(bool disposing)
    {
        // With disposing false nothing is released, and m_pBraces is never touched here.
        if (disposing)
        {
            try
            {
                ReleaseBracesHandle();
            }
            finally
            {
                m_vhBraces.Dispose();
            }
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Tells the runtime not to finalize this object after disposal.
        System.GC.SuppressFinalize(this);
    }
}
