using System;
using UnityEngine;
using Xunit;

// Chat (its channel filters and private panel), friends and mail from the world: the HUD opens the window, the player
// acts, the request goes out and the server's reply (stubs/GameServer/scenarios/chat.json) shows.
public class ChatTests
{
    static void OpenChat(GameRun run)
    {
        run.Click("UIRoot/Mianface/Buttons/OnChat");
        Assert.True(run.RunUntil(() => ChatUI.Instance != null && ChatUI.Instance.gameObject.activeInHierarchy), run.Screen);
    }

    static void Say(GameRun run, string text)
    {
        run.Type("UIRoot/Chat/Input", text);
        run.Click("UIRoot/Chat/Send");
        run.RunFor(0.3);
    }

    [Fact]
    public void A_line_typed_in_the_chat_window_goes_out_and_the_lines_from_the_server_show()
    {
        using (var run = new GameRun(scenario: "chat.json"))
        {
            run.EnterWorld();
            OpenChat(run);
            run.Click("UIRoot/Chat/Channels/Team");
            run.Click("UIRoot/Chat/Channels/World");
            Say(run, "今晚攻城");
            Assert.True(run.RunUntil(() => run.Screen.Contains("城门口集合")), run.ServerLog + run.Screen);
            Assert.Contains("C->S pid 60 PlayerChat {chat: {channel: 1, content: \"今晚攻城\"", run.ServerLog);
            // Another player's line and a system line in the window; the latest line on the HUD chat bar.
            Assert.Matches("UIRoot/Chat/Content: .*张飞.*:城门口集合.*世界首领即将出现", run.Screen);
            Assert.Contains("UIRoot/MainfaceChat/chatText_: [ffffff][系]世界首领即将出现", run.Screen);
            Assert.Equal(string.Empty, ChatUI.Instance.input_.text);
        }
    }

