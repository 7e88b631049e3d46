using System.Linq;
using UnityEngine;
using Xunit;

// Log in, the role list, creating and deleting a role, entering the world, and leaving it.
public class LoginTests
{
    [Fact]
    public void Log_in_create_a_role_and_enter_the_world()
    {
        using (var run = new GameRun())
        {
            run.LogIn();
            Assert.Contains("login: {account: \"mzw\"", run.ServerLog);
            UILabel nameLabel = GameObject.Find("RoleSelection/RoleSelectUI/create/createRolename").GetComponent<UILabel>();
            Assert.True(run.RunUntil(() => !string.IsNullOrEmpty(nameLabel.text)));
            string name = nameLabel.text;
            run.Click("RoleSelection/RoleSelectUI/create/CreateButton");
            Assert.True(run.Level("city01"), run.ServerLog);
            Assert.Contains("create: {name: \"" + name + "\", occupation: 0}", run.ServerLog);
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("World {subid: 3, show_player")), run.ServerLog);
            Assert.Equal(1001, MainPlayer.Instance.Sn);
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/Mianface/MpName: 夏侯超")), run.Screen);
            Assert.Contains("MapName: 洛阳城", run.Screen);
        }
    }
}
