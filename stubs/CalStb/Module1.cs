// Stand-in for the native library CalStb.dll, which is not available: its free functions, under
// the names the wrappers call them by. The B-rep reader keeps the file's XML: CalBrep / Solid (id
// buino buhinno weight) / Shell / Face / Loop / Vertex (x y z), and CalBrep / KeyPlan (type) / Vertex.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

public static unsafe class Module1
{
    private static XElement Model(CCalStbModel* pModel)
    {
        return ((CalStbDocument)NativeBlocks.Target(pModel->m_hData)).Model(false);
    }

    private static T* Group<T>(XElement xParent, string szName) where T : unmanaged
    {
        return NativeBlocks.Of<T>(CalStbDocument.Child(xParent, false, szName));
    }

    public static CCalStbNodes* GetNodes(CCalStbModel* pModel) { return Group<CCalStbNodes>(Model(pModel), "StbNodes"); }
    public static CCalStbAxes* GetAxes(CCalStbModel* pModel) { return Group<CCalStbAxes>(Model(pModel), "StbAxes"); }
    public static CCalStbStories* GetStories(CCalStbModel* pModel) { return Group<CCalStbStories>(Model(pModel), "StbStories"); }
    public static CCalStbMembers* GetMembers(CCalStbModel* pModel) { return Group<CCalStbMembers>(Model(pModel), "StbMembers"); }
    public static CCalStbSections* GetSections(CCalStbModel* pModel) { return Group<CCalStbSections>(Model(pModel), "StbSections"); }

    // Groups of the members of a model.
    public static CCalStbColumns* fef(CCalStbMembers* p) { return Group<CCalStbColumns>(NativeBlocks.Element(p->m_hData), "StbColumns"); }
    public static CCalStbPosts* fee(CCalStbMembers* p) { return Group<CCalStbPosts>(NativeBlocks.Element(p->m_hData), "StbPosts"); }
    public static CCalStbGirders* fed(CCalStbMembers* p) { return Group<CCalStbGirders>(NativeBlocks.Element(p->m_hData), "StbGirders"); }
    public static CCalStbBeams* fec(CCalStbMembers* p) { return Group<CCalStbBeams>(NativeBlocks.Element(p->m_hData), "StbBeams"); }
    public static CCalStbBraces* feb(CCalStbMembers* p) { return Group<CCalStbBraces>(NativeBlocks.Element(p->m_hData), "StbBraces"); }
    public static CCalStbBases* fea(CCalStbMembers* p) { return Group<CCalStbBases>(NativeBlocks.Element(p->m_hData), "StbBases"); }
    public static CCalStbBolts* fdz(CCalStbMembers* p) { return Group<CCalStbBolts>(NativeBlocks.Element(p->m_hData), "StbBolts"); }
    public static CCalStbJoints* fdy(CCalStbMembers* p) { return Group<CCalStbJoints>(NativeBlocks.Element(p->m_hData), "StbJoints"); }
    public static CCalStbPanelzs* fdx(CCalStbMembers* p) { return Group<CCalStbPanelzs>(NativeBlocks.Element(p->m_hData), "StbPanelzs"); }
    public static CCalStbPlatePoses* fdw(CCalStbMembers* p) { return Group<CCalStbPlatePoses>(NativeBlocks.Element(p->m_hData), "StbPlatePoses"); }
    public static CCalStbPlates* fdv(CCalStbMembers* p) { return Group<CCalStbPlates>(NativeBlocks.Element(p->m_hData), "StbPlates"); }
    public static CCalStbCoords* fdu(CCalStbMembers* p) { return Group<CCalStbCoords>(NativeBlocks.Element(p->m_hData), "StbCoords"); }

    /// <summary>
    /// The base with id nId, or null.
    /// </summary>
    public static CCalStbBase* fbp(CCalStbBases* pBases, int nId)
    {
        return NativeBlocks.Of<CCalStbBase>(CalStbDocument.ById(NativeBlocks.Element(pBases->m_hData), nId));
    }

    /// <summary>
    /// Key order of the nodes map: less.
    /// </summary>
    public static bool eib(int nLeft, int nRight)
    {
        return nLeft < nRight;
    }

    /// <summary>
    /// Frees a native buffer.
    /// </summary>
    public static void fae(void* p)
    {
        Marshal.FreeHGlobal(new IntPtr(p));
    }

    // B-rep manager: construction in a block from CalBrepWrap.Module1.@new, teardown, reading.
    private static CalBrepDocument Brep(CCalBrepManager* pManager)
    {
        return (CalBrepDocument)NativeBlocks.Target(pManager->m_hData);
    }

    private static IEnumerable<XElement> Kids(IntPtr hParent, string szName)
    {
        return NativeBlocks.Element(hParent).Elements(szName);
    }

    private static T* At<T>(IEnumerable<XElement> aElement, int nIndex) where T : unmanaged
    {
        return NativeBlocks.Of<T>(aElement.ElementAtOrDefault(nIndex));
    }

    public static CCalBrepManager* fau(CCalBrepManager* pManager)
    {
        pManager->m_hData = GCHandle.ToIntPtr(GCHandle.Alloc(new CalBrepDocument()));
        return pManager;
    }

    public static void fat(CCalBrepManager* pManager)
    {
        Brep(pManager).m_oBlocks.Free();
        GCHandle.FromIntPtr(pManager->m_hData).Free();
        pManager->m_hData = IntPtr.Zero;
    }

