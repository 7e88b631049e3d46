/*
 * Runs one story-dungeon test on military.json; the static import of GameRun lets Shown be called
 * unqualified.
 */
using Xunit;
using static GameRun;

// Military orders (stubs/GameServer/scenarios/military.json): the story dungeon's quick buy sends
// supply_military_orders, a sub-message without a declared has_, which the server stand-in still sees and answers.
public class MilitaryTests
{
    [Fact]
    public void Buying_military_orders_in_the_story_dungeon_goes_out_and_the_answer_fills_them()
    {
        const string W = "UIRoot/storyDumplicate/";
        using (var run = new GameRun(scenario: "military.json"))
        {
            run.EnterWorld();
            // The quick buy needs VIP, so the test waits for it and for amount to read 100 before
            // opening dungeon 5002 directly.
            Assert.True(run.RunUntil(() => MainPlayer.Instance.IsVip() && MainPlayer.Instance.amount == 100), run.ServerLog);
            StoryDumplicate.OpenStoryDumplicate(5002);
            run.Click(W + "ChapterView/Container/Chapter0/Dungeon0");
            run.Click(W + "OperateButtons/Enter");
            Assert.True(run.RunUntil(() => Shown(W + "military")), run.Screen);
            Assert.Contains(W + "military/Tally/Num: VIP1可购买([00FF00]5[-]/5)", run.Screen);
            run.Click(W + "military/Tally/Button");
            // Both conditions are awaited together: the panel reads 100/100 and amount has fallen
            // from 100 to 90.
            Assert.True(run.RunUntil(() => run.Screen.Contains(W + "DungeonInfo/CurMilitary: 当前军令:100/100") && MainPlayer.Instance.amount == 90), run.ServerLog);
            // The sub-message's body appears in the log as {?}.
            Assert.Contains("C->S pid 21 Misc {supply_military_orders: {?}}", run.ServerLog);
            // One purchase is used, so the count goes from 5/5 to 4/5.
            Assert.Contains(W + "military/Tally/Num: VIP1可购买([00FF00]4[-]/5)", run.Screen);
        }
    }
}
