/*
 * Each test builds its own GameRun in a using block so it is disposed after the checks. The first
 * reaches the Login level and checks the server list fetched over HTTP. The second, with no update
 * folder, stops in the message box before Login, and clicking its first button requests quit.
 */
using UnityEngine;
using Xunit;

// The start: from the first scene through the loader chain to the Login screen, and the session jobs after it.
public class StartTests
{
    [Fact]
    public void The_start_reaches_the_Login_level_with_the_servers_of_serverlist_txt()
    {
        using (var run = new GameRun())
        {
            Assert.True(run.Level("Login"));
            run.ToServerList();
            Assert.Contains("洛阳", run.Screen);
            Assert.Contains("HTTP GET /serverlist.txt 200", run.ServerLog);
            Assert.Contains("一区", run.Screen);
        }
    }

    [Fact]
    public void With_the_update_folder_unreachable_the_start_ends_in_the_quit_message_box()
    {
        // The version download fails, so the loader chain never reaches Login.
        using (var run = new GameRun(updateFolder: false))
        {
            Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/CommonMsgBox") != null && GameObject.Find("UIRoot/CommonMsgBox").activeInHierarchy), run.Screen);
            Assert.Contains(ErrorCodes.GetText(ErrorCodes.SIGN_DOWNLOAD_VERSION_FAILED), run.Screen);
            Assert.NotEqual("Login", Application.loadedLevelName);
            run.Click("UIRoot/CommonMsgBox/Panel/button1");
            Assert.True(Application.quitRequested);
        }
    }
}
