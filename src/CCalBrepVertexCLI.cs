/// <summary>
/// Wraps a native vertex pointer stored at construction and exposes no operations.
/// </summary>
public class CCalBrepVertexCLI
{
    internal unsafe CCalBrepVertex * m_pVertex;
    internal unsafe CCalBrepVertexCLI( CCalBrepVertex * pVertex )
    {
        m_pVertex = pVertex;
    }

}
