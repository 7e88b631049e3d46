using System.Linq;
using UnityEngine;
using Xunit;

// The host's input as a player gives it: a click on the n-th of same-named rows (NAME#N), a drag from one widget onto
// another (NGUI's OnPress, OnDrag, OnDrop: a sky book, a skill onto a shortcut key), a tap on a world object that the
// game's own ray casts pick, and the joystick's axes for a move; and missing art (a bundle that isn't shipped) loads as
// a blank placeholder.
public class InputTests
{
    [Fact]
    public void The_second_row_of_a_list_is_clicked_by_its_number()
    {
        using (var run = new GameRun(scenario: "activity.json"))
        {
            run.EnterWorld();
            run.Click("UIRoot/Mianface/ButtonActivity");
            const string Row2 = "UIRoot/ActivitysUI/PerActivity/List/listGrid/Item(Clone)#2";
            Assert.True(run.RunUntil(() => run.Screen.Contains(Row2 + "/Name: ")), run.Screen);
            Transform second = GameObject.Find("UIRoot/ActivitysUI/PerActivity/List/listGrid").transform.Cast<Transform>().Where(t => t.name == "Item(Clone)").ElementAt(1);
            string name = second.Find("Name").GetComponent<UILabel>().text;
            run.Click(Row2);
            Assert.Contains("PerActivity/Content/Name: " + name, run.Screen);
        }
    }

    [Fact]
    public void A_book_dragged_from_its_equip_slot_onto_an_empty_bag_cell_is_taken_off()
    {
        using (var run = new GameRun(scenario: "horse.json"))
        {
            run.EnterWorld();
            Assert.True(run.RunUntil(() => MainPlayer.Instance.SkyBook[0].skybook != null && GameObject.Find("UIRoot/FuncUI/leftgrid/SkyBook") != null), run.ServerLog);
            run.Click("UIRoot/FuncUI/leftgrid/SkyBook");
            Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/SkyBook") != null), run.Screen);
            run.Drag("UIRoot/SkyBook/Equip/E0", "UIRoot/SkyBook/Bag/B1");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 52 SkyBook {subid: 4, unequip_request"), 5), run.ServerLog);
        }
    }

    [Fact]
    public void Tapping_the_third_model_on_role_creation_creates_a_role_of_that_occupation()
    {
        using (var run = new GameRun())
        {
            run.LogIn();
            Assert.True(run.RunUntil(() => GameObject.Find("RoleSelection/RoleSelectUI/CreateControllers_2/parent/player_2") != null), run.Screen);
            run.Tap("RoleSelection/RoleSelectUI/CreateControllers_2/parent/player_2");
            run.BeforeStartGame();
            run.Click("RoleSelection/RoleSelectUI/create/CreateButton");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("occupation: 2}")), run.ServerLog);
        }
    }

    [Fact]
    public void Holding_the_joystick_right_runs_the_player_east_and_the_server_hears_of_it()
    {
        using (var run = new GameRun())
        {
            run.EnterWorld();
            float x = RoleObject.mainPlayer.Transform.position.x;
            run.Move(1, 0, 1);
            Assert.True(RoleObject.mainPlayer.Transform.position.x > x + 2, RoleObject.mainPlayer.Transform.position.ToString());
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 68 Move {type: Run"), 5), run.ServerLog);
        }
    }

    [Fact]
    public void Missing_art_is_a_blank_placeholder_so_the_city_music_plays()
    {
        using (var run = new GameRun())
        {
            run.EnterWorld();         // res/audio/city.audio is not shipped
            Assert.True(run.RunUntil(() => GameObject.FindGameObjectWithTag("music") != null, 5));
            Assert.Equal("city", GameObject.FindGameObjectWithTag("music").GetComponent<AudioSource>().clip.name);
        }
    }

    [Fact]
    public void Tapping_a_map_object_beside_the_player_opens_it()
    {
        using (var run = new GameRun(scenario: "mapobject.json"))
        {
            run.EnterWorld();         // the city gate, map object 6001, stands beside the player
            Assert.True(run.RunUntil(() => GameObject.Find("mapobj_6001") != null), run.ServerLog);
            run.Tap("mapobj_6001");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("open_map_box: {"), 5), run.ServerLog);
            Assert.Contains("sn: 6001", run.ServerLog);
        }
    }

    [Fact]
    public void A_skill_dragged_from_the_list_onto_a_shortcut_key_is_set_there()
    {
        using (var run = new GameRun(scenario: "hotkey.json"))
        {
            run.EnterWorld();         // 连珠箭 is the first skill of the hot-key list (slot 0 is the normal attack's)
            Assert.True(run.RunUntil(() => MainPlayer.Instance.IsGuideFlagSet(4) && GameObject.Find("UIRoot/FuncUI/leftgrid/Skill") != null), run.ServerLog);
            run.Click("UIRoot/FuncUI/leftgrid/Skill");
            Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/skill/Tabs/HotKey") != null), run.Screen);
            run.Click("UIRoot/skill/Tabs/HotKey");
            Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/skill/HotKey/List/skill1") != null), run.Screen);
            run.Drag("UIRoot/skill/HotKey/List/skill1", "UIRoot/skill/HotKey/Keys/Key1");
            Assert.Equal(201, SkillHotKeywindow.GetShortCutByPos(1).refid);
            Assert.True(SkillHotKeywindow.Instance.hotkeyitem_[1].Icon.enabled);
        }
    }
}
