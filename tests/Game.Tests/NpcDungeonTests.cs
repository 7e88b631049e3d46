/*
 * Drives the game client against a scripted server through GameRun and checks the result in two
 * places: the text dump of on-screen widgets (run.Screen, lines of "path: text") and the message
 * log (run.ServerLog). Each test loads a scenario and enters the world, then acts as a player
 * would. It does this by clicking widget paths or by calling MainPlayer and UI methods directly,
 * and it waits with RunUntil, which returns false on timeout so the screen or log dump becomes the
 * failure message. Enter must run before Talk, because Talk needs NPC 5002 to be loaded and the
 * HUD tracker to be up. Shown comes from the static import of GameRun.
 */
using System;
using UnityEngine;
using Xunit;
using static GameRun;

// NPC functions, guides and dungeons as a player reaches them (stubs/GameServer/scenarios/npc.json): an NPC's
// dialogue lists the functions of its role row (npc_chat); choosing one asks the server (NPCChat), whose answer opens
// the function's window (choose camp, storehouse, story dungeons, emperor tasks, guild quests) or its request (online hook).
public class NpcDungeonTests
{
    /// <summary>
    /// Path prefix of the NPC dialogue window; a function row's index in the path (Func_0, Func_1,
    /// …) is its position in the NPC's list.
    /// </summary>
    const string Npc = "UIRoot/npcQuest/";

    /// <summary>
    /// Returns only after NPC 5002 is known to ClientRole and the tracker shows the main quest, so
    /// the world, the NPCs and the HUD are all loaded before a test touches them.
    /// </summary>
    static void Enter(GameRun run)
    {
        run.EnterWorld();
        Assert.True(run.RunUntil(() => ClientRole.Find(5002) != null && run.Screen.Contains("questTypes_0: [主线]初入洛阳")), run.Screen);
    }

    /// <summary>
    /// Calls OnArriveNpc directly, so the dialogue opens as if the player had walked up to the NPC,
    /// with no walking. The wait ends on the first function row, so every NPC passed here must have
    /// at least one function.
    /// </summary>
    static void Talk(GameRun run, int sn)
    {
        RoleObject npc = RoleObject.Getrole(ClientRole.Find(sn));
        NpcQuestUI.OnArriveNpc(npc);
        Assert.True(run.RunUntil(() => run.Screen.Contains(Npc + "Funcs/Func_0/Label")), run.Screen);
    }

    [Fact]
    public void An_NPC_function_chosen_in_its_dialogue_opens_the_window_the_server_names()
    {
        using (var run = new GameRun(scenario: "npc.json"))
        {
            Enter(run);
            Talk(run, 5002);
            Assert.Contains(Npc + "Funcs/Func_0/Label: 选择阵营", run.Screen);
            Assert.Contains(Npc + "Funcs/Func_3/Label: 帮会任务", run.Screen);
            run.Click(Npc + "Funcs/Func_0");
            Assert.True(run.RunUntil(() => Shown("UIRoot/camp")), run.ServerLog);
            // The request carries the NPC's sn and the chosen row's index, which is how the
            // server's answer names the window.
            Assert.Contains("C->S pid 16 NPCChat {client_message: {type: Chat, npc_sn: 5002, index: 0}}", run.ServerLog);
            // Choosing a function closes the dialogue, which is why each later choice talks to the
            // NPC again first.
            Assert.DoesNotContain(Npc, run.Screen);
            Talk(run, 5001);
            Assert.Contains(Npc + "Funcs/Func_1/Label: 在线挂机", run.Screen);
            // No third row for 5001, so its list holds exactly the two rows checked.
            Assert.DoesNotContain(Npc + "Funcs/Func_2", run.Screen);
            run.Click(Npc + "Funcs/Func_0");
            Assert.True(run.RunUntil(() => Shown("UIRoot/StoreHouse")), run.ServerLog);
            Talk(run, 5001);
            run.Click(Npc + "Funcs/Func_1");
            // The online hook is checked only by its outgoing request, because it opens no window.
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 48 C2SActivity {online_hook")), run.ServerLog);
        }
    }

    [Fact]
    public void Guide_flags_shortcuts_a_refused_room_invite_and_a_quest_answer_go_out_with_their_values()
    {
        using (var run = new GameRun(scenario: "npc.json"))
        {
            Enter(run);
            MainPlayer p = MainPlayer.Instance;
            p.SetGuidFlag(13);
            // Set once: not sent again.
            p.SetGuidFlag(13);
            p.ShortcutSet(2, 1, 4001);
            p.RefuseInvite(7001);
            // A quest question's answer (no window of the client shows a question).
            p.RequestQuestAnswer(5002, 1, 7, 2);
            // The refused invite is awaited first; the guide and shortcut lines are checked only
            // after it has appeared.
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("TeamDungeon")), run.ServerLog);
            // Exactly one guide_set for flag 13, even though it was set twice. The braces are
            // escaped because the pattern is a regex.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(run.ServerLog, "C->S pid 21 Misc \\{guide_set: \\{gat: 13\\}\\}"));
            Assert.Contains("C->S pid 21 Misc {shortcut: {index: 2, type: 1, id: 4001}}", run.ServerLog);
            Assert.Contains("TeamDungeon {client_message: {type: Refuse, target_sn: 7001}}", run.ServerLog);
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 64 C2SQuest {action: 14")), run.ServerLog);
            // The expected text stops after question_id, so this line pins the NPC, quest and
            // question but not the answer value.
            Assert.Contains("C->S pid 64 C2SQuest {action: 14, npc_sn: 5002, quest_id: 1, question_id: 7", run.ServerLog);
        }
    }

