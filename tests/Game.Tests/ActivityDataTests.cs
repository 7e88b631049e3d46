using System.Linq;
using UnityEngine;
using Xunit;

// The palace treasure's bottle game from slide to award (activities.json), the guild dungeon's goal panel
// (guilddungeon.json), the login rewards window opening at the tab of the first pending reward (activity.json).
public class ActivityDataTests
{
    [Fact]
    public void The_bottle_game_drops_its_awards_and_a_picked_one_is_asked_of_the_server()
    {
        const string W = "UIRoot/SlideBottleUI/Game/Bottle";
        using (var run = ActivityWindowTests.Go("皇宫夺宝", 18, 10))
        {
            Assert.True(run.RunUntil(() => GameObject.Find(W) != null && SlideBottleUI.GetSlideCd()), run.Screen);
            for (int i = 0; i < 3; i++) run.Click(W);       // the third slide throws out the batch of two
            Assert.Equal(2, SlideBottleOper.GetDropItemCount());
            Assert.True(run.RunUntil(() => SlideBottleUI.GetSelectCd()), run.Screen);
            run.Click(W + "/Reward(Clone)");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("palace_treasure: {select_award: {select_index: ")), run.ServerLog);
            Assert.True(run.RunUntil(() => run.Screen.Contains("SlideBottleUI/Result/Left: [ffffff]")), run.Screen);
        }
    }

    [Fact]
    public void The_guild_dungeon_shows_its_goals_on_the_HUD()
    {
        using (var run = ActivityWindowTests.Go("帮会副本", 19, 5, "guilddungeon.json"))
        {
            Assert.True(run.Level("dungeon01"), run.ServerLog);
            Assert.True(run.RunUntil(() => run.Screen.Contains("GroupDungeonMonsterGoal: 杀怪：[53B436]4[-]/[ED1D00]10[-]")), run.Screen);
            Assert.Contains("GroupDugeonGoalLabel_0: 帮会粮草：[53B436]2[-]/[ED1D00]5[-]", run.Screen);
            Assert.True(GameRun.Shown("UIRoot/Mianface/GroupDungeonObject"));
            Assert.True(run.RunUntil(() => GameObject.Find("mapobj_6011") != null), run.ServerLog);
            run.Tap("mapobj_6011");     // the last provisions: every goal reached, the panel goes with its labels
            Assert.True(run.RunUntil(() => !GameRun.Shown("UIRoot/Mianface/GroupDungeonObject")), run.ServerLog);
            Assert.DoesNotContain("GroupDungeonMonsterGoal", run.Screen);
            Assert.DoesNotContain("GroupDugeonGoalLabel_0", run.Screen);
        }
    }

    [Fact]
    public void The_login_rewards_window_opens_at_the_pending_tab_with_its_page()
    {
        const string Icon = "UIRoot/Mianface/TopLeftParent_/Grid/TotalClientReWardIcon";
        using (var run = new GameRun(scenario: "activity.json"))
        {
            run.EnterWorld();
            run.Click(Icon);
            Assert.True(run.RunUntil(() => GameObject.Find(Icon + "/Child/ClientReWardIcon") != null), run.Screen);
            run.Click(Icon + "/Child/ClientReWardIcon");       // not signed in today: the sign-in tab
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/ActivitySignIn/List/Grid/Item(Clone)/Condition: 第1天")), run.Screen);
            run.Click("UIRoot/ActivitySignIn/List/Grid/Item(Clone)/Receive");
            Assert.True(run.RunUntil(() => run.Screen.Contains("Item(Clone)/Status: 已领取")), run.Screen);
            run.Click(Icon + "/Child/ClientReWardIcon");       // signed in: the level gifts waiting
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/ActivityLevelGift/Panel/Grid/0000/Condition: 1级")), run.Screen);
            Assert.True(GameObject.Find("UIRoot/ActivitySign/Tabs/Tab1").GetComponent<UICheckbox>().isChecked);
            Assert.Contains("UIRoot/ActivitySign/Tabs/Tab1/Number: 1", run.Screen);
            run.Click("UIRoot/ActivityLevelGift/Panel/Grid/0000/Receive");   // the claim lowers the tab's count
            Assert.True(run.RunUntil(() => !run.Screen.Contains("Tabs/Tab1/Number")), run.Screen);
        }
    }
}
