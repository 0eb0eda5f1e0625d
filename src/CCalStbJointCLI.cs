using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds a native joint; CCalStbJointSpliceCLI stores a splice joint in the same field.
/// </summary>
public class CCalStbJointCLI : IDisposable
{
    internal unsafe CCalStbJoint* m_pJoint;

    internal CCalStbJointCLI()
    {
    }

    internal unsafe CCalStbJointCLI( CCalStbJoint* pJoint )
    {
        m_pJoint = pJoint;
    }

    /// <summary>
    /// The native joint belongs to the model, so nothing is released here.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
