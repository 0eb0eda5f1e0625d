/// <summary>
/// Holds a native splice joint by casting its pointer into the base m_pJoint and calls
/// Dispose(true) if construction fails. GetJointSplice casts m_pJoint back to the splice type.
/// </summary>
public class CCalStbJointSpliceCLI : CCalStbJointCLI
{
    internal unsafe CCalStbJointSpliceCLI( CCalStbJointSplice* pJointSplice ) {
        bool bSucceeded = false;
        try {
            m_pJoint = ( CCalStbJoint* ) pJointSplice;
            bSucceeded = true;
        }
        finally {
            if ( !bSucceeded ) {
                Dispose( true );
            }
        }
    }

    public unsafe CCalStbJointSplice* GetJointSplice() {
        return ( CCalStbJointSplice* ) m_pJoint;
    }
}
