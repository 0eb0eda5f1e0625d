// Stand-in for the native library CalStb.dll, which is not available: its model manager. The
// model is the CalStbDocument behind m_hData; every Add writes its arguments as attributes.
using System;
using System.Runtime.InteropServices;
using System.Xml.Linq;

public unsafe struct CCalStbManager
{
    internal IntPtr m_hData;

    public CCalStbManager(void* pOwner)
    {
        m_hData = GCHandle.ToIntPtr(GCHandle.Alloc(new CalStbDocument()));
    }

    private CalStbDocument Doc { get { return (CalStbDocument)NativeBlocks.Target(m_hData); } }

    private static string Str(char* sz)
    {
        return sz == null ? null : new string(sz);
    }

    public CCalStbRoot* GetRoot()
    {
        return Doc.m_oBlocks.Get<CCalStbRoot>(Doc);
    }

    /// <summary>
    /// Frees every block handed out for this model, then the model itself.
    /// </summary>
    public void Destroy()
    {
        Doc.m_oBlocks.Free();
        GCHandle.FromIntPtr(m_hData).Free();
        m_hData = IntPtr.Zero;
    }

    /// <summary>
    /// False, with the model unchanged, for a missing or unreadable file or a root other than ST_BRIDGE.
    /// </summary>
    public bool LoadAs_Path(char* szPath)
    {
        XDocument xDoc;
        try
        {
            xDoc = XDocument.Load(Str(szPath));
        }
        catch (Exception)
        {
            return false;
        }
        if (xDoc.Root.Name != "ST_BRIDGE")
        {
            return false;
        }
        Doc.Open(xDoc);
        return true;
    }

    public bool SaveAs(char* szPath)
    {
        try
        {
            Doc.m_xDoc.Save(Str(szPath));
        }
        catch (Exception)
        {
            return false;
        }
        return true;
    }

    public bool SetCommon(char* szGlobalId, char* szProjectName, char* szAppName,
        char* szConcreteStrength, char* szSteelStandardCode)
    {
        CalStbDocument.Set(CalStbDocument.Child(Doc.m_xDoc.Root, true, "StbCommon"),
            "guid", Str(szGlobalId), "project_name", Str(szProjectName), "app_name", Str(szAppName),
            "strength_concrete", Str(szConcreteStrength), "standard_steel", Str(szSteelStandardCode));
        return true;
    }

    public bool AddReinforcementStrength(char* szD, char* szSD)
    {
        XElement xList = CalStbDocument.Child(CalStbDocument.Child(Doc.m_xDoc.Root, true, "StbCommon"),
            true, "StbReinforcement_Strength_List");
        if (CalStbDocument.Child(xList, false, "StbReinforcement_Strength", "D", Str(szD)) != null)
        {
            return false;
        }
        xList.Add(CalStbDocument.Set(new XElement("StbReinforcement_Strength"), "D", Str(szD), "SD", Str(szSD)));
        return true;
    }

    public int AddNode(double dX, double dY, double dZ, bool bAddRefCount, char* szKind, int nIdMember)
    {
        return Doc.AddNode(dX, dY, dZ, bAddRefCount, Str(szKind), nIdMember);
    }

    public int FindNode(double dX, double dY, double dZ, double dAlw)
    {
        return Doc.FindNode(dX, dY, dZ, dAlw);
    }

    public int FindNode(double dX, double dY, double dZ)
    {
        return Doc.FindNode(dX, dY, dZ, CalStbDocument.DEFAULT_TOLERANCE);
    }

    /// <summary>
    /// Sets the kind and id_member of a node; false for an unknown id.
    /// </summary>
    public bool EditNode(int nId, char* szKind, int nIdMember)
    {
        XElement xNode = CalStbDocument.ById(Doc.Nodes(), nId);
        if (xNode == null)
        {
            return false;
        }
        CalStbDocument.Set(xNode, "kind", Str(szKind), "id_member", nIdMember);
        return true;
    }

    public void RemoveUnReferenceNode()
    {
        Doc.RemoveUnReferenced();
    }

