using System;
using UnityEngine;
using Xunit;

// Items and economy, from the HUD (scenario items.json: a level-50 warrior with 5 pills at 0, a sword +2 at 1, a
// purple blade at 2, 10 hides at 3, a treasure map at 4 and a cloth at 5, and the title 1): the forge window's
// quality, reroll, compose and recast pages (FuncUI's Equip -> window 12; recast confirmed in window 22), the pill's
// tip (which a touch elsewhere hides), the suit of the sword and the cloth in the equipment tip, the treasure map and
// the HUD's treasure box, the guide's treasure map step (its arrow on the map's tip uses the map), the worn title and
// its request, and the compound window (57), with the server's replies.
public class ItemJobTests
{
    const string Forge = "UIRoot/EquipEnchanceMain";

    static GameRun Enter()
    {
        var run = new GameRun(scenario: "items.json");
        try
        {
            run.EnterWorld();
            if (!run.RunUntil(() => MainPlayer.Instance.Bag[5] != null))
                throw new TimeoutException("not in the world with the items\n" + run.ServerLog);
            if (!run.RunUntil(() => GameObject.Find("UIRoot/FuncUI/leftgrid/Equip") != null, 5))
                throw new TimeoutException("no forge button\n" + run.Screen);
        }
        catch { run.Dispose(); throw; }
        return run;
    }

    /// <summary>In the world, the forge opened from the HUD on a tab, with the bag item of the given row selected.</summary>
    static GameRun OpenForge(string tab, int refid)
    {
        GameRun run = Enter();
        run.Click("UIRoot/FuncUI/leftgrid/Equip");
        if (!run.RunUntil(() => GameObject.Find(Forge) != null)) { run.Dispose(); throw new TimeoutException("no forge\n" + run.Screen); }
        run.RunFor(0.5);
        run.Click(Forge + "/Tabs/" + tab);
        Transform cells = GameObject.Find(Forge + "/ItemIcons").transform;
        for (int i = 0; i < cells.childCount; i++)
        {
            UIBagItem cell = cells.GetChild(i).GetComponent<UIBagItem>();
            if (cell != null && cell.CurItemInfo_ != null && cell.CurItemInfo_.refid == refid)
            {
                EquipEnchanceMainUI.instance_.OnBagItemPress(i);
                return run;
            }
        }
        run.Dispose();
        throw new InvalidOperationException("no cell of " + refid);
    }

    [Fact]
    public void The_pills_tip_names_them_a_consumable_and_a_touch_elsewhere_hides_it()
    {
        using (GameRun run = Enter())
        {
            run.Click("UIRoot/FuncUI/leftgrid/Bag");
            Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/MianPlayerProperty/Bag/ItemIcons") != null), run.Screen);
            run.RunFor(0.4);
            UICamera.SimulateClick(GameObject.Find("UIRoot/MianPlayerProperty/Bag/ItemIcons").transform.GetChild(0).gameObject);
            Assert.True(run.RunUntil(() => run.Screen.Contains("ItemTip/TipPanel/Name: 小还丹"), 5), run.Screen);
            Assert.Contains("Type: 消耗品", run.Screen);
            Assert.DoesNotContain("头盔", run.Screen);
            // A touch elsewhere hides the tip.
            Input.Click(0);
            run.RunFor(0.1);
            Assert.DoesNotContain("小还丹", run.Screen);
        }
    }

    [Fact]
    public void The_quality_page_raises_the_swords_quality_for_its_hides_and_money()
    {
        using (GameRun run = OpenForge("Btn2", 1001))
        {
            const string Page = Forge + "/Windows/Quality";
            // The sword is green (quality 1) and has three tiers: to blue for 2 hides and 200.
            Assert.True(run.RunUntil(() => run.Screen.Contains("Quality/NeedItem: 狼皮x2(10)")), run.Screen);
            Assert.Contains("Quality/QuiltyProperty/QuiltyProperty2: 攻击：20(蓝色)", run.Screen);
            run.Click(Page + "/LevelUpBtn");
            Assert.True(run.RunUntil(() => MainPlayer.Instance.Bag[1].quality == 2), run.ServerLog);
            Assert.True(run.ServerLog.Contains("C->S pid 15 Equip {subid: 5, quality_request: {equip_pos: 1, item_pos: [3], bag_type: 0}}"), run.ServerLog);
            // Blue is the sword's last tier.
            Assert.True(run.RunUntil(() => run.Screen.Contains("Quality/limitLabel: ")), run.Screen);
        }
    }

