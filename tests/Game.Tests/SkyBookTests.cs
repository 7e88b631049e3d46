using System;
using UnityEngine;
using Xunit;

// The sky book window from the HUD (FuncUI leftgrid/SkyBook -> window 98, SealedBookUI), with scenario horse.json:
// an equipped book (白虎天书 Lv3, container 0) at entry, and a learned book (青龙天书) put in the book bag (container 1)
// when the client asks to learn; a swallow is answered with the bag book gone and 100 experience on the equipped one;
// the help button shows the help box, which its close button hides.
public class SkyBookTests
{
    const string Win = "UIRoot/SkyBook";

    static string Label(string path) { return GameObject.Find(Win + "/" + path).GetComponent<UILabel>().text; }

    /// <summary>In the world with the equipped book, the window opened from the HUD.</summary>
    internal static GameRun Open()
    {
        var run = new GameRun(scenario: "horse.json");
        try
        {
            run.EnterWorld();
            Assert.True(run.RunUntil(() => MainPlayer.Instance.SkyBook[0].skybook != null), run.ServerLog);
            Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/FuncUI/leftgrid/SkyBook") != null, 5), run.Screen);
            run.Click("UIRoot/FuncUI/leftgrid/SkyBook");
            Assert.True(run.RunUntil(() => GameObject.Find(Win) != null), run.Screen);
        }
        catch { run.Dispose(); throw; }
        return run;
    }

    [Fact]
    public void Learning_a_book_puts_the_servers_book_in_the_book_bag_and_the_equipped_book_swallows_it()
    {
        using (var run = Open())
        {
            Assert.Equal("白虎天书", Label("Equip/E0/Name"));
            Assert.Equal("Lv3", Label("Equip/E0/Level"));
            run.Click(Win + "/Study");
            Assert.True(run.RunUntil(() => GameObject.Find(Win + "/Bag/B0/Name") != null && Label("Bag/B0/Name") == "青龙天书"), run.ServerLog + run.Screen);
            Assert.Contains("C->S pid 52 SkyBook {subid: 5", run.ServerLog);
            run.Drag(Win + "/Bag/B0", Win + "/Equip/E0");
            Assert.True(GameRun.Shown(Win + "/Dialog"), run.Screen);
            run.Click(Win + "/Dialog/OK");
            Assert.True(run.RunUntil(() => MainPlayer.Instance.SkyBook[0].skybook.exp == 100), run.ServerLog);
            Assert.Contains("fusion_request: {from_type: 1, from_index: 0, to_type: 0, to_index: 0}", run.ServerLog);
            Assert.DoesNotContain(Win + "/Bag/B0/Name", run.Screen);
        }
    }

    [Fact]
    public void Auto_sale_with_no_book_in_the_bag_only_prompts()
    {
        using (var run = Open())
        {
            run.Click(Win + "/AutoSale");
            Assert.True(run.RunUntil(() => run.Screen.Contains("当前没有可卖出的天书"), 3), run.Screen);
            Assert.DoesNotContain("C->S pid 52", run.ServerLog);
        }
    }

    [Fact]
    public void The_help_box_opens_from_the_help_button_and_its_close_button_hides_it()
    {
        using (var run = Open())
        {
            run.Click(Win + "/Help");
            Assert.True(GameRun.Shown(Win + "/Comment"), run.Screen);
            run.Click(Win + "/Comment/Close");
            Assert.False(GameRun.Shown(Win + "/Comment"), run.Screen);
        }
    }
}
