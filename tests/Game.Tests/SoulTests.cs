using System;
using UnityEngine;
using Xunit;

// The soul window from the HUD's soul button (FuncUI -> window 6 Soul): with no soul yet it opens on the exchange tab,
// its first soul shown; picking the soul of the table (Soul.txt row 1, paid with one pill, item 4001, whose tip its
// price shows) and pressing obtain sends the soul operation (Misc 21); the server's set_soul (scenario soul.json) puts
// it in slot 0 as the main soul.
public class SoulTests
{
    const string Soul = "UIRoot/Soul";

    [Fact]
    public void A_soul_exchanged_in_the_soul_window_becomes_the_main_soul_by_the_servers_reply()
    {
        using (var run = new GameRun(scenario: "soul.json"))
        {
            run.EnterWorld();
            Assert.True(run.RunUntil(() => MainPlayer.Instance.Bag[0] != null && GameObject.Find("UIRoot/FuncUI/leftgrid/Soul") != null), run.ServerLog);
            run.Click("UIRoot/FuncUI/leftgrid/Soul");
            Assert.True(run.RunUntil(() => GameObject.Find(Soul + "/SouPreviewFace/List/Grid/Item") != null), run.Screen);
            Assert.Equal("青龙", GameObject.Find(Soul + "/SouPreviewFace/Name").GetComponent<UILabel>().text);   // the first row, picked on opening
            run.Click(Soul + "/SouPreviewFace/List/Grid/Item");
            run.Click(Soul + "/SouPreviewFace/Need");                                      // the price's tip
            Assert.True(run.RunUntil(() => run.Screen.Contains("ItemTip/TipPanel/Name: 小还丹")), run.Screen);
            run.Click(Soul + "/SouPreviewFace/GetSoulBtn");
            Assert.True(run.RunUntil(() => MainPlayer.Instance.MainSoul != null), run.ServerLog);
            Assert.Contains("C->S pid 21 Misc", run.ServerLog);
            Assert.Equal(1, MainPlayer.Instance.MainSoul.RefId);
            Assert.Equal("quest_item_InProgress", GameObject.Find(Soul + "/SouPreviewFace/List/Grid/Item/Icon").GetComponent<UISprite>().spriteName);
        }
    }
}
