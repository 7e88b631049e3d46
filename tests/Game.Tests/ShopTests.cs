using System;
using UnityEngine;
using Xunit;

public class ShopTests
{
    static void EnterWorld(GameRun run)
    {
        run.LogIn();
        UILabel name = GameObject.Find("RoleSelection/RoleSelectUI/create/createRolename").GetComponent<UILabel>();
        run.RunUntil(() => !string.IsNullOrEmpty(name.text));
        run.Click("RoleSelection/RoleSelectUI/create/CreateButton");
        if (!run.Level("city01") || !run.RunUntil(() => MainPlayer.Instance != null && run.ServerLog.Contains("show_player")))
            throw new TimeoutException("not in the world\n" + run.ServerLog + run.Screen);
    }

    static GameObject Cell(string grid, int index)
    {
        foreach (UIBagItem c in GameObject.Find(grid).GetComponentsInChildren<UIBagItem>(false))
            if (c.Index_ == index) return c.gameObject;
        return null;
    }

    [Fact]
    public void Explore()
    {
        using (var run = new GameRun(scenario: "shop.json"))
        {
            try {
            EnterWorld(run);
            run.RunFor(1);
            run.Click("UIRoot/Mianface/skillCtrl__2");
            run.RunFor(1);
            run.Click("UIRoot/Shop/PayButton");
            run.RunFor(1);
            Console.WriteLine(run.Screen);
            foreach (Transform t in GameObject.Find("UIRoot/Recharge/Charges/Grid").transform) Console.WriteLine("CHILD " + t.name);
            run.Click("UIRoot/Recharge/Charges/Grid/00");
            run.RunFor(1);
            Console.WriteLine("PAY " + (PlatformSdkStandIn.LastPayment == null ? "null" : string.Join(",", PlatformSdkStandIn.LastPayment)));
            StoreHouseWndUI.OpenWindow();
            run.RunFor(1);
            Console.WriteLine(run.Screen);
            run.Click("UIRoot/StoreHouse/Store/QuickStoreFetch");
            UICamera.SimulateClick(Cell("UIRoot/StoreHouse/Bag/ItemIcons", 1));
            run.RunFor(1);
            Console.WriteLine("BAG1 " + MainPlayer.Instance.Bag[1] + " SH0 " + MainPlayer.Instance.storeHouseItem_[0]?.refid + " SH3 " + MainPlayer.Instance.storeHouseItem_[3]?.refid + " money " + MainPlayer.Instance.StoreMoney);
            UICamera.SimulateClick(Cell("UIRoot/StoreHouse/Store/ItemIcons", 0));
            run.RunFor(1);
            Console.WriteLine("BAG1 " + MainPlayer.Instance.Bag[1]?.refid + " SH0 " + MainPlayer.Instance.storeHouseItem_[0]);
            Console.WriteLine(run.Screen);
            } finally { Console.WriteLine(run.ServerLog); }
        }
    }
}
