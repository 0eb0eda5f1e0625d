/// <summary>
/// Wraps a native key-plan pointer. It exposes the vertex count and each vertex in a new wrapper,
/// and reads a type value straight from the native object's memory.
/// </summary>
public class CCalBrepKeyPlanCLI
{
    internal unsafe CCalBrepKeyPlan * m_pKeyPlan;

    internal unsafe CCalBrepKeyPlanCLI(CCalBrepKeyPlan * m_pKeyPlan)
    {
        this.m_pKeyPlan = m_pKeyPlan;
    }

    public unsafe int GetVertexCount()
    {
        return Module1.fah(m_pKeyPlan);
    }

    public unsafe CCalBrepVertexCLI GetVetex(int index)
    {
        CCalBrepVertexCLI vertexCLI = null;
        CCalBrepVertex * pVertex = Module1.fag(m_pKeyPlan, index);
        if(pVertex != null)
        {
            vertexCLI = new CCalBrepVertexCLI(pVertex);
        }
        return vertexCLI;
    }
    
    /// <summary>
    /// Reads the first four bytes of the native object as an int and makes no Module1 call.
    /// </summary>
    public unsafe int GetType()
    {
        return *((int *)m_pKeyPlan);
    }
}
