/*
 * Holds a pointer to a native plate-poses object alongside a managed list of handles, and ties
 * them to the dispose pattern. Calling Dispose() disposes the handle list, while Dispose(false)
 * only runs the native cleanup hook.
 */
using System;

public class CCalStbPlatePosesCLI : IDisposable
{
    /// <summary>
    /// The pointer is stored as given, and nothing in this class frees it.
    /// </summary>
    internal unsafe CCalStbPlatePoses* m_pPlatePoses;
    internal readonly cliext.list<System.IntPtr> m_vhPlatePoses;

    internal unsafe CCalStbPlatePosesCLI(CCalStbPlatePoses* pPlatePoses)
    {
        m_pPlatePoses = pPlatePoses;
        m_vhPlatePoses = new cliext.list<System.IntPtr>();
    }

    private void DestroyManaged()
    {
        IDisposable d = m_vhPlatePoses as IDisposable;
        if (d != null)
            d.Dispose();
    }

    private void FinalizeNative()
    {
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool d)
    {
        // The flag picks which cleanup runs, the managed list or the native hook, never both.
        if (d)
        {
            try
            {
                this.DestroyManaged();
            }
            finally
            {
                m_vhPlatePoses.Dispose();
            }
            return;
        }
        this.FinalizeNative();
    }

    public void Dispose()
    {
        Dispose(true);
        // No finalizer needs to run after an explicit dispose.
        System.GC.SuppressFinalize(this);
    }
}
