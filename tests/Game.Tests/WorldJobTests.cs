using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static GameRun;

// Session and world: the server's answer to a role creation names the typed role; a region of the server list lists
// its servers; a role rises to a level the tables carry (the unlock rules' quests, the role row of its level, the
// new-function popup, the skill guide through the function bar, which a world tap slides out); leaving the world for
// the login screen or role selection; the main player's death (the countdown, relive) and the answer to another
// player's rescue; combat (the cast, damage numbers and a dodge over a wolf in the field); another player's head label
// shows his name, and the mini map marks him.
public class WorldJobTests
{
    /// <summary>The exceptions the game logs from here on.</summary>
    internal static List<string> Errors()
    {
        var errors = new List<string>();
        Application.logMessageReceived += (text, stack, type) => { if (type == LogType.Exception) lock (errors) errors.Add(text + "\n" + stack); };
        return errors;
    }

    [Fact]
    public void A_created_role_is_listed_with_the_typed_name_and_occupation()
    {
        using (var run = new GameRun())
        {
            run.LogIn();
            Assert.True(run.RunUntil(() => GameObject.Find("RoleSelection/RoleSelectUI/create/createRolename").GetComponent<UILabel>().text != ""));
            RoleSelectUI.OnActivate(2);
            run.Type("RoleSelection/RoleSelectUI/create/nameInput", "张三丰");
            run.BeforeStartGame();
            run.Click("RoleSelection/RoleSelectUI/create/CreateButton");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("S->C pid 203 DBPlayerList {time: 1765600000, sn: [1001], name: [\"张三丰\"], base_data: [{occupation: 2,")), run.ServerLog);
            Assert.Contains("create: {name: \"张三丰\", occupation: 2}", run.ServerLog);
        }
    }

    [Fact]
    public void A_region_lists_its_servers()
    {
        using (var run = new GameRun())
        {
            run.ToServerList();
            run.RunFor(0.5);
            Assert.DoesNotContain("severpanel/severgrid/severitem/name_", run.Screen);
            run.Click("Login/GameLoginUI/sever/regionpanel/regiongrid/severregionitem");
            Assert.True(run.RunUntil(() => run.Screen.Contains("Login/GameLoginUI/sever/severpanel/severgrid/severitem/name_: 洛阳")), run.Screen);
            Assert.DoesNotContain("RecommendTF", run.Screen);
            run.Click("Login/GameLoginUI/sever/DefaultregionCheckbox");
            Assert.DoesNotContain("sever/severpanel", run.Screen);
            run.Click("Login/GameLoginUI/sever/regionpanel/regiongrid/severregionitem");
            run.Click("Login/GameLoginUI/sever/severpanel/severgrid/severitem");
            run.Click("Login/GameLoginUI/sever/EnterButton");
            Assert.True(run.Level("RoleSelection"));
        }
    }

    [Fact]
    public void A_role_rises_to_level_20_and_the_unlocks_of_its_level_show()
    {
        using (var run = new GameRun(scenario: "level.json"))
        {
            List<string> errors = Errors();
            run.EnterWorld();
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/FuncOpenSystemUI/static/desc: 群英会开启")), run.Screen);
            Assert.Contains("UIRoot/Mianface/MpLevel: 20", run.Screen);
            run.Click("UIRoot/FuncOpenSystemUI");
            Assert.True(run.RunUntil(() => !Shown("UIRoot/FuncOpenSystemUI/static")), run.Screen);
            // the icon flies to the activity button's spot on the screen
            var tp = GameObject.Find("UIRoot/FuncOpenSystemUI/Tween").GetComponent<TweenPosition>();
            Camera camera = GameObject.Find("UIRoot/FuncOpenSystemUI/Camera").GetComponent<Camera>();
            Assert.True(Vector3.Distance(camera.WorldToScreenPoint(tp.transform.parent.TransformPoint(tp.to)), ClientActivityIcon.GetPos()) < 0.01f);
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/FuncOpenSystemUI/static/desc: 摇钱树开启")), run.Screen);
            // With a skill point the skill guide goes from the head through the function bar to the skill window.
            Assert.True(run.RunUntil(() =>
            {
                if (Shown("UIRoot/FuncOpenSystemUI/static")) run.Click("UIRoot/FuncOpenSystemUI");   // the next popups
                return !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen();
            }, 40), run.Screen);
            MainPlayer.Instance.SkillPoint = 1;
            MianFaceUI.instance_.NoviceGuideSkill();
            Assert.True(run.RunUntil(() => run.Screen.Contains(": 单击角色头像,打开功能栏")), run.Screen);
            run.Click("UIRoot/Mianface/MPHeadobj");
            Assert.True(run.RunUntil(() => Shown("UIRoot/FuncUI/Expobj")), run.Screen);
            Assert.True(run.RunUntil(() => run.Screen.Contains(": 单击技能,打开技能界面")), run.Screen);
            run.Click("UIRoot/NoviceGuide/Notice");
            Assert.True(run.RunUntil(() => Shown("UIRoot/skill/Role")), run.Screen);
            run.Click("UIRoot/skill/Close");
            // A tap on the world slides the bar out (x -70), a head tap brings it in again (x 50).
            run.Tap("me_1001");
            Assert.True(run.RunUntil(() => !FuncUI.IsShowFunc() && FuncUI.instance_.LeftTp_.transform.localPosition.x == -70));
            run.Click("UIRoot/Mianface/MPHeadobj");
            Assert.True(run.RunUntil(() => FuncUI.IsShowFunc() && FuncUI.instance_.LeftTp_.transform.localPosition.x == 50));
            Assert.Equal(20, MainPlayer.Instance.RoleRef.level);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
    }

    [Theory]
    [InlineData("GotoLogin", "Login")]
    [InlineData("GotoRoleSence", "RoleSelection")]
    public void Leaving_the_world_updates_nothing_of_the_left_map(string button, string level)
    {
        using (var run = new GameRun())
        {
            run.EnterWorld();
            run.RunFor(1);
            List<string> errors = Errors();
            run.Click("UIRoot/FuncUI/SettingButton");
            run.Click("UIRoot/SettingUI/" + button);
            Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/CommonMsgBox/Panel/button1") != null), run.Screen);
            run.Click("UIRoot/CommonMsgBox/Panel/button1");
            Assert.True(run.Level(level), run.Screen);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
    }

    [Fact]
    public void A_dead_player_counts_down_and_relives_in_town()
    {
        using (var run = new GameRun(scenario: "death.json"))
        {
            run.EnterWorld();
            Assert.True(run.RunUntil(() => ControlState.cs is ControlState.CStateDead), run.ServerLog);
            Assert.True(run.RunUntil(() => Shown("UIRoot/GameMessge/CastingBarControl")), run.Screen);
            ReliveDialog.openReliveDialog(DeadType.DeadType_TwoOptions);
            Assert.True(run.RunUntil(() => Shown("UIRoot/ReliveDialog/Panel/SecondButton")), run.Screen);
            run.Click("UIRoot/ReliveDialog/Panel/SecondButton");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("relive: {index: -1}")), run.ServerLog);
            Assert.True(run.RunUntil(() => ControlState.cs is ControlState.CStateIdle && MainPlayer.Instance.Hp == 100), run.ServerLog);
            Assert.False(Shown("UIRoot/GameMessge/CastingBarControl"));
        }
    }

    [Fact]
    public void The_answer_to_another_players_rescue_goes_out()
    {
        using (var run = new GameRun(scenario: "death.json"))
        {
            run.EnterWorld();
            MainPlayer.Instance.AcceptPlayerRescue();
            MainPlayer.Instance.RefusePlayerRescue();
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("echo_relive_invite: {value: False}")), run.ServerLog);
            Assert.Contains("echo_relive_invite: {value: True}", run.ServerLog);
        }
    }

    [Fact]
    public void Another_players_head_shows_his_name_over_him()
    {
        using (var run = new GameRun(scenario: "social.json"))
        {
            run.EnterWorld();
            Assert.True(run.RunUntil(() => run.Screen.Contains("player_2002_HeadUI/Parent/Grid_/Name/RoleName_UI: 张飞")), run.Screen);
            // The mini map marks him and the player (Radar's markers, cloned from MapSpriteObject).
            Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/Mianface/MinimapObjectContainer").GetComponentsInChildren<UISprite>(true).Length == 2));
        }
    }

    [Fact]
    public void A_skill_on_a_wolf_shows_the_cast_the_damage_and_the_dodge()
    {
        using (var run = new GameRun(scenario: "combat.json"))
        {
            run.EnterWorld();
            MainPlayer.Instance.EnterDungeon(201, -1);
            Assert.True(run.Level("field01"), run.ServerLog);
            Assert.True(run.RunUntil(() => RoleObject.GetBySN(6001) && RoleObject.GetBySN(6001).GameObject.GetComponent<DamageInfo>()), run.ServerLog);
            Assert.True(GameObject.Find("UIRoot/Mianface/skillCtrl__0").GetComponent<BoxCollider>());     // a touch on the skills bar
            Assert.True(GameObject.Find("UIRoot/Mianface/funButton_").GetComponent<BoxCollider>());       // and the attack button reaches its OnClick
            MainPlayer.Instance.UseSkillOnTarget(MainPlayer.Instance.SkillGetByRefid(101), 6001);
            GameObject wolf = RoleObject.GetBySN(6001).GameObject;
            Func<string, bool> over = text => Array.Exists(wolf.GetComponentsInChildren<UILabel>(), l => l.text == text);
            // The cast bar shows for the cast's 1 s of game time, which may pass before the damage labels are in.
            Assert.True(run.RunUntil(() => Shown("UIRoot/GameMessge/CastingBarControl")), run.Screen);
            Assert.True(run.RunUntil(() => over("-12") && over("闪避")), run.ServerLog);
            Assert.Equal(38, ClientRole.Find(6001).Hp);
            Assert.True(run.RunUntil(() => !over("-12")), run.Screen);
        }
    }
}
