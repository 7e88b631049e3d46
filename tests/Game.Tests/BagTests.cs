/*
 * Each test builds a fresh GameRun on bag.json through Open, which enters the world, waits until
 * the scenario's items are in MainPlayer.Instance.Bag, and then clicks a HUD function button and
 * waits for its window. The tests drive the window with clicks, keeping clicks apart with pauses
 * so that separate clicks are not joined into double clicks. They then check three places: the
 * request lines in the server log, the player's Bag and Equip slots after the server's reply, and
 * the screen text.
 */
using System;
using UnityEngine;
using Xunit;

// The bag and the equipment, from the HUD's bag button (FuncUI -> window 2 MianPlayerProperty): the items the
// server put in the bag (scenario bag.json: 5 pills at 0, the warrior's sword at 3, the archer's bow at 4, 3 hides
// at 6; the role has done the equip guide, flag 2, whose steps would close the bag), using one, sorting, putting the
// sword on and taking it off, with the server's replies.
public class BagTests
{
    /// <summary>
    /// Path of the bag panel inside the property window; Cell and the tab test build their paths on
    /// it.
    /// </summary>
    const string Bag = "UIRoot/MianPlayerProperty/Bag";

    /// <summary>In the world with the scenario's items, the bag opened from the HUD.</summary>
    static GameRun OpenBag() { return Open("Bag", Bag); }

    /// <summary>In the world with the scenario's items, the window a HUD function button opens.</summary>
    static GameRun Open(string button, string window)
    {
        // If setup fails here, the caller's using never receives the run, so every failure path
        // below disposes it before throwing.
        var run = new GameRun(scenario: "bag.json");
        try { Enter(run); } catch { run.Dispose(); throw; }
        // The function buttons can appear after the world is entered, so this wait has a limit of
        // 5, and its error carries the server log.
        if (!run.RunUntil(() => GameObject.Find("UIRoot/FuncUI/leftgrid/" + button) != null, 5)) { run.Dispose(); throw new TimeoutException("no " + button + "\n" + run.ServerLog); }
        run.Click("UIRoot/FuncUI/leftgrid/" + button);
        // Open passes a path inside a window (the forge passes its EquipName label), so this wait
        // also covers the window's first contents being filled.
        if (!run.RunUntil(() => GameObject.Find(window) != null)) { run.Dispose(); throw new TimeoutException("no " + window + "\n" + run.Screen); }
        return run;
    }

    static void Enter(GameRun run)
    {
        run.EnterWorld();
        // Slot 6 holds the hides, the highest slot the scenario fills, so waiting on it means the
        // bag contents from the server have arrived.
        if (!run.RunUntil(() => MainPlayer.Instance.Bag[6] != null))
            throw new TimeoutException("not in the world with the items\n" + run.ServerLog);
    }

    /// <summary>
    /// This uses the child order under ItemIcons as the bag slot index, so Cell(3) is the icon of
    /// Bag[3].
    /// </summary>
    static GameObject Cell(int index) { return GameObject.Find(Bag + "/ItemIcons").transform.GetChild(index).gameObject; }

    /// <summary>
    /// Returns the label text as shown, so the tests compare against strings such as "5".
    /// </summary>
    static string Count(int index) { return Cell(index).transform.Find("Count").GetComponent<UILabel>().text; }

    /// <summary>Two clicks at once, a while after any click before (which would make the first a double click too).</summary>
    internal static void DoubleClick(GameRun run, GameObject go)
    {
        run.RunFor(0.4);
        UICamera.SimulateClick(go);
        UICamera.SimulateClick(go);
        // The trailing pause lets the double click's handling run before the caller checks
        // anything.
        run.RunFor(0.2);
    }

    [Fact]
    public void The_bag_shows_the_items_and_a_used_pill_goes_down_by_the_servers_count()
    {
        using (var run = OpenBag())
        {
            Assert.Equal("5", Count(0));
            Assert.Equal("3", Count(6));
            // 4/40 counts the occupied slots 0, 3, 4 and 6 against the bag's size.
            Assert.Contains("Bag/BagSize: 4/40", run.Screen);
            DoubleClick(run, Cell(0));
            // The count falls from 5 to 4 only when the server answers, so the test waits for it
            // instead of expecting it right after the click.
            Assert.True(run.RunUntil(() => Count(0) == "4"), run.ServerLog);
            Assert.True(run.ServerLog.Contains("C->S pid 33 C2SItem {subid: 7, use_item: {index: 0, quest_index: -1}}"), run.ServerLog);
            Assert.Equal(4, MainPlayer.Instance.Bag[0].count);
        }
    }

