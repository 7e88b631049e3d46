using UnityEngine;
using Xunit;

// Equipment shown beside the properties: another player's worn equipment in the view of the player query's answer
// (social.json: 张飞 wears the novice sword), and the hidden set property of the own player panel with its set bonuses
// (the Misc table's hidden_attr_config).
public class LookEquipTests
{
    [Fact]
    public void Another_players_sword_shows_in_its_slot_and_a_click_shows_its_tip()
    {
        using (var run = new GameRun(scenario: "social.json"))
        {
            HudTests.OpenTargetMenu(run);
            run.Click("UIRoot/Mianface/LookButton");
            const string Slot = "UIRoot/LookPlayerProperty/Panel/Equip/Slots/Equip9";
            Assert.True(run.RunUntil(() => GameObject.Find(Slot + "/Icon") != null), run.ServerLog + run.Screen);
            Assert.Equal("icon_1001", GameObject.Find(Slot + "/Icon").GetComponent<UISprite>().spriteName);
            Assert.Null(GameObject.Find(Slot + "/Pale"));
            Assert.NotNull(GameObject.Find("UIRoot/LookPlayerProperty/Panel/Equip/Slots/Equip1/Pale"));
            run.Click(Slot);
            Assert.True(run.RunUntil(() => run.Screen.Contains("EquipTip/TipPanel/Name: 新手长刀")), run.Screen);
        }
    }

    [Fact]
    public void The_hidden_property_icon_of_the_player_panel_opens_the_set_bonuses()
    {
        using (var run = new GameRun(scenario: "social.json"))
        {
            run.EnterWorld();
            run.Click("UIRoot/FuncUI/leftgrid/Bag");
            const string Icon = "UIRoot/MianPlayerProperty/Equip/HiddenProperty";
            Assert.True(run.RunUntil(() => GameObject.Find(Icon) != null), run.Screen);
            Assert.Equal("icon_hui", GameObject.Find(Icon).GetComponent<UISprite>().spriteName);   // no full set worn
            run.Click(Icon);
            Assert.True(run.RunUntil(() => run.Screen.Contains("Equip/SuitTip/Rows/Item2/Pro: 装备全属性+10%")), run.Screen);
            Assert.Contains("Equip/SuitTip/Rows/Item0/Des: 全身装备强化3星、品质绿色以上", run.Screen);
        }
    }
}
