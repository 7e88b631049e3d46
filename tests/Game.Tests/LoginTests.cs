using System.Linq;
using UnityEngine;
using Xunit;

// Log in, the role list, creating and deleting a role, entering the world, and leaving it.
public class LoginTests
{
    [Fact]
    public void Log_in_create_a_role_and_enter_the_world()
    {
        using (var run = new GameRun())
        {
            run.LogIn();
            Assert.Contains("login: {account: \"mzw\"", run.ServerLog);
            UILabel nameLabel = GameObject.Find("RoleSelection/RoleSelectUI/create/createRolename").GetComponent<UILabel>();
            // The label is filled in some time after the role screen appears, so the test waits
            // until it is non-empty; reading it earlier would check the create request against an
            // empty name.
            Assert.True(run.RunUntil(() => !string.IsNullOrEmpty(nameLabel.text)));
            string name = nameLabel.text;
            run.BeforeStartGame();
            run.Click("RoleSelection/RoleSelectUI/create/CreateButton");
            Assert.True(run.Level("city01"), run.ServerLog);
            // Occupation is 0 because no model was tapped; InputTests taps player_2 and expects
            // occupation 2.
            Assert.Contains("create: {name: \"" + name + "\", occupation: 0}", run.ServerLog);
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("World {subid: 3, show_player")), run.ServerLog);
            // 1001 is the role's sn; the later list, select, remove and relogin checks expect the
            // same number.
            Assert.Equal(1001, MainPlayer.Instance.Sn);
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/Mianface/MpName: 夏侯超")), run.Screen);
            Assert.Contains("MapName: 洛阳城", run.Screen);
        }
    }

    [Fact]
    public void A_name_with_a_bad_word_is_refused_and_not_sent()
    {
        using (var run = new GameRun())
        {
            run.LogIn();
            run.Type("RoleSelection/RoleSelectUI/create/nameInput", "大GM侠");
            run.Click("RoleSelection/RoleSelectUI/create/CreateButton");
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/CommonMsgBox")), run.Screen);
            // The extra half second gives a late create request time to reach the log before the
            // negative assertion below.
            run.RunFor(0.5);
            Assert.DoesNotContain("create: {", run.ServerLog);
            Assert.Equal("RoleSelection", Application.loadedLevelName);
        }
    }

    [Fact]
    public void Back_to_role_selection_then_select_the_role_and_enter_again()
    {
        using (var run = new GameRun())
        {
            run.EnterWorld();
            run.Click("UIRoot/FuncUI/SettingButton");
            run.Click("UIRoot/SettingUI/GotoRoleSence");
            run.Click("UIRoot/CommonMsgBox/Panel/button1");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("list: {sn: 1001}")), run.ServerLog);
            Assert.True(run.Level("RoleSelection"));
            Assert.True(run.RunUntil(() => run.Screen.Contains("夏侯超")), run.Screen);
            run.BeforeStartGame();
            run.Click("RoleSelection/RoleSelectUI/select/StartButton");
            Assert.True(run.Level("city01"));
            // The split count minus one counts occurrences: one select from EnterWorld and one
            // from this start, so 2.
            Assert.Equal(2, run.ServerLog.Split("select: {sn: 1001}").Length - 1);
        }
    }

    [Fact]
    public void Back_to_login_and_quit()
    {
        using (var run = new GameRun())
        {
            run.EnterWorld();
            run.Click("UIRoot/FuncUI/SettingButton");
            run.Click("UIRoot/SettingUI/GotoLogin");
            run.Click("UIRoot/CommonMsgBox/Panel/button1");
            Assert.True(run.Level("Login"));
            // The client disconnects after the Login scene loads; the test waits for that before
            // pressing Escape.
            Assert.True(run.RunUntil(() => !NetworkManager.IsConnected()));
            // The host's own output from the command is discarded into TextWriter.Null.
            Host.Command("key Escape", System.IO.TextWriter.Null);
            Assert.True(run.RunUntil(() => run.Screen.Contains(ErrorCodes.GetText(ErrorCodes.SIGN_IS_EXIT_GAME))), run.Screen);
            run.Click("UIRoot/CommonMsgBox/Panel/button1");
            Assert.True(Application.quitRequested);
        }
    }

    [Fact]
    public void Delete_a_role_from_the_list()
    {
        using (var run = new GameRun())
        {
            run.EnterWorld();
            // Called directly, so the settings buttons and the confirm box are skipped.
            GameLogin.ReturnToRoleSelect();
            Assert.True(run.Level("RoleSelection"));
            Assert.True(run.RunUntil(() => GameLogin.GetRole_sn(0) == 1001));
            Assert.True(GameLogin.DeleteRole(0));
            // Slot 0 only reads 0 once the server's answer to the remove request has arrived, not
            // when DeleteRole returns.
            Assert.True(run.RunUntil(() => GameLogin.GetRole_sn(0) == 0), run.ServerLog);
            Assert.Contains("remove: {sn: 1001}", run.ServerLog);
        }
    }

    [Fact]
    public void A_dropped_connection_in_the_world_reconnects_and_logs_the_player_in_again()
    {
        using (var run = new GameRun(scenario: "reconnect.json"))
        {
            run.EnterWorld();
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("relogin: {")), run.ServerLog);
            Assert.Contains("psn: 1001", run.ServerLog);
            // Two connections: the first login and the reconnect after the scenario drops the
            // link.
            Assert.Equal(2, run.ServerLog.Split("client connected").Length - 1);
        }
    }
}
