/// <summary>
/// Holds a native panel zone found by CCalStbPanelzsCLI.FindPanelz.
/// </summary>
public class CCalStbPanelzCLI
{
    internal unsafe CCalStbPanelz * m_pPanelz;
    internal unsafe CCalStbPanelzCLI( CCalStbPanelz * pPanelz )
    {
        m_pPanelz = pPanelz;
    }
}
