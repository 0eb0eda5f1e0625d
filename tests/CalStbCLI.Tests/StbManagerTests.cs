/*
 * These tests build models through CCalStbManagerCLI's Add methods, save them to a per-instance
 * temp directory and parse the written XML with LINQ to XML. Most checks are therefore on file
 * content rather than wrapper state. The constructor creates the directory and Dispose deletes it
 * recursively. The helpers fill most member arguments with U, and the tests check which attributes
 * are left out, which duplicates are refused, how tolerances match nodes and what a saved file
 * loads back as.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

public class StbManagerTests : IDisposable
{
    const double U = double.MinValue;   // not given
    readonly string m_szDir = Path.Combine(Path.GetTempPath(), "stbtest-" + Guid.NewGuid().ToString("N"));

    public StbManagerTests() { Directory.CreateDirectory(m_szDir); }
    public void Dispose() { Directory.Delete(m_szDir, true); }

    string PathOf(string szName) { return Path.Combine(m_szDir, szName); }

    /// <summary>
    /// Every call saves to the same file name, overwriting the previous save. The root comes from
    /// parsing that file, not from the manager.
    /// </summary>
    XElement Saved(CCalStbManagerCLI mng)
    {
        Assert.True(mng.Save(PathOf("saved.stb")));
        return XDocument.Load(PathOf("saved.stb")).Root;
    }

    static int AddColumn(CCalStbManagerCLI mng, int nBottom, int nTop, double dRotate)
    {
        return mng.AddColumn("C1", nBottom, nTop, dRotate, 1, "S", U, U, U, U, U, U, U, U,
            U, U, U, U, "FIX", "PIN", U, U, null, null);
    }

    /// <summary>
    /// When bGirder is true, this calls AddGirder with isFoundation true and a stud count of 3.
    /// Otherwise it calls AddBeam with isFoundation false and int.MinValue, so only the girder gets
    /// a stud_col attribute.
    /// </summary>
    static int AddBeam(CCalStbManagerCLI mng, bool bGirder, int nStart, int nEnd)
    {
        return bGirder
            ? mng.AddGirder("G1", nStart, nEnd, U, 2, "S", true, U, U, U, U, U, U, U, U, U, U, U, U,
                null, null, U, U, U, U, null, null, null, null, null, null, null, null, U, U, U, U, 3)
            : mng.AddBeam("B1", nStart, nEnd, U, 2, "S", false, U, U, U, U, U, U, U, U, U, U, U, U,
                null, null, U, U, U, U, null, null, null, null, null, null, null, null, U, U, U, U, int.MinValue);
    }

    [Fact]
    public void ManagerLifetime()
    {
        CCalStbManagerCLI mng = new CCalStbManagerCLI();
        Assert.NotNull(mng.GetRoot().GetCommon());
        Assert.NotNull(mng.GetRoot().GetModel());
        // After Dispose, GetRoot gives null and a later Close must still not throw.
        mng.Dispose();
        Assert.Null(mng.GetRoot());
        mng.Close();
    }

    [Fact]
    public void MinValueMapsToDblMin()
    {
        // NormalizeMinValue maps double.MinValue to 2.2250738585072014e-308, the smallest positive
        // normal double (DBL_MIN in C), and passes -1.0 through unchanged. IsDBLMIN is true for
        // that result only, not for the subnormal double.Epsilon or for double.MinValue itself.
        Assert.Equal(2.2250738585072014e-308, CCalStbManagerCLI.NormalizeMinValue(double.MinValue));
        Assert.Equal(-1.0, CCalStbManagerCLI.NormalizeMinValue(-1.0));
        Assert.True(CCalStbManagerCLI.IsDBLMIN(CCalStbManagerCLI.NormalizeMinValue(double.MinValue)));
        Assert.False(CCalStbManagerCLI.IsDBLMIN(double.Epsilon));
        Assert.False(CCalStbManagerCLI.IsDBLMIN(double.MinValue));
    }

    [Fact]
    public void CommonDataAndReinforcementStrengths()
    {
        using (CCalStbManagerCLI mng = new CCalStbManagerCLI())
        {
            Assert.True(mng.SetCommon("g-1", "Project", "App", "Fc24", null));
            Assert.True(mng.AddReinforcementStrength("D10", "SD295"));
            // The same D is refused even with a different SD, so the saved list keeps only SD295.
            // The null steel standard leaves standard_steel out.
            Assert.False(mng.AddReinforcementStrength("D10", "SD345"));
            XElement xCommon = Saved(mng).Element("StbCommon");
            Assert.Equal("Project", (string)xCommon.Attribute("project_name"));
            Assert.Null(xCommon.Attribute("standard_steel"));
            Assert.Equal("SD295", (string)xCommon.Descendants("StbReinforcement_Strength").Single().Attribute("SD"));
        }
    }

    [Fact]
    public void NodesAreReusedFoundAndEdited()
    {
        using (CCalStbManagerCLI mng = new CCalStbManagerCLI())
        {
            int n1 = mng.AddNode(new double[] { 1, 2, 3 }, false, "ON_GRID", int.MinValue);
            // 1.0005 lies 0.0005 from x = 1, within the default tolerance, so n1 comes back. 1.002
            // lies 0.002 away and makes a new node. Together with the match at z 3.0009 below,
            // this puts the default tolerance between 0.0009 and 0.002.
            Assert.Equal(n1, mng.AddNode(1.0005, 2, 3, false, null, 7));
            int n2 = mng.AddNode(1.002, 2, 3, false, null, int.MinValue);
            Assert.NotEqual(n1, n2);
            Assert.Equal(n1, mng.FindNode(1, 2, 3.0009));
            Assert.Equal(-1, mng.FindNode(10, 2, 3));
            // With a tolerance of 0.0015, 1.003 lies 0.001 from n2 at 1.002 and 0.003 from n1, so
            // only n2 matches.
            Assert.Equal(n2, mng.FindNode(1.003, 2, 3, 0.0015));
            Assert.True(mng.EditNode(n2, "ON_BEAM", 5));
            Assert.False(mng.EditNode(99, "ON_BEAM", 5));
            XElement xNode = Saved(mng).Descendants("StbNode").Single(x => (int)x.Attribute("id") == n2);
            Assert.Equal("ON_BEAM", (string)xNode.Attribute("kind"));
            Assert.Equal(5, (int)xNode.Attribute("id_member"));
        }
    }

    [Fact]
    public void RemoveUnReferenceNodeKeepsCountedNodes()
    {
        using (CCalStbManagerCLI mng = new CCalStbManagerCLI())
        {
            // True counts a reference on the node itself, so it survives RemoveUnReferenceNode
            // with no member using it. nFree has neither a count nor a member and is removed.
            int nCounted = mng.AddNode(0, 0, 0, true, null, int.MinValue);
            int nFree = mng.AddNode(1, 0, 0, false, null, int.MinValue);
            int nBottom = mng.AddNode(2, 0, 0, false, null, int.MinValue);
            int nTop = mng.AddNode(2, 0, 3, false, null, int.MinValue);
            AddColumn(mng, nBottom, nTop, 0);
            mng.RemoveUnReferenceNode();
            Assert.Equal(nCounted, mng.FindNode(0, 0, 0));
            Assert.Equal(-1, mng.FindNode(1, 0, 0));
            Assert.Equal(nTop, mng.FindNode(2, 0, 3));

            // A loaded file counts the references of its members only.
            mng.AddNode(5, 5, 5, false, null, int.MinValue);
            Assert.True(mng.Save(PathOf("refs.stb")));
            using (CCalStbManagerCLI mng2 = new CCalStbManagerCLI())
            {
                Assert.True(mng2.Load(PathOf("refs.stb")));
                mng2.RemoveUnReferenceNode();
                // The count from AddNode's true is not in the file, so (0,0,0) is removed after
                // Load, like the free node (5,5,5). The column's bottom node keeps the id it had
                // in the first manager.
                Assert.Equal(-1, mng2.FindNode(0, 0, 0));
                Assert.Equal(-1, mng2.FindNode(5, 5, 5));
                Assert.Equal(nBottom, mng2.FindNode(2, 0, 0));
            }
        }
    }

    [Fact]
    public void DrawingAxesRefuseDuplicateNames()
    {
        using (CCalStbManagerCLI mng = new CCalStbManagerCLI())
        {
            Assert.Null(mng.GetRoot().GetModel().GetAxes());
            Assert.True(mng.AddDrawingAxis("X1", 0, 0, 6000, 0));
            // The repeated name X1 is refused despite new coordinates, so the saved axis keeps its
            // first end_X of 6000.
            Assert.False(mng.AddDrawingAxis("X1", 0, 100, 6000, 100));
            Assert.NotNull(mng.GetRoot().GetModel().GetAxes());
            XElement xAxis = Saved(mng).Descendants("StbDrawingAxis").Single();
            Assert.Equal(6000, (double)xAxis.Attribute("end_X"));
        }
    }

    [Fact]
    public void MembersOfEachKindLeaveUnsetValuesOut()
    {
        using (CCalStbManagerCLI mng = new CCalStbManagerCLI())
        {
            int n1 = mng.AddNode(0, 0, 0, false, null, int.MinValue);
            int n2 = mng.AddNode(0, 0, 3000, false, null, int.MinValue);
            int n3 = mng.AddNode(5000, 0, 3000, false, null, int.MinValue);
            // Each member kind numbers its own ids from 1, so the first column, post, girder, beam
            // and brace each get 1 and the second column gets 2. A member naming the missing node
            // 99 gets -1.
            Assert.Equal(1, AddColumn(mng, n1, n2, 0.1 + 0.2));
            Assert.Equal(2, AddColumn(mng, n1, n2, U));
            Assert.Equal(1, mng.AddPost("P1", n1, n2, U, 1, "S", U, U, U, U, U, U, U, U, U, U, U, U, null, null, U, U, null, null));
            Assert.Equal(1, AddBeam(mng, true, n2, n3));
            Assert.Equal(1, AddBeam(mng, false, n2, n3));
            Assert.Equal(1, mng.AddBrace("V1", n1, n3, U, 4, "S", null, null, "TENSION", U, U, null, null, U, U, U, 10, U, U));
            Assert.Equal(-1, AddColumn(mng, n1, 99, 0));
            Assert.Equal(-1, mng.AddBrace("V2", 99, n3, U, 4, "S", null, null, null, U, U, null, null, U, U, U, U, U, U));

            XElement xMembers = Saved(mng).Descendants("StbMembers").Single();
            XElement xColumn = xMembers.Descendants("StbColumn").First();
            // 0.1 + 0.2 evaluates to 0.30000000000000004, so this equality checks that the saved
            // text keeps full double precision.
            Assert.Equal(0.1 + 0.2, (double)xColumn.Attribute("rotate"));
            Assert.Equal("PIN", (string)xColumn.Attribute("condition_top"));
            Assert.Null(xColumn.Attribute("offset_X"));
            Assert.Null(xColumn.Attribute("kind_joint_top"));
            Assert.Null(xMembers.Descendants("StbColumn").Last().Attribute("rotate"));
            Assert.Equal(3, (int)xMembers.Descendants("StbGirder").Single().Attribute("stud_col"));
            Assert.Equal("true", (string)xMembers.Descendants("StbGirder").Single().Attribute("isFoundation"));
            Assert.Null(xMembers.Descendants("StbGirder").Single().Attribute("rotate"));
            Assert.Null(xMembers.Descendants("StbBeam").Single().Attribute("rotate"));
            Assert.Null(xMembers.Descendants("StbBeam").Single().Attribute("stud_col"));
            Assert.Equal(n3, (int)xMembers.Descendants("StbBrace").Single().Attribute("idNode_end"));
            Assert.Equal(10, (double)xMembers.Descendants("StbBrace").Single().Attribute("offset_end_X"));
            // Exactly five groups are expected: columns, posts, girders, beams and braces. Refused
            // members add none.
            Assert.Equal(5, xMembers.Elements().Count());
        }
    }

    [Fact]
    public void SteelSectionsOfEachKindRefuseDuplicateNames()
    {
        using (CCalStbManagerCLI mng = new CCalStbManagerCLI())
        {
            Assert.True(mng.AddSecRollH("H1", "H", 400, 200, 8, 13, 16));
            Assert.True(mng.AddSecBuildH("SH1", 600, 250, 12, 25));
            Assert.True(mng.AddSecRollBox("BX1", "BCR", 300, 300, 12, 24));
            Assert.True(mng.AddSecBuildBox("BB1", 500, 500, 19, 19));
            Assert.True(mng.AddSecPipe("P1", 216.3, 8.2));
            Assert.True(mng.AddSecRollT("T1", "T", 150, 150, 7, 10, 11));
            Assert.True(mng.AddSecRollC("C1", "C", 150, 75, 6.5, 10, 10, 5, 1));
            Assert.True(mng.AddSecRollL("L1", "L", 100, 100, 10, 10, 10, 7, 2));
            Assert.True(mng.AddSecRollLipC("LC1", "C", 100, 50, 20, 2.3, 1));
            Assert.True(mng.AddSecRollFB("FB1", 100, 9));
            Assert.True(mng.AddSecRollBar("R1", 16));
            Assert.True(mng.AddSecRollLightC("LTC1", "C", 100, 50, 20, 3.2, 4, 1));
            // P1 is already the pipe's name, so the duplicate check spans all steel kinds, not
            // just Roll-H. All twelve kinds end up in one StbSecSteel in the order they were
            // added.
            Assert.False(mng.AddSecRollH("P1", "H", 400, 200, 8, 13, 16));
            XElement xSteel = Saved(mng).Descendants("StbSecSteel").Single();
            Assert.Equal(new[] { "StbSecRoll-H", "StbSecBuild-H", "StbSecRoll-BOX", "StbSecBuild-BOX", "StbSecPipe",
                "StbSecRoll-T", "StbSecRoll-C", "StbSecRoll-L", "StbSecRoll-LipC", "StbSecRoll-FB", "StbSecRoll-Bar",
                "StbSecRoll-LightC" }, xSteel.Elements().Select(x => x.Name.LocalName));
            Assert.Equal(216.3, (double)xSteel.Element("StbSecPipe").Attribute("D"));
            Assert.Equal(2, (int)xSteel.Element("StbSecRoll-L").Attribute("side"));
            Assert.Equal(3.2, (double)xSteel.Element("StbSecRoll-LightC").Attribute("t"));
        }
    }

    [Fact]
    public void FindSecBeamSAndBraceSApplyTheirFilters()
    {
        File.WriteAllText(PathOf("sec.stb"), @"<ST_BRIDGE version='1.4.00'><StbModel><StbSections>
            <StbSecBeam_S id='1' name='G1' floor='2' kind_beam='GIRDER' isCanti='false'/>
            <StbSecBeam_S id='2' name='G1' floor='3' kind_beam='BEAM' isCanti='true'/>
            <StbSecBrace_S id='5' name='V1' floor='2' kind_brace='VERTICAL'/>
            <StbSecBrace_S id='6' name='V1' floor='3' kind_brace='HORIZONTAL'/>
            </StbSections></StbModel></ST_BRIDGE>");
        using (CCalStbManagerCLI mng = new CCalStbManagerCLI())
        {
            Assert.True(mng.Load(PathOf("sec.stb")));
            // With no floor, kind NONE and isCanti -1, the first G1 (id 1) matches. Floor 3, kind
            // BEAM or isCanti 1 each select id 2, and isCanti 0 selects id 1. Floor 2 with BEAM
            // matches nothing and gives -1.
            Assert.Equal(1, mng.FindSecBeamS("G1", null, KIND_BEAM_CLI.NONE, -1));
            Assert.Equal(2, mng.FindSecBeamS("G1", "3", KIND_BEAM_CLI.NONE, -1));
            Assert.Equal(2, mng.FindSecBeamS("G1", null, KIND_BEAM_CLI.BEAM, -1));
            Assert.Equal(2, mng.FindSecBeamS("G1", null, KIND_BEAM_CLI.NONE, 1));
            Assert.Equal(1, mng.FindSecBeamS("G1", null, KIND_BEAM_CLI.NONE, 0));
            Assert.Equal(-1, mng.FindSecBeamS("G1", "2", KIND_BEAM_CLI.BEAM, -1));
            Assert.Equal(-1, mng.FindSecBeamS("G9", null, KIND_BEAM_CLI.NONE, -1));
            Assert.Equal(6, mng.FindSecBraceS("V1", null, KIND_BRACE_CLI.HORIZONTAL));
            Assert.Equal(5, mng.FindSecBraceS("V1", "2", KIND_BRACE_CLI.NONE));
            // Brace filters combine the same way: floor 3 has only the HORIZONTAL brace, so
            // VERTICAL gives -1.
            Assert.Equal(-1, mng.FindSecBraceS("V1", "3", KIND_BRACE_CLI.VERTICAL));
        }
    }

    [Fact]
    public void ExtensionPropertiesAreTypedAndReplaced()
    {
        using (CCalStbManagerCLI mng = new CCalStbManagerCLI())
        {
            Assert.Null(mng.GetExtProperty("StbColumn", 1, "k", "app"));
            Assert.True(mng.AddExtProp("app", "StbColumn", 1, "k", "string", "first"));
            // The type date is none of string, integer, double or boolean, so k2 is refused and is
            // not found later.
            Assert.False(mng.AddExtProp("app", "StbColumn", 1, "k2", "date", "2026-01-01"));
            Assert.True(mng.AddExtPropValue("app", "StbColumn", 1, "b", true));
            Assert.True(mng.AddExtPropValue("app", "StbColumn", 1, "d", 2.5));
            Assert.True(mng.AddExtPropValue("app", "StbColumn", 1, "i", 3));
            // This uses the same identifier, object, id and key as the first call. It replaces the
            // value, so k is saved once, in its first position, as second.
            Assert.True(mng.AddExtPropValue("app", "StbColumn", 1, "k", "second"));
            Assert.NotNull(mng.GetExtProperty("StbColumn", 1, "k", "app"));
            Assert.Null(mng.GetExtProperty("StbColumn", 2, "k", "app"));
            Assert.Null(mng.GetExtProperty("StbColumn", 1, "k2", "app"));
            Assert.Equal(new[] { "k:string:second", "b:boolean:true", "d:double:2.5", "i:integer:3" },
                Saved(mng).Descendants("StbExtProperty").Select(x =>
                    x.Attribute("key").Value + ":" + x.Attribute("type").Value + ":" + x.Attribute("value").Value));
        }
    }

    [Fact]
    public void SaveAndLoadRoundTrip()
    {
        using (CCalStbManagerCLI mng = new CCalStbManagerCLI())
        {
            mng.SetCommon("g", "P", "A", null, null);
            int n1 = mng.AddNode(0, 0, 0, false, null, int.MinValue);
            int n2 = mng.AddNode(0, 0, 3000, false, null, int.MinValue);
            AddColumn(mng, n1, n2, 0);
            mng.AddSecPipe("P1", 216.3, 8.2);
            mng.AddExtPropValue("app", "StbColumn", 1, "k", 1);
            Assert.True(mng.Save(PathOf("model.stb")));
            // A path inside a missing directory makes Save return false rather than throw.
            Assert.False(mng.Save(Path.Combine(m_szDir, "no-such-dir", "model.stb")));
        }
        File.WriteAllText(PathOf("other.xml"), "<Other/>");
        File.WriteAllText(PathOf("broken.stb"), "<ST_BRIDGE>");
        using (CCalStbManagerCLI mng = new CCalStbManagerCLI())
        {
            Assert.True(mng.Load(PathOf("model.stb")));
            // A missing file, a root other than ST_BRIDGE and unparseable XML each give false. The
            // model loaded from model.stb stays in place, as the checks below rely on.
            Assert.False(mng.Load(PathOf("missing.stb")));
            Assert.False(mng.Load(PathOf("other.xml")));
            Assert.False(mng.Load(PathOf("broken.stb")));
            // The second node added keeps id 2 through the file, and its pipe name P1 still counts
            // as taken.
            Assert.Equal(2, mng.FindNode(0, 0, 3000));
            Assert.NotNull(mng.GetExtProperty("StbColumn", 1, "k", "app"));
            Assert.False(mng.AddSecPipe("P1", 100, 5));
            Assert.NotNull(mng.GetRoot().GetModel().GetMembers().GetColumns());
        }
    }
}
