using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static GameRun;

// Camp (country): a role with no camp (the scenario syncs camp 100) chooses one in the camp window (window 24,
// opened by SelectCampUI.OpenSelectCampUI), the server syncs the camp; a joined camp cannot be changed; the function
// menu's camp button (the game only tells that the country panel is not open).
public class CampTests
{
    static GameRun Enter()
    {
        var run = new GameRun(scenario: "camp.json");
        try { run.EnterWorld(); } catch { run.Dispose(); throw; }
        if (!run.RunUntil(() => MainPlayer.Instance.Camp == 100)) { run.Dispose(); throw new TimeoutException("no camp sync\n" + run.ServerLog); }
        return run;
    }

    static void Choose(GameRun run, string button)
    {
        SelectCampUI.OpenSelectCampUI();
        Assert.True(run.RunUntil(() => Shown("UIRoot/camp")), run.Screen);
        run.Click("UIRoot/camp/" + button);
        Assert.True(run.RunUntil(() => !Shown("UIRoot/camp")), run.Screen);
    }

    [Fact]
    public void A_role_with_no_camp_chooses_one_and_the_server_sets_it()
    {
        using (var run = Enter())
        {
            Choose(run, "Camp2");
            Assert.True(run.RunUntil(() => MainPlayer.Instance.Camp == 1), run.ServerLog);
            Assert.Contains("C->S pid 21 Misc {choose_camp: {camp: 1}}", run.ServerLog);
            Assert.True(run.RunUntil(() => run.Screen.Contains("GameMessge/Gameinfos/template(Clone): 恭喜你成功加入魏国")), run.Screen);
        }
    }

    [Fact]
    public void A_joined_camp_cannot_be_changed()
    {
        using (var run = Enter())
        {
            Choose(run, "Camp2");
            Assert.True(run.RunUntil(() => MainPlayer.Instance.Camp == 1), run.ServerLog);
            Choose(run, "Camp0");
            Assert.True(run.RunUntil(() => run.Screen.Contains(ErrorCodes.GetText(ErrorCodes.CAMP_JOINED_NOT_SELECT_OTHER_CAMP))), run.Screen);
            run.RunFor(0.3);
            Assert.Equal(1, run.ServerLog.Split("choose_camp").Length - 1);
            Assert.Equal(1, MainPlayer.Instance.Camp);
        }
    }

    [Fact]
    public void The_camp_button_tells_the_country_panel_is_not_open()
    {
        using (var run = Enter())
        {
            run.Click("UIRoot/Mianface/MPHeadobj");
            Assert.True(run.RunUntil(() => Shown("UIRoot/FuncUI/leftgrid/Camp")), run.Screen);
            run.Click("UIRoot/FuncUI/leftgrid/Camp");
            Assert.True(run.RunUntil(() => run.Screen.Contains("GameMessge/Gameinfos/template(Clone): 尚未满足系统开放条件，请继续努力！")), run.Screen);
            run.RunFor(0.3);
            Assert.DoesNotContain("C->S pid 44", run.ServerLog);
        }
    }
}

// The offline arena from the daily activity window: the info request, the window (window 40) with the server's rank,
// opponents and records, and a challenge confirmed in the message box going out.
public class OfflineArenaTests
{
    [Fact]
    public void The_arena_shows_the_servers_ranks_and_a_confirmed_challenge_goes_out()
    {
        using (var run = new GameRun(scenario: "camp.json"))
        {
            run.EnterWorld();
            DateTime at = DateTime.Today.AddHours(10);   // the arena is open 08:00-12:00
            XYTime.OnServerNotifyTime((uint)new DateTimeOffset(at).ToUnixTimeSeconds());
            run.Click("UIRoot/Mianface/ButtonActivity");
            Assert.True(run.RunUntil(() => run.Screen.Contains("/Name: 竞技场")), run.Screen);
            UILabel row = UnityEngine.Object.FindObjectsOfType<UILabel>().First(l => l.name == "Name" && l.text == "竞技场" && l.transform.parent.name == "Item(Clone)");
            UICamera.SimulateClick(row.transform.parent.gameObject);
            run.Click("UIRoot/ActivitysUI/PerActivity/Content/LetsGo");
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/OfflineArena/Self/Rank: 120")), run.Screen + run.ServerLog);
            string screen = run.Screen;
            Assert.Contains("UIRoot/OfflineArena/Match0/Name: 燕南天", screen);
            Assert.Contains("UIRoot/OfflineArena/Match1/Name: 花无缺", screen);
            Assert.DoesNotContain("UIRoot/OfflineArena/Match2/", screen);
            Assert.Contains("Records/RecordTemplate(Clone)/Label: [EF8C08]小鱼儿[FFFFFF]对你发起挑战，你[00FF00]获胜[FFFFFF]了，排名不变", screen);   // two opponents: the third slot hidden
            run.Click("UIRoot/OfflineArena/Match0");
            Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/CommonMsgBox/Panel/button1") != null), run.Screen);
            run.Click("UIRoot/CommonMsgBox/Panel/button1");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("request_fight: {sn: 2001, rank: 100}")), run.ServerLog);
        }
    }
}
