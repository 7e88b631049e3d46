/*
 * Integration tests that drive the game through GameRun sessions loaded from scenario files and
 * check two outputs: the text of the shown UI (run.Screen) and the lines of client–server traffic
 * (run.ServerLog). Go is the usual way in. It enters the world, sets the server clock to an hour
 * when the wanted activity is open, opens the daily activity window, clicks that activity's row
 * and presses LetsGo, then hands the still-open run to the test's using block. Some windows are
 * opened directly instead: from a HUD button or a static ShowUI call. Requests covers jobs that
 * have no window class; it calls MainPlayer methods in one session and returns the finished log
 * for the asserts. Several tests read or set the singletons MainPlayer.Instance and
 * ActivityData.Instance, so what a test asserts depends on the state the current run has put
 * there.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Guild and activity jobs from the player's start (scenario activities.json), most entered from the daily activity
// window at their hour: the world boss's blood HUD and its damage ranks (window 43), the warlords' fields (64), their
// result (66) and ranks (65), the activity degree and its award (99), the offline arena's ranks (41) and a won fight's
// award (38), riding alone (26),
// the maze (42), the king defence shop (39), the territory war's result (82), escort and forage (74), the palace
// treasure's bottle game (63); the requests of the jobs whose windows have no class (guild management, fete, tree,
// online arena, boat arrows, online hook) going out with their values.
public class ActivityWindowTests
{
    /// <summary>Enters the world at the given hour and goes to the activity of the daily activity window.</summary>
    internal static GameRun Go(string activity, int hour, int minute, string scenario = "activities.json")
    {
        // The run is created before the try block so the catch can dispose it if any later step
        // throws; when Go succeeds, the caller owns the run and disposes it.
        var run = new GameRun(scenario: scenario);
        try
        {
            // The world must be entered first: the HUD button and the activity window clicked
            // below only exist once the player is in the world.
            run.EnterWorld();
            // The clock is set after entering, so it comes after the time the role list sets. For
            // example, Go("世界首领", 20, 5) moves the server clock to today's 20:05:00 local time,
            // converted to Unix seconds by ServerClock.
            ActivityJobTests.ServerClock(hour, minute);
            run.Click("UIRoot/Mianface/ButtonActivity");
            // This is a lambda rather than a single lookup because the window builds its rows
            // after the click. A match is a label named Name whose text is the activity's name and
            // whose parent is a row clone. FirstOrDefault gives null while no such row exists,
            // which is what the wait below tests.
            Func<UILabel> row = () => UnityEngine.Object.FindObjectsOfType<UILabel>().FirstOrDefault(l => l.name == "Name" && l.text == activity && l.transform.parent.name == "Item(Clone)");
            // If the row never appears, the failure is a TimeoutException carrying the screen
            // text, so the message shows what the window listed instead. The catch below still
            // disposes the run.
            if (!run.RunUntil(() => row() != null))
                throw new TimeoutException(run.Screen);
            // The row is looked up again instead of being kept from the wait. On this path row()
            // has just returned non-null.
            UILabel label = row();
            // The click goes to the row object (the label's parent), not to the label, because
            // that is the object the existing helper in the activity job tests clicks too.
            UICamera.SimulateClick(label.transform.parent.gameObject);
            // LetsGo on the detail panel of the selected row sends the enter request. What happens
            // next (a level load, a window) is left to each test to wait for.
            run.Click("UIRoot/ActivitysUI/PerActivity/Content/LetsGo");
            return run;
        }
        catch { run.Dispose(); throw; }
    }

    [Fact]
    public void The_world_boss_HUD_shows_the_servers_blood_and_score_and_the_record_button_its_ranks()
    {
        // 20:05 falls within the world boss hour, so the row's LetsGo leads to the boss map
        // checked next.
        using (var run = Go("世界首领", 20, 5))
        {
            Assert.True(run.Level("worldboss01"), run.Screen);
            // Reads the server's blood values as "current/max": 7500 of 10000 in this scenario.
            Assert.True(run.RunUntil(() => run.Screen.Contains("WorldBossBloodNumLbl: 7500/10000")), run.Screen);
            Assert.Contains("WorldBossScoreLbl: 我的战绩：320", run.Screen);
            run.Click("UIRoot/Mianface/BtnRecord");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("world_boss: {query_rank:")), run.ServerLog);
            Assert.True(run.RunUntil(() => run.Screen.Contains("WorldBossChartsUI/Items/ItemTemplate(Clone)/Name: 燕南天")), run.Screen);
            Assert.Contains("WorldBossChartsUI/Items/ItemTemplate(Clone)#2/Score: 320", run.Screen);      // the player's own row, second
            // The panel's Transform and its x are taken before the click, so the later check
            // measures the slide from where the panel really stood.
            Transform panel = GameObject.Find("UIRoot/Mianface/WorldBossMoveObject").transform;
            float x = panel.localPosition.x;
            run.Click("UIRoot/Mianface/WorldBossButton");       // the blood panel slides aside
            // The comparison uses exact float equality, so the wait only passes once the panel has
            // come to rest exactly 360 units to the left of the saved x. The position is printed
            // if it never does.
            Assert.True(run.RunUntil(() => panel.localPosition.x == x - 360f), panel.localPosition.ToString());
        }
    }

    [Fact]
    public void The_warlords_window_shows_the_bands_fields_and_a_pressed_field_is_entered()
    {
        // 21:05 is inside the warlords' hours used by the scenario.
        using (var run = Go("群雄逐鹿", 21, 5))
        {
            Assert.True(run.RunUntil(() => run.Screen.Contains("HeroFight/Field1/MapName: 汜水关")), run.Screen + run.ServerLog);
            // Opening the window must already have asked the server for the fields, so this is
            // checked without a wait once the field names are on screen.
            Assert.Contains("C->S pid 48 C2SActivity {warlords: {open_act_req:", run.ServerLog);
            run.Click("UIRoot/HeroFight/Field1");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("enter_req: {refid: 303}")), run.ServerLog);
            Assert.True(run.Level("warlord01"), run.Screen);
            // The camp comes from entering the field. The result-window test further down changes
            // this same value by hand.
            Assert.Equal(1, ActivityData.Instance.WarlordCamp);
        }
    }

    [Fact]
    public void A_warlords_battle_ends_with_its_award_the_rank_button_lists_the_ranks_and_confirm_leaves()
    {
        using (var run = Go("群雄逐鹿", 21, 5))
        {
            Assert.True(run.RunUntil(() => run.Screen.Contains("HeroFight/Field2/MapName:")), run.Screen + run.ServerLog);
            run.Click("UIRoot/HeroFight/Field2");        // the server ends this field's battle at once, won, the player second
            // Exp +1200 only appears once the server's end-of-battle message has opened the award
            // window.
            Assert.True(run.RunUntil(() => run.Screen.Contains("WarlordAward/Award/Exp: +1200")), run.Screen + run.ServerLog);
            Assert.Contains("WarlordAward/RankAward/Money: +1000", run.Screen);
            run.Click("UIRoot/WarlordAward/Rank");
            Assert.True(run.RunUntil(() => run.Screen.Contains("WarlordRank/Items/ItemTemplate(Clone)#2/Name: 夏侯超")), run.Screen + run.ServerLog);
            // The camp text is looked up through ErrorCodes.GetText rather than written out, so
            // the test follows the text table.
            Assert.Contains("ItemTemplate(Clone)/Camp: " + ErrorCodes.GetText(ErrorCodes.WARLORD_DONGZHUO), run.Screen);
            run.Click("UIRoot/WarlordRank/Close");      // back to the result
            Assert.True(run.RunUntil(() => run.Screen.Contains("WarlordAward/Award/Exp:")), run.Screen);
            run.Click("UIRoot/WarlordAward/Confirm");
            // Confirm leaves the dungeon: the request goes out as World pid 8 exit_dungeon.
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 8 World {exit_dungeon:")), run.ServerLog);
        }
    }

    [Fact]
    public void The_kept_warlords_result_reopened_for_the_other_camp_dims_only_that_camps_icon()
    {
        using (var run = Go("群雄逐鹿", 21, 5))
        {
            Assert.True(run.RunUntil(() => run.Screen.Contains("HeroFight/Field2/MapName:")), run.Screen + run.ServerLog);
            // Field2 ends the battle at once, as in the test above, which makes the kept result
            // window available right away.
            run.Click("UIRoot/HeroFight/Field2");        // camp 1: the ZhuHou icon is dimmed
            Assert.True(run.RunUntil(() => run.Screen.Contains("WarlordAward/Award/Exp: +1200")), run.Screen + run.ServerLog);
            run.Click("UIRoot/WarlordAward/Rank");
            Assert.True(run.RunUntil(() => run.Screen.Contains("WarlordRank/Items/ItemTemplate(Clone)#2/Name:")), run.Screen + run.ServerLog);
            ActivityData.Instance.WarlordCamp = 0;      // as a later battle's enter_resp puts the player in the other camp
            run.Click("UIRoot/WarlordRank/Close");      // the kept result window opens again
            Assert.True(run.RunUntil(() => run.Screen.Contains("WarlordAward/Award/Exp:")), run.Screen);
            WarlordAward award = UnityEngine.Object.FindObjectOfType<WarlordAward>();
            // With the camp now 0, the DongZhuo icon is shown at half alpha while the ZhuHou icon
            // stays at full alpha 1, which is the reverse of camp 1.
            Assert.Equal(0.5f, award.DongZhuoIcon.color.a);
            Assert.Equal(1f, award.ZhuHouIcon.color.a);
        }
    }

    [Fact]
    public void The_activity_degree_window_shows_the_active_value_and_claims_its_award()
    {
        // A fresh run without Go: this window is reached from the HUD, not from the daily activity
        // list.
        using (var run = new GameRun(scenario: "activities.json"))
        {
            run.EnterWorld();        // the server counts 5 of option 0 today (10 a time): 50, the award tier
            // The window is opened only after the server's count has reached the player data.
            // Opened earlier, it could show an older value instead of 50.
            Assert.True(run.RunUntil(() => MainPlayer.Instance.active_data[0] == 5), run.ServerLog);
            ActivityDegreeUI.ShowUI();       // the HUD's DegreeIcon does this
            Assert.True(run.RunUntil(() => run.Screen.Contains("ActivityDegreeUI/Value: 50")), run.Screen);
            Assert.Contains("Options/OptionTemplate(Clone)/Label: 消耗{0}元宝 5/5", run.Screen);      // named by its kind, 0
            Assert.Contains("Tier2: 50 | 铜钱 1000 | 经验 500 | 小还丹x5", run.Screen);
            // Receive is pressed only after the value shows 50, the award tier listed on Tier2.
            run.Click("UIRoot/ActivityDegreeUI/Receive");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 21 Misc {request_active_reward:")), run.ServerLog);
            Assert.True(run.RunUntil(() => run.Screen.Contains("Tier2: 50 已领取")), run.Screen);
            // After the claim the window hides its Receive button, so a second claim cannot be
            // sent from it.
            Assert.False(UnityEngine.Object.FindObjectOfType<ActivityDegreeUI>().ReceiveButton.activeSelf);
        }
    }

    [Fact]
    public void The_arena_rank_button_lists_the_servers_top_ranks()
    {
        // 10:00 opens the offline arena in this scenario.
        using (var run = Go("竞技场", 10, 0))
        {
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/OfflineArena/Self/Rank: 120")), run.Screen + run.ServerLog);
            run.Click("UIRoot/OfflineArena/Rank");
            Assert.True(run.RunUntil(() => run.Screen.Contains("OfflineArenaRank/Ranks/RankTemplate(Clone)#2/Name: 怜星")), run.Screen + run.ServerLog);
            Assert.Contains("OfflineArenaRank/Ranks/RankTemplate(Clone)/FightValue: 52000", run.Screen);
        }
    }

    [Fact]
    public void A_won_arena_fight_shows_its_award()
    {
        using (var run = Go("竞技场", 10, 0))
        {
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/OfflineArena/Match0/Name: 燕南天")), run.Screen + run.ServerLog);
            run.Click("UIRoot/OfflineArena/Match0");
            // The fight is confirmed through the common message box: its button1 must exist before
            // it is clicked.
            Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/CommonMsgBox/Panel/button1") != null), run.Screen);
            run.Click("UIRoot/CommonMsgBox/Panel/button1");
            Assert.True(run.Level("arena01"), run.Screen + run.ServerLog);
            Assert.True(run.RunUntil(() => run.Screen.Contains("BattleFieldResult/Exp: 1000")), run.Screen);
            Assert.Contains("BattleFieldResult/Money: 400", run.Screen);
            Assert.True(GameObject.Find("UIRoot/BattleFieldResult/Win"));
            Assert.False(GameObject.Find("UIRoot/BattleFieldResult/Fail"));
            // Leaving through the HUD button also raises a message box, and its button1 is pressed
            // on the next line.
            run.Click("UIRoot/Mianface/ButtonExitDungeon");     // left through the HUD: back in the city, the arena window again
            run.Click("UIRoot/CommonMsgBox/Panel/button1");
            Assert.True(run.Level("city01"), run.Screen + run.ServerLog);
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/OfflineArena/Match0/Name: 燕南天")), run.Screen);
            // The result window must not be shown after the return to the city, only the arena
            // window.
            Assert.DoesNotContain("BattleFieldResult/", run.Screen);
        }
    }

    [Fact]
    public void Riding_alone_shows_the_own_rank_and_the_rank_page_the_servers_ranks()
    {
        // 12:30 lies in riding alone's hours in the scenario.
        using (var run = Go("千里走单骑", 12, 30))
        {
            Assert.True(run.RunUntil(() => run.Screen.Contains("RidingAlone/InfoView/Rank: 7")), run.Screen + run.ServerLog);
            // The info page asks for the player's own rank in mode 0 on opening. The rank page
            // test at the end switches it to mode 1.
            Assert.Contains("riding_alone: {query_self: {type: 0}}", run.ServerLog);
            run.Click("UIRoot/RidingAlone/InfoView/RankButton");
            Assert.True(run.RunUntil(() => run.Screen.Contains("RankPannel/Grid/Template(Clone)/Name: 关羽")), run.Screen + run.ServerLog);
            Assert.Contains("Template(Clone)/ChallengeTime:", run.Screen);
            // Once the rank page is open, the info view's Rank label is no longer found by
            // GameObject.Find.
            Assert.False(GameObject.Find("UIRoot/RidingAlone/InfoView/Rank"));
        }
    }

    [Fact]
    public void The_maze_die_asks_the_server_and_the_marker_walks_its_step()
    {
        // 10:30 lies in the maze's hours.
        using (var run = Go("迷宫寻宝", 10, 30))
        {
            Assert.True(run.RunUntil(() => run.Screen.Contains("MAZEUI/FreeTimes:")), run.Screen + run.ServerLog);
            Assert.True(GameObject.Find("UIRoot/MAZEUI/Item0/Mark"));       // the player's cell
            run.Click("UIRoot/MAZEUI/Item2");
            Assert.Contains("MAZEUI/Tips/Label: 经验x300 | 铜钱x150", run.Screen);     // the pressed cell's tip
            // The die's effect arrives as a second child under Die, so a childCount of 2 means it
            // is in place before the half second of idling below.
            Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/MAZEUI/Die").transform.childCount == 2));      // the die's effect is in
            run.RunFor(0.5);
            Assert.DoesNotContain("MAZEUI/Reward:", run.Screen);         // the die stands still until it is rolled
            run.Click("UIRoot/MAZEUI/Die/Button");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("mazefindgem: {request:")), run.ServerLog);
            Assert.True(run.RunUntil(() => run.Screen.Contains("MAZEUI/Reward: 获得: 经验x400、铜钱x200")), run.Screen);
            // After the roll the marker is on Item3 and no longer on Item0: the step taken by the
            // server's reply.
            Assert.True(GameObject.Find("UIRoot/MAZEUI/Item3/Mark"));
            Assert.False(GameObject.Find("UIRoot/MAZEUI/Item0/Mark"));
            run.Click("UIRoot/MAZEUI/Close");
            Assert.Null(GameObject.Find("UIRoot/MAZEUI"));        // GameObject.Find finds active objects only
        }
    }

    [Fact]
    public void The_king_defence_shop_lists_its_items_and_a_pressed_one_is_bought_and_cools_down()
    {
        // The shop is opened from its HUD button, so no activity hour or Go is needed.
        using (var run = new GameRun(scenario: "activities.json"))
        {
            run.EnterWorld();
            run.Click("UIRoot/Mianface/Buttons/OnEnterKingDefenceShop");
            Assert.True(run.RunUntil(() => run.Screen.Contains("KingDefenceShop/Items/ItemTemplate(Clone)/Name: 小还丹")), run.Screen);
            Assert.Contains("ItemTemplate(Clone)/Money: 20", run.Screen);
            run.Click("UIRoot/KingDefenceShop/Items/ItemTemplate(Clone)");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("king_defence: {use_item: {index: 0}}")), run.ServerLog);
            Assert.True(run.RunUntil(() => run.Screen.Contains("ItemTemplate(Clone)/Time:")), run.Screen);
            run.Click("UIRoot/KingDefenceShop/Items/ItemTemplate(Clone)");      // cooling down: not bought again
            run.RunFor(0.5);
            // Counting log lines that contain use_item shows that the second press, made during
            // the cooldown, sent nothing.
            Assert.Single(run.ServerLog.Split('\n').Where(l => l.Contains("use_item")));
        }
    }

    [Fact]
    public void The_territory_war_result_shows_its_four_awards_and_its_requests_go_out()
    {
        using (var run = new GameRun(scenario: "activities.json"))
        {
            run.EnterWorld();
            // No window of the first commit holds the territory list: entering and the daily award stay public calls.
            MainPlayer.Instance.GetGroupTerritoryAward();
            // Refid 307 is the value the enter request below must carry.
            MainPlayer.Instance.EnterGroupTerritory(307);
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("group_territory: {enter_req: {refid: 307}}")), run.ServerLog);
            Assert.Contains("group_territory: {award_req:", run.ServerLog);
            Assert.True(run.Level("territory01"), run.Screen);
            Assert.True(run.RunUntil(() => run.Screen.Contains("TerritoryResult/DungeonAward/Award/Money: 300")), run.Screen);
            // The screen is read once, so the three following checks all test the same snapshot of
            // the result window.
            string screen = run.Screen;
            // As with the warlord camps, the no-rank prompt is taken from ErrorCodes rather than
            // written as a literal.
            Assert.Contains("TerritoryResult/RankAward/Prompt: " + ErrorCodes.GetText(ErrorCodes.GROUP_TERRITORY_RESULT_NO_RANK), screen);
            Assert.Contains("TerritoryResult/GroupAward/Award/Exp: 800", screen);
            Assert.Contains("TerritoryResult/GroupLeaderAward/Award/Money: 1000", screen);
            run.Click("UIRoot/TerritoryResult/Confirm");
            Assert.True(run.RunUntil(() => !run.Screen.Contains("TerritoryResult/")), run.Screen);
        }
    }

    [Fact]
    public void Escort_refreshes_the_road_picks_the_servers_cart_and_starts()
    {
        // 16:30 lies in the escort's hours. The activity notice test in the activity job tests
        // uses the same time.
        using (var run = Go("押运粮草", 16, 30))
        {
            Assert.True(run.RunUntil(() => run.Screen.Contains("EscortForageUI/CanEscort:")), run.Screen + run.ServerLog);
            run.Click("UIRoot/EscortForageUI/RefreshPlayer");       // the carts on the road: the list to rob, asked for the player
            // The refresh asks the server to intercept with index 1001. The reply's cart is then
            // drawn on the road as npc_2005.
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("provender: {intercept_req: {index: 1001}}")), run.ServerLog);
            Assert.True(run.RunUntil(() => run.Screen.Contains("EscortForageUI/Road/npc_2005/PlayerName: 花无缺")), run.Screen);     // the cart on the road
            run.Click("UIRoot/EscortForageUI/Escort");
            Assert.True(run.RunUntil(() => run.Screen.Contains("SelectCar/Horses/Horse4/Name: [ff8200]金马车")), run.Screen);
            run.Click("UIRoot/EscortForageUI/SelectCar/Refresh");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("provender: {refresh_req:")), run.ServerLog);
            // The roulette has stopped once ActivityData reports a selected horse and Horse2
            // carries the border, the cart the server chose. Only then is Start pressed.
            Assert.True(run.RunUntil(() => ActivityData.Instance.IsSelectedHorse && GameObject.Find("UIRoot/EscortForageUI/SelectCar/Horses/Horse2/Border")), run.Screen);   // the roulette stops on the server's cart
            run.Click("UIRoot/EscortForageUI/SelectCar/Start");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("provender: {escort_req:")), run.ServerLog);
        }
    }

    [Fact]
    public void The_palace_treasure_opens_the_bottle_game_when_the_server_sets_its_countdown()
    {
        // 18:10 lies in the palace treasure's hours. The bottle game test in the activity data
        // tests enters the same way.
        using (var run = Go("皇宫夺宝", 18, 10))
        {
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("palace_treasure: {enter_dungeon:")), run.ServerLog);
            Assert.True(run.RunUntil(() => run.Screen.Contains("SlideBottleUI/Game/Cd: ")), run.Screen + run.ServerLog);
            Assert.Contains("SlideBottleUI/Game/SlideText: 滑动罐子获得奖励", run.Screen);
            // Before any slide the Result object is not found, so only the game side of the window
            // is shown.
            Assert.False(GameObject.Find("UIRoot/SlideBottleUI/Result"));
        }
    }

    // Jobs whose windows no file of the first commit holds a class for: their requests stay public calls.

    /// <summary>Enters the world, makes the calls and gives the server's log once the last request is in.</summary>
    static string Requests(Action calls, string last)
    {
        // The log string is read before the using block disposes the run, so the returned text
        // outlives the session.
        using (var run = new GameRun(scenario: "activities.json"))
        {
            run.EnterWorld();
            calls();
            // Only the text of the last request is waited on. The callers' asserts for the earlier
            // requests then read the same returned log. The second argument, 3, is the limit
            // passed to RunUntil.
            Assert.True(run.RunUntil(() => run.ServerLog.Contains(last), 3), run.ServerLog);
            return run.ServerLog;
        }
    }

    [Fact]
    public void Guild_management_requests_go_out_with_their_values()
    {
        MainPlayer p = null;
        string log = Requests(() =>
        {
            p = MainPlayer.Instance;
            p.CreateGroup("金钱帮", "千秋万载");
            p.GetGroupRequestList();
            // The method name is kept as it stands. The log line below shows this call sending sn
            // 2002 with result_flag True.
            p.HandleGroupReuqest(2002, true);
            p.UpgradeGroup();
            p.GroupContributeMoney(500);
            p.GroupKickMember(2003);
            p.GroupChangeNoice("一统江湖");
            p.GroupAppointment(2004, 2);
            p.ReceiveGroupWalfare();
            // This is the last call, so its open_act text is what Requests waits for.
            p.OpenGroupActivity(26);
        }, "C->S pid 51 Group {open_act");
        Assert.Contains("C->S pid 51 Group {create_group: {name: \"金钱帮\", notice: \"千秋万载\"}}", log);
        Assert.Contains("C->S pid 51 Group {request_list:", log);
        Assert.Contains("C->S pid 51 Group {request_result: {sn: 2002, result_flag: True}}", log);
        Assert.Contains("C->S pid 51 Group {levelup:", log);
        Assert.Contains("C->S pid 51 Group {contribution_value: {type: Normal, money: 500}}", log);
        Assert.Contains("C->S pid 51 Group {kick_member: {sn: 2003}}", log);
        Assert.Contains("C->S pid 51 Group {set_group_notice: {notice: \"一统江湖\"}}", log);
        Assert.Contains("C->S pid 51 Group {set_member_type: {type: 2, player_sn: 2004}}", log);
        Assert.Contains("C->S pid 51 Group {group_weal: {}}", log);
        Assert.Contains("C->S pid 51 Group {open_act: {index: 26}}", log);
    }

    [Fact]
    public void Guild_fete_requests_go_out_with_their_values()
    {
        string log = Requests(() =>
        {
            MainPlayer.Instance.GroupFeteDataReq();
            MainPlayer.Instance.GroupFeteBeginFete(1);
            MainPlayer.Instance.GroupFeteGetBlessing();
        }, "group_fete: {wish_req:");
        Assert.Contains("C->S pid 48 C2SActivity {group_fete: {click_fete_req:", log);
        Assert.Contains("C->S pid 48 C2SActivity {group_fete: {begin_fete_req: {index: 1}}}", log);
        Assert.Contains("C->S pid 48 C2SActivity {group_fete: {wish_req: {index: 1}}}", log);     // the fete just done counted
    }

    [Fact]
    public void Guild_tree_requests_go_out()
    {
        string log = Requests(() =>
        {
            MainPlayer.Instance.GroupTreeWater();
            MainPlayer.Instance.GroupTreeHarvest();
            MainPlayer.Instance.GroupTreeAmountHarvest();
        }, "group_tree: {subid: 4}");
        Assert.Contains("C->S pid 48 C2SActivity {group_tree: {subid: 2}}", log);
        Assert.Contains("C->S pid 48 C2SActivity {group_tree: {subid: 3}}", log);
    }

    [Fact]
    public void Online_arena_match_requests_go_out()
    {
        string log = Requests(() =>
        {
            MainPlayer.Instance.StartBattleFieldMatch();
            MainPlayer.Instance.CancelBattleFieldMatch();
        }, "{online_arena_cancel_match:");
        // The start request is checked only after the cancel request, which came last, is already
        // in the log.
        Assert.Contains("C->S pid 48 C2SActivity {online_arena_start_match:", log);
    }

    [Fact]
    public void Boat_arrow_start_and_exchange_go_out_with_their_values()
    {
        string log = Requests(() =>
        {
            MainPlayer.Instance.StartBorrowArrow();
            // The log line below must show the enum by name, amount, and the score 120 passed
            // here.
            MainPlayer.Instance.ExchangeArrow(120, Proto.C2SActivity.BoatArrow.ScoreToMoney.Type.amount);
        }, "boat_arrow: {score_money_req:");
        Assert.Contains("C->S pid 48 C2SActivity {boat_arrow: {begin_req:", log);
        Assert.Contains("score_money_req: {type: amount, score: 120}", log);
    }

    [Fact]
    public void The_online_hook_request_goes_out()
    {
        string log = Requests(() => MainPlayer.Instance.RequestOnlineHook(), "C->S pid 48 C2SActivity {online_hook:");
        // Only one pid 48 line may be in the log: entering the world sends no other activity
        // request in this scenario.
        Assert.Single(log.Split('\n').Where(l => l.StartsWith("C->S pid 48")));
    }

    [Fact]
    public void Escort_carts_that_came_while_the_window_was_closed_are_drawn_once_when_it_opens_again()
    {
        // Go is called with its class name here, the same helper the other tests use.
        using (var run = ActivityWindowTests.Go("押运粮草", 16, 30))
        {
            Assert.True(run.RunUntil(() => run.Screen.Contains("EscortForageUI/CanEscort:")), run.Screen + run.ServerLog);
            run.Click("UIRoot/EscortForageUI/RefreshPlayer");
            // The window is closed right after RefreshPlayer, so the server's carts arrive while
            // it is closed.
            run.Click("UIRoot/EscortForageUI/Close");       // the road's carts come while the window is closed
            // Waiting on ActivityData's count shows that the carts were stored even though no
            // window was open to draw them.
            Assert.True(run.RunUntil(() => ActivityData.Instance.GetProvCount() > 0), run.ServerLog);
            EscortForageUI.ShowUI();
            Assert.True(run.RunUntil(() => run.Screen.Contains("EscortForageUI/Road/npc_2005/PlayerName: 花无缺")), run.Screen);
            run.RunFor(0.5);
            // "#2" would mark a second object at the same path, so its absence shows the cart was
            // drawn once after reopening.
            Assert.DoesNotContain("EscortForageUI/Road/npc_2005#2", run.Screen);
        }
    }

    [Fact]
    public void Closing_the_arena_rank_window_asks_for_the_arena_info_once()
    {
        using (var run = ActivityWindowTests.Go("竞技场", 10, 0))
        {
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/OfflineArena/Self/Rank: 120")), run.Screen + run.ServerLog);
            run.Click("UIRoot/OfflineArena/Rank");
            Assert.True(run.RunUntil(() => run.Screen.Contains("OfflineArenaRank/Ranks/RankTemplate(Clone)#2/Name: 怜星")), run.Screen + run.ServerLog);
            // Earlier request_info sends are counted first, so the check below only counts the one
            // sent on closing.
            int before = run.Sent("offline_arena: {request_info");
            run.Click("UIRoot/OfflineArenaRank/Close");
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/OfflineArena/Self/Rank: 120")), run.Screen + run.ServerLog);
            run.RunFor(0.5);
            // Exactly one more request after half a second of idling: closing asked once and
            // nothing asked again later.
            Assert.Equal(before + 1, run.Sent("offline_arena: {request_info"));
        }
    }

    /// <summary>
    /// Reads a checkbox's state by scene path. GameObject.Find gives null for an object that is
    /// missing or inactive, so the call on its result then fails the test with an exception rather
    /// than with false.
    /// </summary>
    static bool Checked(string path) { return GameObject.Find(path).GetComponent<UICheckbox>().isChecked; }

    [Fact]
    public void Riding_alones_rank_page_checks_the_mode_chosen_on_the_info_page()
    {
        using (var run = ActivityWindowTests.Go("千里走单骑", 12, 30))
        {
            Assert.True(run.RunUntil(() => run.Screen.Contains("RidingAlone/InfoView/Rank: 7")), run.Screen + run.ServerLog);
            // Pressing Difficult on the info page asks again in mode 1, and the next line waits
            // for that request.
            run.Click("UIRoot/RidingAlone/InfoView/Difficult");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("riding_alone: {query_self: {type: 1}}")), run.ServerLog);
            run.Click("UIRoot/RidingAlone/InfoView/RankButton");
            Assert.True(run.RunUntil(() => GameRun.Shown("UIRoot/RidingAlone/RankView")), run.Screen);
            // The rank page opens with the same mode checked: Difficult on and Simple off.
            Assert.True(Checked("UIRoot/RidingAlone/RankView/Difficult"));
            Assert.False(Checked("UIRoot/RidingAlone/RankView/Simple"));
            // The info page's second box stays checked after the rank page opens.
            Assert.True(RidingAlone.Instance.CheckBoxs[1].isChecked);      // the info page's box stays with it
        }
    }
}
