/// <summary>
/// Holds the native bolts of a model.
/// </summary>
public class CCalStbBoltsCLI
{
    internal unsafe CCalStbBolts * m_pBolts;
    internal unsafe CCalStbBoltsCLI( CCalStbBolts * pBolts )
    {
        m_pBolts = pBolts;
    }
}
