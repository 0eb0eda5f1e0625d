/*
 * Wraps a native CCalStbAxes pointer together with three managed collections (X axes, Y axes,
 * drawing axes) and releases those collections through the standard dispose pattern.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using cliext;

////////////////////////////////////////////////////////////////////////////////////////////////////
//StbAxes  NETWRAPPER
public class CCalStbAxesCLI : IDisposable
{      
    /// <summary>
    /// The dispose code releases only the three collections below; it does not touch this pointer.
    /// </summary>
    internal unsafe CCalStbAxes* m_pAxes;

    internal readonly XAxisVector m_vhXAxes;
    internal readonly YAxisVector m_vhYAxes;
    internal readonly DrawingAxisVector m_vhDrawingAxes;    

    /// <summary>
    /// Each wrapper starts with three new collections that it owns and disposes.
    /// </summary>
    internal unsafe CCalStbAxesCLI(CCalStbAxes* pAxes)
    {
        m_pAxes = pAxes;
        m_vhXAxes = new XAxisVector();
        m_vhYAxes = new YAxisVector();
        m_vhDrawingAxes = new DrawingAxisVector();
    }
    //
#region IDisposable
    private void DisposeAxes()
    {
        IDisposable xAxes = m_vhXAxes as IDisposable;
        if (xAxes != null) xAxes.Dispose();
        IDisposable yAxes = m_vhYAxes as IDisposable;
        if (yAxes != null) yAxes.Dispose();
        IDisposable drawingAxes = m_vhDrawingAxes as IDisposable;
        if (drawingAxes != null) drawingAxes.Dispose();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool d)
    {
        // Collections are released only on an explicit Dispose call; with d false nothing happens.
        if(d)
        {
            // Nested finally blocks make each later Dispose call run even if an earlier one
            // throws, in drawing, Y, X order.
            try{DisposeAxes();}
            finally{try{m_vhDrawingAxes.Dispose();}finally{try{m_vhYAxes.Dispose();}finally{m_vhXAxes.Dispose();}}}
        }
    }

    /// <summary>
    /// Finalization is suppressed once disposal completes.
    /// </summary>
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
#endregion
}
