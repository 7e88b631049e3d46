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

    [Fact]
    public void Explore()
    {
        using (var run = new GameRun(scenario: "shop.json"))
        {
            try {
            EnterWorld(run);
            run.RunFor(1);
            run.Click("UIRoot/Mianface/skillCtrl__2");
            run.RunFor(2);
            Console.WriteLine(run.Screen);
            run.Click("UIRoot/Shop/Goods/List/Item");
            run.RunFor(0.5);
            run.Click("UIRoot/Shop/BuyPropTip/Buy");
            run.RunFor(1);
            Console.WriteLine(run.Screen);
            Console.WriteLine("amount " + MainPlayer.Instance.amount + " bag0 " + MainPlayer.Instance.Bag[0]?.count);
            run.Click("UIRoot/Shop/PayButton");
            run.RunFor(1);
            Console.WriteLine(run.Screen);
            } finally { Console.WriteLine(run.ServerLog); }
        }
    }
}
