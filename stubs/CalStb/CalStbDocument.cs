// Stand-in for the native library CalStb.dll, which is not available: the data behind a native
// CCalStbManager, an ST-Bridge document (version 1.4 element and attribute names).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

internal sealed class CalStbDocument
{
    internal const double DBL_MIN = 2.2250738585072014e-308;
    internal const double DEFAULT_TOLERANCE = 0.001;

    // Member kinds in the order their channels are counted at a node.
    private static readonly string[] s_aMemberKinds = { "StbColumn", "StbPost", "StbGirder", "StbBeam", "StbBrace" };

    internal readonly NativeBlocks m_oBlocks = new NativeBlocks();
    private readonly Dictionary<XElement, int> m_mRefCount = new Dictionary<XElement, int>();
    internal XDocument m_xDoc;

    internal CalStbDocument()
    {
        Open(new XDocument(new XElement("ST_BRIDGE", new XAttribute("version", "1.4.00"),
            new XElement("StbCommon"), new XElement("StbModel"))));
    }

    /// <summary>
    /// Makes xDoc the current document; each node's reference count is the number of member ends on it.
    /// </summary>
    internal void Open(XDocument xDoc)
    {
        xDoc.AddAnnotation(m_oBlocks);
        m_xDoc = xDoc;
        m_mRefCount.Clear();
        foreach (XElement xMember in Members(Model(false)))
        {
            foreach (XElement xNode in Ends(xMember))
            {
                AddRef(xNode);
            }
        }
    }

    internal XElement Model(bool bCreate)
    {
        return Child(m_xDoc.Root, bCreate, "StbModel");
    }

    internal XElement Nodes()
    {
        return Child(Model(false), false, "StbNodes");
    }

    internal void AddRef(XElement xNode)
    {
        int nCount;
        m_mRefCount.TryGetValue(xNode, out nCount);
        m_mRefCount[xNode] = nCount + 1;
    }

    internal void RemoveUnReferenced()
    {
        foreach (XElement xNode in Elements(Nodes(), "StbNode").ToList())
        {
            if (!m_mRefCount.ContainsKey(xNode))
            {
                xNode.Remove();
            }
        }
    }

    /// <summary>
    /// Id of the first node within dAlw of the point, -1 if none.
    /// </summary>
    internal int FindNode(double dX, double dY, double dZ, double dAlw)
    {
        foreach (XElement xNode in Elements(Nodes(), "StbNode"))
        {
            double dx = (double)xNode.Attribute("x") - dX;
            double dy = (double)xNode.Attribute("y") - dY;
            double dz = (double)xNode.Attribute("z") - dZ;
            if (Math.Sqrt(dx * dx + dy * dy + dz * dz) <= dAlw)
            {
                return (int)xNode.Attribute("id");
            }
        }
        return -1;
    }

    internal int AddNode(double dX, double dY, double dZ, bool bAddRefCount, string szKind, int nIdMember)
    {
        int nId = FindNode(dX, dY, dZ, DEFAULT_TOLERANCE);
        if (nId == -1)
        {
            XElement xNodes = Child(Model(true), true, "StbNodes");
            nId = NextId(xNodes);
            xNodes.Add(Set(new XElement("StbNode"), "id", nId, "x", dX, "y", dY, "z", dZ,
                "kind", szKind, "id_member", nIdMember));
        }
        if (bAddRefCount)
        {
            AddRef(ById(Nodes(), nId));
        }
        return nId;
    }

    /// <summary>
    /// Adds a member of kind szKind (StbColumn, ...) between two nodes, each of which gains a
    /// reference; -1 when a node id is not in the model.
    /// </summary>
    internal int AddMember(string szKind, int nId, int nIdNodeA, int nIdNodeB, params object[] aAttribute)
    {
        XElement xNodeA = ById(Nodes(), nIdNodeA);
        XElement xNodeB = ById(Nodes(), nIdNodeB);
        if (xNodeA == null || xNodeB == null)
        {
            return -1;
        }
        XElement xGroup = Child(Child(Model(true), true, "StbMembers"), true, szKind + "s");
        if (nId == -1)
        {
            nId = NextId(xGroup);
        }
        xGroup.Add(Set(new XElement(szKind, new XAttribute("id", nId)), aAttribute));
        AddRef(xNodeA);
        AddRef(xNodeB);
        return nId;
    }

    /// <summary>
    /// Adds a steel shape under StbSecSteel; false when a shape of that name is there.
    /// </summary>
    internal bool AddSecSteel(string szKind, string szName, params object[] aAttribute)
    {
        XElement xSteel = Child(Child(Model(true), true, "StbSections"), true, "StbSecSteel");
        if (Child(xSteel, false, null, "name", szName) != null)
        {
            return false;
        }
        xSteel.Add(Set(new XElement(szKind), aAttribute));
        return true;
    }

