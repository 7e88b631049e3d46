using System.Linq;
using UnityEngine;
using Xunit;

public class ActivityJobTests
{
    [Fact]
    public void Scratch()
    {
        using (var run = new GameRun(scenario: "activity.json"))
        {
            try { run.EnterWorld(); } catch (System.Exception) { System.IO.File.WriteAllText("/tmp/jact_screen.txt", run.ServerLog); throw; }
            run.RunFor(1);
            System.IO.File.WriteAllText("/tmp/jact_screen.txt", run.Screen + "\n-----\n" + run.ServerLog);
        }
    }
}
