using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The daily activity window from the HUD, entering an open activity, the enter-count limit, the HUD notice of an
// activity open at the world entry; the daily sign-in;
// the skill window, learning a skill and using one from the HUD.
public class ActivityJobTests
{
    /// <summary>The server's clock at the given local time of today (as the role list's time sets it).</summary>
    internal static void ServerClock(int hour, int minute, int second = 0)
    {
        DateTime at = DateTime.Today.AddHours(hour).AddMinutes(minute).AddSeconds(second);
        XYTime.OnServerNotifyTime((uint)new DateTimeOffset(at).ToUnixTimeSeconds());
    }

    /// <summary>Clicks the row of the activity window showing the activity's name.</summary>
    static void ClickActivityRow(string name)
    {
        UILabel label = UnityEngine.Object.FindObjectsOfType<UILabel>().First(l => l.name == "Name" && l.text == name && l.transform.parent.name == "Item(Clone)");
        UICamera.SimulateClick(label.transform.parent.gameObject);
    }

    [Fact]
    public void The_world_boss_opens_at_its_hour_and_the_activity_window_enters_it()
    {
        using (var run = new GameRun(scenario: "activity.json"))
        {
            run.EnterWorld();
            // The game looks at the activities when its second's tick (GameManager.GameSecLoop, from 1 s after the load)
            // sees another minute than the last tick: before the first tick that is an earlier run's less 10 minutes
            // (a run ended at 20:10 leaves 20:00), so the clock moves after it, from the role list's minute.
            Assert.True(run.RunUntil(() => Time.timeSinceLevelLoad > 1.1f));
            ServerClock(20, 0, 5); // 20:00 is the world boss hour
            Assert.True(run.RunUntil(() => run.Screen.Contains("Activityname: 世界首领")), run.Screen);
            run.Click("UIRoot/Mianface/ButtonActivity");
            Assert.True(run.RunUntil(() => run.Screen.Contains("/Name: 世界首领")), run.Screen);
            ClickActivityRow("世界首领");
            Assert.Contains("Content/Name: 世界首领", run.Screen);
            run.Click("UIRoot/ActivitysUI/PerActivity/Content/LetsGo");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 48 C2SActivity {world_boss: {enter:")), run.ServerLog);
            Assert.True(run.Level("field01"), run.Screen);       // the reply: World ADD_DONE to the boss's map
            Assert.True(run.RunUntil(() => run.Screen.Contains("MapName: 城外野地")), run.Screen);
        }
    }

    [Fact]
    public void An_activity_whose_free_and_paid_entries_are_used_is_refused()
    {
        using (var run = new GameRun(scenario: "activity.json"))
        {
            run.EnterWorld();        // the server counts 2 entries of the boat arrows (1 free, 1 paid) today
            run.Click("UIRoot/Mianface/ButtonActivity");
            Assert.True(run.RunUntil(() => run.Screen.Contains("/Name: 草船借箭")), run.Screen);
            ClickActivityRow("草船借箭");
            run.Click("UIRoot/ActivitysUI/PerActivity/Content/LetsGo");
            run.RunFor(1);
            Assert.Contains("Content/Name: 草船借箭", run.Screen);
            Assert.Contains("Count: 0/2", run.Screen);
            Assert.DoesNotContain("C->S pid 48", run.ServerLog);
            run.Click("UIRoot/ActivitysUI/Close");
            Assert.Null(GameObject.Find("UIRoot/ActivitysUI"));         // GameObject.Find finds active objects only
        }
    }

    [Fact]
    public void The_skill_window_levels_up_a_skill()
    {
        using (var run = new GameRun(scenario: "activity.json"))
        {
            run.EnterWorld();        // the server sent the skill 横扫千军 at level 1 in slot 1 and opened the skill system
            Assert.True(run.RunUntil(() => MainPlayer.Instance.IsGuideFlagSet(4)));
            run.Click("UIRoot/FuncUI/leftgrid/Skill");
            Assert.True(run.RunUntil(() => run.Screen.Contains("Role/SkillName: 横扫千军")), run.Screen + run.ServerLog);
            run.Click("UIRoot/skill/Role/LevelUpButton");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 65")), run.ServerLog);
            Assert.Contains("upgrade_skill: {skill: 101}", run.ServerLog);
            Assert.True(run.RunUntil(() => run.Screen.Contains("Role/Items/Skill1/Level/Label: 2")), run.Screen);
            run.Click("UIRoot/skill/Role/LevelUpButton");       // level 3 needs role level 11: refused here
            run.RunFor(0.5);
            Assert.Single(run.ServerLog.Split('\n').Where(l => l.StartsWith("C->S pid 65")));
        }
    }

    [Fact]
    public void Signing_in_today_marks_the_day_received()
    {
        using (var run = new GameRun(scenario: "activity.json"))
        {
            run.EnterWorld();
            run.Click("UIRoot/Mianface/ButtonActivitySign");
            Assert.True(run.RunUntil(() => run.Screen.Contains("Condition: 第1天")), run.Screen + run.ServerLog);
            Assert.Contains("Condition: 连续签到礼", run.Screen);
            Assert.DoesNotContain("已领取", run.Screen);       // today's row (the first day) can be claimed
            UICamera.SimulateClick(UnityEngine.Object.FindObjectsOfType<UIButtonMessage>().First(b => b.name == "Receive" && b.gameObject.activeInHierarchy).gameObject);
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("S->C pid 21 Misc {subid: 36")), run.ServerLog);
            Assert.Contains("C->S pid 21 Misc {sign: {}}", run.ServerLog);
            Assert.True(run.RunUntil(() => run.Screen.Contains("Item(Clone)/Status: 已领取")), run.Screen);
            Assert.False(UnityEngine.Object.FindObjectOfType<SignInIcon>().nimbusMark.activeSelf);     // the HUD glow is off
        }
    }

