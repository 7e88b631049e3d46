using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The offline arena from the daily activity window: the info request, the window (window 40) with the server's rank,
// opponents and records, and a challenge confirmed in the message box going out.
public class OfflineArenaTests
{
    [Fact]
    public void The_arena_shows_the_servers_ranks_and_a_confirmed_challenge_goes_out()
    {
        using (var run = new GameRun(scenario: "camp.json"))
        {
            run.EnterWorld();
            DateTime at = DateTime.Today.AddHours(10);   // the arena is open 08:00-12:00
            XYTime.OnServerNotifyTime((uint)new DateTimeOffset(at).ToUnixTimeSeconds());
            run.Click("UIRoot/Mianface/ButtonActivity");
            Assert.True(run.RunUntil(() => run.Screen.Contains("listGrid/Item(Clone)/Name: 竞技场")), run.Screen);
            UILabel row = UnityEngine.Object.FindObjectsOfType<UILabel>().First(l => l.name == "Name" && l.text == "竞技场" && l.transform.parent.name == "Item(Clone)");
            UICamera.SimulateClick(row.transform.parent.gameObject);
            run.Click("UIRoot/ActivitysUI/PerActivity/Content/LetsGo");
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/OfflineArena/Self/Rank: 120")), run.Screen + run.ServerLog);
            string screen = run.Screen;
            Assert.Contains("UIRoot/OfflineArena/Match0/Name: 燕南天", screen);
            Assert.Contains("UIRoot/OfflineArena/Match1/Name: 花无缺", screen);
            Assert.DoesNotContain("UIRoot/OfflineArena/Match2/", screen);
            Assert.Contains("Records/RecordTemplate(Clone)/Label: [EF8C08]小鱼儿[FFFFFF]对你发起挑战，你[00FF00]获胜[FFFFFF]了，排名不变", screen);   // two opponents: the third slot hidden
            run.Click("UIRoot/OfflineArena/Match0");
            Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/CommonMsgBox/Panel/button1") != null), run.Screen);
            run.Click("UIRoot/CommonMsgBox/Panel/button1");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("request_fight: {sn: 2001, rank: 100}")), run.ServerLog);
        }
    }
}