    [Fact]
    public void The_title_tab_hides_the_equipment_and_the_bag_tab_shows_them_again()
    {
        using (var run = OpenBag())
        {
            // The short pause lets the window finish opening before the tab is switched.
            run.RunFor(0.2);
            run.Click("UIRoot/MianPlayerProperty/Tabs/TitleUI");
            // The tab deactivates the panels, and GameObject.Find then returns null for them.
            Assert.Null(GameObject.Find("UIRoot/MianPlayerProperty/Equip"));
            Assert.Null(GameObject.Find(Bag));
            run.Click("UIRoot/MianPlayerProperty/Tabs/BagUI");
            Assert.NotNull(GameObject.Find("UIRoot/MianPlayerProperty/Equip"));
            Assert.NotNull(GameObject.Find(Bag));
        }
    }

    [Fact]
    public void A_hide_shows_an_item_tip_and_cannot_be_used()
    {
        using (var run = OpenBag())
        {
            // The hides are a material: a double click sends no use_item, and their count stays at
            // 3.
            DoubleClick(run, Cell(6));
            run.RunFor(0.5);
            Assert.DoesNotContain("use_item", run.ServerLog);
            Assert.Equal("3", Count(6));
            // A single click on the same cell opens the item tip, with a limit of 5 for it to
            // show.
            UICamera.SimulateClick(Cell(6));
            Assert.True(run.RunUntil(() => run.Screen.Contains("ItemTip/TipPanel/Name: 狼皮"), 5), run.Screen);
        }
    }

    [Fact]
    public void Quick_sell_sends_the_chosen_items_and_the_server_takes_them_for_money()
    {
        using (var run = OpenBag())
        {
            run.Click(Bag + "/SellBtn");
            Assert.True(GameObject.Find("UIRoot/MianPlayerProperty/QuickSell") != null);
            // In quick-sell mode a double click marks the cell for sale, which is why the request
            // lists index [6].
            DoubleClick(run, Cell(6));
            run.Click("UIRoot/MianPlayerProperty/QuickSell/Sell");
            Assert.True(run.RunUntil(() => MainPlayer.Instance.Bag[6] == null), run.ServerLog);
            Assert.True(run.ServerLog.Contains("C->S pid 33 C2SItem {subid: 15, quicksell_item: {index: [6]}}"), run.ServerLog);
            Assert.True(run.RunUntil(() => run.Screen.Contains("Bag/Money: 503")), run.Screen);
            // Only the marked slot is sold, and the pills at 0 keep their 5.
            Assert.Equal(5, MainPlayer.Instance.Bag[0].count);
        }
    }

    [Fact]
    public void Sorting_sends_the_new_order_and_the_servers_order_is_shown()
    {
        using (var run = OpenBag())
        {
            run.Click(Bag + "/CollationBtn");
            // The server's order moves the hides (5001) from slot 6 to 3 and the sword (1001) from
            // 3 to 1, which leaves slot 6 empty.
            Assert.True(run.RunUntil(() => MainPlayer.Instance.Bag[3] != null && MainPlayer.Instance.Bag[3].refid == 5001), run.ServerLog);
            Assert.True(run.ServerLog.Contains("C->S pid 33 C2SItem {subid: 13, bag_type: 0, collation_bag:"), run.ServerLog);
            Assert.Equal(1001, MainPlayer.Instance.Bag[1].refid);
            Assert.Null(MainPlayer.Instance.Bag[6]);
            Assert.Equal("3", Count(3));
        }
    }

    [Fact]
    public void The_sword_goes_on_and_comes_off_with_the_fight_value()
    {
        using (var run = OpenBag())
        {
            // A double click on the sword in bag slot 3 asks for equip position 9, and the fight
            // value then goes from 100 to 120.
            DoubleClick(run, Cell(3));
            Assert.True(run.RunUntil(() => MainPlayer.Instance.Equip[9] != null), run.ServerLog);
            Assert.True(run.ServerLog.Contains("item_equip: {itemindex: [3], itemposition: [9]}"), run.ServerLog);
            Assert.Null(MainPlayer.Instance.Bag[3]);
            Assert.Equal(1001, MainPlayer.Instance.Equip[9].refid);
            Assert.True(run.RunUntil(() => run.Screen.Contains("Equip/FightValue: 120")), run.Screen);

            // A double click on the filled slot takes the sword off; it comes back at bag slot 1,
            // not at 3.
            DoubleClick(run, GameObject.Find("UIRoot/MianPlayerProperty/Equip/Slots/Equip9"));
            Assert.True(run.RunUntil(() => MainPlayer.Instance.Equip[9] == null), run.ServerLog);
            Assert.True(run.ServerLog.Contains("unequip: {index: 9}"), run.ServerLog);
            Assert.Equal(1001, MainPlayer.Instance.Bag[1].refid);
            Assert.True(run.RunUntil(() => run.Screen.Contains("Equip/FightValue: 100")), run.Screen);
        }
    }

