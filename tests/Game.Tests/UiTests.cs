/*
 * Tests the window manager and the message box against a player host that each test resets and
 * points at an assets root. UiTestWindow sits on generated window views and records Awake,
 * OnEnable and OnDisable in a static log that the tests compare against. TestAssets writes minimal
 * views into a fresh temp folder, while RepoAssets finds the repository's real assets. Both tests
 * change static state (the log, the host and the window manager), so they share the "Player"
 * collection.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// A window's own script for the tests: records its life cycle.
/// </summary>
public class UiTestWindow : MonoBehaviour
{
    /// <summary>
    /// Static and shared by every window instance, so entries pile up until a test clears it.
    /// </summary>
    public static readonly List<string> Log = new List<string>();
    public UILabel label;

    // The clone is named after its view once the window manager has it.
    string View { get { return name.Replace("(Clone)", ""); } }
    void Awake() { Log.Add(View + ":Awake:" + (label != null)); }
    void OnEnable() { Log.Add(View + ":OnEnable"); }
    void OnDisable() { Log.Add(View + ":OnDisable"); }
}

[Collection("Player")]
public class UiTests
{
    /// <summary>
    /// Walks up from the test binary's folder to the first parent that holds the message box view,
    /// and throws once the drive root is passed.
    /// </summary>
    static string RepoAssets()
    {
        for (var d = new DirectoryInfo(System.AppContext.BaseDirectory); d != null; d = d.Parent)
            if (File.Exists(Path.Combine(d.FullName, "assets", "Resources", "UI", "UIPrefab", "CommonMsgBox.json")))
                return Path.Combine(d.FullName, "assets");
        throw new DirectoryNotFoundException("assets");
    }

    /// <summary>
    /// Each view is a root named after the window carrying UiTestWindow, with a Label child and a
    /// Camera child whose depth the first test reads.
    /// </summary>
    static string TestAssets(params string[] windows)
    {
        string root = Path.Combine(Path.GetTempPath(), "uitests_" + System.Guid.NewGuid().ToString("N"));
        string ui = Path.Combine(root, "Resources", "UI", "UIPrefab");
        Directory.CreateDirectory(ui);
        foreach (string w in windows)
            File.WriteAllText(Path.Combine(ui, w + ".json"),
                "{ \"name\": \"" + w + "\", \"components\": [ { \"type\": \"UiTestWindow\", \"fields\": { \"label\": \"@Label\" } } ]," +
                " \"children\": [ { \"name\": \"Label\", \"components\": [ { \"type\": \"UILabel\" } ] }," +
                " { \"name\": \"Camera\", \"components\": [ { \"type\": \"Camera\" } ] } ] }");
        return root;
    }

    [Fact]
    public void Opening_a_window_by_id_builds_it_from_its_view_and_closes_the_windows_its_rules_close()
    {
        Player.Reset();
        UIManager.DestroyAllWnd();
        // Only these two views exist, so QUESTION_UI later has no view to build from.
        Player.AssetsRoot = TestAssets("OnLineHook", "BossSelect");
        UiTestWindow.Log.Clear();

        GameObject a = WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.ONLINE_HOOK_UI);
        Assert.NotNull(a);
        Assert.Equal(new[] { "OnLineHook:Awake:True", "OnLineHook:OnEnable" }, UiTestWindow.Log);
        Assert.True(a.activeInHierarchy);
        // The window is expected at x equal to its id times 200.
        Assert.Equal(GameUIDefine.ONLINE_HOOK_UI * 200f, a.transform.position.x);
        Assert.Equal(2f, a.GetComponentInChildren<Camera>().depth);
        // Showing an open window again returns the same object rather than building another.
        Assert.Same(a, WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.ONLINE_HOOK_UI));

        // A second normal window closes the first; the message box (an overlay) closes nothing.
        GameObject b = WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.BOSS_SELECT_UI);
        Assert.True(b.activeInHierarchy);
        Assert.False(a.activeInHierarchy);
        Assert.Contains("OnLineHook:OnDisable", UiTestWindow.Log);
        Assert.True(WindowControl.CheckWindowShow(GameUIDefine.BOSS_SELECT_UI));
        Assert.False(WindowControl.CheckWindowShow(GameUIDefine.ONLINE_HOOK_UI));

        // A window with no view is not opened.
        Assert.Null(WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.QUESTION_UI));

        // The delayed open runs from the command queue on a later frame.
        WindowControl.ShowWindowWithCheckCoExistDelay(GameUIDefine.ONLINE_HOOK_UI);
        Assert.False(a.activeInHierarchy);
        // One frame runs the queued open; reopening a closes b by the same rule that closed a.
        Player.Frame();
        Assert.True(a.activeInHierarchy);
        Assert.False(b.activeInHierarchy);

        // Level change hides closable windows; restart destroys them.
        UIManager.CloseAllWnd();
        Assert.False(a.activeInHierarchy);
        UIManager.DestroyAllWnd();
        Player.Frame();
        // Destruction takes effect at the end of the frame, hence the Frame call; Unity's
        // overloaded == then reports the object as null.
        Assert.True(a == null);
    }

    [Fact]
    public void A_message_box_calls_back_with_the_button_clicked_and_shows_waiting_boxes_in_turn()
    {
        Player.Reset();
        UIManager.DestroyAllWnd();
        Player.AssetsRoot = RepoAssets();

        var clicks = new List<string>();
        // The first box shows at once, and the second waits until the first is answered.
        CommonMsgBoxUI.CreateCommonMsgBox(om => clicks.Add("quit:" + om.ct_), "Login", "Quit the game?", "Quit", "Cancel");
        CommonMsgBoxUI.CreateCommonMsgBox(om => clicks.Add("info:" + om.ct_), null, "Server busy", "OK", null);
        CommonMsgBoxUI box = CommonMsgBoxUI.instance_;
        Assert.NotNull(box);
        Assert.True(box.gameObject.activeInHierarchy);
        Assert.Equal("Quit the game?", box.text.text);
        Assert.True(box.button2.activeSelf);

        // The host clicks a button as the UI camera does; the button's message reaches the box.
        box.button2.SendMessage("OnClick");
        // The callback's ct_ names the clicked button, so button2 reports Second.
        Assert.Equal(new[] { "quit:Second" }, clicks);
        Assert.Equal("Server busy", box.text.text);
        // The waiting box had a null title and a null second button, which show as an empty title
        // and a hidden button2.
        Assert.Equal("", box.title.text);
        Assert.False(box.button2.activeSelf);

        box.button1.SendMessage("OnClick");
        Assert.Equal(new[] { "quit:Second", "info:First" }, clicks);
        // With no box left waiting, answering the last one hides the box.
        Assert.False(box.gameObject.activeInHierarchy);
    }
}
