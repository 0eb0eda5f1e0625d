/*
 * Wraps a native CCalStbSecColumnRC pointer in a managed object that follows the standard dispose
 * pattern.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public class CCalStbSecColumnRCCLI : IDisposable
{
	unsafe internal CCalStbSecColumnRC* m_pSecColumnRC;

	unsafe internal CCalStbSecColumnRCCLI(CCalStbSecColumnRC *pSecColumnRC)
	{
		this.m_pSecColumnRC = pSecColumnRC;
	}

	private void ReleaseManaged()
	{
	}

	private void ReleaseUnmanaged()
	{
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool d)
	{
		// Dispose() passes true, selecting ReleaseManaged; any false caller gets ReleaseUnmanaged
		// instead.
		if (d)
		{
			this.ReleaseManaged();
		}
		else
		{
			this.ReleaseUnmanaged();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		// Skips finalization once disposal has run.
		GC.SuppressFinalize(this);
	}
}
