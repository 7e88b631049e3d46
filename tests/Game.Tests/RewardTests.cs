/*
 * Drives the game client through a GameRun per test, each opened on a scenario file and disposed
 * by its using block, so no state carries from one test to the next. Each test enters the world,
 * clicks a HUD icon under the shared Icons prefix or a window button, and waits with RunUntil on
 * screen text, on Shown, or on a MainPlayer or ActivityData field. It then checks the exact
 * request line the client wrote to the server log. Where a window's text depends on scenario data,
 * the test first waits for that data to reach the client and only then clicks.
 */
using System;
using UnityEngine;
using Xunit;
using static GameRun;

// Rewards, gifts and VIP from the HUD's icons (Mianface/TopLeftParent_: a reward panel, a new-server panel and single
// icons): the gift key window (102) and its exchange request; the recharge window's VIP progress and the
// accumulated-recharge award claim; the VIP window (45): raising the VIP level with ingots, the daily VIP reward, the
// VIP cards; the money tree (68), offline experience (69), level gifts (101), first recharge (103), online gifts
// (105), hot activities (72), consumption awards (104), recharge rebate (109), VIP level-up awards (110) and the lucky
// package (activity 32). The scenario (reward.json) gives the player 500 ingots, 100 recharged in all, 200 spent, 2
// offline hours, no VIP level; the game compensation (80) and the escort's robbery notices (75) have their own
// (compensate.json: one compensation waiting; intercept.json: one notice).
public class RewardTests
{
    /// <summary>
    /// Prefix of the HUD's top-left icon grid; child icons of the reward and new-server panels sit
    /// under each panel icon's Child node.
    /// </summary>
    const string Icons = "UIRoot/Mianface/TopLeftParent_/Grid/";

