namespace Silhouette.Biomechanics
{
    public partial class CCalStbJointsCLI
    {
        internal unsafe CCalStbJointsCLI(CCalStbJoints* pJoints)
        {
            m_pJoints = pJoints;
            m_vhJoints = new cliext.impl.JointVector();
        }

        /// <summary>
        /// Returns the wrapper kept for this native joint, or makes and keeps one: a splice joint
        /// (CG_SPL) gets a CCalStbJointSpliceCLI, any other kind a CCalStbJointCLI.
        /// </summary>
        private unsafe CCalStbJointCLI GetJoint(CCalStbJoint* pJoint)
        {
            for (int i = 0; i < m_vhJoints.size(); i++)
            {
                if (m_vhJoints[i].m_pJoint == pJoint)
                {
                    return m_vhJoints[i];
                }
            }
            CCalStbJointCLI h;
            CCalStbJointSplice* pJointSplice = NativeMethods.NCStbJoint_ToSplice(pJoint);
            if (pJointSplice != null)
            {
                h = new CCalStbJointSpliceCLI(pJointSplice);
            }
            else
            {
                h = new CCalStbJointCLI(pJoint);
            }
            m_vhJoints.push_back(h);
            return h;
        }
    }
}
