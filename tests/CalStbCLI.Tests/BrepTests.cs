/*
 * Each test instance writes BREP to its own temporary .cbr path and deletes it on disposal, so
 * tests never share a file. A CCalBrepManagerCLI reads that file and is checked through its solid,
 * shell, face and key-plan wrappers by index. Successful reads return 0 and failed reads return
 * -1, and a failed read is expected to leave the earlier content loaded.
 */
using System;
using System.IO;
using CalStbCLI;
using Xunit;

public class BrepTests : IDisposable
{
    /// <summary>
    /// Solid 10 has two shells: the first is read back as its outer shell with two faces, the
    /// second as its only inner shell. Solid 11 has one shell and so no inner shell.
    /// </summary>
    const string BREP = @"<CalBrep>
        <Solid id='10' buino='3' buhinno='7' weight='12.5'>
            <Shell><Face><Loop><Vertex x='0' y='0' z='0'/></Loop></Face><Face/></Shell>
            <Shell><Face/></Shell>
        </Solid>
        <Solid id='11' buino='4' buhinno='8' weight='3'><Shell><Face/></Shell></Solid>
        <KeyPlan type='2'><Vertex x='0' y='0' z='0'/><Vertex x='5' y='0' z='0'/></KeyPlan>
        <KeyPlan type='5'><Vertex x='0' y='0' z='0'/></KeyPlan>
        </CalBrep>";

    readonly string m_szPath = Path.Combine(Path.GetTempPath(), "brep-" + Guid.NewGuid().ToString("N") + ".cbr");

    public BrepTests() { File.WriteAllText(m_szPath, BREP); }
    public void Dispose() { File.Delete(m_szPath); }

    [Fact]
    public void ReadSolidsShellsAndKeyPlans()
    {
        using (CCalBrepManagerCLI mng = new CCalBrepManagerCLI())
        {
            Assert.Equal(0, mng.CbrRead(m_szPath));
            Assert.Equal(2, mng.GetSolidCount());
            CCalBrepSolidCLI hSolid = mng.GetSolid(0);
            Assert.Equal(10, hSolid.GetId());
            Assert.Equal(3, hSolid.GetBuino());
            Assert.Equal(7, hSolid.GetBuhinno());
            Assert.Equal(12.5, hSolid.GetWeight());
            Assert.Equal(2, hSolid.GetOuter().GetFaceCount());
            Assert.NotNull(hSolid.GetOuter().GetFace(1));
            Assert.Equal(1, hSolid.GetInnerCount());
            Assert.Equal(1, hSolid.GetInner(0).GetFaceCount());
            Assert.Equal(0, mng.GetSolid(1).GetInnerCount());
            Assert.Equal(2, mng.GetKeyPlanCount());
            CCalBrepKeyPlanCLI hKeyPlan = mng.GetKeyPlan(1);
            // This GetType is the key plan's own method giving the type attribute, 5 for the
            // second plan. It cannot be Object.GetType, because a System.Type would never equal 5.
            Assert.Equal(5, hKeyPlan.GetType());
            Assert.Equal(1, hKeyPlan.GetVertexCount());
            Assert.NotNull(hKeyPlan.GetVetex(0));
            Assert.Equal(2, mng.GetKeyPlan(0).GetType());
        }
    }

    [Fact]
    public void IndexesOutOfRangeGiveNull()
    {
        using (CCalBrepManagerCLI mng = new CCalBrepManagerCLI())
        {
            Assert.Equal(0, mng.CbrRead(m_szPath));
            Assert.Null(mng.GetSolid(2));
            Assert.Null(mng.GetSolid(-1));
            Assert.Null(mng.GetSolid(0).GetInner(1));
            Assert.Null(mng.GetSolid(0).GetOuter().GetFace(2));
            Assert.Null(mng.GetKeyPlan(2));
            Assert.Null(mng.GetKeyPlan(0).GetVetex(2));
        }
    }

    [Fact]
    public void AFailedReadKeepsTheContent()
    {
        string szOther = m_szPath + ".xml";
        File.WriteAllText(szOther, "<ST_BRIDGE/>");
        using (CCalBrepManagerCLI mng = new CCalBrepManagerCLI())
        {
            Assert.Equal(0, mng.GetSolidCount());
            Assert.Equal(-1, mng.CbrRead(m_szPath + ".missing"));
            Assert.Equal(0, mng.CbrRead(m_szPath));
            Assert.Equal(-1, mng.CbrRead(szOther));
            Assert.Equal(2, mng.GetSolidCount());
            // Two Dispose calls inside the using block, plus the one at its end, are expected not
            // to throw.
            mng.Dispose();
            mng.Dispose();
        }
        File.Delete(szOther);
    }
}
