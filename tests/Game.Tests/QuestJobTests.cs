using System;
using UnityEngine;
using Xunit;

// Quests and NPC talk as a player does them in the world (stubs/GameServer/scenarios/quest.json, questcancel.json): the
// HUD tracker, the NPC dialogue (window npcQuest), the quest panel (taskmianface), and the rules the requests rest on.
public class QuestJobTests
{
    const string Tracker = "UIRoot/Mianface/QuestCbs_0", Npc = "UIRoot/npcQuest/";

    static void Enter(GameRun run, string quest = "初入洛阳")
    {
        run.EnterWorld();
        Assert.True(run.RunUntil(() => ClientRole.Find(5002) != null && run.Screen.Contains("questTypes_0: [主线]" + quest)), run.Screen);
    }

    [Fact]
    public void A_quest_from_the_tracker_is_accepted_at_its_NPC_advanced_by_the_server_and_handed_in()
    {
        using (var run = new GameRun(scenario: "quest.json"))
        {
            Enter(run);
            Assert.Contains("quests_0: [ffffaf]【当前可接】", run.Screen);
            // The quest panel lists it among the quests the player can take.
            run.Click("UIRoot/FuncUI/leftgrid/Quest");
            Assert.True(run.RunUntil(() => run.Screen.Contains("playquestitem/Label: 初入洛阳")), run.Screen);
            Assert.Contains("taskInfoTF/questdes: 去见见武器商人。", run.Screen);
            run.Click("UIRoot/taskmianface/Close");
            Assert.True(run.RunUntil(() => !run.Screen.Contains("UIRoot/taskmianface/")), run.Screen);
            // The tracker walks the player to the quest's start NPC, whose dialogue offers it.
            run.Click(Tracker);
            Assert.True(run.RunUntil(() => run.Screen.Contains(Npc + "Accept/Label")), run.Screen);
            Assert.Contains(Npc + "NpcName: 洛阳使者", run.Screen);
            Assert.Contains(Npc + "QuestName: [主线]初入洛阳", run.Screen);
            Assert.Contains(Npc + "Award: 经验+100 铜钱+50 小还丹x2", run.Screen);
            run.Click(Npc + "Accept");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("S->C pid 64 C2SQuest {action: 1, error: 0")), run.ServerLog);
            Assert.Contains("C->S pid 64 C2SQuest {action: 1, npc_sn: 5002, quest_id: 1}", run.ServerLog);
            // Accepted: in progress on the tracker, with the first kill the server reports.
            Assert.True(run.RunUntil(() => run.Screen.Contains("quests_0: 野狼(1/2)")), run.Screen);
            Assert.True(MainPlayer.Instance.IsQuestAlreadyAccepted(1));
            Assert.DoesNotContain(Npc, run.Screen);
            // The quest panel lists it with its goal and awards.
            run.Click("UIRoot/FuncUI/leftgrid/Quest");
            Assert.True(run.RunUntil(() => run.Screen.Contains("TragetInfogrid/questtargetinfo: 野狼(1/2)")), run.Screen);
            Assert.Contains("playquestitem/Label: 初入洛阳", run.Screen);
            Assert.Contains("taskAwardTF/Money: 铜钱：50", run.Screen);
            // The tracker heads for the wolves; the server reports the second kill: done, hand it in.
            run.Click(Tracker);
            Assert.True(run.RunUntil(() => run.Screen.Contains("questTypes_0: [主线]初入洛阳(已完成)")), run.Screen);
            Assert.Contains("quests_0: 找武器商人交任务", run.Screen);
            run.Click(Tracker);
            Assert.True(run.RunUntil(() => run.Screen.Contains(Npc + "Submit/Label")), run.Screen);
            Assert.Contains(Npc + "NpcName: 武器商人", run.Screen);
            run.Click(Npc + "Submit");
            Assert.True(run.RunUntil(() => run.Screen.Contains("任务完成")), run.Screen);
            Assert.Contains("C->S pid 64 C2SQuest {action: 2, npc_sn: 5001, quest_id: 1}", run.ServerLog);
            Assert.False(MainPlayer.Instance.IsQuestAlreadyAccepted(1));
            Assert.Equal(1, MainPlayer.Instance.GetCompleteCount(1));
            // Done once, it is offered no more.
            Assert.True(run.RunUntil(() => run.Screen.Contains("quests_0: 任务列表")), run.Screen);
        }
    }

    [Fact]
    public void A_quest_cancelled_from_the_quest_panel_leaves_the_tracker_with_no_row_of_it()
    {
        // questcancel.json: a level-2 role that has done quest 1; quest 2 (its NoCancel is 0) is the one on offer.
        using (var run = new GameRun(scenario: "questcancel.json"))
        {
            Enter(run, "清剿野狼");
            run.Click(Tracker);
            Assert.True(run.RunUntil(() => run.Screen.Contains(Npc + "Accept/Label")), run.Screen);
            run.Click(Npc + "Accept");
            Assert.True(run.RunUntil(() => run.Screen.Contains("quests_0: 击杀野狼(0/5)")), run.Screen);
            run.Click("UIRoot/FuncUI/leftgrid/Quest");
            Assert.True(run.RunUntil(() => run.Screen.Contains("taskInfoTF/questname: [eabb7d]【主线】清剿野狼")), run.Screen);
            run.Click("UIRoot/taskmianface/CancelQuest");
            Assert.True(run.RunUntil(() => run.Screen.Contains("CommonMsgBox/Panel/text: 是否放弃[主线]任务清剿野狼")), run.Screen);
            run.Click("UIRoot/CommonMsgBox/Panel/button1");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("S->C pid 64 C2SQuest {action: 3, error: 0, quest_id: 2}")), run.ServerLog);
            Assert.Contains("C->S pid 64 C2SQuest {action: 3, quest_id: 2}", run.ServerLog);
            // The reply takes it off: the tracker's one row offers it again, and no row keeps its goal.
            Assert.True(run.RunUntil(() => run.Screen.Contains("quests_0: [ffffaf]【当前可接】")), run.Screen);
            Assert.False(MainPlayer.Instance.IsQuestAlreadyAccepted(2));
            Assert.DoesNotContain("击杀野狼(", run.Screen);
            Assert.DoesNotContain("QuestCbs_1/", run.Screen);
        }
    }

    [Fact]
    public void Tapping_an_NPC_in_the_world_walks_to_it_and_opens_its_dialogue()
    {
        using (var run = new GameRun(scenario: "quest.json"))
        {
            Enter(run);
            Input.SetMousePosition(Camera.main.WorldToScreenPoint(GameObject.Find("npc_5001").transform.position + Vector3.up));
            Input.Click(0);
            Assert.True(run.RunUntil(() => run.Screen.Contains(Npc + "NpcName: 武器商人")), run.Screen);
            Assert.Contains("C->S pid 16 NPCChat", run.ServerLog);
            // This NPC gives no quest the player can take now (its quest wants level 2).
            Assert.DoesNotContain(Npc + "Accept", run.Screen);
            run.Click(Npc + "Close");
            Assert.True(run.RunUntil(() => !run.Screen.Contains(Npc)));
        }
    }

    [Fact]
    public void Requests_the_rules_refuse_are_not_sent()
    {
        using (var run = new GameRun(scenario: "quest.json"))
        {
            Enter(run);
            MainPlayer p = MainPlayer.Instance;
            // Level 1: quest 2 wants level 2.
            p.RequestQuestAccept(5001, 2);
            // Not accepted: nothing to hand in.
            p.RequestQuestSubmit(5001, 1);
            p.RequestQuestAccept(5002, 1);
            Assert.True(run.RunUntil(() => run.Screen.Contains("quests_0: 野狼(1/2)")), run.Screen);
            // Under way, not finished: the hand-in is refused here.
            p.RequestQuestSubmit(5001, 1);
            Assert.True(run.RunUntil(() => run.Screen.Contains("任务尚未完成")), run.Screen);
            // Accepted quests are not offered again, by the NPC or the tracker.
            Assert.Null(NpcQuestList.FindCanAccept(2002));
            Assert.Equal(AcceptQuestResult.AlreadyAccept, Global.quest_mgr.GetReference(1).IsPromptTaskCanAccept());
            run.RunFor(0.5);
            Assert.Equal(1, run.Sent("C->S pid 64 C2SQuest {action: 1"));
            Assert.DoesNotContain("C->S pid 64 C2SQuest {action: 2", run.ServerLog);
        }
    }
}
