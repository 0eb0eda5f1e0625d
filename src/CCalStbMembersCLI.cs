/*
 * Wraps a native CCalStbMembers pointer and exposes its member collections (columns, plates,
 * bases, bolts, beams, braces, posts, girders, coords, joints, panelzs, plate poses) as managed
 * wrapper objects. Each getter passes the stored pointer to its own Module1 function and wraps the
 * native pointer it returns in the matching CLI class. A null native result becomes a null return
 * rather than a wrapper.
 */
using CalStbCLI;
using bridge_ws;
using Silhouette.Biomechanics;

public class CCalStbMembersCLI
{
    /// <summary>
    /// Native pointer set once by the constructor and read by every getter; nothing in this class
    /// checks it for null before passing it to Module1.
    /// </summary>
    internal unsafe CCalStbMembers* m_pMembers;

    /// <summary>
    /// Internal, so only code in this assembly can build a wrapper from a raw pointer; the pointer
    /// is stored as given, with no copy or validation.
    /// </summary>
    internal unsafe CCalStbMembersCLI(CCalStbMembers* pMembers)
    {
        this.m_pMembers = pMembers;
    }

    public unsafe CCalStbColumnsCLI GetColumns()
    {
        // Starting at null means a null native collection pointer is returned as null instead of
        // as a wrapper around null, so callers must check the result; every getter below follows
        // this pattern.
        CCalStbColumnsCLI li = null;
        CCalStbColumns* pColumns = Module1.fef(this.m_pMembers);
        if (pColumns != null)
        {
            // A new wrapper is built on each call, so repeated calls return distinct managed
            // objects even when the native pointer is the same.
            li = new CCalStbColumnsCLI(pColumns);
        }
        return li;
    }

    public unsafe CCalStbPlatesCLI GetPlates()
    {
        CCalStbPlatesCLI li = null;
        CCalStbPlates* pPlates = Module1.fdv(this.m_pMembers);
        if (pPlates != null)
        {
            li = new CCalStbPlatesCLI(pPlates);
        }
        return li;
    }

    public unsafe CCalStbBasesCLI GetBases()
    {
        CCalStbBasesCLI li = null;
        CCalStbBases* pBases = Module1.fea(this.m_pMembers);
        if (pBases != null)
        {
            li = new CCalStbBasesCLI(pBases);
        }
        return li;
    }

    public unsafe CCalStbBoltsCLI GetBolts()
    {
        CCalStbBoltsCLI li = null;
        CCalStbBolts* pBolts = Module1.fdz(this.m_pMembers);
        if (pBolts != null)
        {
            li = new CCalStbBoltsCLI(pBolts);
        }
        return li;
    }

    public unsafe CCalStbBeamsCLI GetBeams()
    {
        CCalStbBeamsCLI li = null;
        CCalStbBeams* pBeams = Module1.fec(this.m_pMembers);
        if (pBeams != null)
        {
            li = new CCalStbBeamsCLI(pBeams);
        }
        return li;
    }

    public unsafe CCalStbBracesCLI GetBraces()
    {
        CCalStbBracesCLI li = null;
        CCalStbBraces* pBraces = Module1.feb(this.m_pMembers);
        if (pBraces != null)
        {
            li = new CCalStbBracesCLI(pBraces);
        }
        return li;
    }

    public unsafe CCalStbPostsCLI GetPosts()
    {
        CCalStbPostsCLI li = null;
        CCalStbPosts* pPosts = Module1.fee(this.m_pMembers);
        if (pPosts != null)
        {
            li = new CCalStbPostsCLI(pPosts);
        }
        return li;
    }

    public unsafe CCalStbGirdersCLI GetGirders()
    {
        CCalStbGirdersCLI li = null;
        CCalStbGirders* pGirders = Module1.fed(this.m_pMembers);
        if (pGirders != null)
        {
            li = new CCalStbGirdersCLI(pGirders);
        }
        return li;
    }

    public unsafe CCalStbCoordsCLI GetCoords()
    {
        CCalStbCoordsCLI li = null;
        CCalStbCoords* pCoords = Module1.fdu(this.m_pMembers);
        if (pCoords != null)
        {
            li = new CCalStbCoordsCLI(pCoords);
        }
        return li;
    }

    public unsafe CCalStbJointsCLI GetJoints()
    {
        CCalStbJointsCLI li = null;
        CCalStbJoints* pJoints = Module1.fdy(this.m_pMembers);
        if (pJoints != null)
        {
            li = new CCalStbJointsCLI(pJoints);
        }
        return li;
    }

    public unsafe CCalStbPanelzsCLI GetPanelzs()
    {
        CCalStbPanelzsCLI li = null;
        CCalStbPanelzs* pPanelzs = Module1.fdx(this.m_pMembers);
        if (pPanelzs != null)
        {
            li = new CCalStbPanelzsCLI(pPanelzs);
        }
        return li;
    }

    public unsafe CCalStbPlatePosesCLI GetPlatePoses()
    {
        CCalStbPlatePosesCLI li = null;
        // Plate poses follow the same rule: a null from Module1 yields null, otherwise a fresh
        // CCalStbPlatePosesCLI over the returned pointer.
        CCalStbPlatePoses* pPlatePoses = Module1.fdw(this.m_pMembers);
        if (pPlatePoses != null)
        {
            li = new CCalStbPlatePosesCLI(pPlatePoses);
        }
        return li;
    }
}
