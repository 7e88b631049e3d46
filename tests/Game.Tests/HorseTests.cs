using System;
using Xunit;

// The mount (scenario horse.json: the saved horse of DBPlayer, advance 2, equip levels 1 and 2, trained hp 40, and a
// sync putting the player on it). The tree has no horse window, so the requests go out through MainPlayer's own senders.
public class HorseTests
{
    [Fact]
    public void A_riding_player_launches_trains_and_enchants_the_horse()
    {
        using (var run = new GameRun(scenario: "horse.json"))
        {
            run.EnterWorld();
            Assert.True(run.RunUntil(() => MainPlayer.Instance.IsHorseRiding()), run.ServerLog);
            MainPlayer.Instance.LaunchHorse();
            MainPlayer.Instance.SendHorseTrain();
            MainPlayer.Instance.SendEquipEnchance(1);
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("equip_request")), run.ServerLog);
            Assert.Contains("C->S pid 54 C2SHorse {launch_horse", run.ServerLog);
            Assert.Contains("C->S pid 54 C2SHorse {train_request", run.ServerLog);
            Assert.Contains("C->S pid 54 C2SHorse {equip_request: {equip_id: 1}", run.ServerLog);
        }
    }
}
