/// <summary>
/// Holds a native extension property found by CCalStbManagerCLI.GetExtProperty.
/// </summary>
public class CCalStbExtPropertyCLI
{
    internal unsafe CCalStbExtProperty * m_pExtProperty;
    internal unsafe CCalStbExtPropertyCLI( CCalStbExtProperty * pExtProperty )
    {
        m_pExtProperty = pExtProperty;
    }
}
