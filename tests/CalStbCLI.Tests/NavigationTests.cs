/*
 * One hand-written ST-Bridge file is written to a unique temp path per test instance and loaded
 * through CCalStbManagerCLI. The tests then walk down from GetRoot().GetModel() to the groups and
 * single items. The model wrapper taken before Load is expected to see the loaded content
 * afterwards. Absent groups and unknown ids give null, node channels list the members meeting at a
 * node, and joint wrappers are cached so repeated lookups return the same object.
 */
using System;
using System.IO;
using CalStbCLI;
using Silhouette.Biomechanics;
using Xunit;

public class NavigationTests : IDisposable
{
    /// <summary>
    /// Node 1 is used by the column, post and brace, node 2 by the column, post, girder and beam,
    /// and node 3 by the girder, beam and brace. That gives the channel counts 3, 4 and 3 checked
    /// below. Joint 1 has kind CG_SPL and joint 2 CG_GUS2.
    /// </summary>
    const string MODEL = @"<ST_BRIDGE version='1.4.00'><StbCommon/><StbModel>
        <StbAxes><StbDrawingAxis name='X1' start_X='0' start_Y='0' end_X='5000' end_Y='0'/></StbAxes>
        <StbStories><StbStory id='1' name='1F' height='0'/></StbStories>
        <StbNodes><StbNode id='1' x='0' y='0' z='0'/><StbNode id='2' x='0' y='0' z='3000'/>
            <StbNode id='3' x='5000' y='0' z='3000'/></StbNodes>
        <StbMembers>
            <StbColumns><StbColumn id='1' idNode_bottom='1' idNode_top='2'/></StbColumns>
            <StbPosts><StbPost id='1' idNode_bottom='1' idNode_top='2'/></StbPosts>
            <StbGirders><StbGirder id='7' idNode_start='2' idNode_end='3'/></StbGirders>
            <StbBeams><StbBeam id='8' idNode_start='2' idNode_end='3'/></StbBeams>
            <StbBraces><StbBrace id='9' idNode_start='1' idNode_end='3'/></StbBraces>
            <StbBases><StbBase id='4'/></StbBases>
            <StbJoints><StbJoint id='1' kind='CG_SPL'/><StbJoint id='2' kind='CG_GUS2'/></StbJoints>
            <StbPanelzs><StbPanelz id='3'/></StbPanelzs>
            <StbPlates/><StbBolts/><StbCoords/><StbPlatePoses/>
        </StbMembers>
        <StbSections/>
        </StbModel></ST_BRIDGE>";

    readonly string m_szPath = Path.Combine(Path.GetTempPath(), "stbnav-" + Guid.NewGuid().ToString("N") + ".stb");

    public NavigationTests() { File.WriteAllText(m_szPath, MODEL); }
    public void Dispose() { File.Delete(m_szPath); }

    /// <summary>
    /// This counts indexes 0, 1, 2 and so on until the first null. It relies on GetNodeChannel
    /// giving null just past the last member rather than throwing.
    /// </summary>
    static int ChannelCount(CCalStbNodesCLI hNodes, int nId)
    {
        CCalStbNodeCLI hNode = hNodes.GetNode(nId);
        int i = 0;
        while (hNodes.GetNodeChannel(hNode, i) != null)
        {
            i++;
        }
        return i;
    }

