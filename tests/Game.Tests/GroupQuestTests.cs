using Xunit;

// Emperor tasks and guild quests as a player takes them from the NPC 洛阳使者 (stubs/GameServer/scenarios/npctasks.json):
// the emperor window shows the quest of the day the server names (PlayerBase.emperor_quest, TaskType 3), the guild page
// the first guild quest he may accept (TaskType 4); accept, the star refresh and completing with ingots go to the server.
public class GroupQuestTests
{
    static GameRun OpenFunc(string func)
    {
        var run = new GameRun(scenario: "npctasks.json");
        try
        {
            NoviceGuideUI.CurrentNoviceAction_ = -1;
            run.EnterWorld();
            Assert.True(run.RunUntil(() => ClientRole.Find(5002) != null), run.ServerLog);
            run.Tap("npc_5002");
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/npcQuest/Funcs/Func_3/Label")), run.Screen);
            run.Click("UIRoot/npcQuest/Funcs/" + func);
        }
        catch { run.Dispose(); throw; }
        return run;
    }

    [Fact]
    public void The_emperor_quest_of_the_day_is_shown_its_star_raised_accepted_and_completed_with_ingots()
    {
        const string W = "UIRoot/EmperorTaskUI/";
        using (var run = OpenFunc("Func_2"))
        {
            Assert.True(run.RunUntil(() => run.Screen.Contains(W + "QuestDescribeLabel: 天子征召：城外野狼伤人，去清剿它们。")), run.Screen);
            Assert.Contains(W + "MoneyAwardLabel: 500", run.Screen);
            run.Click(W + "UnAccpetBtns/RefreshLevel");
            // The second star pays 1.5 times (emperor_config Times) and one free refresh is used.
            Assert.True(run.RunUntil(() => run.Screen.Contains(W + "MoneyAwardLabel: 750")), run.Screen + run.ServerLog);
            Assert.Contains(W + "FreeRefreshLevelLabel: 2/3", run.Screen);
            run.Click(W + "UnAccpetBtns/Accept");
            Assert.True(run.RunUntil(() => run.Screen.Contains(W + "AccpetBtns/CompleteNow/Money: 20")), run.Screen + run.ServerLog);
            Assert.Contains("C->S pid 64 C2SQuest {action: 1, npc_sn: 2002, quest_id: 301}", run.ServerLog);
            Assert.Contains("questTypes_0: [日常]皇榜任务", run.Screen);
            run.Click(W + "AccpetBtns/CompleteNow");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 64 C2SQuest {action: 26, npc_sn: 2002, quest_id: 301}")), run.ServerLog);
            // The quest panel lists it under daily quests, with the emperor's NPC to hand in to.
            run.Click("UIRoot/FuncUI/leftgrid/Quest");
            Assert.True(run.RunUntil(() => run.Screen.Contains("taskmianface/Info/taskInfoTF/questname: [eabb7d]【日常】皇榜任务")), run.Screen);
        }
    }

    [Fact]
    public void The_guild_quest_is_shown_accepted_and_completed_with_ingots()
    {
        const string W = "UIRoot/Group/Task/";
        using (var run = OpenFunc("Func_3"))
        {
            Assert.True(run.RunUntil(() => run.Screen.Contains(W + "QuestDescribeLabel: 帮会征召：城外野狼伤人，去清剿它们。")), run.Screen);
            Assert.Contains(W + "GroupContributionAwardLabel: 50", run.Screen);
            Assert.Contains(W + "AccpectTimesLabel: 1/1", run.Screen);
            run.Click(W + "UnAccpetBtns/Accept");
            Assert.True(run.RunUntil(() => run.Screen.Contains(W + "AccpectTimesLabel: 0/1")), run.Screen + run.ServerLog);
            Assert.Contains("C->S pid 64 C2SQuest {action: 1, npc_sn: -1, quest_id: 401}", run.ServerLog);
            Assert.Contains("questTypes_0: [帮会]帮会任务", run.Screen);
            run.Click(W + "AccpetBtns/CompleteNow");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 64 C2SQuest {action: 29, npc_sn: -1, quest_id: 401}")), run.ServerLog);
            // The quest panel lists no guild quest (no NPC takes it): it opens on the main quest not yet accepted.
            run.Click("UIRoot/FuncUI/leftgrid/Quest");
            Assert.True(run.RunUntil(() => run.Screen.Contains("taskmianface/Info/taskInfoTF/questname: [eabb7d]【主线】初入洛阳")), run.Screen);
        }
    }
}