    public bool AddDrawingAxis(char* szName, double dStartX, double dStartY, double dEndX, double dEndY)
    {
        XElement xAxes = CalStbDocument.Child(Doc.Model(true), true, "StbAxes");
        if (CalStbDocument.Child(xAxes, false, "StbDrawingAxis", "name", Str(szName)) != null)
        {
            return false;
        }
        xAxes.Add(CalStbDocument.Set(new XElement("StbDrawingAxis"), "name", Str(szName),
            "start_X", dStartX, "start_Y", dStartY, "end_X", dEndX, "end_Y", dEndY));
        return true;
    }

    // szKind is the element written: StbColumn, or StbPost from AddPost.
    public int AddColumn(char* szName, int nIdNodeBottom, int nIdNodeTop, double dRotate,
        int nIdSection, char* szKindStructure, double dOffsetX, double dOffsetY,
        double dOffsetBottomX, double dOffsetBottomY, double dOffsetBottomZ,
        double dOffsetTopX, double dOffsetTopY, double dOffsetTopZ,
        double dThicknessExStartX, double dThicknessExEndX, double dThicknessExStartY, double dThicknessExEndY,
        char* szConditionBottom, char* szConditionTop, double dJointTop, double dJointBottom,
        char* szKindJointTop, char* szKindJointBottom, int nId, string szKind = "StbColumn")
    {
        return Doc.AddMember(szKind, nId, nIdNodeBottom, nIdNodeTop, "name", Str(szName),
            "idNode_bottom", nIdNodeBottom, "idNode_top", nIdNodeTop, "rotate", dRotate,
            "id_section", nIdSection, "kind_structure", Str(szKindStructure),
            "offset_X", dOffsetX, "offset_Y", dOffsetY,
            "offset_bottom_X", dOffsetBottomX, "offset_bottom_Y", dOffsetBottomY, "offset_bottom_Z", dOffsetBottomZ,
            "offset_top_X", dOffsetTopX, "offset_top_Y", dOffsetTopY, "offset_top_Z", dOffsetTopZ,
            "thickness_ex_start_X", dThicknessExStartX, "thickness_ex_end_X", dThicknessExEndX,
            "thickness_ex_start_Y", dThicknessExStartY, "thickness_ex_end_Y", dThicknessExEndY,
            "condition_bottom", Str(szConditionBottom), "condition_top", Str(szConditionTop),
            "joint_top", dJointTop, "joint_bottom", dJointBottom,
            "kind_joint_top", Str(szKindJointTop), "kind_joint_bottom", Str(szKindJointBottom));
    }

    public int AddPost(char* szName, int nIdNodeBottom, int nIdNodeTop, double dRotate,
        int nIdSection, char* szKindStructure, double dOffsetX, double dOffsetY,
        double dOffsetBottomX, double dOffsetBottomY, double dOffsetBottomZ,
        double dOffsetTopX, double dOffsetTopY, double dOffsetTopZ,
        double dThicknessExStartX, double dThicknessExEndX, double dThicknessExStartY, double dThicknessExEndY,
        char* szConditionBottom, char* szConditionTop, double dJointTop, double dJointBottom,
        char* szKindJointTop, char* szKindJointBottom, int nId)
    {
        return AddColumn(szName, nIdNodeBottom, nIdNodeTop, dRotate, nIdSection, szKindStructure,
            dOffsetX, dOffsetY, dOffsetBottomX, dOffsetBottomY, dOffsetBottomZ, dOffsetTopX, dOffsetTopY, dOffsetTopZ,
            dThicknessExStartX, dThicknessExEndX, dThicknessExStartY, dThicknessExEndY,
            szConditionBottom, szConditionTop, dJointTop, dJointBottom, szKindJointTop, szKindJointBottom, nId, "StbPost");
    }

