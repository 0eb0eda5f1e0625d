/// <summary>
/// Wraps a native arc-axis pointer stored at construction and exposes no operations.
/// </summary>
public class CCalStbArcAxisCLI
{
    internal unsafe CCalStbArcAxis * m_pArcAxis;
    internal unsafe CCalStbArcAxisCLI(CCalStbArcAxis * pArcAxis)
    {
        m_pArcAxis = pArcAxis;
    }
}
