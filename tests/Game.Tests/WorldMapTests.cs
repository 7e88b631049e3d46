using UnityEngine;
using static GameRun;
using Xunit;

// World map: a town of the world map's page walks the player to the city's gate toward that map (the warp points of
// MapObjectConfig), the server's change of map puts the player there, and the walk goes on to the map's entry point.
public class WorldMapTests
{
    [Fact]
    public void A_town_of_the_world_map_takes_the_player_through_the_gate_onto_its_map()
    {
        using (var run = new GameRun(scenario: "worldmap.json"))
        {
            run.EnterWorld();         // camp 1, the camp of 邺城 (map 3), whose gate stands at 22,20
            run.Click("UIRoot/Mianface/Buttons/OpenWorldMap");
            Assert.True(run.RunUntil(() => !Shown("UIRoot/WorldMap/World")));
            run.Click("UIRoot/WorldMap/Tabs/World");
            Assert.False(Shown("UIRoot/WorldMap/MapPanel"));
            run.Click("UIRoot/WorldMap/World/Yecheng");
            Assert.Contains("你将进入邺城", run.Screen);
            Assert.True(run.Level("city04"), run.ServerLog);
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/Mianface/MapName: 邺城")), run.Screen);
            // The walk goes on in the new map, to its entry point (MapPos type 2, 30,30), and stops there.
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("cur_x: 30, cur_y: 30}")), run.ServerLog);
        }
    }
}
