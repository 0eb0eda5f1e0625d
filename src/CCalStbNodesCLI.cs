/*
 * Wraps a native node collection pointer for managed callers: GetNode looks a node up by id
 * through p_GetNode and wraps any non-null result in a CCalStbNodeCLI, while Dispose releases the
 * node handle map.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public unsafe partial class CCalStbNodesCLI : IDisposable
	{	// CLR/C interface to calibration file

	internal CCalStbNodes * m_pNodes;
	internal readonly cliext.NodeMap m_mhNodes;  // maps handles for nodes

    
	private void DisposeManaged(){
		IDisposable d = m_mhNodes as IDisposable;
		if(d!=null){
			d.Dispose();
		}
	}
        
	private void DisposeUnmanaged(){}

	public CCalStbNodeCLI GetNode(int nId){
		CCalStbNodeCLI pN;
		pN = null;

		// A null native result gives null instead of a wrapper, so callers must check the return.
		CCalStbNode * pCppN =p_GetNode(m_pNodes,nId);
		if(pCppN!=null){
			pN= new CCalStbNodeCLI(pCppN);
		}
		return pN;
	}
	public CCalStbNodeCLI GetNode(CCalStbNodesCLI p,int nId){
		return p.GetNode(nId);
	}

	public CCalStbChannelInfoCLI GetNodeChannel(CCalStbNodeCLI pNd,int i){
		// A null node gives null instead of throwing.
		if(pNd!=null){
			return pNd.GetChannel(i);
		}
		return null;
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing){
		// When disposing is true, only the managed map is released, because the method returns
		// before DisposeUnmanaged runs.
		if(disposing){
			try{
				DisposeManaged();
			}finally{
				m_mhNodes.Dispose();
			}
			return;
		}
		DisposeUnmanaged();
	}

	public void Dispose(){
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
