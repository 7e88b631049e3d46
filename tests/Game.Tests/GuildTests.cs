using UnityEngine;
using Xunit;
using static GameRun;

// The guild window (the guild list, joining, the guild's page with its members, member syncs, leaving) and the team.
public class GuildTests
{
    /// <summary>Enters the world (the guild function open) and opens the guild window from the function menu.</summary>
    static void OpenGuildWindow(GameRun run)
    {
        try { run.EnterWorld(); } catch (System.Exception e) { Assert.Fail(e.Message + run.Screen + run.ServerLog); }
        run.Click("UIRoot/Mianface/MPHeadobj");
        Assert.True(run.RunUntil(() => Shown("UIRoot/FuncUI/leftgrid/Group") && FuncUI.IsShowFunc()), run.Screen + MainPlayer.Instance.IsGuideFlagSet(116) + " " + Shown("UIRoot/FuncUI") + Shown("UIRoot/FuncUI/leftgrid") + run.ServerLog);
        run.Click("UIRoot/FuncUI/leftgrid/Group");
        Assert.True(run.RunUntil(() => run.Screen.Contains("Grid/001/Name: 金钱帮")), run.Screen + run.ServerLog);
    }

    [Fact]
    public void Join_a_guild_from_its_list_and_leave_it()
    {
        using (var run = new GameRun(scenario: "guild.json"))
        {
            OpenGuildWindow(run);
            Assert.Contains("C->S pid 51 Group {list_join: {page_index: 0, can_join_only: True}}", run.ServerLog);
            Assert.Contains("UIRoot/Group/ListPage/Grid/000/Leader: 上官金虹", run.Screen);

            run.Click("UIRoot/Group/ListPage/Grid/001/Join");
            Assert.True(run.RunUntil(() => Shown("UIRoot/Group/InfoPage") && run.Screen.Contains("Grid/002/Name")), run.Screen + run.ServerLog);
            Assert.Contains("C->S pid 51 Group {join: {group_sn: 8}}", run.ServerLog);
            string screen = run.Screen;
            Assert.Contains("UIRoot/Group/InfoPage/Name: 金钱帮", screen);
            Assert.Contains("UIRoot/Group/InfoPage/Notice: 千秋万载", screen);
            Assert.False(Shown("UIRoot/Group/ListPage"));
            // The leader first among the online members; 阿飞 was offline, the sync brings him online.
            Assert.Contains("UIRoot/Group/InfoPage/Grid/000/Name: 荆无命", screen);
            Assert.Contains("UIRoot/Group/InfoPage/Grid/000/Post: 帮主", screen);
            Assert.True(run.RunUntil(() => MainPlayer.Instance.GetGroupMemberBySn(2002).isOnline), run.ServerLog);
            Assert.True(run.RunUntil(() => !run.Screen.Contains("离线")), run.Screen);
            Assert.Equal(8, MainPlayer.Instance.GroupSn);

            run.Click("UIRoot/Group/InfoPage/Leave");
            Assert.True(run.RunUntil(() => run.Screen.Contains("确定退出金钱帮帮会？")), run.Screen);
            run.Click("UIRoot/CommonMsgBox/Panel/button1");
            Assert.True(run.RunUntil(() => Shown("UIRoot/Group/ListPage")), run.Screen + run.ServerLog);
            Assert.Contains("C->S pid 51 Group {member_exit", run.ServerLog);
            Assert.Equal(0, MainPlayer.Instance.GetGroupMemberCount());
        }
    }

    [Fact]
    public void Accept_a_team_invitation_and_see_the_team_on_the_HUD()
    {
        using (var run = new GameRun(scenario: "team.json"))
        {
            run.EnterWorld();
            Assert.True(run.RunUntil(() => run.Screen.Contains("CommonMsgBox/Panel/text: 荆无命邀请您进入组队副本")), run.Screen + run.ServerLog);
            Assert.Equal(0, MainPlayer.Instance.GetMemberCount());
            run.Click("UIRoot/CommonMsgBox/Panel/button1");
            // Accepted: the room request goes out; the whole team comes back and the team goes to the field.
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 61 TeamDungeon")), run.ServerLog);
            Assert.Contains("client_message: {type: Join, dungeon_ref: 201, target_sn: 2001, index: 5", run.ServerLog);
            Assert.True(run.Level("field01"), run.ServerLog);
            // In the field the HUD shows the members but the player: 阿飞 quits there, 荆无命 levels up, the player leads.
            Assert.True(run.RunUntil(() => run.Screen.Contains("TeamMemberOne/LabelLevel: 31")), run.Screen + run.ServerLog);
            Assert.Contains("UIRoot/Mianface/TeamMemberOne/LabelName: 荆无命", run.Screen);
            Assert.False(Shown("UIRoot/Mianface/TeamMemberTwo"));
            Assert.Equal(1, MainPlayer.Instance.GetMemberCount());
            Assert.True(run.RunUntil(() => MainPlayer.Instance.IsTeamCaptain()));
            Assert.Equal(5, MainPlayer.Instance.teamID);
        }
    }

