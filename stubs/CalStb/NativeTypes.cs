// Stand-in for the native library CalStb.dll, which is not available: the object types that the
// wrappers point to. Each is a NativeBlocks block; m_hData leads to the managed data behind it, an
// element of the model or B-rep document (the root and model: the manager's CalStbDocument).
using System;
using System.Linq;
using System.Xml.Linq;

public unsafe struct CCalStbRoot
{
    internal IntPtr m_hData;

    public CCalStbCommon* GetCommon()
    {
        CalStbDocument oDoc = (CalStbDocument)NativeBlocks.Target(m_hData);
        return NativeBlocks.Of<CCalStbCommon>(CalStbDocument.Child(oDoc.m_xDoc.Root, true, "StbCommon"));
    }

    public CCalStbModel* GetModel()
    {
        CalStbDocument oDoc = (CalStbDocument)NativeBlocks.Target(m_hData);
        return oDoc.m_oBlocks.Get<CCalStbModel>(oDoc);
    }
}

public unsafe struct CCalStbNodes
{
    internal IntPtr m_hData;

    public CCalStbNode* GetNode(int nId)
    {
        return NativeBlocks.Of<CCalStbNode>(CalStbDocument.ById(NativeBlocks.Element(m_hData), nId));
    }
}

public unsafe struct CCalStbNode
{
    internal IntPtr m_hData;

    /// <summary>
    /// The i-th member (columns, posts, girders, beams, braces, in file order) with this node at an end.
    /// </summary>
    public CCalStbChannelInfo* GetChannel(int i)
    {
        XElement xNode = NativeBlocks.Element(m_hData);
        return NativeBlocks.Of<CCalStbChannelInfo>(CalStbDocument.Members(xNode.Parent.Parent)
            .Where(xMember => CalStbDocument.Ends(xMember).Contains(xNode)).ElementAtOrDefault(i));
    }
}

public unsafe struct CCalStbPanelzs
{
    internal IntPtr m_hData;

    public CCalStbPanelz* FindPanelz(int nId)
    {
        return NativeBlocks.Of<CCalStbPanelz>(CalStbDocument.ById(NativeBlocks.Element(m_hData), nId));
    }
}

public struct CCalStbCommon { internal IntPtr m_hData; }
public struct CCalStbModel { internal IntPtr m_hData; }
public struct CCalStbAxes { internal IntPtr m_hData; }
public struct CCalStbArcAxes { internal IntPtr m_hData; }
public struct CCalStbArcAxis { internal IntPtr m_hData; }
public struct CCalStbStories { internal IntPtr m_hData; }
public struct CCalStbMembers { internal IntPtr m_hData; }
public struct CCalStbSections { internal IntPtr m_hData; }
public struct CCalStbChannelInfo { internal IntPtr m_hData; }
public struct CCalStbColumns { internal IntPtr m_hData; }
public struct CCalStbPosts { internal IntPtr m_hData; }
public struct CCalStbGirders { internal IntPtr m_hData; }
public struct CCalStbBeams { internal IntPtr m_hData; }
public struct CCalStbBraces { internal IntPtr m_hData; }
public struct CCalStbPlates { internal IntPtr m_hData; }
public struct CCalStbPlatePoses { internal IntPtr m_hData; }
public struct CCalStbBases { internal IntPtr m_hData; }
public struct CCalStbBase { internal IntPtr m_hData; }
public struct CCalStbBolts { internal IntPtr m_hData; }
public struct CCalStbCoords { internal IntPtr m_hData; }
public struct CCalStbJoints { internal IntPtr m_hData; }
public struct CCalStbJoint { internal IntPtr m_hData; }
public struct CCalStbJointSplice { internal IntPtr m_hData; }
public struct CCalStbPanelz { internal IntPtr m_hData; }
public struct CCalStbNodeidList { internal IntPtr m_hData; }
public struct CCalStbExtProperty { internal IntPtr m_hData; }
public struct CCalStbSecAbstract { internal IntPtr m_hData; }
public struct CCalStbSecSteel { internal IntPtr m_hData; }
public struct CCalStbSecFigure { internal IntPtr m_hData; }
public struct CCalStbSecColumnRC { internal IntPtr m_hData; }

public struct CCalBrepManager { internal IntPtr m_hData; }
public struct CCalBrepSolid { internal IntPtr m_hData; }
public struct CCalBrepShell { internal IntPtr m_hData; }
public struct CCalBrepFace { internal IntPtr m_hData; }
public struct CCalBrepLoop { internal IntPtr m_hData; }
public struct CCalBrepVertex { internal IntPtr m_hData; }

/// <summary>
/// A key plan starts with its type, which CCalBrepKeyPlanCLI.GetType reads.
/// </summary>
public struct CCalBrepKeyPlan
{
    internal int m_nType;
    internal IntPtr m_hData;
}