    // nUnset1 and nUnset2 are always int.MinValue from the wrapper: not given, so not written.
    // szKind is the element written: StbGirder, or StbBeam from AddBeam.
    public int AddGirder(char* szName, int nIdNodeStart, int nIdNodeEnd, double dRotate,
        int nIdSection, char* szKindStructure, bool bIsFoundation, double dOffset, double dLevel,
        double dOffsetStartX, double dOffsetStartY, double dOffsetStartZ,
        double dOffsetEndX, double dOffsetEndY, double dOffsetEndZ,
        double dThicknessExTop, double dThicknessExBottom, double dThicknessExRight, double dThicknessExLeft,
        char* szConditionStart, char* szConditionEnd, double dHaunchStart, double dHaunchEnd,
        double dJointStart, double dJointEnd, char* szKindHaunchStart, char* szKindHaunchEnd,
        char* szTypeHaunchH, char* szTypeHaunchV, char* szKindJointStart, char* szKindJointEnd,
        char* szSectionIOStart, char* szSectionIOEnd, int nUnset1, int nUnset2, int nId,
        double dStudD, double dStudLen, double dStudHashi, double dStudPit, int nStudCol, string szKind = "StbGirder")
    {
        return Doc.AddMember(szKind, nId, nIdNodeStart, nIdNodeEnd, "name", Str(szName),
            "idNode_start", nIdNodeStart, "idNode_end", nIdNodeEnd, "rotate", dRotate,
            "id_section", nIdSection, "kind_structure", Str(szKindStructure), "isFoundation", bIsFoundation,
            "offset", dOffset, "level", dLevel,
            "offset_start_X", dOffsetStartX, "offset_start_Y", dOffsetStartY, "offset_start_Z", dOffsetStartZ,
            "offset_end_X", dOffsetEndX, "offset_end_Y", dOffsetEndY, "offset_end_Z", dOffsetEndZ,
            "thickness_ex_top", dThicknessExTop, "thickness_ex_bottom", dThicknessExBottom,
            "thickness_ex_right", dThicknessExRight, "thickness_ex_left", dThicknessExLeft,
            "condition_start", Str(szConditionStart), "condition_end", Str(szConditionEnd),
            "haunch_start", dHaunchStart, "haunch_end", dHaunchEnd, "joint_start", dJointStart, "joint_end", dJointEnd,
            "kind_haunch_start", Str(szKindHaunchStart), "kind_haunch_end", Str(szKindHaunchEnd),
            "type_haunch_H", Str(szTypeHaunchH), "type_haunch_V", Str(szTypeHaunchV),
            "kind_joint_start", Str(szKindJointStart), "kind_joint_end", Str(szKindJointEnd),
            "section_io_start", Str(szSectionIOStart), "section_io_end", Str(szSectionIOEnd),
            "stud_D", dStudD, "stud_length", dStudLen, "stud_hashi", dStudHashi, "stud_pitch", dStudPit,
            "stud_col", nStudCol);
    }

    public int AddBeam(char* szName, int nIdNodeStart, int nIdNodeEnd, double dRotate,
        int nIdSection, char* szKindStructure, bool bIsFoundation, double dOffset, double dLevel,
        double dOffsetStartX, double dOffsetStartY, double dOffsetStartZ,
        double dOffsetEndX, double dOffsetEndY, double dOffsetEndZ,
        double dThicknessExTop, double dThicknessExBottom, double dThicknessExRight, double dThicknessExLeft,
        char* szConditionStart, char* szConditionEnd, double dHaunchStart, double dHaunchEnd,
        double dJointStart, double dJointEnd, char* szKindHaunchStart, char* szKindHaunchEnd,
        char* szTypeHaunchH, char* szTypeHaunchV, char* szKindJointStart, char* szKindJointEnd,
        char* szSectionIOStart, char* szSectionIOEnd, int nUnset1, int nUnset2, int nId,
        double dStudD, double dStudLen, double dStudHashi, double dStudPit, int nStudCol)
    {
        return AddGirder(szName, nIdNodeStart, nIdNodeEnd, dRotate, nIdSection, szKindStructure,
            bIsFoundation, dOffset, dLevel, dOffsetStartX, dOffsetStartY, dOffsetStartZ, dOffsetEndX, dOffsetEndY, dOffsetEndZ,
            dThicknessExTop, dThicknessExBottom, dThicknessExRight, dThicknessExLeft, szConditionStart, szConditionEnd,
            dHaunchStart, dHaunchEnd, dJointStart, dJointEnd, szKindHaunchStart, szKindHaunchEnd, szTypeHaunchH, szTypeHaunchV,
            szKindJointStart, szKindJointEnd, szSectionIOStart, szSectionIOEnd, nUnset1, nUnset2, nId, dStudD, dStudLen, dStudHashi, dStudPit, nStudCol, "StbBeam");
    }

