using System;
using Xunit;

public class QuestJobTests
{
    [Fact]
    public void Explore()
    {
        using (var run = new GameRun(scenario: "quest.json"))
        {
            try { run.EnterWorld(); run.RunFor(2); }
            finally {
            System.IO.File.WriteAllText("/tmp/jq/screen1.txt", run.Screen);
            System.IO.File.WriteAllText("/tmp/jq/server1.txt", run.ServerLog); }
        }
    }
}