    [Fact]
    public void NavigateALoadedModel()
    {
        using (CCalStbManagerCLI mng = new CCalStbManagerCLI())
        {
            CCalStbModelCLI hModel = mng.GetRoot().GetModel();
            // A new model has no nodes or members group yet. The same hModel is reused after Load,
            // so the wrapper is expected to read the current model, not a copy.
            Assert.Null(hModel.GetNodes());
            Assert.Null(hModel.GetMembers());
            Assert.True(mng.Load(m_szPath));

            CCalStbNodesCLI hNodes = hModel.GetNodes();
            CCalStbMembersCLI hMembers = hModel.GetMembers();
            Assert.NotNull(hModel.GetAxes());
            Assert.NotNull(hModel.GetStories());
            Assert.NotNull(hModel.GetSections());
            // The overload that also takes the nodes group is expected to find id 3 just as the
            // plain one would. Id 4 is absent from StbNodes.
            Assert.NotNull(hNodes.GetNode(hNodes, 3));
            Assert.Null(hNodes.GetNode(4));
            Assert.NotNull(hMembers.GetPlates());
            Assert.NotNull(hMembers.GetBolts());
            Assert.NotNull(hMembers.GetCoords());
            Assert.NotNull(hMembers.GetPlatePoses());
            Assert.NotNull(hMembers.GetBases().FindBase(4));
            // Ids are looked up within each group. Base 4 and panelz 3 exist, while id 1 belongs
            // only to other kinds.
            Assert.Null(hMembers.GetBases().FindBase(1));
            Assert.NotNull(hMembers.GetPanelzs().FindPanelz(3));
            Assert.Null(hMembers.GetPanelzs().FindPanelz(4));

            IDisposable[] aGroup = { hNodes, hModel.GetAxes(), hModel.GetStories(), hMembers.GetColumns(),
                hMembers.GetPosts(), hMembers.GetGirders(), hMembers.GetBeams(), hMembers.GetBraces(),
                hMembers.GetBases(), hMembers.GetCoords(), hMembers.GetJoints(), hMembers.GetPanelzs(),
                hMembers.GetPlatePoses() };
            // Each group is disposed twice, which must not throw or upset the manager disposed at
            // the end of the using.
            foreach (IDisposable hGroup in aGroup)
            {
                hGroup.Dispose();
                hGroup.Dispose();
            }
        }
    }

    [Fact]
    public void NodeChannelsCountTheMembersAtANode()
    {
        using (CCalStbManagerCLI mng = new CCalStbManagerCLI())
        {
            Assert.True(mng.Load(m_szPath));
            CCalStbNodesCLI hNodes = mng.GetRoot().GetModel().GetNodes();
            Assert.Equal(3, ChannelCount(hNodes, 1));
            Assert.Equal(4, ChannelCount(hNodes, 2));
            Assert.Equal(3, ChannelCount(hNodes, 3));
            // A null node or a negative index gives null rather than an exception.
            Assert.Null(hNodes.GetNodeChannel(null, 0));
            Assert.Null(hNodes.GetNodeChannel(hNodes.GetNode(1), -1));
        }
    }

    [Fact]
    public void JointsKeepOneWrapperEachAndSplicesTheirOwnKind()
    {
        using (CCalStbManagerCLI mng = new CCalStbManagerCLI())
        {
            Assert.True(mng.Load(m_szPath));
            CCalStbJointsCLI hJoints = mng.GetRoot().GetModel().GetMembers().GetJoints();
            CCalStbJointCLI hSplice = hJoints.FindJoint(1);
            CCalStbJointCLI hOther = hJoints.FindJoint(2);
            Assert.IsType<CCalStbJointSpliceCLI>(hSplice);
            Assert.IsType<CCalStbJointCLI>(hOther);
            // Assert.Same checks reference identity: the wrapper made for a joint id is kept and
            // handed back again.
            Assert.Same(hSplice, hJoints.FindJoint(1));
            Assert.Same(hOther, hJoints.FindJoint(2));
            Assert.Null(hJoints.FindJoint(3));
        }
    }

    [Fact]
    public void ANewModelHasNoGroups()
    {
        using (CCalStbManagerCLI mng = new CCalStbManagerCLI())
        {
            CCalStbModelCLI hModel = mng.GetRoot().GetModel();
            Assert.Null(hModel.GetAxes());
            Assert.Null(hModel.GetStories());
            Assert.Null(hModel.GetSections());
            mng.AddNode(0, 0, 0, false, null, int.MinValue);
            mng.AddNode(0, 0, 1, false, null, int.MinValue);
            // One brace is expected to create the members group and its braces group only; every
            // other group stays null.
            mng.AddBrace("V", 1, 2, 0, 1, "S", null, null, null, 0, 0, null, null, 0, 0, 0, 0, 0, 0);
            CCalStbMembersCLI hMembers = hModel.GetMembers();
            Assert.NotNull(hMembers.GetBraces());
            Assert.Null(hMembers.GetColumns());
            Assert.Null(hMembers.GetJoints());
            Assert.Null(hMembers.GetPlates());
        }
    }
}
