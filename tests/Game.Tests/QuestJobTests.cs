using System;
using UnityEngine;
using Xunit;

public class QuestJobTests
{
    static void Enter(GameRun run)
    {
        run.LogIn();
        UILabel name = GameObject.Find("RoleSelection/RoleSelectUI/create/createRolename").GetComponent<UILabel>();
        run.RunUntil(() => !string.IsNullOrEmpty(name.text));
        run.Click("RoleSelection/RoleSelectUI/create/CreateButton");
        if (!run.Level("city01") || !run.RunUntil(() => run.ServerLog.Contains("show_player"))) throw new TimeoutException("not in the world");
    }

    static void Dump(GameRun run, string tag)
    {
        System.IO.File.AppendAllText("/tmp/jq/screen1.txt", "==== " + tag + "\n" + run.Screen);
    }

    [Fact]
    public void Explore()
    {
        System.IO.File.WriteAllText("/tmp/jq/screen1.txt", "");
        using (var run = new GameRun(scenario: "quest.json"))
        {
            try {
                Enter(run); run.RunFor(1); Dump(run, "world");
                run.Click("UIRoot/Mianface/QuestCbs_0"); run.RunFor(6); Dump(run, "after tracker click");
                run.Click("UIRoot/npcQuest/Accept"); run.RunFor(2); Dump(run, "after accept");
                run.Click("UIRoot/FuncUI/leftgrid/Quest"); run.RunFor(1); Dump(run, "panel");
                run.Click("UIRoot/Mianface/QuestCbs_0"); run.RunFor(6); Dump(run, "after tracker click 2");
                run.Click("UIRoot/Mianface/QuestCbs_0"); run.RunFor(8); Dump(run, "after tracker click 3");
                run.Click("UIRoot/npcQuest/Submit"); run.RunFor(2); Dump(run, "after submit");
            }
            finally {
            System.IO.File.WriteAllText("/tmp/jq/server1.txt", run.ServerLog); }
        }
    }
}
