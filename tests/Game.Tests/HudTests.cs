using UnityEngine;
using Xunit;

// The HUD's own buttons, as a new player clicks them: the target menu of another player (his head on the HUD opens
// it) adds him as a friend and takes him to a private chat (stubs/GameServer/scenarios/social.json); the login
// rewards window (the reward panel's ClientReWardIcon) closes, and its tabs show their pages (reward.json); the add-HP
// button is out of the city only, and opens the HP bottles (combat.json).
public class HudTests
{
    /// <summary>In the world of social.json, 张飞 (2002) in the scene is the target; his head on the HUD opens the menu.</summary>
    internal static void OpenTargetMenu(GameRun run)
    {
        run.EnterWorld();
        Assert.True(run.RunUntil(() => ClientRole.Find(2002) != null), run.ServerLog);
        run.Tap("player_2002");
        Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/Mianface/SelectTf/PlayerHeadCollider") != null), run.Screen);
        run.Click("UIRoot/Mianface/SelectTf/PlayerHeadCollider");
    }

    [Fact]
    public void The_target_menu_adds_the_player_as_a_friend_and_opens_a_private_chat_with_him()
    {
        using (var run = new GameRun(scenario: "social.json"))
        {
            OpenTargetMenu(run);
            run.Click("UIRoot/Mianface/FriendButton");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 34 Relation {action: 1, sn: 2002, rs: 1, name: \"张飞\"}")), run.ServerLog);
            run.Click("UIRoot/Mianface/SecretButton");
            Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/Chat") != null), run.Screen);
            run.Type("UIRoot/Chat/Input", "守住北门");
            run.Click("UIRoot/Chat/Send");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("守住北门")), run.ServerLog);
            Assert.Contains("张飞", run.ServerLog.Substring(run.ServerLog.LastIndexOf("C->S pid 60")));
        }
    }

    [Fact]
    public void The_login_rewards_window_closes_and_a_tab_shows_its_page()
    {
        const string Icon = "UIRoot/Mianface/TopLeftParent_/Grid/TotalClientReWardIcon";
        using (var run = new GameRun(scenario: "reward.json"))
        {
            run.EnterWorld();
            run.Click(Icon);
            Assert.True(run.RunUntil(() => GameObject.Find(Icon + "/Child/ClientReWardIcon") != null), run.Screen);
            run.Click(Icon + "/Child/ClientReWardIcon");
            Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/ActivitySign") != null), run.Screen);
            run.Click("UIRoot/ActivitySign/Close");
            Assert.Null(GameObject.Find("UIRoot/ActivitySign"));
            run.Click(Icon + "/Child/ClientReWardIcon");
            run.Click("UIRoot/ActivitySign/Tabs/Tab1");
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/ActivityLevelGift/Panel/Grid/0001/Condition: 10级")), run.Screen);
        }
    }

    [Fact]
    public void The_add_HP_button_shows_in_a_dungeon_and_opens_the_HP_bottles()
    {
        using (var run = new GameRun(scenario: "combat.json"))
        {
            run.EnterWorld();
            Assert.Null(GameObject.Find("UIRoot/Mianface/AddHpBtn"));
            MainPlayer.Instance.SetGuidFlag(24);
            MainPlayer.Instance.EnterDungeon(201, -1);
            Assert.True(run.Level("field01"), run.ServerLog);
            Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/Mianface/AddHpBtn") != null), run.Screen);
            run.Click("UIRoot/Mianface/AddHpBtn");
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/bloodBottle/BuyOne/Count")), run.Screen);
        }
    }

    [Fact]
    public void The_main_players_preview_goes_without_taking_the_main_player_from_the_world()
    {
        using (var run = new GameRun())
        {
            run.EnterWorld();
            Assert.True(run.RunUntil(() => RoleObject.mainPlayer), run.ServerLog);
            RoleObject world = RoleObject.mainPlayer;
            Transform radar = GameObject.Find("UIRoot/Mianface/MinimapObjectContainer").transform;
            Assert.True(run.RunUntil(() => radar.childCount > 0), run.Screen);     // the main player's dot
            int dots = radar.childCount;
            var window = new GameObject("Preview");
            window.AddComponent<RoleModel>();
            run.RunFor(0.2);
            Object.Destroy(window);
            run.RunFor(0.2);
            Assert.False(world.Disposed);
            Assert.Same(world, RoleObject.GetBySN(MainPlayer.Instance.Sn));
            Assert.Equal(dots, radar.childCount);
        }
    }
}
