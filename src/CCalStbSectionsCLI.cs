/// <summary>
/// Holds the native sections of a model.
/// </summary>
public class CCalStbSectionsCLI
{
    internal unsafe CCalStbSections * m_pSections;
    internal unsafe CCalStbSectionsCLI( CCalStbSections * pSections )
    {
        m_pSections = pSections;
    }
}