    [Fact]
    public void Story_dungeons_from_their_NPC_show_the_chapter_a_dungeon_and_enter_it_with_military_orders()
    {
        const string W = "UIRoot/storyDumplicate/";
        using (var run = new GameRun(scenario: "npc.json"))
        {
            Enter(run);
            Talk(run, 5002);
            run.Click(Npc + "Funcs/Func_1");
            Assert.True(run.RunUntil(() => run.Screen.Contains(W + "ChapterView/ChapterName: 第一章 黄巾之乱")), run.Screen);
            Assert.Contains(W + "ChapterView/Container/Chapter0/Dungeon1/Name: 黄巾大营", run.Screen);
            // Selecting a dungeon fills DungeonInfo, which gives its name, its drop and the entry
            // cost of 5 orders.
            run.Click(W + "ChapterView/Container/Chapter0/Dungeon0");
            Assert.True(run.RunUntil(() => run.Screen.Contains(W + "DungeonInfo/DungeonName: 黄巾前哨")), run.Screen);
            Assert.Contains(W + "OperateButtons/Enter/Cost: 5", run.Screen);
            // Its drop (Map 311: item 4001) shows, and a touch opens the item's tip.
            run.Click(W + "DungeonInfo/DropItem(Clone)");
            Assert.True(run.RunUntil(() => run.Screen.Contains("ItemTip/TipPanel/Name: 小还丹")), run.Screen);
            // No military orders: the quick buy shows instead.
            run.Click(W + "OperateButtons/Enter");
            Assert.True(run.RunUntil(() => Shown(W + "military")), run.Screen);
            // The quick-buy panel shows a notice in place of a buy count, because the player is
            // not VIP.
            Assert.Contains(W + "military/Tally/Num: 非VIP不能购买军令", run.Screen);
            run.Click(W + "military/Close");
            // Orders are set straight on the player; 10 is above the cost of 5, so the second
            // Enter passes the check.
            MainPlayer.Instance.military_orders = 10;
            run.Click(W + "OperateButtons/Enter");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 69 Dungeon")), run.ServerLog);
            // The Enter request carries the dungeon's map ref and the NPC it was opened from.
            Assert.Contains("C->S pid 69 Dungeon {type: Enter, dungeon_ref: 311, npc_sn: 5002}", run.ServerLog);
            // Checked at once with no wait: the window is already gone by the time the request is
            // logged.
            Assert.False(Shown("UIRoot/storyDumplicate"));
            // A sweep under way is finished at once by this request (no window of the client shows a sweep).
            MainPlayer.Instance.ImmediateWipeDungeon(311);
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 69 Dungeon {type: ImmediateWipe, dungeon_ref: 311}")), run.ServerLog);
        }
    }

    [Fact]
    public void The_first_field_starts_the_joystick_guide_once_its_level_has_loaded()
    {
        using (var run = new GameRun(scenario: "soulform.json"))   // the new role enters 城外野地, the joystick guide (23) not done
        {
            run.EnterWorld("field01");
            // The two Contains checks are separate, so the label may sit under any NoviceGuide
            // child path.
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/NoviceGuide/") && run.Screen.Contains(": 摇杆控制角色移动")), run.Screen);
            // The guide for action 23 counts as running once its widget is shown.
            Assert.True(NoviceGuideUI.IsDoNoviceGuideAction(23));
        }
    }