    public int AddBrace(char* szName, int nIdNodeStart, int nIdNodeEnd, double dRotate,
        int nIdSection, char* szKindStructure, char* szConditionStart, char* szConditionEnd,
        char* szFeatureBrace, double dJointStart, double dJointEnd,
        char* szKindJointStart, char* szKindJointEnd,
        double dOffsetStartX, double dOffsetStartY, double dOffsetStartZ,
        double dOffsetEndX, double dOffsetEndY, double dOffsetEndZ)
    {
        return Doc.AddMember("StbBrace", -1, nIdNodeStart, nIdNodeEnd, "name", Str(szName),
            "idNode_start", nIdNodeStart, "idNode_end", nIdNodeEnd, "rotate", dRotate,
            "id_section", nIdSection, "kind_structure", Str(szKindStructure),
            "condition_start", Str(szConditionStart), "condition_end", Str(szConditionEnd),
            "feature_brace", Str(szFeatureBrace), "joint_start", dJointStart, "joint_end", dJointEnd,
            "kind_joint_start", Str(szKindJointStart), "kind_joint_end", Str(szKindJointEnd),
            "offset_start_X", dOffsetStartX, "offset_start_Y", dOffsetStartY, "offset_start_Z", dOffsetStartZ,
            "offset_end_X", dOffsetEndX, "offset_end_Y", dOffsetEndY, "offset_end_Z", dOffsetEndZ);
    }

    public bool AddSecRollH(char* szName, char* szType, double dA, double dB, double dT1, double dT2, double dR)
    {
        return Doc.AddSecSteel("StbSecRoll-H", Str(szName), "type", Str(szType), "name", Str(szName),
            "A", dA, "B", dB, "t1", dT1, "t2", dT2, "r", dR);
    }

    public bool AddSecBuildH(char* szName, double dA, double dB, double dT1, double dT2)
    {
        return Doc.AddSecSteel("StbSecBuild-H", Str(szName), "name", Str(szName), "A", dA, "B", dB, "t1", dT1, "t2", dT2);
    }

    public bool AddSecRollBox(char* szName, char* szType, double dA, double dB, double dT, double dR)
    {
        return Doc.AddSecSteel("StbSecRoll-BOX", Str(szName), "type", Str(szType), "name", Str(szName),
            "A", dA, "B", dB, "t", dT, "R", dR);
    }

    public bool AddSecBuildBox(char* szName, double dA, double dB, double dT1, double dT2)
    {
        return Doc.AddSecSteel("StbSecBuild-BOX", Str(szName), "name", Str(szName), "A", dA, "B", dB, "t1", dT1, "t2", dT2);
    }

    public bool AddSecPipe(char* szName, double dD, double dT)
    {
        return Doc.AddSecSteel("StbSecPipe", Str(szName), "name", Str(szName), "D", dD, "t", dT);
    }

    public bool AddSecRollT(char* szName, char* szType, double dA, double dB, double dT1, double dT2, double dR)
    {
        return Doc.AddSecSteel("StbSecRoll-T", Str(szName), "type", Str(szType), "name", Str(szName),
            "A", dA, "B", dB, "t1", dT1, "t2", dT2, "r", dR);
    }

    public bool AddSecRollC(char* szName, char* szType, double dA, double dB, double dT1, double dT2,
        double dR1, double dR2, int nSide)
    {
        return Doc.AddSecSteel("StbSecRoll-C", Str(szName), "type", Str(szType), "name", Str(szName),
            "A", dA, "B", dB, "t1", dT1, "t2", dT2, "r1", dR1, "r2", dR2, "side", nSide);
    }