    /// <summary>
    /// Id of the first section of kind szKind named szName whose floor and kind (szKindName) match
    /// where given; nIsCanti below 0 takes any, 0 not cantilevered, 1 cantilevered. -1 if none.
    /// </summary>
    internal int FindSection(string szKind, string szName, string szFloor, string szKindName, string szKindValue, int nIsCanti)
    {
        foreach (XElement xSec in Elements(Child(Model(false), false, "StbSections"), szKind))
        {
            if ((string)xSec.Attribute("name") == szName
                && (szFloor == null || (string)xSec.Attribute("floor") == szFloor)
                && (szKindValue == null || (string)xSec.Attribute(szKindName) == szKindValue)
                && (nIsCanti < 0 || ((bool?)xSec.Attribute("isCanti") ?? false) == (nIsCanti == 1)))
            {
                return (int)xSec.Attribute("id");
            }
        }
        return -1;
    }

    internal XElement ExtProperty(bool bCreate, string szIdentifier, string szObjectName, int nObjectId, string szKey)
    {
        XElement xExtension = Child(Child(m_xDoc.Root, bCreate, "StbExtensions"), bCreate, "StbExtension", "identifier", szIdentifier);
        XElement xObject = Child(xExtension, bCreate, "StbExtObject", "object_name", szObjectName, "id", nObjectId);
        return Child(xObject, bCreate, "StbExtProperty", "key", szKey);
    }

    internal bool AddExtProp(string szIdentifier, string szObjectName, int nObjectId, string szKey, string szType, object oValue)
    {
        if (szType != "string" && szType != "integer" && szType != "double" && szType != "boolean")
        {
            return false;
        }
        Set(ExtProperty(true, szIdentifier, szObjectName, nObjectId, szKey), "type", szType, "value", oValue);
        return true;
    }

    internal static IEnumerable<XElement> Elements(XElement xParent, string szName)
    {
        return xParent == null ? Enumerable.Empty<XElement>() : xParent.Elements(szName);
    }

    /// <summary>
    /// The members of a model, in the order of s_aMemberKinds and each kind in file order.
    /// </summary>
    internal static IEnumerable<XElement> Members(XElement xModel)
    {
        XElement xMembers = Child(xModel, false, "StbMembers");
        return s_aMemberKinds.SelectMany(szKind => Elements(Child(xMembers, false, szKind + "s"), szKind));
    }

    /// <summary>
    /// The nodes at the ends of a member (its idNode_* attributes).
    /// </summary>
    internal static IEnumerable<XElement> Ends(XElement xMember)
    {
        XElement xNodes = Child(xMember.Parent.Parent.Parent, false, "StbNodes");
        return xMember.Attributes().Where(xa => xa.Name.LocalName.StartsWith("idNode_"))
            .Select(xa => ById(xNodes, (int)xa)).Where(xNode => xNode != null);
    }

    internal static XElement ById(XElement xGroup, int nId)
    {
        return xGroup == null ? null : xGroup.Elements().FirstOrDefault(x => (int?)x.Attribute("id") == nId);
    }

    internal static int NextId(XElement xGroup)
    {
        return xGroup.Elements().Select(x => (int?)x.Attribute("id") ?? 0).DefaultIfEmpty(0).Max() + 1;
    }

    /// <summary>
    /// The first child named szName (any name for null) whose attributes match the name and value
    /// pairs of aKey; when there is none and bCreate, a new one with those attributes.
    /// </summary>
    internal static XElement Child(XElement xParent, bool bCreate, string szName, params object[] aKey)
    {
        if (xParent == null)
        {
            return null;
        }
        foreach (XElement xChild in szName == null ? xParent.Elements() : xParent.Elements(szName))
        {
            bool bMatch = true;
            for (int i = 0; i < aKey.Length; i += 2)
            {
                bMatch &= (string)xChild.Attribute((string)aKey[i]) == Text(aKey[i + 1]);
            }
            if (bMatch)
            {
                return xChild;
            }
        }
        if (!bCreate)
        {
            return null;
        }
        XElement xNew = Set(new XElement(szName), aKey);
        xParent.Add(xNew);
        return xNew;
    }

    /// <summary>
    /// Sets the attributes of the name and value pairs; a value not given removes the attribute.
    /// </summary>
    internal static XElement Set(XElement xElement, params object[] aAttribute)
    {
        for (int i = 0; i < aAttribute.Length; i += 2)
        {
            xElement.SetAttributeValue((string)aAttribute[i], Text(aAttribute[i + 1]));
        }
        return xElement;
    }

    /// <summary>
    /// Attribute text of a value: null (not given) for null, DBL_MIN and int.MinValue; doubles
    /// invariant and round-trip.
    /// </summary>
    internal static string Text(object oValue)
    {
        if (oValue == null || oValue.Equals(DBL_MIN) || oValue.Equals(int.MinValue))
        {
            return null;
        }
        if (oValue is double)
        {
            return ((double)oValue).ToString("R", CultureInfo.InvariantCulture);
        }
        if (oValue is bool)
        {
            return (bool)oValue ? "true" : "false";
        }
        return Convert.ToString(oValue, CultureInfo.InvariantCulture);
    }
}