    [Fact]
    public void A_skill_of_the_HUD_skill_bar_is_used_on_a_monster()
    {
        using (var run = new GameRun(scenario: "activity.json"))
        {
            run.EnterWorld();        // shortcut 0 holds the skill 横扫千军
            ServerClock(20, 10, 0);
            run.Click("UIRoot/Mianface/ButtonActivity");
            Assert.True(run.RunUntil(() => run.Screen.Contains("/Name: 世界首领")), run.Screen);
            ClickActivityRow("世界首领");
            run.Click("UIRoot/ActivitysUI/PerActivity/Content/LetsGo");
            Assert.True(run.Level("field01"), run.Screen);       // a wolf stands beside the player there
            Assert.True(run.RunUntil(() => NearRoleList.GetEnemyTarget() != null));   // placed in the scene within reach
            run.Click("UIRoot/Mianface/skillCtrl__0");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 65 C2SSkill {subid: 4, use_skill: {index: 1"), 5), run.ServerLog);
        }
    }

    [Fact]
    public void The_world_boss_notice_leaves_the_HUD_when_its_time_is_over()
    {
        using (var run = new GameRun(scenario: "activity.json"))
        {
            run.EnterWorld();
            Assert.True(run.RunUntil(() => Time.timeSinceLevelLoad > 1.1f));     // the first tick, as above
            ServerClock(20, 29, 50);
            Assert.True(run.RunUntil(() => run.Screen.Contains("Activityname: 世界首领")), run.Screen);
            Assert.True(run.RunUntil(() => run.Screen.Contains("ButtonActivity/Count/ActivityCount: 2")), run.Screen);
            ServerClock(20, 30, 5);
            Assert.True(run.RunUntil(() => !run.Screen.Contains("Activityname: 世界首领")), run.Screen);
            Assert.True(run.RunUntil(() => run.Screen.Contains("ButtonActivity/Count/ActivityCount: 1")), run.Screen);  // 野外除害 is left
        }
    }

    [Fact]
    public void An_activity_open_when_the_world_is_entered_shows_its_notice()
    {
        ServerClock(16, 30, 0);      // the clock stands in the escort's hours from the game's start (the table's load) ...
        using (var run = new GameRun(scenario: "activities.json"))
        {
            run.EnterWorld();
            ServerClock(16, 30, 55);     // ... and again after the role list's time; the HUD looks at the activities each minute
            Assert.True(run.RunUntil(() => UnityEngine.Object.FindObjectsOfType<UILabel>().Any(l => l.name == "Activityname" && l.text == "押运粮草" && l.gameObject.activeInHierarchy)), run.Screen);
            Assert.True(GameObject.Find("UIRoot/Mianface/PushActivity").GetComponent<BoxCollider>());     // NGUI's ray cast hits it
            run.Click("UIRoot/Mianface/PushActivity");
            Assert.True(run.RunUntil(() => run.Screen.Contains("EscortForageUI/Escort/Label: 护送粮草")), run.Screen);
        }
    }
}
