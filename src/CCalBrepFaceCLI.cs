/// <summary>
/// Wraps a native face pointer stored at construction and exposes no operations.
/// </summary>
public class CCalBrepFaceCLI
{
    internal unsafe CCalBrepFace * m_pFace;
    internal unsafe CCalBrepFaceCLI( CCalBrepFace * pFace )
    {
        m_pFace = pFace;
    }

}
