/// <summary>
/// Wraps a native arc-axes pointer stored at construction and exposes no operations.
/// </summary>
public class CCalStbArcAxesCLI
{
    internal unsafe CCalStbArcAxes * m_pArcAxes;
    internal unsafe CCalStbArcAxesCLI(CCalStbArcAxes * pArcAxes)
    {
        m_pArcAxes = pArcAxes;
    }
}
