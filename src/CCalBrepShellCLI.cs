/// <summary>
/// Wraps a native shell pointer and gives indexed access to its faces, wrapping each one anew on
/// every call.
/// </summary>
public class CCalBrepShellCLI
{
    internal unsafe CCalBrepShell * m_pShell;
    internal unsafe CCalBrepShellCLI(CCalBrepShell * pShell)
    {
        m_pShell = pShell;
    }

    public unsafe int GetFaceCount()
    {
        return Module1.faw(m_pShell);
    }

    public unsafe CCalBrepFaceCLI GetFace( int index )
    {
        CCalBrepFaceCLI face = null;
        CCalBrepFace * pFace = Module1.fav(m_pShell, index);
        // A null native face yields a null result instead of a wrapper.
        if(pFace != null)
        {
            face = new CCalBrepFaceCLI(pFace);
        }
        return face;
    }
}
