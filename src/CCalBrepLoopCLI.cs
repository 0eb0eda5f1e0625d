/// <summary>
/// Wraps a native loop pointer and exposes its vertices by count and index, each returned in a new
/// vertex wrapper.
/// </summary>
public class CCalBrepLoopCLI
{
    internal unsafe CCalBrepLoop * m_pLoop;
    internal unsafe CCalBrepLoopCLI(CCalBrepLoop * pLoop)
    {
        m_pLoop = pLoop;
    }

    public unsafe int GetVertexCount()
    {
        return Module1.fal(m_pLoop);
    }

    public unsafe CCalBrepVertexCLI GetVertex(int index)
    {
        // Stays null when the native lookup gives no vertex for the index.
        CCalBrepVertexCLI vertexCLI = null;
        CCalBrepVertex * pVertex = Module1.fak(m_pLoop, index);
        if(pVertex != null)
        {
            vertexCLI = new CCalBrepVertexCLI(pVertex);
        }
        return vertexCLI;
    }
}
