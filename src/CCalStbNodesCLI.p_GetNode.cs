public unsafe partial class CCalStbNodesCLI
{
	internal CCalStbNodesCLI(CCalStbNodes * pNodes){
		m_pNodes = pNodes;
		m_mhNodes = new cliext.NodeMap();
	}

	/// <summary>
	/// The native node with id nId, or null.
	/// </summary>
	private static CCalStbNode * p_GetNode(CCalStbNodes * pNodes,int nId){
		return pNodes->GetNode(nId);
	}
}
