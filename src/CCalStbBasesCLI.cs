using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

/// <summary>
/// Defines bases info as external interface
/// </summary>
public class CCalStbBasesCLI : IDisposable
{
	internal unsafe CCalStbBases* m_pBases;
	internal readonly cliext.BaseVector m_vhBases;

	internal unsafe CCalStbBasesCLI(CCalStbBases* pBases)
	{
		m_pBases = pBases;
		m_vhBases = new cliext.BaseVector();
	}

	/// <summary>
	/// Finds bases for requested ID
	/// </summary>
	/// <param name="nId">ID to find bases for </param>
	/// <returns><c>CCalStbBaseCLI</c> instance with the base info, if bases info w/ this ID is found<br/>
	/// or <u>null</u> otherwise</returns>
	public unsafe CCalStbBaseCLI FindBase(int nId)
	{
		CCalStbBaseCLI pRes = null;

		// get base info
		CCalStbBase* pBase = Module1.fbp(m_pBases, nId);

		// A null pointer from the lookup means no record has this ID, so the caller gets null.
		if (pBase != null)
		{
			pRes = new CCalStbBaseCLI(pBase);
		}

		return pRes;
	}

	private void CleanUp()
	{
		//clean up staff
		IDisposable disposable = m_vhBases as IDisposable;
		// The cleanup does nothing when m_vhBases is null.
		if (disposable != null)
		{
			disposable.Dispose();
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Only a call from Dispose() releases managed resources; a false flag does nothing.
		if (disposing)
		{
			try
			{
				CleanUp();
			}
			finally
			{
				m_vhBases.Dispose();
			}
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