    public bool AddSecRollL(char* szName, char* szType, double dA, double dB, double dT1, double dT2,
        double dR1, double dR2, int nSide)
    {
        return Doc.AddSecSteel("StbSecRoll-L", Str(szName), "type", Str(szType), "name", Str(szName),
            "A", dA, "B", dB, "t1", dT1, "t2", dT2, "r1", dR1, "r2", dR2, "side", nSide);
    }

    public bool AddSecRollLipC(char* szName, char* szType, double dH, double dA, double dC, double dT, int nSide)
    {
        return Doc.AddSecSteel("StbSecRoll-LipC", Str(szName), "type", Str(szType), "name", Str(szName),
            "H", dH, "A", dA, "C", dC, "t", dT, "side", nSide);
    }

    public bool AddSecRollFB(char* szName, double dB, double dT)
    {
        return Doc.AddSecSteel("StbSecRoll-FB", Str(szName), "name", Str(szName), "B", dB, "t", dT);
    }

    public bool AddSecRollBar(char* szName, double dR)
    {
        return Doc.AddSecSteel("StbSecRoll-Bar", Str(szName), "name", Str(szName), "R", dR);
    }

    public bool AddSecRollLightC(char* szName, char* szType, double dH, double dA, double dB, double dT,
        double dR, int nSide)
    {
        return Doc.AddSecSteel("StbSecRoll-LightC", Str(szName), "type", Str(szType), "name", Str(szName),
            "H", dH, "A", dA, "B", dB, "t", dT, "r", dR, "side", nSide);
    }

    public int FindSecBeamS(char* szName, char* szFloor, char* szKindBeam, int nIsCanti)
    {
        return Doc.FindSection("StbSecBeam_S", Str(szName), Str(szFloor), "kind_beam", Str(szKindBeam), nIsCanti);
    }

    public int FindSecBraceS(char* szName, char* szFloor, char* szKindBrace)
    {
        return Doc.FindSection("StbSecBrace_S", Str(szName), Str(szFloor), "kind_brace", Str(szKindBrace), -1);
    }

    /// <summary>
    /// False for a type other than string, integer, double or boolean. The same object, id, key
    /// and identifier replace the earlier value. pReserved is always null from the wrapper.
    /// </summary>
    public bool AddExtProp(char* szIdentifier, char* szObjectName, int nObjectId, char* szKey,
        char* szType, char* szValue, void* pReserved)
    {
        return Doc.AddExtProp(Str(szIdentifier), Str(szObjectName), nObjectId, Str(szKey), Str(szType), Str(szValue));
    }

    public bool AddExtPropValue(char* szIdentifier, char* szObjectName, int nObjectId, char* szKey,
        bool bValue, void* pReserved)
    {
        return Doc.AddExtProp(Str(szIdentifier), Str(szObjectName), nObjectId, Str(szKey), "boolean", bValue);
    }

    public bool AddExtPropValue(char* szIdentifier, char* szObjectName, int nObjectId, char* szKey,
        double dValue, void* pReserved)
    {
        return Doc.AddExtProp(Str(szIdentifier), Str(szObjectName), nObjectId, Str(szKey), "double", dValue);
    }

    public bool AddExtPropValue(char* szIdentifier, char* szObjectName, int nObjectId, char* szKey,
        int nValue, void* pReserved)
    {
        return Doc.AddExtProp(Str(szIdentifier), Str(szObjectName), nObjectId, Str(szKey), "integer", nValue);
    }

    public bool AddExtPropValue(char* szIdentifier, char* szObjectName, int nObjectId, char* szKey,
        char* szValue, void* pReserved)
    {
        return Doc.AddExtProp(Str(szIdentifier), Str(szObjectName), nObjectId, Str(szKey), "string", Str(szValue));
    }

    public CCalStbExtProperty* GetExtProperty(char* szObjectName, int nObjectId, char* szKey, char* szIdentifier)
    {
        return NativeBlocks.Of<CCalStbExtProperty>(
            Doc.ExtProperty(false, Str(szIdentifier), Str(szObjectName), nObjectId, Str(szKey)));
    }
}
