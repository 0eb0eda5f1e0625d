/// <summary>
/// Holds the native plates of a model.
/// </summary>
public class CCalStbPlatesCLI
{
    internal unsafe CCalStbPlates * m_pPlates;
    internal unsafe CCalStbPlatesCLI( CCalStbPlates * pPlates )
    {
        m_pPlates = pPlates;
    }
}
