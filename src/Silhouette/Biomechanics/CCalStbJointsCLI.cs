/*
 * Wraps a native joint collection pointer for managed callers. It looks up joints by id through a
 * native call and hands each found pointer to GetJoint. Its joint vector is released through the
 * standard dispose pattern.
 */
using System;
namespace Silhouette.Biomechanics
{
    /// <summary>
    /// Represents the steel joints of an ST-Bridge model (StbJoints)
    /// </summary>
    public partial class CCalStbJointsCLI: IDisposable
    {
        internal unsafe CCalStbJoints* m_pJoints;
        internal readonly cliext.impl.JointVector m_vhJoints;
        private void nativeDispose() { if (m_vhJoints is IDisposable) m_vhJoints.Dispose(); }
        private void nativeFinalize() { }

        public unsafe CCalStbJointCLI FindJoint(int nId)
        {
            CCalStbJointCLI h = null;
            CCalStbJoint* pJoint = NativeMethods.NCStbJoints_FindJoint(m_pJoints, nId);
            // A null pointer means no joint has that id, so the method returns null rather than
            // throwing.
            if (pJoint != null)
            {
                h = GetJoint(pJoint);
            }
            return h;
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
{
    if (disposing)
    {
        // The finally block disposes the joint vector even if nativeDispose throws.
        try
        {
            this.nativeDispose();
        }
        finally
        {
            this.m_vhJoints.Dispose();
        }
    }
    else
    {
        // The finalizer path only calls nativeFinalize, which is empty, and never touches the
        // vector.
        this.nativeFinalize();
    }
}public void Dispose()
{
    Dispose(true);
    // Cleanup has already run here, so the runtime need not call the finalizer later.
    GC.SuppressFinalize(this);
}
    };
}