    /// <summary>A server message handed to the client's handler of its protocol, as the network delivers it.</summary>
    static void Receive(int pid, System.Func<System.IntPtr> create, System.Action<System.IntPtr> fill)
    {
        var handlers = (System.Action<System.IntPtr>[])typeof(NetworkManager).GetField("protocolHandle_", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
        System.IntPtr msg = create();
        fill(msg);
        handlers[pid](msg);
    }

    static void MemberEvent(Proto.GroupSync.MemberEventType type, int sn, int post = -1)
    {
        Receive(19, Proto.GroupSync.Create, m => {
            System.IntPtr e = Proto.GroupSync.add_member_event(m);
            Proto.GroupSync.MemberEvent.set_event_type(e, type);
            Proto.GroupSync.MemberEvent.set_member_sn(e, sn);
            if (post >= 0) Proto.GroupSync.MemberEvent.set_member_type(e, post);
        });
    }

    [Fact]
    public void A_guild_leader_may_not_leave_while_members_remain_and_kicked_members_leave_the_page()
    {
        using (var run = new GameRun(scenario: "guild.json"))
        {
            OpenGuildWindow(run);
            run.Click("UIRoot/Group/ListPage/Grid/001/Join");
            Assert.True(run.RunUntil(() => run.Screen.Contains("InfoPage/Grid/002/Name")), run.Screen);
            // The player is made leader; with members left, leaving is refused before any request.
            MemberEvent(Proto.GroupSync.MemberEventType.UpdateInfo, 1001, GroupMemberType.LEADER);
            run.Click("UIRoot/Group/InfoPage/Leave");
            Assert.True(run.RunUntil(() => run.Screen.Contains("帮会还有其他兄弟，你不能擅自离开")), run.Screen);
            Assert.DoesNotContain("member_exit", run.ServerLog);
            // 阿飞 is kicked: a prompt names him and his row goes.
            MemberEvent(Proto.GroupSync.MemberEventType.Kicked, 2002);
            Assert.True(run.RunUntil(() => run.Screen.Contains("阿飞被驱除出了帮会")), run.Screen);
            Assert.True(run.RunUntil(() => !Shown("UIRoot/Group/InfoPage/Grid/002")), run.Screen);
            Assert.DoesNotContain("InfoPage/Grid/001/Name: 阿飞", run.Screen);
            Assert.Null(MainPlayer.Instance.GetGroupMemberBySn(2002));
        }
    }

    [Fact]
    public void Leaving_the_team_clears_it_and_the_HUD_heads()
    {
        using (var run = new GameRun(scenario: "team.json"))
        {
            run.EnterWorld();
            Assert.True(run.RunUntil(() => run.Screen.Contains("荆无命邀请您进入组队副本")), run.Screen);
            run.Click("UIRoot/CommonMsgBox/Panel/button1");
            Assert.True(run.Level("field01"), run.ServerLog);
            Assert.True(run.RunUntil(() => Shown("UIRoot/Mianface/TeamMemberOne")), run.Screen);
            // The player is the one who leaves (kicked off): the whole team goes.
            Receive(14, Proto.Team.Create, m => {
                Proto.Team.set_subid(m, (int)Proto.SessionID.TeamMessage_Quit_OR_Kickoff);
                System.IntPtr l = Proto.Team.get_leave_result(m);
                Proto.Team.Leave.set_sn(l, 1001);
                Proto.Team.Leave.set_type(l, Proto.Team.LeaveType.Kickoff);
            });
            Assert.False(MainPlayer.Instance.IsInTeam());
            Assert.Equal(-1, MainPlayer.Instance.teamID);
            Assert.False(MainPlayer.Instance.IsTeamCaptain());
            Assert.False(Shown("UIRoot/Mianface/TeamMemberView"));
        }
    }
}
