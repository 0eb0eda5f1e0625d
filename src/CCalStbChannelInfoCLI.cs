/// <summary>
/// Holds a native channel: a member that meets a node.
/// </summary>
public class CCalStbChannelInfoCLI
{
    internal unsafe CCalStbChannelInfo * m_pChannelInfo;
    internal unsafe CCalStbChannelInfoCLI( CCalStbChannelInfo * pChannelInfo )
    {
        m_pChannelInfo = pChannelInfo;
    }
}
