using System;
using UnityEngine;
using Xunit;
using static GameRun;

// Character growth from the HUD. Skills (window 4 from FuncUI, scenario skill.json): a skill the server lists at level
// 0 is learned with the learn button, raised with the level-up button, and a reset of points (the repoint dialog, its
// price an item the server puts in the bag) brings the list and the details back to level 1; a skill's tip shows on its
// panel, which a touch elsewhere hides. The sky book tip (window 98, scenario horse.json): a book clicked shows its
// tip, whose buttons unequip an equipped book and sell one from the book bag. The soul form (scenario soulform.json, in
// the field 102): the HUD's soul form button sends the turn soul request; the server's soul state puts the player in
// soul mode, and the button's time bar runs down over the main soul's form time.
public class GrowthTests
{
    static string Text(string path) { return Shown(path) ? GameObject.Find(path).GetComponent<UILabel>().text : null; }

    [Fact]
    public void A_listed_skill_is_learned_raised_and_reset_from_the_skill_window()
    {
        const string Win = "UIRoot/skill";
        using (var run = new GameRun(scenario: "skill.json"))
        {
            run.EnterWorld();
            Assert.True(run.RunUntil(() => MainPlayer.Instance.IsGuideFlagSet(4) && MainPlayer.Instance.GetSkillArray()[1] != null), run.ServerLog);
            run.Click("UIRoot/FuncUI/leftgrid/Skill");
            Assert.True(run.RunUntil(() => run.Screen.Contains("Role/SkillName: 横扫千军")), run.Screen + run.ServerLog);
            Assert.Contains("Role/SkillLevel: 0", run.Screen);
            run.Click(Win + "/Role/LearnButton");
            Assert.True(run.RunUntil(() => run.Screen.Contains("Role/SkillLevel: 1")), run.Screen + run.ServerLog);
            Assert.Contains("C->S pid 65 C2SSkill {subid: 5, learn_skill: {skill: 101}}", run.ServerLog);
            run.Click(Win + "/Role/LevelUpButton");
            Assert.True(run.RunUntil(() => run.Screen.Contains("Role/SkillLevel: 2")), run.Screen + run.ServerLog);
            Assert.False(MainPlayer.Instance.GetSkillArray()[1].IsMaxLevel());      // level 3 is still to come (at role level 11)
            Assert.True(run.RunUntil(() => MainPlayer.Instance.Bag[0] != null), run.ServerLog);
            run.Click(Win + "/ShowRepoint");
            Assert.Contains("Repoint/Thing: 小还丹x1", run.Screen);           // the reset's price (Misc row of type 3)
            run.Click(Win + "/Repoint/OK");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 65 C2SSkill {subid: 7")), run.ServerLog);
            Assert.True(run.RunUntil(() => run.Screen.Contains("Role/SkillLevel: 1")), run.Screen);
            Assert.Contains("Role/Items/Skill1/Level/Label: 1", run.Screen);
        }
    }

    [Fact]
    public void A_soul_is_upgraded_sealed_and_deployed_from_the_tabs_of_the_soul_window()
    {
        const string Win = "UIRoot/Soul";
        using (var run = new GameRun(scenario: "soulup.json"))
        {
            run.EnterWorld();
            Assert.True(run.RunUntil(() => MainPlayer.Instance.Bag[0] != null && MainPlayer.Instance.GetSoulCount() == 2 && GameObject.Find("UIRoot/FuncUI/leftgrid/Soul") != null), run.ServerLog);
            run.Click("UIRoot/FuncUI/leftgrid/Soul");
            Assert.True(run.RunUntil(() => Shown(Win + "/Soulface")), run.Screen);
            run.RunFor(0.2);
            run.Click(Win + "/Tabs/SoulUp");
            Assert.True(Shown(Win + "/SoulUpFace") && !Shown(Win + "/Soulface"), run.Screen);
            Assert.Equal("1", Text(Win + "/SoulUpFace/Propertylevel"));
            run.Click(Win + "/SoulUpFace/UpBtn");
            Assert.True(run.RunUntil(() => Text(Win + "/SoulUpFace/Propertylevel") == "2"), run.ServerLog + run.Screen);
            Assert.Contains("soul_operation: {action: Upgrade", run.ServerLog);
            run.Click(Win + "/Tabs/Deploy");
            Assert.True(Shown(Win + "/SoulDeployFace") && !Shown(Win + "/SoulUpFace"), run.Screen);
            run.Click(Win + "/SoulDeployFace/UpBtn");
            Assert.True(run.RunUntil(() => Text(Win + "/SoulDeployFace/Spirit/Rate") == "70/100"), run.ServerLog + run.Screen);
            run.Click(Win + "/SoulDeployFace/OpenSoulDeploy");
            run.Click(Win + "/SoulDeployFace/Select/S0");
            Assert.True(run.RunUntil(() => MainPlayer.Instance.GetSoul(1).BindDeploy == 0), run.ServerLog);
            Assert.Contains("deploy_soul: {pos: 0, bind_soul: 1}", run.ServerLog);
            run.Click(Win + "/Tabs/SoulUp");
            run.Click(Win + "/SoulUpFace/Delete");
            run.Click(Win + "/Modaldialog/Ok");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("soul_operation: {action: Seal")), run.ServerLog);
            run.Click(Win + "/Tabs/Soul");
            Assert.True(Shown(Win + "/Soulface") && !Shown(Win + "/SoulUpFace"), run.Screen);
            // A drag turns the carousel to the second soul, which the rise button makes the main soul.
            run.Drag(Win + "/Soulface/Models", Win + "/Soulface/Models/Model1");
            Assert.True(run.RunUntil(() => run.Screen.Contains("Soulface/Name: 白虎")), run.Screen);
            run.Click(Win + "/Soulface/FightBtn");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("soul_operation: {action: Rise, soul_index: 1}")), run.ServerLog);
            run.Click(Win + "/Help");
            Assert.True(Shown(Win + "/SoulDesc"), run.Screen);
            run.Click(Win + "/SoulDesc/Close");
            Assert.False(Shown(Win + "/SoulDesc"), run.Screen);
        }
    }

    /// <summary>In the world of scenario skill.json (skill 101 listed), the skill window opened on its hot key tab.</summary>
    static GameRun OpenHotKeyTab()
    {
        const string Win = "UIRoot/skill";
        var run = new GameRun(scenario: "skill.json");
        try
        {
            run.EnterWorld();
            Assert.True(run.RunUntil(() => MainPlayer.Instance.IsGuideFlagSet(4) && MainPlayer.Instance.GetSkillArray()[1] != null), run.ServerLog);
            run.Click("UIRoot/FuncUI/leftgrid/Skill");
            Assert.True(run.RunUntil(() => Shown(Win + "/Tabs/HotKey")), run.Screen);
            run.RunFor(0.3);
            run.Click(Win + "/Tabs/HotKey");
        }
        catch { run.Dispose(); throw; }
        return run;
    }

    [Fact]
    public void A_skill_dragged_onto_a_hot_key_slot_is_set_there()
    {
        const string Win = "UIRoot/skill";
        using (var run = OpenHotKeyTab())
        {
            Assert.True(run.RunUntil(() => Shown(Win + "/HotKey/List/skill1")), run.Screen);
            Host.Command("drag " + Win + "/HotKey/List/skill1 " + Win + "/HotKey/Keys/Key2", System.IO.TextWriter.Null);
            Assert.Equal(101, SkillHotKeywindow.GetShortCutByPos(2).refid);
            Assert.True(GameObject.Find(Win + "/HotKey/Keys/Key2/Icon").GetComponent<UISprite>().enabled);
            run.Click(Win + "/HotKey/OK");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("shortcut: {index: 2")), run.ServerLog);
            Assert.Contains("shortcut: {index: 2, type: 0, id: 101}", run.ServerLog);
        }
    }

    [Fact]
    public void A_skill_tip_shows_on_its_panel_and_a_touch_elsewhere_hides_it()
    {
        const string Win = "UIRoot/skill";
        using (var run = OpenHotKeyTab())
        {
            run.Click(Win + "/HotKey/List/skill1");
            Assert.True(run.RunUntil(() => Shown("UIRoot/SkillTips/TipPanel/Name")), run.Screen);
            Assert.Equal("横扫千军", Text("UIRoot/SkillTips/TipPanel/Name"));
            Input.Click(0);
            run.RunFor(0.1);
            Assert.False(Shown("UIRoot/SkillTips/TipPanel/Name"), run.Screen);
        }
    }

    /// <summary>In the world of scenario soulup.json (two souls, the soul, star and temple functions open), the HUD up.</summary>
    static GameRun EnterWithSouls()
    {
        var run = new GameRun(scenario: "soulup.json");
        try
        {
            run.EnterWorld();
            Assert.True(run.RunUntil(() => MainPlayer.Instance.Bag[0] != null && MainPlayer.Instance.GetSoulCount() == 2 && GameObject.Find("UIRoot/FuncUI/leftgrid/Soul") != null), run.ServerLog);
        }
        catch { run.Dispose(); throw; }
        return run;
    }

    [Fact]
    public void The_soul_form_button_in_the_field_turns_the_player_into_soul_mode_and_its_bar_counts_down()
    {
        const string Button = "UIRoot/Mianface/Buttons/SoulControl";
        using (var run = new GameRun(scenario: "soulform.json"))
        {
            run.EnterWorld("field01");                               // the role enters the field, not the city
            Assert.True(run.RunUntil(() => Shown(Button)), run.Screen + run.ServerLog);
            run.Click(Button);
            Assert.True(run.RunUntil(() => MainPlayer.Instance.IsSoulMode()), run.ServerLog);
            Assert.Contains("C->S pid 21 Misc {soul_operation: {action: TurnSoul}}", run.ServerLog);
            float start = Time.time;
            run.RunUntil(() => Time.time > start + 1.5f);           // half of 青龙's 3 s form, in game time
            Assert.InRange(GameObject.Find(Button + "/Time").transform.localScale.y, 0.3f, 0.7f);
        }
    }

    [Fact]
    public void The_astrology_window_opens_from_the_function_bar_and_closes()
    {
        using (var run = EnterWithSouls())
        {
            run.Click("UIRoot/FuncUI/leftgrid/Star");
            Assert.True(run.RunUntil(() => Shown("UIRoot/Astrology")), run.Screen);
            run.Click("UIRoot/Astrology/Close");
            Assert.False(Shown("UIRoot/Astrology"));
        }
    }

    [Fact]
    public void A_free_draw_in_the_soul_temple_shows_the_drawn_item()
    {
        const string Win = "UIRoot/SoulFactoryUI";
        using (var run = EnterWithSouls())
        {
            run.Click("UIRoot/Mianface/SoulFactoryBtn");
            Assert.True(run.RunUntil(() => Shown(Win + "/Item0")), run.Screen);
            run.RunFor(0.2);
            Assert.Equal("1/1", Text(Win + "/Item0/Count/Free"));
            Assert.False(Shown(Win + "/Item0/Money"));
            Assert.Equal("50", Text(Win + "/Item1/Money/Price"));
            run.Click(Win + "/Item0");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("soul_temple: {obtain_req")), run.ServerLog);
            Assert.True(run.RunUntil(() => Shown(Win + "/Item0/Icon")), run.Screen);
        }
    }

    [Fact]
    public void A_vip_extra_free_draw_in_the_soul_temple_is_drawn_without_payment()
    {
        const string Win = "UIRoot/SoulFactoryUI";
        using (var run = EnterWithSouls())
        {
            // A VIP table whose level 1 gives the first slot one extra free draw (p8); the VIP 1 player, without
            // ingots, has used the slot's one configured free draw (the server's enter count of type 3).
            MiscConfig[] vip = Global.misc_mgr.GetMiscReference(6).misc_conf;
            MiscConfig[] saved = (MiscConfig[])vip.Clone();
            try
            {
                for (int i = 0; i < vip.Length; i++) if (vip[i].p1 == 1) vip[i].p8 = 1;
                MainPlayer.Instance.vipLevel = 1;
                GameRun.GiveEnterCount(3, 0, 1);
                Assert.True(SoulFactoryUI.HaveCanFreeExtractSoul());
                run.Click("UIRoot/Mianface/SoulFactoryBtn");
                Assert.True(run.RunUntil(() => Shown(Win + "/Item0")), run.Screen);
                run.RunFor(0.2);
                Assert.False(Shown(Win + "/Item0/Money"), run.Screen);
                run.Click(Win + "/Item0");
                Assert.True(run.RunUntil(() => run.ServerLog.Contains("soul_temple: {obtain_req")), run.Screen + run.ServerLog);
            }
            finally { Array.Copy(saved, vip, vip.Length); }
        }
    }

    [Fact]
    public void A_clicked_sky_book_shows_its_tip_whose_buttons_unequip_and_sell_it()
    {
        const string Win = "UIRoot/SkyBook";
        using (var run = SkyBookTests.Open())
        {
            run.Click(Win + "/Equip/E0");
            Assert.True(Shown(Win + "/Tip"), run.Screen);
            Assert.Equal("白虎天书 Lv3", GameObject.Find(Win + "/Tip/Name").GetComponent<UILabel>().text);
            run.Click(Win + "/Tip/EquipBtn");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 52 SkyBook {subid: 4, unequip_request")), run.ServerLog);
            run.Click(Win + "/Study");
            Assert.True(run.RunUntil(() => Shown(Win + "/Bag/B0/Name")), run.ServerLog);
            run.Click(Win + "/Bag/B0");
            run.Click(Win + "/Tip/SellBtn");
            Assert.True(Shown(Win + "/Dialog"), run.Screen);
            run.Click(Win + "/Dialog/OK");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 52 SkyBook {subid: 10, sell_book")), run.ServerLog);
        }
    }

    [Fact]
    public void A_skill_one_level_below_its_last_table_row_can_still_be_raised()
    {
        using (var run = new GameRun(scenario: "activity.json"))
        {
            run.EnterWorld();        // the server sent the skill 横扫千军 (4 levels in Skill.txt) at level 1 in slot 1
            Assert.True(run.RunUntil(() => MainPlayer.Instance.IsGuideFlagSet(4)));
            MainPlayer.Instance.Level = 20;                       // past level 4's study level 16
            MainPlayer.Instance.GetSkillArray()[1].level = 3;     // as a skill info at level 3 leaves it
            run.Click("UIRoot/FuncUI/leftgrid/Skill");
            Assert.True(run.RunUntil(() => run.Screen.Contains("Role/SkillLevel: 3")), run.Screen + run.ServerLog);
            run.Click("UIRoot/skill/Role/LevelUpButton");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("upgrade_skill: {skill: 101}")), run.Screen + run.ServerLog);
        }
    }
}
