/*
 * Wraps a native steel-section pointer and a set of readonly handle objects, and releases the
 * handles through the standard dispose pattern. Dispose(true) first passes every handle to
 * DisposeIfDisposable, then, in a finally block, hands them in reverse declaration order to
 * DisposeInOrder, whose chained finally blocks keep going when one call throws.
 */
using System;

public class CCalStbSecSteelCLI : IDisposable
{
	internal unsafe CCalStbSecSteel* m_pSecSteel;
	internal readonly cliext.RollHandle m_vhSecRollH;
	internal readonly cliext.BuildHandle m_vhSecBuildH;
	internal readonly cliext.RollBoxCollection m_vhSecRollBox;
	internal readonly cliext.BuildBoxHandle m_vhSecBuildBox;
	internal readonly cliext.PipeHandle m_vhSecPipe;
	internal readonly cliext.RollTHandle m_vhSecRollT;
	internal readonly cliext.RollCHandle m_vhSecRollC;
	internal readonly cliext.RollLHandle m_vhSecRollL;
	internal readonly cliext.RollLipCHandle m_vhSecRollLipC;
	internal readonly cliext.RollFBHandle m_vhSecRollFB;
	internal readonly cliext.RollBarHandle m_vhSecRollBar;
	internal readonly cliext.CloneableRollLightVector m_vhSecRollLightC;

	private void DisposeMembers()
	{
		DisposeIfDisposable(m_vhSecRollH);
		DisposeIfDisposable(m_vhSecBuildH);
		DisposeIfDisposable(m_vhSecRollBox);
		DisposeIfDisposable(m_vhSecBuildBox);
		DisposeIfDisposable(m_vhSecPipe);
		DisposeIfDisposable(m_vhSecRollT);
		DisposeIfDisposable(m_vhSecRollC);
		DisposeIfDisposable(m_vhSecRollL);
		DisposeIfDisposable(m_vhSecRollLipC);
		DisposeIfDisposable(m_vhSecRollFB);
		DisposeIfDisposable(m_vhSecRollBar);
		DisposeIfDisposable(m_vhSecRollLightC);
	}

	/// <summary>
	/// A null member, or one that does not implement IDisposable, becomes null through as and is
	/// skipped.
	/// </summary>
	private static void DisposeIfDisposable(object member)
	{
		IDisposable disposable = member as IDisposable;
		if (disposable != null)
		{
			disposable.Dispose();
		}
	}

	private static void DisposeInOrder(object[] members, int index)
	{
		// The recursion ends once the index passes the last element, so an empty array disposes
		// nothing.
		if (index >= members.Length)
		{
			return;
		}
		try
		{
			((IDisposable)members[index]).Dispose();
		}
		finally
		{
			// Recursing from finally means a throw at index 3 still disposes indices 4 to 11
			// before the exception leaves.
			DisposeInOrder(members, index + 1);
		}
	}

	protected virtual void Dispose(bool disposing)
	{
		// With disposing false, nothing is released.
		if (disposing)
		{
			try
			{
				DisposeMembers();
			}
			finally
			{
				DisposeInOrder(new object[]
				{
					m_vhSecRollLightC,
					m_vhSecRollBar,
					m_vhSecRollFB,
					m_vhSecRollLipC,
					m_vhSecRollL,
					m_vhSecRollC,
					m_vhSecRollT,
					m_vhSecPipe,
					m_vhSecBuildBox,
					m_vhSecRollBox,
					m_vhSecBuildH,
					m_vhSecRollH
				}, 0);
			}
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