    [Fact]
    public void A_function_opened_flies_to_the_HUD_and_its_novice_guide_points_at_the_button()
    {
        using (var run = new GameRun(scenario: "npc.json"))
        {
            Enter(run);
            // The soul temple (function 136, level 15) opens: its popup, then its guide on the HUD.
            MainPlayer.Instance.SetGuidFlag(136);
            // Receiver and Method name the static handler on MianFaceUI that the popup hands over
            // to. QuestID -1 and the level are carried along with the icon and the text the popup
            // shows.
            FuncOpenSystemUI.StartOpenSystemEffect(136, new FuncOpenDefine.FuncValue { Icon = "icon_zhanhundian", Desc_ = "战魂殿开启", Level = 15, QuestID = -1,
                Accept = true, Receiver = typeof(MianFaceUI), Method = "NoviceFirstSoulTemple_static", te = FuncOpenDefine.TargetType.SOULTEMPLE });
            Assert.Contains("UIRoot/FuncOpenSystemUI/static/desc: 战魂殿开启", run.Screen);
            // Reports true while the popup is still waiting for its click.
            Assert.True(FuncOpenSystemUI.IsDoOpenSystem());
            run.Click("UIRoot/FuncOpenSystemUI");
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/NoviceGuide/UpAndDown/Label: 单击战魂殿")), run.Screen);
            Assert.False(Shown("UIRoot/FuncOpenSystemUI"));
            // The guide covers the HUD with its mask, so only the pointed-at button can take the
            // tap.
            Assert.True(Shown("UIRoot/NoviceGuide/Mask"));
            run.Click("UIRoot/NoviceGuide/Notice");
            // Checked without RunUntil: the window opens within the same click.
            Assert.True(Shown("UIRoot/SoulFactoryUI"));   // the guide's click is the button's: the soul temple opens
            Assert.True(run.RunUntil(() => !Shown("UIRoot/NoviceGuide/Notice")), run.Screen);
            Assert.Contains("C->S pid 21 Misc {guide_set: {gat: 136}}", run.ServerLog);
        }
    }

    [Fact]
    public void Emperor_tasks_and_guild_quests_open_from_their_NPC()
    {
        using (var run = new GameRun(scenario: "npc.json"))
        {
            Enter(run);
            Talk(run, 5002);
            run.Click(Npc + "Funcs/Func_2");
            // Emperor tasks want level 30.
            string prompt = string.Format(ErrorCodes.GetText(ErrorCodes.EMPEROR_LEVEL_NOT_ENOUGH), 30);
            Assert.True(run.RunUntil(() => run.Screen.Contains(prompt)), run.Screen);
            Assert.False(Shown("UIRoot/EmperorTaskUI"));
            // (Without the function-open checks of a level-up, whose quests this scenario's tables lack; the level's own
            // check, MianFaceUI.DoNoviceGuide 0.35 s after the load, has run at level 1.)
            Assert.True(run.RunUntil(() => Time.timeSinceLevelLoad > 0.4f));
            FuncOpenDefine.RemoveEvent();
            // Raised straight to 30, the level the prompt named, without any level-up messages.
            MainPlayer.Instance.Level = 30;
            Talk(run, 5002);
            run.Click(Npc + "Funcs/Func_2");
            // The window reports accepted times as used/limit and shows the refresh cost; both
            // values come from the scenario.
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/EmperorTaskUI/AccpectTimesLabel: 10/10")), run.Screen);
            Assert.Contains("UIRoot/EmperorTaskUI/UnAccpetBtns/RefreshLevel/Money: 5", run.Screen);
            // The window is closed before the NPC is talked to again.
            run.Click("UIRoot/EmperorTaskUI/Close");
            Talk(run, 5002);
            run.Click(Npc + "Funcs/Func_3");
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/Group/Task/UnAccpetBtns/CompleteNow/Money: 20")), run.Screen);
        }
    }

