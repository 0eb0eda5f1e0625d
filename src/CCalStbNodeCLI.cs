/// <summary>
/// Holds a native node; its channels are the members that meet it.
/// </summary>
public class CCalStbNodeCLI
{
    internal unsafe CCalStbNode * m_pNode;
    internal unsafe CCalStbNodeCLI( CCalStbNode * pNode )
    {
        m_pNode = pNode;
    }

    /// <summary>
    /// The i-th member at this node, or null past the last.
    /// </summary>
    public unsafe CCalStbChannelInfoCLI GetChannel(int i)
    {
        CCalStbChannelInfoCLI hChannel = null;
        CCalStbChannelInfo * pChannel = m_pNode->GetChannel(i);
        if(pChannel != null)
        {
            hChannel = new CCalStbChannelInfoCLI(pChannel);
        }
        return hChannel;
    }
}