    [Fact]
    public void The_reroll_page_sends_the_purple_blade_and_shows_the_servers_new_property()
    {
        using (GameRun run = OpenForge("Btn3", 1004))
        {
            const string Page = Forge + "/Windows/Random";
            Assert.True(run.RunUntil(() => run.Screen.Contains("Random/NeedItem: 狼皮x1(10)")), run.Screen);
            run.Click(Page + "/RandomBtn");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("random_result")), run.ServerLog);
            Assert.True(run.ServerLog.Contains("C->S pid 15 Equip {subid: 8, random_request: {equip_pos: 2, item_pos: [3], bag_type: 0}}"), run.ServerLog);
            Assert.True(run.RunUntil(() => run.Screen.Contains("NewPropertyTip0: 攻击")), run.Screen);
        }
    }

    [Fact]
    public void The_compose_page_turns_the_sword_into_the_next_one()
    {
        using (GameRun run = OpenForge("Btn4", 1001))
        {
            const string Page = Forge + "/Windows/Compose";
            Assert.True(run.RunUntil(() => run.Screen.Contains("Compose/nextEquipNameLabel: 精钢长刀")), run.Screen);
            Assert.Contains("Compose/useMaterialLabel0: 狼皮x2(10)", run.Screen);
            run.Click(Page + "/ComposeBtn");
            Assert.True(run.RunUntil(() => MainPlayer.Instance.Bag[1].refid == 1004), run.ServerLog);
            Assert.True(run.ServerLog.Contains("C->S pid 15 Equip {subid: 13, convert_request: {equip_pos: 1, bag_type: 0}}"), run.ServerLog);
            // The blade is the top level: the page shows its own fight value, without an arrow.
            Assert.True(run.RunUntil(() => run.Screen.Contains("Compose/fightValueLabel: 750\n")), run.Screen);
        }
    }

    [Fact]
    public void The_compose_effects_prompt_shows_the_compose_success_in_green()
    {
        using (GameRun run = OpenForge("Btn4", 1001))
        {
            // No line of the game calls the effect's own prompt; it is given its compose-success code (1110).
            EquipEnchanceMainUI.instance_.itemConverEffect.Prompt(1110);
            Assert.Contains("ConverEffect/Prompt(Clone): 装备进阶成功", run.Screen);
            Assert.Equal(new Color(0f, 1f, 0f), GameObject.Find(Forge + "/ConverEffect/Prompt(Clone)").GetComponent<UILabel>().color);
        }
    }

    [Fact]
    public void The_recast_page_asks_first_and_then_recasts_the_enhanced_sword()
    {
        using (GameRun run = OpenForge("Btn1", 1001))
        {
            run.Click(Forge + "/Tabs/Btn5");
            Assert.True(run.RunUntil(() => run.Screen.Contains("Recast/EquipName: 新手长刀")), run.Screen);
            Assert.Contains("Recast/EnchanceLevel: 2/10", run.Screen);
            Assert.Contains("Recast/NeedItem: 狼皮x2", run.Screen);
            run.Click(Forge + "/Windows/Recast/RecastBtn");
            Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/ModalDlg1/Panel/OKBtn") != null), run.Screen);
            Assert.DoesNotContain("recast_request", run.ServerLog);
            run.Click("UIRoot/ModalDlg1/Panel/OKBtn");
            Assert.True(run.RunUntil(() => MainPlayer.Instance.Bag[1] == null && MainPlayer.Instance.Bag[3].count == 11), run.ServerLog);
            Assert.True(run.ServerLog.Contains("C->S pid 15 Equip {subid: 12, recast_request: {equip_pos: 1, bag_type: 0}}"), run.ServerLog);
            Assert.Null(GameObject.Find("UIRoot/ModalDlg1/Panel/OKBtn"));
        }
    }

    [Fact]
    public void The_treasure_map_used_at_its_place_shows_the_treasure_box_which_uses_it_again()
    {
        using (GameRun run = Enter())
        {
            run.Click("UIRoot/FuncUI/leftgrid/Bag");
            Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/MianPlayerProperty/Bag/ItemIcons") != null), run.Screen);
            BagTests.DoubleClick(run, GameObject.Find("UIRoot/MianPlayerProperty/Bag/ItemIcons").transform.GetChild(4).gameObject);
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("use_item: {index: 4, quest_index: -1}")), run.ServerLog);
            Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/Mianface/treasure_obj_") != null), run.Screen);
            run.Click("UIRoot/MianPlayerProperty/Close");
            run.Click("UIRoot/Mianface/treasure_obj_");
            Assert.True(run.RunUntil(() => System.Text.RegularExpressions.Regex.Matches(run.ServerLog, "use_item: \\{index: 4,").Count == 2), run.ServerLog);
        }
    }

    [Fact]
    public void The_treasure_map_guide_step_uses_the_map_from_its_tip()
    {
        using (GameRun run = Enter())
        {
            try
            {
                NoviceGuideUI.CurrentNoviceAction_ = 18;   // the guide's treasure map step
                run.Click("UIRoot/FuncUI/leftgrid/Bag");
                Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/MianPlayerProperty/Bag/ItemIcons") != null), run.Screen);
                run.RunFor(0.4);
                UICamera.SimulateClick(GameObject.Find("UIRoot/MianPlayerProperty/Bag/ItemIcons").transform.GetChild(4).gameObject);
                Assert.True(run.RunUntil(() => run.Screen.Contains("单击使用藏宝图"), 5), run.Screen);
                run.Click("UIRoot/NoviceGuide/Notice");
                Assert.True(run.RunUntil(() => run.ServerLog.Contains("use_item: {index: 4, quest_index: -1}")), run.ServerLog);
            }
            finally { NoviceGuideUI.CurrentNoviceAction_ = -1; }
        }
    }

    [Fact]
    public void The_worn_title_is_named_from_the_title_table_and_a_title_is_put_on_and_taken_off()
    {
        using (GameRun run = Enter())
        {
            Assert.True(run.RunUntil(() => run.Screen.Contains("HeadUI/Parent/Grid_/Title/TitleName_UI: 初出茅庐")), run.Screen);
            MainPlayer.Instance.EquipTitle(1);
            MainPlayer.Instance.UnEquipTitle();
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("equip_title: {index: 0}")), run.ServerLog);
            Assert.True(run.ServerLog.Contains("C->S pid 21 Misc {equip_title: {index: 1}}"), run.ServerLog);
        }
    }

    [Fact]
    public void Two_pieces_of_a_suit_worn_show_its_effect_in_the_equipment_tip()
    {
        using (GameRun run = Enter())
        {
            run.Click("UIRoot/FuncUI/leftgrid/Bag");
            Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/MianPlayerProperty/Bag/ItemIcons") != null), run.Screen);
            // The server puts on the sword and the cloth of the novice suit.
            BagTests.DoubleClick(run, GameObject.Find("UIRoot/MianPlayerProperty/Bag/ItemIcons").transform.GetChild(1).gameObject);
            Assert.True(run.RunUntil(() => MainPlayer.Instance.Equip[9] != null && MainPlayer.Instance.Equip[1] != null), run.ServerLog);
            run.RunFor(0.4);
            UICamera.SimulateClick(GameObject.Find("UIRoot/MianPlayerProperty/Equip/Slots/Equip9"));
            Assert.True(run.RunUntil(() => run.Screen.Contains("EquipTip/TipPanel/Name: 新手长刀")), run.Screen);
            Assert.Contains("生命上限：50", run.Screen);
        }
    }

    [Fact]
    public void The_compound_window_sends_the_product_of_the_item_put_into_its_slot()
    {
        using (GameRun run = Enter())
        {
            // No line of the game opens window 57; it is shown as WindowControl shows any window.
            WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.PRODUCT_COMPOUND_UI, false, true, true);
            Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/CompoundUI/ItemGrid") != null), run.Screen);
            run.Click("UIRoot/CompoundUI/CompoundBtn");
            Assert.DoesNotContain("item_compound", run.ServerLog);
            // Row 3 holds the hides (bag index 3).
            BagTests.DoubleClick(run, GameObject.Find("UIRoot/CompoundUI/ItemGrid").transform.GetChild(3).gameObject);
            Assert.True(run.RunUntil(() => run.Screen.Contains("CompoundUI/Slot/Name: 狼皮")), run.Screen);
            run.Click("UIRoot/CompoundUI/CompoundBtn");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 24 Product {item_compound: {id: 1, type: Compound}}")), run.ServerLog);
        }
    }
}