    [Fact]
    public void An_elite_dungeon_shows_its_exit_and_the_result_the_server_sends_and_leaves()
    {
        const string R = "UIRoot/EliteDungeonResult/";
        using (var run = new GameRun(scenario: "npc.json"))
        {
            Enter(run);
            // In the city, before the dungeon, the exit button is hidden.
            Assert.False(Shown("UIRoot/Mianface/ButtonExitDungeon"));
            MainPlayer.Instance.EnterDungeon(201, -1);
            // The wait needs both the map switch and the button, because the button is tied to
            // being in the dungeon.
            Assert.True(run.RunUntil(() => World.currentMap != null && World.currentMap.ID == 201 && Shown("UIRoot/Mianface/ButtonExitDungeon")), run.ServerLog);
            Assert.True(run.RunUntil(() => run.Screen.Contains(R + "LabelExp: 300")), run.Screen);
            Assert.Contains(R + "LabelMoney: 120", run.Screen);
            Assert.Contains(R + "Items/ItemOne/Num: 2", run.Screen);
            Assert.Contains(R + "BtnMid/Label: 确 定", run.Screen);
            // The result offers one action, so only the middle button is shown.
            Assert.False(Shown(R + "BtnLeft"));
            run.Click(R + "BtnMid");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 8 World {exit_dungeon")), run.ServerLog);
            // currentMap is read without a null check here, because it has just been seen set to
            // 201.
            Assert.True(run.RunUntil(() => World.currentMap.ID == 101 && !Shown("UIRoot/Mianface/ButtonExitDungeon")), run.Screen);
            Assert.False(Shown("UIRoot/EliteDungeonResult"));
        }
    }

    [Fact]
    public void The_little_assistant_lists_its_categories_and_entries_and_runs_an_entry_s_action()
    {
        const string W = "UIRoot/LittleAssistant/";
        using (var run = new GameRun(scenario: "npc.json"))
        {
            Enter(run);
            // The online hook (activity 25) is open 06:00-08:00: the server's clock is at 07:00 of today.
            XYTime.OnServerNotifyTime((uint)new DateTimeOffset(DateTime.Today.AddHours(7)).ToUnixTimeSeconds());
            // In the city the HUD's fourth skill button is the assistant.
            run.Click("UIRoot/Mianface/skillCtrl__3");
            Assert.True(run.RunUntil(() => run.Screen.Contains(W + "Tabs/Tab0/Label: 我要经验")), run.Screen);
            Assert.Contains(W + "Tabs/Tab4/Label: 我要材料", run.Screen);
            Assert.Contains(W + "Entries/Entry_0/Name: 在线挂机", run.Screen);
            // Tab 0 has exactly one entry at this hour.
            Assert.DoesNotContain(W + "Entries/Entry_1", run.Screen);
            run.Click(W + "Tabs/Tab3");
            Assert.True(run.RunUntil(() => run.Screen.Contains(W + "Entries/Entry_0/Name: 剧情副本")), run.Screen);
            // Back to tab 0 so Entry_0 is the online hook again before Go.
            run.Click(W + "Tabs/Tab0");
            run.Click(W + "Entries/Entry_0/Go");
            // The online hook's NPC (function 6) is the weapon merchant: the player walks there and talks.
            Assert.True(run.RunUntil(() => run.Screen.Contains(Npc + "NpcName: 武器商人")), run.Screen);
            // Go closes the assistant, which is why the second entry reopens it first.
            Assert.False(Shown("UIRoot/LittleAssistant"));
            // The story dungeons' entry walks to their NPC (function 3), the envoy.
            run.Click("UIRoot/Mianface/skillCtrl__3");
            run.Click(W + "Tabs/Tab3");
            run.Click(W + "Entries/Entry_0/Go");
            Assert.True(run.RunUntil(() => run.Screen.Contains(Npc + "NpcName: 洛阳使者")), run.Screen);
        }
    }

    [Fact]
    public void An_elite_dungeon_result_with_one_award_shows_no_other_award_slot()
    {
        const string R = "UIRoot/EliteDungeonResult/";
        using (var run = new GameRun(scenario: "npc.json"))
        {
            run.EnterWorld();
            MainPlayer.Instance.EnterDungeon(201, -1);
            Assert.True(run.RunUntil(() => run.Screen.Contains(R + "Items/ItemOne/Num: 2")), run.Screen);
            Assert.False(Shown(R + "Items/ItemTwo"));
            Assert.False(Shown(R + "Items/ItemFour"));
        }
    }
}
