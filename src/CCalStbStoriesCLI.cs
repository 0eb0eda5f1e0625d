/*
 * Wraps a native stories pointer together with a managed StoryVector and releases the vector
 * through the dispose pattern. Dispose() runs Dispose(true), which calls CleanUp and then disposes
 * the vector in a finally block, so that step runs even if CleanUp throws.
 */
using System;
using System.Runtime.InteropServices;

public unsafe class CCalStbStoriesCLI : IDisposable
{
    internal CCalStbStories* m_pStories;
    internal readonly StoryVector m_vhStories;

    /// <summary>
    /// Keeps the pointer exactly as passed and creates a new StoryVector.
    /// </summary>
    internal CCalStbStoriesCLI(CCalStbStories* pStories)
    {
        m_pStories = pStories;
        m_vhStories = new StoryVector();
    }

    private void CleanUp()
    {
        // The cast is null for a vector that does not implement IDisposable, and the check skips
        // the call then.
        IDisposable d = m_vhStories as IDisposable;
        if (d != null)
        {
            d.Dispose();
        }
    }
    private void ReleaseNative()
    {

    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs( UnmanagedType.U1)] bool d)
    {
        if (d)
        {
            try
            {
                CleanUp();
            }
            finally
            {
                m_vhStories.Dispose();
            }
        }
        else
        {
            ReleaseNative();
        }
    }

   public  void Dispose()
    {
        Dispose(true);
        // Runs after managed disposal so the runtime will not call a finalizer for this object.
        System.GC.SuppressFinalize(this);
    }
}
