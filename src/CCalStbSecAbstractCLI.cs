/*
 * Holds an unmanaged pointer given to the internal constructor and leaves Set, Get, IsEqualTo and
 * GetKind, which take a type string, size array and side, to subclasses.
 */
using System;

public abstract class CCalStbSecAbstractCLI {

    internal unsafe CCalStbSecAbstract* m_pSecAbstract;

	public abstract bool Set(System.String szType, double[] dKzSize, int nSide);
	public abstract System.String Get(System.String strType, double[] dKzSize, out int nSide);
	public abstract bool IsEqualTo(System.String szType, double[] dKzSize, int nSide);
	public abstract SEC_STEEL_ENUM_CLI GetKind();
	internal unsafe CCalStbSecAbstractCLI(CCalStbSecAbstract* pSecAbstract) {
        m_pSecAbstract = pSecAbstract;
    }
};