    [Fact]
    public void Blank_and_unaddressed_private_lines_are_not_sent_and_the_cool_down_refuses_a_second_line()
    {
        using (var run = new GameRun(scenario: "chat.json"))
        {
            run.EnterWorld();
            OpenChat(run);
            Say(run, "   ");
            Assert.Equal(0, run.Sent("C->S pid 60"));
            // A private line needs a receiver (the receiver is static: an earlier test's private chat may have set one).
            ChatUI.RecvName = string.Empty;
            run.Click("UIRoot/Chat/Channels/Private");
            run.Type("UIRoot/Chat/Input", "你好");
            run.Click("UIRoot/Chat/Send");
            Assert.Contains(ErrorCodes.GetText(ErrorCodes.CHAT_OBJ_NOT_EMPTY), run.Screen);
            run.RunFor(0.3);
            Assert.Equal(0, run.Sent("C->S pid 60"));
            // The private tab shows the receiver's panel; the name set there addresses the private lines.
            run.Type("UIRoot/Chat/PrivateObj/Input", "张飞");
            run.Click("UIRoot/Chat/PrivateObj/OK");
            Assert.False(GameRun.Shown("UIRoot/Chat/PrivateObj"));
            Assert.Equal("张飞", ChatUI.RecvName);
            run.Click("UIRoot/Chat/Channels/Private");
            Assert.True(GameRun.Shown("UIRoot/Chat/PrivateObj"));
            run.Click("UIRoot/Chat/Channels/World");
            Say(run, "在哪");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("remain_cd_time: 30")), run.ServerLog);
            Assert.Contains("content: \"在哪\"", run.ServerLog);
            run.RunFor(0.3);
            // The server asked for 30 s before the next line.
            Say(run, "再说一句");
            Assert.Equal(1, run.Sent("C->S pid 60"));
            Assert.Equal("再说一句", ChatUI.Instance.input_.text);
        }
    }

    [Fact]
    public void A_channel_unchecked_in_the_filters_keeps_its_lines_out()
    {
        using (var run = new GameRun(scenario: "chat.json"))
        {
            run.EnterWorld();
            Chat.ResetChatRecord();     // the lines are kept by the Chat singleton, empty at a program's start
            OpenChat(run);
            run.Click("UIRoot/Chat/ChannelSetting/System");
            run.Click("UIRoot/Chat/Close");     // the filters are taken as the window closes
            try
            {
                OpenChat(run);
                Say(run, "今晚攻城");
                Assert.True(run.RunUntil(() => run.Screen.Contains("城门口集合")), run.ServerLog + run.Screen);
                run.RunFor(0.3);
                Assert.DoesNotContain("世界首领即将出现", run.Screen);
            }
            finally
            {
                Chat.SetChatFilter(ChatChannelType.CHAT_CLIENTSYSTEM, true);
            }
        }
    }

    const string Friends = "UIRoot/InterActive/FriendsPage/";

    internal static void OpenFriends(GameRun run)
    {
        run.Click("UIRoot/Mianface/Buttons/ShowInterActive");
        Assert.True(run.RunUntil(() => run.Screen.Contains(Friends + "Grid/2002/Name: 张飞")), run.ServerLog + run.Screen);
        Assert.Contains("C->S pid 34 Relation {action: 11}", run.ServerLog);
    }

    [Fact]
    public void The_social_panel_lists_friends_adds_one_by_name_and_deletes_one()
    {
        using (var run = new GameRun(scenario: "chat.json"))
        {
            run.EnterWorld();
            OpenFriends(run);
            Assert.Contains(Friends + "Grid/2003/Name: 关羽", run.Screen);
            // Add: the name is looked up, then the found player is asked for.
            run.Click(Friends + "AddFriend");
            run.Type(Friends + "SubWnd/Input", "赵云");
            run.Click(Friends + "SubWnd/AddFriend/Add");
            Assert.True(run.RunUntil(() => run.Screen.Contains(Friends + "Grid/2004/Name: 赵云")), run.ServerLog + run.Screen);
            Assert.Contains("C->S pid 34 Relation {action: 7, name: \"赵云\"}", run.ServerLog);
            Assert.Contains("C->S pid 34 Relation {action: 1, sn: 2004, rs: 1, name: \"赵云\"}", run.ServerLog);
            Assert.True(MainPlayer.Instance.Friends.ContainsKey(2004));
            // Delete: a row opens the removal window, OK asks the server, the reply takes the row away.
            run.Click(Friends + "Grid/2003");
            Assert.Contains("关羽", run.Screen);
            run.Click(Friends + "SubWnd/Delete/OK");
            Assert.True(run.RunUntil(() => !MainPlayer.Instance.Friends.ContainsKey(2003)), run.ServerLog);
            run.RunFor(0.2);
            Assert.DoesNotContain(Friends + "Grid/2003", run.Screen);
            Assert.Contains("C->S pid 34 Relation {action: 2, sn: 2003, rs: 1}", run.ServerLog);
        }
    }

    [Fact]
    public void Adding_a_friend_without_a_name_asks_for_one_and_sends_nothing()
    {
        using (var run = new GameRun(scenario: "chat.json"))
        {
            run.EnterWorld();
            OpenFriends(run);
            run.Click(Friends + "AddFriend");
            run.Click(Friends + "SubWnd/AddFriend/Add");
            Assert.Contains(ErrorCodes.GetText(ErrorCodes.RELATION_INPUT_PLAYER_NAME), run.Screen);
            run.RunFor(0.3);
            Assert.DoesNotContain("action: 7", run.ServerLog);
        }
    }

    [Fact]
    public void The_mail_page_lists_mail_opens_one_and_takes_its_attachment()
    {
        const string Page = "UIRoot/InterActive/MailPage/Page/";
        using (var run = new GameRun(scenario: "chat.json"))
        {
            run.EnterWorld();
            run.Click("UIRoot/Mianface/Buttons/OnOpenMail");
            Assert.True(run.RunUntil(() => run.Screen.Contains(Page + "Grid/5002/Title: 约战")), run.ServerLog + run.Screen);
            Assert.Contains("C->S pid 36 Mail {action: 3}", run.ServerLog);
            Assert.Contains(Page + "Grid/5001/Title: 开服礼包", run.Screen);
            run.Click(Page + "Grid/5001");
            Assert.True(run.RunUntil(() => run.Screen.Contains(Page + "Content: 欢迎来到洛阳城")), run.ServerLog + run.Screen);
            Assert.Contains("C->S pid 36 Mail {action: 4, mail_sn: [5001]}", run.ServerLog);
            Assert.Contains(Page + "Attach: 新手长刀 x1 200", run.Screen);
            // Read once, the mail opens again from the cache.
            run.Click(Page + "Grid/5002");
            run.Click(Page + "Grid/5001");
            run.RunFor(0.3);
            Assert.Equal(1, run.Sent("C->S pid 36 Mail {action: 4, mail_sn: [5001]}"));
            run.Click(Page + "Take");
            Assert.True(run.RunUntil(() => !run.Screen.Contains("新手长刀")), run.ServerLog + run.Screen);
            Assert.Contains("C->S pid 36 Mail {action: 6, mail_sn: [5001]}", run.ServerLog);
            Mail.Digest mail;
            Assert.True(MainPlayer.Instance.mailBoxCache.Get(5001, out mail) && mail.Readed && !mail.HasAttachOrMoney);
        }
    }
}
