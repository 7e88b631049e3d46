using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static GameRun;

// Fighting in the field (stubs/GameServer/scenarios/fight.json, two wolves near the player): the auto fight button
// hunts the nearest wolf with the hot key's skill and the normal attack until it is pressed again; a hot key casts its
// skill on the selected wolf; the field guide clicks the attack button of a role that knows its normal attack.
public class FightTests
{
    [Fact]
    public void Auto_fight_attacks_the_wolves_one_after_the_other_and_stops_on_the_second_press()
    {
        using (var run = new GameRun(scenario: "fight.json"))
        {
            run.EnterWorld("field01");
            Assert.True(run.RunUntil(() => ClientRole.Find(6002) != null), run.ServerLog);
            run.Click("UIRoot/Mianface/ButtonAutoFight");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("use_skill: {index: 0, target_sn: 6002}")), run.ServerLog);
            Assert.Contains("use_skill: {index: 1, target_sn: 6001}", run.ServerLog);    // the hot key's 横扫千军 first
            Assert.True(MainPlayer.Instance.IsAutoFighting);
            Assert.Equal("icon_tingzhizidongzhandou", GameObject.Find("UIRoot/Mianface/ButtonAutoFight/StartAut0Fight").GetComponent<UISprite>().spriteName);
            run.Click("UIRoot/Mianface/ButtonAutoFight");
            Assert.False(MainPlayer.Instance.IsAutoFighting);
            int casts = run.Sent("use_skill");
            run.RunFor(2);
            Assert.Equal(casts, run.Sent("use_skill"));
        }
    }

    [Fact]
    public void A_hot_key_casts_its_skill_on_the_selected_wolf()
    {
        using (var run = new GameRun(scenario: "fight.json"))
        {
            run.EnterWorld("field01");
            Assert.True(run.RunUntil(() => ClientRole.Find(6002) != null), run.ServerLog);
            run.Tap("monster_6002");
            run.Click("UIRoot/Mianface/skillCtrl__0");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("use_skill: {index: 1, target_sn: 6002}")), run.ServerLog);
        }
    }

    [Fact]
    public void The_field_guide_clicks_the_attack_button_of_the_world_map_border()
    {
        using (var run = new GameRun(scenario: "worldmap.json"))
        {
            List<string> errors = WorldJobTests.Errors();
            run.EnterWorld();
            run.Click("UIRoot/Mianface/Buttons/OpenWorldMap");
            run.Click("UIRoot/WorldMap/Tabs/World");
            run.Click("UIRoot/WorldMap/World/ShuBorder");
            Assert.True(run.Level("field02"), run.ServerLog);
            // The joystick step, then the attack button's, whose click (by itself after a while) points at the first skill.
            Assert.True(run.RunUntil(() => run.Screen.Contains(": 使用技能进行技能攻击"), 60), run.Screen);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
    }
}
