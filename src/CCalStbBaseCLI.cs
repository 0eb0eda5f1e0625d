/// <summary>
/// Holds a native column base found by CCalStbBasesCLI.FindBase.
/// </summary>
public class CCalStbBaseCLI
{
    internal unsafe CCalStbBase * m_pBase;
    internal unsafe CCalStbBaseCLI( CCalStbBase * pBase )
    {
        m_pBase = pBase;
    }
}
