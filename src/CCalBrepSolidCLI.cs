/// <summary>
/// Wraps a native solid pointer that has one outer shell, an indexed set of inner shells counted by
/// GetInnerCount, and several numeric attributes read through Module1 calls. The shell getters
/// return null when the native side gives no shell. Each call creates a fresh wrapper over the same
/// native shell.
/// </summary>
public class CCalBrepSolidCLI
{
    internal unsafe CCalBrepSolid * m_pSolid;
    internal unsafe CCalBrepSolidCLI(CCalBrepSolid* pSolid)
    {
        m_pSolid = pSolid;
    }
    public unsafe int GetInnerCount()
    {
        return Module1.fbk(m_pSolid);
    }

    public unsafe CCalBrepShellCLI GetOuter()
    {
        CCalBrepShellCLI outer = null;
        CCalBrepShell * pShell;
        pShell = Module1.fbj(m_pSolid);
        if(pShell != null)
        {
            outer = new CCalBrepShellCLI(pShell);
        }
        return outer;
    }

    public unsafe CCalBrepShellCLI GetInner( int index )
    {
        CCalBrepShellCLI inner = null;
        CCalBrepShell * pShell;
        pShell = Module1.fbi(m_pSolid,index);
        if(pShell != null)
        {
            inner = new CCalBrepShellCLI(pShell);
        }
        return inner;
    }
    public unsafe int GetBuino()
    {
        return Module1.fbh(m_pSolid);
    }
    
    public unsafe int GetBuhinno()
    {
        return Module1.fbg(m_pSolid);
    }
    
    public unsafe int GetId()
    {
        return Module1.fbf(m_pSolid);
    }
    public unsafe  double GetWeight()
    {
        return Module1.fax(m_pSolid);
    }

}