    /// <summary>
    /// 0 when read; -1, with the content unchanged, for a missing file or one that is not a B-rep file.
    /// </summary>
    public static int faq(CCalBrepManager* pManager, char* szPath)
    {
        XDocument xDoc;
        try
        {
            xDoc = XDocument.Load(new string(szPath));
        }
        catch (Exception)
        {
            return -1;
        }
        if (xDoc.Root.Name != "CalBrep")
        {
            return -1;
        }
        xDoc.AddAnnotation(Brep(pManager).m_oBlocks);
        Brep(pManager).m_xDoc = xDoc;
        return 0;
    }

    public static int fas(CCalBrepManager* p) { return Brep(p).m_xDoc.Root.Elements("Solid").Count(); }
    public static CCalBrepSolid* far(CCalBrepManager* p, int i) { return At<CCalBrepSolid>(Brep(p).m_xDoc.Root.Elements("Solid"), i); }
    public static int fap(CCalBrepManager* p) { return Brep(p).m_xDoc.Root.Elements("KeyPlan").Count(); }

    public static CCalBrepKeyPlan* fao(CCalBrepManager* p, int i)
    {
        CCalBrepKeyPlan* pKeyPlan = At<CCalBrepKeyPlan>(Brep(p).m_xDoc.Root.Elements("KeyPlan"), i);
        if (pKeyPlan != null)
        {
            pKeyPlan->m_nType = (int)NativeBlocks.Element(pKeyPlan->m_hData).Attribute("type");
        }
        return pKeyPlan;
    }

    // Solids: the first shell is the outer one, the others are inner shells.
    public static int fbf(CCalBrepSolid* p) { return (int)NativeBlocks.Element(p->m_hData).Attribute("id"); }
    public static int fbh(CCalBrepSolid* p) { return (int)NativeBlocks.Element(p->m_hData).Attribute("buino"); }
    public static int fbg(CCalBrepSolid* p) { return (int)NativeBlocks.Element(p->m_hData).Attribute("buhinno"); }
    public static double fax(CCalBrepSolid* p) { return (double)NativeBlocks.Element(p->m_hData).Attribute("weight"); }
    public static CCalBrepShell* fbj(CCalBrepSolid* p) { return At<CCalBrepShell>(Kids(p->m_hData, "Shell"), 0); }
    public static int fbk(CCalBrepSolid* p) { return Math.Max(0, Kids(p->m_hData, "Shell").Count() - 1); }
    public static CCalBrepShell* fbi(CCalBrepSolid* p, int i) { return At<CCalBrepShell>(Kids(p->m_hData, "Shell").Skip(1), i); }

    public static int faw(CCalBrepShell* p) { return Kids(p->m_hData, "Face").Count(); }
    public static CCalBrepFace* fav(CCalBrepShell* p, int i) { return At<CCalBrepFace>(Kids(p->m_hData, "Face"), i); }
    public static int fal(CCalBrepLoop* p) { return Kids(p->m_hData, "Vertex").Count(); }
    public static CCalBrepVertex* fak(CCalBrepLoop* p, int i) { return At<CCalBrepVertex>(Kids(p->m_hData, "Vertex"), i); }
    public static int fah(CCalBrepKeyPlan* p) { return Kids(p->m_hData, "Vertex").Count(); }
    public static CCalBrepVertex* fag(CCalBrepKeyPlan* p, int i) { return At<CCalBrepVertex>(Kids(p->m_hData, "Vertex"), i); }
}

/// <summary>
/// The data behind a native CCalBrepManager: the B-rep file last read and the blocks handed out for it.
/// </summary>
internal sealed class CalBrepDocument
{
    internal readonly NativeBlocks m_oBlocks = new NativeBlocks();
    internal XDocument m_xDoc = new XDocument(new XElement("CalBrep"));
}

public static unsafe class NativeMethods
{
    public static CCalStbJoint* NCStbJoints_FindJoint(CCalStbJoints* pJoints, int nId)
    {
        return NativeBlocks.Of<CCalStbJoint>(CalStbDocument.ById(NativeBlocks.Element(pJoints->m_hData), nId));
    }

    /// <summary>
    /// The joint as a splice joint (the same block) when its kind is CG_SPL, else null.
    /// </summary>
    public static CCalStbJointSplice* NCStbJoint_ToSplice(CCalStbJoint* pJoint)
    {
        string szKind = (string)NativeBlocks.Element(pJoint->m_hData).Attribute("kind");
        return szKind == CCalStbConstCLI.STB_JOINT_KIND_SPL_CLI ? (CCalStbJointSplice*)pJoint : null;
    }
}

public static unsafe class CCalSDModel
{
    /// <summary>
    /// The figure kind of a section figure, as the number of SEC_FIGURE_ENUM_CLI named by its
    /// kind attribute; NONE_SF_CLI without one.
    /// </summary>
    public static int getSecFigureKind(CCalStbSecFigure* pSecFigure)
    {
        string szKind = (string)NativeBlocks.Element(pSecFigure->m_hData).Attribute("kind");
        return (int)(szKind == null ? SEC_FIGURE_ENUM_CLI.NONE_SF_CLI : (SEC_FIGURE_ENUM_CLI)Enum.Parse(typeof(SEC_FIGURE_ENUM_CLI), szKind));
    }
}

namespace CalBrepWrap
{
    public static unsafe class Module1
    {
        public static void* @new(uint nSize)
        {
            return Marshal.AllocHGlobal((int)nSize).ToPointer();
        }

        public static void delete(void* p)
        {
            Marshal.FreeHGlobal(new IntPtr(p));
        }

        /// <summary>
        /// UTF-16 copy in HGlobal memory, freed by the caller; null gives IntPtr.Zero.
        /// </summary>
        public static IntPtr StringToIntPtr(string str)
        {
            return Marshal.StringToHGlobalUni(str);
        }
    }
}