    [Fact]
    public void The_equipment_tip_puts_the_sword_on_and_takes_it_off()
    {
        const string Tip = "UIRoot/EquipTip";
        using (var run = OpenBag())
        {
            // The pause keeps this single click from joining an earlier click as a double.
            run.RunFor(0.4);
            UICamera.SimulateClick(Cell(3));
            Assert.True(run.RunUntil(() => run.Screen.Contains("EquipTip/TipPanel/Name: 新手长刀"), 5), run.Screen);
            run.Click(Tip + "/TipPanel/FuncBtns/Equip");
            Assert.True(run.RunUntil(() => MainPlayer.Instance.Equip[9] != null), run.ServerLog);
            Assert.True(run.ServerLog.Contains("item_equip: {itemindex: [3], itemposition: [9]}"), run.ServerLog);

            run.RunFor(0.4);
            UICamera.SimulateClick(GameObject.Find("UIRoot/MianPlayerProperty/Equip/Slots/Equip9"));
            // On the worn sword the same Equip button of the tip takes it off, so the test waits
            // until the button is shown again.
            Assert.True(run.RunUntil(() => GameRun.Shown(Tip + "/TipPanel/FuncBtns/Equip")), run.Screen);
            run.Click(Tip + "/TipPanel/FuncBtns/Equip");
            Assert.True(run.RunUntil(() => MainPlayer.Instance.Equip[9] == null), run.ServerLog);
            Assert.True(run.ServerLog.Contains("unequip: {index: 9}"), run.ServerLog);
            Assert.Equal(1001, MainPlayer.Instance.Bag[1].refid);
        }
    }

    [Fact]
    public void Another_occupations_weapon_is_not_put_on()
    {
        using (var run = OpenBag())
        {
            // The bow at slot 4 is another occupation's, so no item_equip is sent and both slots
            // stay as they were.
            DoubleClick(run, Cell(4));
            run.RunFor(0.5);
            Assert.DoesNotContain("item_equip", run.ServerLog);
            Assert.Equal(1002, MainPlayer.Instance.Bag[4].refid);
            Assert.Null(MainPlayer.Instance.Equip[9]);
        }
    }

    [Fact]
    public void The_forge_enhances_the_selected_sword_by_a_star_and_its_prompt_goes()
    {
        const string LevelUp = "UIRoot/EquipEnchanceMain/Windows/Enchance";
        using (var run = Open("Equip", LevelUp + "/EquipName"))
        {
            Assert.Contains("Enchance/EquipName: 新手长刀", run.Screen);
            // x1(3) reads as one hide needed and three held; after the star the hides drop to 2.
            Assert.Contains("Enchance/NeedItem: 狼皮x1(3)", run.Screen);
            run.Click(LevelUp + "/LevelUpBtn");
            Assert.True(run.RunUntil(() => MainPlayer.Instance.Bag[3].stars == 1), run.ServerLog);
            Assert.True(run.ServerLog.Contains("C->S pid 15 Equip {subid: 3, stars_request: {"), run.ServerLog);
            Assert.True(run.RunUntil(() => run.Screen.Contains("Enchance/EquipName: 新手长刀+1")), run.Screen);
            Assert.Equal(2, MainPlayer.Instance.Bag[6].count);
            // The success prompt fades and goes.
            Assert.Contains("EquipEnchanceMain/promptLabel(Clone): ", run.Screen);
            // The prompt is a cloned label, and it is given a limit of 3 to fade and be destroyed.
            Assert.True(run.RunUntil(() => !run.Screen.Contains("promptLabel"), 3), run.Screen);
        }
    }

    [Fact]
    public void The_forge_sends_nothing_when_the_stars_would_pass_the_players_level()
    {
        const string LevelUp = "UIRoot/EquipEnchanceMain/Windows/Enchance";
        using (var run = Open("Equip", LevelUp + "/EquipName"))
        {
            run.Click(LevelUp + "/LevelUpBtn");
            Assert.True(run.RunUntil(() => MainPlayer.Instance.Bag[3].stars == 1), run.ServerLog);
            // Waiting past the 500 ms spacing means any refusal of the second click comes from the
            // level rule, not from the spacing.
            run.RunFor(0.6); // one request in 500 ms
            run.Click(LevelUp + "/LevelUpBtn");
            run.RunFor(0.5);
            // Level 1: a second star needs level 2.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(run.ServerLog, "stars_request"));
            Assert.Equal(1, MainPlayer.Instance.Bag[3].stars);
        }
    }
}
