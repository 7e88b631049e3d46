using System;
using UnityEngine;
using Xunit;
using static GameRun;

// VIP expiry and the cards held in the bag (scenario cards.json: a VIP1 whose VIP runs out in 10 minutes, holding 2
// military order cards and one VIP card each of kinds 0 and 1): the HUD's expiry box, whose renew button opens the VIP
// window (45); the VIP card boxes of that window and the military order card box of the story dungeons' quick buy
// count the held cards and use them.
public class CardTests
{
    static GameRun Enter()
    {
        var run = new GameRun(scenario: "cards.json");
        run.EnterWorld();
        Assert.True(run.RunUntil(() => MainPlayer.Instance.BagGetAvailableCount(531) == 1), run.ServerLog);
        return run;
    }

    [Fact]
    public void The_VIP_expiry_push_shows_the_expiry_box_whose_renew_button_opens_the_VIP_window()
    {
        using (var run = Enter())
        {
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/CommonMsgBox/Panel/text:     您的VIP还剩10分即到期")), run.Screen);
            run.Click("UIRoot/CommonMsgBox/Panel/button1");
            Assert.True(run.RunUntil(() => Shown("UIRoot/VIP")), run.Screen);
        }
    }

    [Fact]
    public void The_VIP_card_and_military_order_card_boxes_count_the_held_cards_and_use_them()
    {
        using (var run = Enter())
        {
            run.Click("UIRoot/Mianface/Buttons/OnHanleReharge");
            Assert.True(run.RunUntil(() => Shown("UIRoot/Recharge")), run.Screen);
            run.Click("UIRoot/Recharge/VIP");
            Assert.True(run.RunUntil(() => Shown("UIRoot/VIP")), run.Screen);
            run.Click("UIRoot/VIP/Vip/BecomeVip");
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/VIP/BuyVipCard/Card0/Num: 背包内数量([00FF00]1[-])")), run.Screen);
            run.Click("UIRoot/VIP/BuyVipCard/Card0/Button");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 33 C2SItem {subid: 7, use_item: {index: 1,")), run.ServerLog);
            run.Tap("npc_5002");
            Assert.True(run.RunUntil(() => Shown("UIRoot/npcQuest/Funcs/Func_1")), run.Screen);
            run.Click("UIRoot/npcQuest/Funcs/Func_1");
            Assert.True(run.RunUntil(() => Shown("UIRoot/storyDumplicate/ChapterView/Container/Chapter0/Dungeon0")), run.Screen);
            run.Click("UIRoot/storyDumplicate/ChapterView/Container/Chapter0/Dungeon0");
            Assert.True(run.RunUntil(() => Shown("UIRoot/storyDumplicate/DungeonInfo")), run.Screen);
            run.Click("UIRoot/storyDumplicate/OperateButtons/Enter");
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/storyDumplicate/military/Card/Num: 背包内数量([00FF00]2[-])")), run.Screen);
            run.Click("UIRoot/storyDumplicate/military/Card/Button");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 33 C2SItem {subid: 7, use_item: {index: 0,")), run.ServerLog);
        }
    }
}