    /// <summary>
    /// Covers both cases of the exchange button: with an empty input nothing may reach the server,
    /// and with a typed key the key goes out verbatim in the card field.
    /// </summary>
    [Fact]
    public void The_gift_key_icon_opens_its_window_and_a_typed_key_is_sent_for_exchange_but_an_empty_one_is_not()
    {
        using (var run = new GameRun(scenario: "reward.json"))
        {
            run.EnterWorld();
            run.Click(Icons + "GiftKeyIcon");
            Assert.True(run.RunUntil(() => Shown("UIRoot/ActivityGiftKey")), run.Screen);
            run.Click("UIRoot/ActivityGiftKey/Exchange");
            // RunUntil cannot wait for something not to happen, so a fixed half second gives any
            // request from the empty click time to be logged before the check below.
            run.RunFor(0.5);
            // The substring matches the card field that the later exchange request carries, so any
            // exchange attempt, well formed or not, would fail this check.
            Assert.DoesNotContain("card:", run.ServerLog);
            run.Type("UIRoot/ActivityGiftKey/Input", "GIFT2026");
            run.Click("UIRoot/ActivityGiftKey/Exchange");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 21 Misc {card: {card: \"GIFT2026\"}}")), run.ServerLog);
        }
    }

    [Fact]
    public void The_recharge_window_shows_the_ingots_lacking_for_VIP1_and_claims_a_reached_accumulated_award()
    {
        using (var run = new GameRun(scenario: "reward.json"))
        {
            run.EnterWorld();
            // Holds the click until the client holds the scenario's recharge total of 100, which
            // the recharge window shows in its VIP text and award rows.
            Assert.True(run.RunUntil(() => MainPlayer.Instance.AccumulatePay == 100), run.ServerLog);
            run.Click("UIRoot/Mianface/Buttons/OnHanleReharge");
            // The square-bracket parts are NGUI colour markup around the number, so the whole
            // label text, markup included, must match.
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/Recharge/LackGold: 还差[0efc02]1000[-]元宝成为VIP1")), run.Screen);
            Assert.Contains("UIRoot/Recharge/Rewards/Grid/00/Amount: 100", run.Screen);
            run.Click("UIRoot/Recharge/Rewards/Grid/00");
            // For row 00, which shows an amount of 100, the request index is 100. The index here
            // is the tier's amount, not the zero-based row number.
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 48 C2SActivity {pay_amount: {index: 100}}")), run.ServerLog);
        }
    }

    [Fact]
    public void The_VIP_window_raises_the_VIP_level_for_ingots_then_takes_the_daily_reward_and_buys_a_VIP_card()
    {
        using (var run = new GameRun(scenario: "reward.json"))
        {
            run.EnterWorld();
            // Waits for the scenario's 500 ingots to arrive, since the level-up dialog offers VIP1
            // only from the ingots the client already holds.
            Assert.True(run.RunUntil(() => MainPlayer.Instance.amount == 500), run.ServerLog);
            run.Click("UIRoot/Mianface/Buttons/OnHanleReharge");
            Assert.True(run.RunUntil(() => Shown("UIRoot/Recharge")), run.Screen);
            run.Click("UIRoot/Recharge/VIP");
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/VIP/Vip/LackGold: 还差[0efc02]1000[-]元宝成为VIP1")), run.Screen);
            Assert.Contains("UIRoot/VIP/Tabs/Privileges/Item/Label: 离线竞技场每日额外挑战1次", run.Screen);   // the vip row's p13
            // Because the page has moved on to VIP2, the check of the lack label at the later step
            // shows that this label follows the player's actual level, not the page being browsed.
            run.Click("UIRoot/VIP/Tabs/Next");   // VIP2 is browsed while the level rises to 1
            run.Click("UIRoot/VIP/Vip/LevelUp");
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/VIP/LevelUpDialog/Description")), run.Screen);
            Assert.Contains("可升级为VIP1，", run.Screen);
            run.Click("UIRoot/VIP/LevelUpDialog/OK");
            Assert.True(run.RunUntil(() => MainPlayer.Instance.vipLevel == 1), run.ServerLog);
            // Only the start of the request is pinned; the body of the levelup field is left
            // unchecked.
            Assert.Contains("C->S pid 66 Vip {subid: 6, levelup:", run.ServerLog);
            // Once the level is 1, the label is recomputed toward the next level, VIP2.
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/VIP/Vip/LackGold: 还差[0efc02]3000[-]元宝成为VIP2")), run.Screen);
            Assert.DoesNotContain("UIRoot/CommonMsgBox", run.Screen);   // a level-up is no VIP expiry
            run.Click("UIRoot/VIP/Tabs/Box/Award");
            // Waits on the client-side gift count reaching 1, so the get_reward request must
            // already be in the log by the next check.
            Assert.True(run.RunUntil(() => MainPlayer.Instance.VipGiftCount == 1), run.ServerLog);
            Assert.Contains("get_reward:", run.ServerLog);
            run.Click("UIRoot/VIP/Vip/BecomeVip");
            run.Click("UIRoot/VIP/BuyVipCard/Card1/Button");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("quick_vip_card: {vip_card_type: 1}")), run.ServerLog);
        }
    }

    [Fact]
    public void The_money_tree_icon_in_the_reward_panel_opens_the_tree_and_a_free_shake_is_requested()
    {
        using (var run = new GameRun(scenario: "reward.json"))
        {
            run.EnterWorld();
            // Waits until the money-tree function is open before the reward panel is opened, so
            // that its child icon is present on the panel's first opening.
            Assert.True(run.RunUntil(() => FuncOpenDefine.IsOpen(FuncOpenDefine.MoneyTreeIcon)), run.ServerLog);
            run.Click(Icons + "TotalClientReWardIcon");
            Assert.True(run.RunUntil(() => Shown(Icons + "TotalClientReWardIcon/Child/MoneyTreeIcon")), run.Screen);
            Assert.Contains("TotalClientReWardIcon/Child/MoneyTreeIcon/Times: 3", run.Screen);   // 1 free and 2 paid shakes a day
            run.Click(Icons + "TotalClientReWardIcon/Child/MoneyTreeIcon");
            Assert.True(run.RunUntil(() => Shown("UIRoot/MoneyTree")), run.Screen);
            run.Click("UIRoot/MoneyTree/Shake");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 48 C2SActivity {money_tree: {index: 0}}")), run.ServerLog);
            // The count falls from 3 to 2 only once the server's reply is applied, not at the
            // moment the button is clicked.
            Assert.True(run.RunUntil(() => run.Screen.Contains("MoneyTreeIcon/Times: 2")), run.Screen);   // the server counts one shake
            // The window counts the same way as the icon: 3 shakes less the 1 used leaves 2, shown
            // against the daily total of 3.
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/MoneyTree/Times: 摇动次数：[FF9600]2/3")), run.Screen);   // and the window
        }
    }

    [Fact]
    public void The_money_tree_icon_hidden_when_the_shakes_run_out_shows_again_when_the_count_is_renewed()
    {
        using (var run = new GameRun(scenario: "reward.json"))
        {
            run.EnterWorld();
            Assert.True(run.RunUntil(() => FuncOpenDefine.IsOpen(FuncOpenDefine.MoneyTreeIcon)), run.ServerLog);
            run.Click(Icons + "TotalClientReWardIcon");
            Assert.True(run.RunUntil(() => Shown(Icons + "TotalClientReWardIcon/Child/MoneyTreeIcon")), run.Screen);
            // The server's enter_count for the money tree (activity 28): all 3 shakes of the day used, the icon hides itself.
            GameRun.GiveEnterCount(2, 28, 3);
            // The icon hides itself on the count alone, with no click involved.
            Assert.True(run.RunUntil(() => !Shown(Icons + "TotalClientReWardIcon/Child/MoneyTreeIcon")), run.Screen);
            GameRun.GiveEnterCount(2, 28, 0);   // a new day's count
            Assert.True(run.RunUntil(() => Shown(Icons + "TotalClientReWardIcon/Child/MoneyTreeIcon"), 3), run.Screen);
            // With the count back at 0, the icon shows all 3 shakes again, 3 less 0.
            Assert.Contains("MoneyTreeIcon/Times: 3", run.Screen);
        }
    }

    [Fact]
    public void The_level_gift_icon_opens_the_gifts_of_the_levels_and_a_reached_one_is_taken()
    {
        using (var run = new GameRun(scenario: "reward.json"))
        {
            run.EnterWorld();
            run.Click(Icons + "TotalClientReWardIcon");
            Assert.True(run.RunUntil(() => Shown(Icons + "TotalClientReWardIcon/Child/LevelGiftIcon")), run.Screen);
            run.Click(Icons + "TotalClientReWardIcon/Child/LevelGiftIcon");
            Assert.True(run.RunUntil(() => Shown("UIRoot/ActivityLevelGift")), run.Screen);
            // Row 0001 needs level 10. Row 0000 is therefore the gift below it, and its request
            // carries level 1, as checked next.
            Assert.Contains("UIRoot/ActivityLevelGift/Panel/Grid/0001/Condition: 10级", run.Screen);
            run.Click("UIRoot/ActivityLevelGift/Panel/Grid/0000/Receive");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("level_giftbag: {level: 1}")), run.ServerLog);
            // Checked with no wait, right after the request is seen: by then the row's Receive
            // button is already gone.
            Assert.False(Shown("UIRoot/ActivityLevelGift/Panel/Grid/0000/Receive"));
        }
    }

    [Fact]
    public void The_offline_experience_icon_opens_the_hours_gathered_and_the_free_single_experience_is_taken()
    {
        using (var run = new GameRun(scenario: "reward.json"))
        {
            run.EnterWorld();
            // Waits for the 2 offline hours from the scenario, since the experience figures in the
            // window are built from them.
            Assert.True(run.RunUntil(() => MainPlayer.Instance.offline_data.AvailHours == 2), run.ServerLog);
            run.Click(Icons + "TotalClientReWardIcon");
            Assert.True(run.RunUntil(() => Shown(Icons + "TotalClientReWardIcon/Child/OfflineAwardIcon")), run.Screen);
            run.Click(Icons + "TotalClientReWardIcon/Child/OfflineAwardIcon");
            Assert.True(run.RunUntil(() => Shown("UIRoot/OffLineExp")), run.Screen);
            Assert.Contains("UIRoot/OffLineExp/Item1/Exp: 180", run.Screen);   // 2 hours of 60 at level 1, 1.5 times for 20 ingots
            // Item0 is the free, single-rate row. Item1, checked above, is the paid one.
            run.Click("UIRoot/OffLineExp/Item0/Award");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 41 OfflineExp {action: 2, doublerate: 10000}")), run.ServerLog);
            // A seal on the row marks the free experience as taken.
            Assert.True(run.RunUntil(() => Shown("UIRoot/OffLineExp/Item0/Seal")), run.Screen);
        }
    }

    [Fact]
    public void The_first_recharge_icon_opens_its_window_and_a_recharged_player_takes_the_gift()
    {
        using (var run = new GameRun(scenario: "reward.json"))
        {
            run.EnterWorld();
            Assert.True(run.RunUntil(() => MainPlayer.Instance.AccumulatePay == 100), run.ServerLog);
            run.Click(Icons + "NewSeverActivityIcon");
            Assert.True(run.RunUntil(() => Shown(Icons + "NewSeverActivityIcon/Child/FirstPayIcon")), run.Screen);
            run.Click(Icons + "NewSeverActivityIcon/Child/FirstPayIcon");
            Assert.True(run.RunUntil(() => Shown("UIRoot/FirstPayUI/Receive")), run.Screen);
            run.Click("UIRoot/FirstPayUI/Receive");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 48 C2SActivity {first_pay:")), run.ServerLog);
        }
    }

    [Fact]
    public void The_online_gift_icon_opens_its_window_and_the_first_gift_is_taken_when_its_time_has_run_out()
    {
        using (var run = new GameRun(scenario: "reward.json"))
        {
            run.EnterWorld();
            run.Click(Icons + "OnlineGiftIcon");
            Assert.True(run.RunUntil(() => Shown("UIRoot/OnlineGiftUI/Receive")), run.Screen);
            // The window is opened and the first gift is claimed straight away, with no time
            // passing in between.
            Assert.Contains("UIRoot/OnlineGiftUI/Count: 0", run.Screen);
            run.Click("UIRoot/OnlineGiftUI/Receive");
            // The first gift is sent as index 1, so this index is not zero-based.
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 48 C2SActivity {online_gift: {index: 1}}")), run.ServerLog);
        }
    }

    [Fact]
    public void The_hot_activities_icon_lists_the_hot_activities()
    {
        using (var run = new GameRun(scenario: "reward.json"))
        {
            run.EnterWorld();
            run.Click(Icons + "NewSeverActivityIcon");
            Assert.True(run.RunUntil(() => Shown(Icons + "NewSeverActivityIcon/Child/HotActivityIcon")), run.Screen);
            run.Click(Icons + "NewSeverActivityIcon/Child/HotActivityIcon");
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/HotActivity/Items/00/Name: 世界首领")), run.Screen);
            Assert.Contains("UIRoot/HotActivity/Items/00/Time: 20:00-20:30", run.Screen);
            // Row 01 is absent, which shows the scenario gives exactly one hot activity.
            Assert.DoesNotContain("Items/01", run.Screen);
        }
    }

    [Fact]
    public void The_consumption_icon_lists_the_spending_tiers_and_takes_a_reached_one()
    {
        using (var run = new GameRun(scenario: "reward.json"))
        {
            run.EnterWorld();
            // Waits for the scenario's 200 spent, since the tiers' Receive buttons are decided
            // from it.
            Assert.True(run.RunUntil(() => MainPlayer.Instance.AccumulateConsume == 200), run.ServerLog);
            run.Click(Icons + "NewSeverActivityIcon");
            Assert.True(run.RunUntil(() => Shown(Icons + "NewSeverActivityIcon/Child/RebateActivityIcon")), run.Screen);
            run.Click(Icons + "NewSeverActivityIcon/Child/RebateActivityIcon");
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/ConsumeAward/Items/01/Text: 累计消费 500")), run.Screen);
            Assert.Contains("UIRoot/ConsumeAward/Consume: 200", run.Screen);
            // With 200 spent, row 00 can be taken and row 01 cannot, because it needs 500. Row 00
            // is sent as index 0, the zero-based row number.
            Assert.False(Shown("UIRoot/ConsumeAward/Items/01/Receive"));   // 500 not spent
            run.Click("UIRoot/ConsumeAward/Items/00/Receive");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 48 C2SActivity {cost_amount: {get_award: {index: 0}}}")), run.ServerLog);
        }
    }

    [Fact]
    public void The_recharge_rebate_icon_lists_the_tiers_reached_and_takes_the_one_not_taken()
    {
        using (var run = new GameRun(scenario: "reward.json"))
        {
            run.EnterWorld();
            // Holds the click until the client knows that a rebate tier can be taken; without this
            // the icon may not be under the panel yet.
            Assert.True(run.RunUntil(() => ActivityData.Instance.HasConsumeIngotAward()), run.ServerLog);
            run.Click(Icons + "NewSeverActivityIcon");
            Assert.True(run.RunUntil(() => Shown(Icons + "NewSeverActivityIcon/Child/RebateActivityIngotIcon")), run.Screen);
            run.Click(Icons + "NewSeverActivityIcon/Child/RebateActivityIngotIcon");
            Assert.True(run.RunUntil(() => Shown("UIRoot/ConsumeIngotAward/Items/01/Receive")), run.Screen);
            // Row 00 is already marked as received in the scenario, so only row 01 offers a
            // Receive button, and it is sent as index 1.
            Assert.True(Shown("UIRoot/ConsumeIngotAward/Items/00/Received"));
            Assert.Contains("UIRoot/ConsumeIngotAward/Pay: 100", run.Screen);
            run.Click("UIRoot/ConsumeIngotAward/Items/01/Receive");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 48 C2SActivity {tl_pay_amount: {get_award: {index: 1}}}")), run.ServerLog);
        }
    }

    [Fact]
    public void The_VIP_level_up_award_icon_lists_the_awards_and_takes_the_one_of_the_level_reached()
    {
        using (var run = new GameRun(scenario: "reward.json"))
        {
            run.EnterWorld();
            Assert.True(run.RunUntil(() => MainPlayer.Instance.amount == 500), run.ServerLog);
            // Raises the level by calling MainPlayer directly, so this test does not depend on the
            // VIP window.
            MainPlayer.Instance.AmountVipLevelUp();   // as the VIP window's level-up dialog does
            Assert.True(run.RunUntil(() => MainPlayer.Instance.vipLevel == 1), run.ServerLog);
            run.Click(Icons + "NewSeverActivityIcon");
            Assert.True(run.RunUntil(() => Shown(Icons + "NewSeverActivityIcon/Child/VipUpTLAwardIcon")), run.Screen);
            run.Click(Icons + "NewSeverActivityIcon/Child/VipUpTLAwardIcon");
            // Row 00's Receive button appears only once the client's VIP level is 1.
            Assert.True(run.RunUntil(() => Shown("UIRoot/VIPTLAward/Rewards/Grid/00/Receive")), run.Screen);
            Assert.Contains("UIRoot/VIPTLAward/Rewards/Grid/01/Desc: 达到VIP2可获得", run.Screen);
            Assert.False(Shown("UIRoot/VIPTLAward/Rewards/Grid/01/Receive"));   // VIP2 not reached
            run.Click("UIRoot/VIPTLAward/Rewards/Grid/00/Receive");
            // Row 00 is sent as index 1, the VIP level it rewards. Row 01 belongs to VIP2, so this
            // index follows the level, not the row position.
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("tl_vip_lvup: {get_award: {index: 1}}")), run.ServerLog);
        }
    }

    [Fact]
    public void The_server_opening_gift_icon_opens_the_seven_days_and_takes_todays_gift_and_its_mark_stops_and_it_closes()
    {
        using (var run = new GameRun(scenario: "srvgift.json"))
        {
            run.EnterWorld();
            run.Click(Icons + "NewSeverActivityIcon");
            // The Rotate child is the icon's mark for a gift that can be taken today.
            Assert.True(run.RunUntil(() => Shown(Icons + "NewSeverActivityIcon/Child/SrvOpenGiftIcon/Rotate")), run.Screen);
            run.Click(Icons + "NewSeverActivityIcon/Child/SrvOpenGiftIcon");
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/ServerOpenGiftUI/Days/Grid/Day2/State: 可领取")), run.Screen);
            Assert.Contains("UIRoot/ServerOpenGiftUI/Days/Grid/Day3/State: 未开启", run.Screen);
            // The days count from Day0, so Day2, the one that can be taken, is the third day, and
            // the awards shown are that day's.
            Assert.Contains("UIRoot/ServerOpenGiftUI/Awards/Item0/Count: 3", run.Screen);   // the third day's gift
            run.Click("UIRoot/ServerOpenGiftUI/Receive");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 48 C2SActivity {open_server_gift:")), run.ServerLog);
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/ServerOpenGiftUI/Days/Grid/Day2/State: 已领取")), run.Screen);
            // Once the day shows as taken, the mark stops but the icon stays, as checked on the
            // next line.
            Assert.False(Shown(Icons + "NewSeverActivityIcon/Child/SrvOpenGiftIcon/Rotate"));
            Assert.True(Shown(Icons + "NewSeverActivityIcon/Child/SrvOpenGiftIcon"));
            run.Click("UIRoot/ServerOpenGiftUI/Close");
            // Checked with no wait: the close button hides the window at once.
            Assert.False(Shown("UIRoot/ServerOpenGiftUI"));
        }
    }

    [Fact]
    public void The_compensation_icon_opens_the_waiting_compensation_with_its_items_and_taking_it_closes_the_window()
    {
        using (var run = new GameRun(scenario: "compensate.json"))
        {
            run.EnterWorld();
            run.Click(Icons + "CompensateIcon");
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/GameCompensation/Detail/Description: 停服维护补偿")), run.Screen);
            Assert.True(Shown("UIRoot/GameCompensation/Detail/Items/Item0/ItemIcon"));
            run.Click("UIRoot/GameCompensation/Get");
            // The id is that of the one compensation waiting in compensate.json.
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 21 Misc {subid: 63, request_compensate: {id: \"c1\"}}")), run.ServerLog);
            // The window closes on its own only after the request is sent; no close button is
            // clicked.
            Assert.True(run.RunUntil(() => !Shown("UIRoot/GameCompensation")), run.Screen);
            // With the only compensation taken, the icon leaves the grid.
            Assert.False(Shown(Icons + "CompensateIcon"));
        }
    }

    [Fact]
    public void The_lucky_package_icon_shows_while_its_activity_is_open_and_asks_for_the_package()
    {
        using (var run = new GameRun(scenario: "reward.json"))
        {
            run.EnterWorld();
            run.Click(Icons + "NewSeverActivityIcon");
            run.RunFor(0.5);   // the icon's Start, on the panel's first opening, hides it unless its activity is open
            // Checked after the fixed wait above rather than with RunUntil, because the icon is
            // present from the panel's opening and only its Start decides whether it stays.
            Assert.True(Shown(Icons + "NewSeverActivityIcon/Child/luckyPackageIcon"), run.Screen);
            run.Click(Icons + "NewSeverActivityIcon/Child/luckyPackageIcon");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 48 C2SActivity {lucklybag:")), run.ServerLog);
        }
    }

    [Fact]
    public void The_robbery_notice_icon_lists_who_robbed_the_cart_and_closing_the_list_clears_it()
    {
        using (var run = new GameRun(scenario: "intercept.json"))
        {
            run.EnterWorld();
            // The count badge shows the single notice from intercept.json.
            Assert.True(run.RunUntil(() => run.Screen.Contains(Icons + "InterceptMsgIcon/Count: 1")), run.Screen);
            run.Click(Icons + "InterceptMsgIcon");
            // The first message row names both the robber and the robbed.
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/EscortInterceptMsgUI/Messages/Msg0: 花无缺(孙飞)")), run.Screen);
            run.Click("UIRoot/EscortInterceptMsgUI/Close");
            // Both the window and the icon are checked with no wait: closing the list hides the
            // window and clears the notices, so the icon hides at once.
            Assert.False(Shown("UIRoot/EscortInterceptMsgUI"));
            Assert.False(Shown(Icons + "InterceptMsgIcon"));
        }
    }
}
