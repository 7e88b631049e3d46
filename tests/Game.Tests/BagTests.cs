using System;
using Xunit;
using Xunit.Abstractions;

public class BagTests
{
    readonly ITestOutputHelper out_;
    public BagTests(ITestOutputHelper o) { out_ = o; }

    /// <summary>GameRun.EnterWorld once the offered name is there (a click before it creates nothing).</summary>
    static void Enter(GameRun run)
    {
        run.LogIn();
        UILabel name = UnityEngine.GameObject.Find("RoleSelection/RoleSelectUI/create/createRolename").GetComponent<UILabel>();
        run.RunUntil(() => !string.IsNullOrEmpty(name.text));
        run.Click("RoleSelection/RoleSelectUI/create/CreateButton");
        if (!run.Level("city01") || !run.RunUntil(() => MainPlayer.Instance != null && run.ServerLog.Contains("show_player")))
            throw new TimeoutException("not in the world");
    }

    [Fact]
    public void Explore()
    {
        using (var run = new GameRun(scenario: "bag.json"))
        {
            try { Enter(run); } catch (Exception e) { out_.WriteLine(e.Message + run.ServerLog); throw; }
            run.RunUntil(() => MainPlayer.Instance.Bag[5] != null, 5);
            run.RunFor(1);
            out_.WriteLine(run.Screen);
            out_.WriteLine(run.ServerLog);
        }
    }
}
