using System;
using UnityEngine;
using Xunit;

// Character growth from the HUD: the sky book tip (window 98, scenario horse.json): a book clicked shows its tip,
// whose buttons unequip an equipped book and sell one from the book bag.
public class GrowthTests
{
    static bool Shown(string path)
    {
        GameObject go = GameObject.Find(path);
        return go != null && go.activeInHierarchy;
    }

    [Fact]
    public void A_clicked_sky_book_shows_its_tip_whose_buttons_unequip_and_sell_it()
    {
        const string Win = "UIRoot/SkyBook";
        using (var run = SkyBookTests.Open())
        {
            run.Click(Win + "/Equip/E0");
            Assert.True(Shown(Win + "/Tip"), run.Screen);
            Assert.Equal("白虎天书 Lv3", GameObject.Find(Win + "/Tip/Name").GetComponent<UILabel>().text);
            run.Click(Win + "/Tip/EquipBtn");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 52 SkyBook {subid: 4, unequip_request")), run.ServerLog);
            run.Click(Win + "/Study");
            Assert.True(run.RunUntil(() => Shown(Win + "/Bag/B0/Name")), run.ServerLog);
            run.Click(Win + "/Bag/B0");
            run.Click(Win + "/Tip/SellBtn");
            Assert.True(Shown(Win + "/Dialog"), run.Screen);
            run.Click(Win + "/Dialog/OK");
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 52 SkyBook {subid: 10, sell_book")), run.ServerLog);
        }
    }
}
