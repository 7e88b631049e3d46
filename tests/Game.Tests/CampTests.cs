using UnityEngine;
using Xunit;

// Camp (country): a role with no camp (the scenario syncs camp 100) chooses one in the camp window (window 24,
// opened by SelectCampUI.OpenSelectCampUI), the server syncs the camp; a joined camp cannot be changed; the function
// menu's camp button (the game only tells that the country panel is not open).
public class CampTests
{
    static GameRun Enter()
    {
        var run = new GameRun(scenario: "camp.json");
        try { run.EnterWorld(); } catch { run.Dispose(); throw; }
        if (!run.RunUntil(() => MainPlayer.Instance.Camp == 100)) { run.Dispose(); throw new System.TimeoutException("no camp sync\n" + run.ServerLog); }
        return run;
    }

    static bool Shown(string path)
    {
        GameObject go = GameObject.Find(path);
        return go != null && go.activeInHierarchy;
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
