using System;
using static GameRun;
using UnityEngine;
using Xunit;

// Social jobs from the world: faces and GM commands typed in the chat, finding and viewing another player, the team
// page, deleting mail and the rankings. The player acts through the views, the request goes out and the server's
// reply (stubs/GameServer/scenarios/social.json, teamview.json) shows.
public class SocialTests
{
    [Fact]
    public void A_face_goes_after_the_typed_text_and_a_slash_line_goes_out_as_a_GM_command()
    {
        using (var run = new GameRun(scenario: "social.json"))
        {
            run.EnterWorld();
            run.Click("UIRoot/Mianface/Buttons/OnChat");
            Assert.True(run.RunUntil(() => ChatUI.Instance != null && ChatUI.Instance.gameObject.activeInHierarchy), run.Screen);
            run.Type("UIRoot/Chat/Input", "守住北门");
            run.Click("UIRoot/Chat/Faces/Face01");
            Assert.Equal("守住北门#01", ChatUI.Instance.input_.text);
            run.Type("UIRoot/Chat/Input", "/additem 1001 5");
            run.Click("UIRoot/Chat/Send");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("GMCmd") || run.ServerLog.Contains("gmcmd")), run.ServerLog);
            Assert.Contains("cmd: \"additem 1001 5\"", run.ServerLog);
            Assert.DoesNotContain("C->S pid 60", run.ServerLog);
            Assert.Equal(string.Empty, ChatUI.Instance.input_.text);
        }
    }

    const string Friends = "UIRoot/InterActive/FriendsPage/";

    [Fact]
    public void A_player_found_by_name_shows_in_the_find_dialog_and_is_asked_for_friendship()
    {
        using (var run = new GameRun(scenario: "social.json"))
        {
            run.EnterWorld();
            ChatTests.OpenFriends(run);
            run.Click(Friends + "FindPlayer");
            run.Type("UIRoot/FindPlayerForRelation/Panel/Input", "赵云");
            run.Click("UIRoot/FindPlayerForRelation/Panel/Find");
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/FindPlayerForRelation/Panel/Found/Name: 赵云")), run.ServerLog + run.Screen);
            Assert.Contains("C->S pid 34 Relation {action: 7, name: \"赵云\"}", run.ServerLog);
            run.Click("UIRoot/FindPlayerForRelation/Panel/Found/Add");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 34 Relation {action: 1, sn: 2004, rs: 1, name: \"赵云\"}")), run.ServerLog);
        }
    }

    [Fact]
    public void Another_player_is_viewed_from_the_HUD_target_menu_and_from_the_friends_look_up()
    {
        using (var run = new GameRun(scenario: "social.json"))
        {
            HudTests.OpenTargetMenu(run);
            run.Click("UIRoot/Mianface/LookButton");
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/LookPlayerProperty/Panel/Property/MPname: 张飞")), run.ServerLog + run.Screen);
            Assert.Contains("C->S pid 21 Misc {query_player_info: {sn: 2002}}", run.ServerLog);
            Assert.Contains("UIRoot/LookPlayerProperty/Panel/Property/MPhp: 800/900", run.Screen);
            run.Click("UIRoot/LookPlayerProperty/Close");
            // The friends page's look-up: the name is found, then the player asked for.
            ChatTests.OpenFriends(run);
            run.Click(Friends + "LookUp");
            run.Type(Friends + "SubWnd/Input", "赵云");
            run.Click(Friends + "SubWnd/LookUp/Look");
            // (the stand-in prints this second query with the reply's class, so the window's reopening tells it went out)
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/LookPlayerProperty/Panel/Equip/Name: 张飞")), run.ServerLog + run.Screen);
            Assert.Equal(2, run.ServerLog.Split("C->S pid 21 Misc {query_player_info").Length - 1);
        }
    }

    [Fact]
    public void A_mail_read_counts_down_on_the_HUD_a_deleted_mail_leaves_the_list_and_new_mail_is_listed()
    {
        const string Page = "UIRoot/InterActive/MailPage/Page/";
        using (var run = new GameRun(scenario: "social.json"))
        {
            run.EnterWorld();
            MainPlayer.Instance.MailCache.Clear();   // the read mails' bodies are a static cache, empty at a program's start
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/Mianface/MailCount/mailLabel_: 2")), run.ServerLog + run.Screen);
            run.Click("UIRoot/Mianface/Buttons/OnOpenMail");
            Assert.True(run.RunUntil(() => run.Screen.Contains(Page + "Grid/5002/Title: 约战")), run.ServerLog + run.Screen);
            run.Click(Page + "Grid/5001");
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/Mianface/MailCount/mailLabel_: 1")), run.ServerLog + run.Screen);
            // Read again from the cache: the count stays.
            run.Click(Page + "Grid/5001");
            run.Click(Page + "Delete");
            Assert.True(run.RunUntil(() => !run.Screen.Contains(Page + "Grid/5001")), run.ServerLog + run.Screen);
            Assert.Contains("C->S pid 36 Mail {action: 5, mail_sn: [5001]}", run.ServerLog);
            Assert.Contains("UIRoot/Mianface/MailCount/mailLabel_: 1", run.Screen);
            Assert.Contains(Page + "Grid/5002", run.Screen);
            // A mail that comes while the panel is closed (the server sends one after a chat line): the mail page opened
            // again asks for the list.
            run.Click("UIRoot/InterActive/Close");
            Chat.Instance.SendChat(ChatChannelType.CHAT_WORLD, "你好", 0);
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/Mianface/MailCount/mailLabel_: 3")), run.ServerLog + run.Screen);
            run.Click("UIRoot/Mianface/Buttons/OnOpenMail");
            Assert.True(run.RunUntil(() => run.Sent("C->S pid 36 Mail {action: 3}") == 2), run.ServerLog);
        }
    }

    [Fact]
    public void The_rankings_open_from_the_city_HUD_list_the_level_ranking_and_filter_it_by_camp()
    {
        const string Charts = "UIRoot/chartsUI/";
        using (var run = new GameRun(scenario: "social.json"))
        {
            run.EnterWorld();
            run.Click("UIRoot/Mianface/skillCtrl__1");      // in the city the second slot opens the rankings
            Assert.True(run.RunUntil(() => run.Screen.Contains(Charts + "Items/Item2/Name: 夏侯超")), run.ServerLog + run.Screen);
            Assert.Contains("C->S pid 21 Misc {query_rank_info: {type: Level}}", run.ServerLog);
            Assert.Contains(Charts + "Head/Chart: 3", run.Screen);
            Assert.Contains(Charts + "Items/Item0/Name: 张飞", run.Screen);
            // Camp 2 (camp 1) leaves 孙权 out; the list is redrawn from the cache.
            run.Click(Charts + "Filter/Camp");
            run.RunFor(0.1);
            run.Click(Charts + "Filter/SelectCamp/Camp2");
            run.RunFor(0.3);
            Assert.Contains(Charts + "Items/Item1/Name: 夏侯超", run.Screen);
            Assert.DoesNotContain("孙权", run.Screen);
            Assert.DoesNotContain(Charts + "Items/Item2/", run.Screen);
            Assert.Equal(1, run.ServerLog.Split("C->S pid 21 Misc {query_rank_info").Length - 1);
            // Another tab asks for its own ranking.
            run.Click(Charts + "Tabs/Money");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 21 Misc {query_rank_info: {type: Money}}")), run.ServerLog);
        }
    }

    [Fact]
    public void The_team_page_lists_the_room_invites_a_friend_kicks_a_member_and_leaves()
    {
        const string Team = "UIRoot/InterActive/TeamPage/";
        using (var run = new GameRun(scenario: "teamview.json"))
        {
            run.EnterWorld();
            TeamView.MapId_ = -1;
            // The room comes while the friends page shows: the team page opened later still knows its dungeon.
            run.Click("UIRoot/Mianface/Buttons/ShowInterActive");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("room_member")), run.ServerLog);
            run.RunFor(0.3);
            Assert.False(Shown("UIRoot/InterActive/TeamPage"));
            run.Click("UIRoot/InterActive/Tabs/Team");
            Assert.False(Shown("UIRoot/InterActive/FriendsPage"));
            Assert.True(run.RunUntil(() => run.Screen.Contains(Team + "Members/2002/Name: 阿飞")), run.ServerLog + run.Screen);
            Assert.Contains(Team + "Members/1001/Name: 夏侯超", run.Screen);
            // The leader kicks others, not himself.
            Assert.Null(GameObject.Find(Team + "Members/1001/Kick"));
            Assert.NotNull(GameObject.Find(Team + "Members/2002/Kick"));
            run.Click(Team + "Invite");
            run.Click(Team + "InviteView/Close");
            Assert.False(Shown(Team + "InviteView"));
            run.Click(Team + "Invite");
            Assert.True(run.RunUntil(() => run.Screen.Contains(Team + "InviteView/Grid/2003/Name: 关羽")), run.Screen);
            run.Click(Team + "InviteView/Grid/2003");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 61 TeamDungeon {client_message: {type: InviteFriend, dungeon_ref: 201, target_sn: 2003}}")), run.ServerLog);
            Assert.DoesNotContain(Team + "InviteView/", run.Screen);
            run.Click(Team + "Members/2002/Kick");
            run.Click(Team + "Leave");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 61 TeamDungeon {client_message: {type: Exit, dungeon_ref: 201}}")), run.ServerLog);
            Assert.Contains("C->S pid 61 TeamDungeon {client_message: {type: Kick, dungeon_ref: 201, target_sn: 2002}}", run.ServerLog);
            run.Click("UIRoot/InterActive/Close");
            Assert.False(Shown("UIRoot/InterActive"));
        }
    }

    [Fact]
    public void A_level_ranking_reply_after_the_money_tab_is_chosen_is_not_drawn_as_the_money_ranking()
    {
        const string Charts = "UIRoot/chartsUI/";
        using (var run = new GameRun(scenario: "social.json"))
        {
            run.EnterWorld();
            run.Click("UIRoot/Mianface/skillCtrl__1");
            Assert.True(run.RunUntil(() => run.Screen.Contains(Charts + "Items/Item0/Name: 张飞")), run.ServerLog + run.Screen);
            run.Click(Charts + "Tabs/Money");   // the scenario answers with the level ranking (type 1)
            Assert.True(run.RunUntil(() => run.ServerLog.Split("C->S pid 21 Misc {query_rank_info").Length == 3), run.ServerLog);
            run.RunFor(0.5);
            Assert.DoesNotContain("9000", run.Screen);   // 张飞's money, the level rows in the money column
        }
    }
}
