/*
 * Each test builds its own GameRun in a using block and drives it through clicks, checking the
 * request lines in ServerLog and the label dump in Screen. The helpers must run in order:
 * EnterWorld waits for the scenario's bag, OpenShop waits for the goods list, and Buy can only
 * find goods once that list is shown. Cell gives the storehouse tests a bag or store grid cell to
 * click by its slot index.
 */
using System;
using UnityEngine;
using Xunit;

// The shop (window 35) from the HUD's shop button: goods from the server's store list, buying with ingots, the
// refusals before a request goes out (ingots, copper, bag space), and a recharge through the platform SDK. The
// storehouse (window 7): its list, moving an item from the bag into it and back. The scenario (shop.json) gives the
// player 100 ingots, 500 copper and a full bag (5 pills in slot 0, blades in the other 39 slots).
public class ShopTests
{
    static void EnterWorld(GameRun run)
    {
        run.EnterWorld();
        // Bag[39] is the last of the 40 slots, so waiting on it means the full bag has arrived
        // before any bag-space check depends on it.
        Assert.True(run.RunUntil(() => MainPlayer.Instance.Bag[39] != null), run.ServerLog);   // the scenario's full bag
    }

    static void OpenShop(GameRun run)
    {
        run.Click("UIRoot/Mianface/skillCtrl__2");   // in the city the third HUD slot is the shop
        // The assertion message joins the server log and the screen dump, so a timeout shows both
        // what was sent and what was drawn.
        Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/Shop/List/shopList/ShopItem/Name: 小还丹")), run.ServerLog + run.Screen);
    }

    /// <summary>Clicks the shown goods of the given name (the buy dialog opens), then, unless told not to, its buy button.</summary>
    static void Buy(GameRun run, string goods, bool press = true)
    {
        // Only active items are searched, and the name must match exactly, so "小还丹" never clicks
        // "小还丹礼包". Every item with that name is clicked.
        foreach (ShopItem item in GameObject.Find("UIRoot/Shop/List/shopList").GetComponentsInChildren<ShopItem>(false))
            if (item.nameLabel.text == goods) UICamera.SimulateClick(item.gameObject);
        // The dialog's name label proves the click opened the right goods; if no item matched,
        // this fails.
        Assert.Equal(goods, GameObject.Find("UIRoot/Shop/BuyPropTip/Name").GetComponent<UILabel>().text);
        run.RunFor(0.2);
        // With press false the dialog stays open, so the caller can change the count first, as the
        // keypad test does.
        if (press) run.Click("UIRoot/Shop/BuyPropTip/Buy");
    }

    static GameObject Cell(string grid, int index)
    {
        // Cells are matched by their Index_ slot number, not by child order; the method returns
        // null when no active cell has that index.
        foreach (UIBagItem c in GameObject.Find(grid).GetComponentsInChildren<UIBagItem>(false))
            if (c.Index_ == index) return c.gameObject;
        return null;
    }

    [Fact]
    public void The_HUD_opens_the_shop_and_buying_pills_spends_ingots_and_adds_them_to_the_bag()
    {
        using (var run = new GameRun(scenario: "shop.json"))
        {
            EnterWorld(run);
            OpenShop(run);
            // Opening the shop sends the store-list request with version 0.
            Assert.Contains("C->S pid 12 Store {subid: 3, store_update: {version: 0}}", run.ServerLog);
            Assert.Contains("UIRoot/Shop/List/shopList/ShopItem(Clone)/Name: 小还丹礼包", run.Screen);   // the hot tab: both ingot goods
            Assert.DoesNotContain("布衣", run.Screen);
            Assert.Contains("UIRoot/Shop/Amount: 100", run.Screen);
            Buy(run, "小还丹");
            // 100 ingots minus 10 leaves 90, the price of one pill.
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/Shop/Amount: 90")), run.Screen);
            Assert.Contains("C->S pid 12 Store {subid: 5, store_buy: {store_id: 1, count: 1}}", run.ServerLog);
            // Slot 0 already held 5 pills, so the bought pill stacks to 6 and needs no free slot;
            // this is why the full bag does not block this purchase.
            Assert.True(run.RunUntil(() => MainPlayer.Instance.Bag[0].count == 6));
            Assert.Equal(90, MainPlayer.Instance.amount);
            Assert.True(run.RunUntil(() => run.Screen.Contains("【小还丹】")), run.Screen);   // the chat's notice of the item got
        }
    }

    [Fact]
    public void Goods_beyond_the_ingots_or_copper_or_the_bag_space_are_refused_without_a_request()
    {
        using (var run = new GameRun(scenario: "shop.json"))
        {
            EnterWorld(run);
            OpenShop(run);
            Buy(run, "小还丹", press: false);   // 11 pills on the keypad: 110 ingots, 100 held
            run.Click("UIRoot/Shop/BuyPropTip/ShowKeyboard");
            run.Click("UIRoot/Shop/BuyPropTip/KeyBoard/Key1");
            run.Click("UIRoot/Shop/BuyPropTip/KeyBoard/Key1");
            // Two presses of 1 give a count of 11, and 11 × 10 = 110 ingots, which is more than
            // the 100 held.
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/Shop/BuyPropTip/UseGold: 110")), run.Screen);
            run.Click("UIRoot/Shop/BuyPropTip/Buy");
            Assert.True(run.RunUntil(() => run.Screen.Contains(ErrorCodes.GetText(ErrorCodes.AMOUNT_IS_NOT_ENOUGH))), run.Screen);
            run.RunFor(2);   // the prompt goes
            Assert.DoesNotContain(ErrorCodes.GetText(ErrorCodes.AMOUNT_IS_NOT_ENOUGH), run.Screen);
            Buy(run, "小还丹礼包");   // 1000 ingots, 100 held
            Assert.True(run.RunUntil(() => run.Screen.Contains(ErrorCodes.GetText(ErrorCodes.AMOUNT_IS_NOT_ENOUGH))), run.Screen);
            // The copper tab shows the 500 copper in the same Amount label.
            run.Click("UIRoot/Shop/Tabs/CopperButton");
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/Shop/Amount: 500")), run.Screen);
            Buy(run, "锦衣");          // 1000 copper, 500 held
            Assert.True(run.RunUntil(() => run.Screen.Contains(ErrorCodes.GetText(ErrorCodes.COMMON_NOT_ENOUGH_MONEY))), run.Screen);
            Buy(run, "布衣");          // affordable, but the bag is full
            Assert.True(run.RunUntil(() => run.Screen.Contains(ErrorCodes.GetText(ErrorCodes.BAG_IS_NOT_ENOUGH))), run.Screen);
            run.RunFor(0.5);
            // None of the four refusals may send store_buy, because each check is made before any
            // request.
            Assert.DoesNotContain("store_buy", run.ServerLog);
        }
    }

    [Fact]
    public void A_recharge_from_the_shop_opens_an_order_that_the_platform_leaves_unpaid()
    {
        using (var run = new GameRun(scenario: "shop.json"))
        {
            EnterWorld(run);
            OpenShop(run);
            // LastPayment is static, so it is cleared here; the wait below then sees only the
            // payment from this click.
            PlatformSdkStandIn.LastPayment = null;
            run.Click("UIRoot/Shop/PayButton");
            // Row 00 is the 60-ingot charge.
            Assert.True(run.RunUntil(() => run.Screen.Contains("UIRoot/Recharge/Charges/Grid/00/Amount: 60")), run.Screen);
            Assert.Contains("UIRoot/Recharge/Charges/Grid/01/Price: ￥30", run.Screen);
            run.Click("UIRoot/Recharge/Charges/Grid/00");
            Assert.True(run.RunUntil(() => PlatformSdkStandIn.LastPayment != null), run.ServerLog);
            Assert.Contains("C->S pid 21 Misc {order_start: {amount: 60}}", run.ServerLog);
            // Index 5 carries the order id from the server's reply, and index 4 carries the price
            // in yuan, 6 for the 60-ingot row.
            Assert.Equal("77", PlatformSdkStandIn.LastPayment[5]);   // the server's order, 6 yuan
            Assert.Equal(6, PlatformSdkStandIn.LastPayment[4]);
            // The platform never reports payment, so no success prompt appears and the ingots stay
            // at 100.
            run.RunFor(0.5);
            Assert.DoesNotContain(ErrorCodes.GetText(ErrorCodes.RECHARGE_ORDER_SUECCESED), run.Screen);
            Assert.Equal(100, MainPlayer.Instance.amount);
        }
    }

    [Fact]
    public void The_storehouse_shows_its_items_and_takes_an_item_from_the_bag_and_gives_it_back()
    {
        using (var run = new GameRun(scenario: "shop.json"))
        {
            EnterWorld(run);
            StoreHouseWndUI.OpenWindow();   // the code's own opener (an NPC's storehouse service)
            // Wait until the storehouse list has loaded before reading its slots.
            Assert.True(run.RunUntil(() => MainPlayer.Instance.CheckStoreHouseItemListInit()), run.ServerLog);
            Assert.Contains("C->S pid 10 StoreHouse {subid: 13}", run.ServerLog);
            // Slot 3 already holds item 1003 from the scenario.
            Assert.Equal(1003, MainPlayer.Instance.storeHouseItem_[3].refid);
            Assert.Equal(250, MainPlayer.Instance.StoreMoney);
            run.Click("UIRoot/StoreHouse/Store/QuickStoreFetch");   // a click now moves an item across
            // Bag slot 1 holds a blade, refid 1001, which ends up in store slot 0.
            UICamera.SimulateClick(Cell("UIRoot/StoreHouse/Bag/ItemIcons", 1));
            Assert.True(run.RunUntil(() => MainPlayer.Instance.storeHouseItem_[0] != null), run.ServerLog);
            Assert.Contains("C->S pid 10 StoreHouse {store_item: {index: 1}}", run.ServerLog);
            Assert.Null(MainPlayer.Instance.Bag[1]);
            Assert.Equal(1001, MainPlayer.Instance.storeHouseItem_[0].refid);
            // The grid cells must follow the model too: store cell 0 now shows an item and bag
            // cell 1 shows none.
            Assert.NotNull(Cell("UIRoot/StoreHouse/Store/ItemIcons", 0).GetComponent<UIBagItem>().GetCurItemInfo());
            Assert.Null(Cell("UIRoot/StoreHouse/Bag/ItemIcons", 1).GetComponent<UIBagItem>().GetCurItemInfo());
            // Clicking in quick mode sends the item back, filling bag slot 1 again.
            UICamera.SimulateClick(Cell("UIRoot/StoreHouse/Store/ItemIcons", 0));
            Assert.True(run.RunUntil(() => MainPlayer.Instance.Bag[1] != null), run.ServerLog);
            Assert.Contains("C->S pid 10 StoreHouse {fetch_item: {index: 0}}", run.ServerLog);
            Assert.Null(MainPlayer.Instance.storeHouseItem_[0]);
            Assert.Equal(1001, MainPlayer.Instance.Bag[1].refid);
            Assert.Null(Cell("UIRoot/StoreHouse/Store/ItemIcons", 0).GetComponent<UIBagItem>().GetCurItemInfo());
            Assert.NotNull(Cell("UIRoot/StoreHouse/Bag/ItemIcons", 1).GetComponent<UIBagItem>().GetCurItemInfo());
        }
    }

    [Fact]
    public void In_quick_fetch_an_empty_storehouse_slot_sends_no_fetch_but_a_filled_one_does()
    {
        using (var run = new GameRun(scenario: "shop.json"))
        {
            run.EnterWorld();
            StoreHouseWndUI.OpenWindow();
            // This test waits on slot 3 itself, the slot it will click later.
            Assert.True(run.RunUntil(() => MainPlayer.Instance.storeHouseItem_[3] != null), run.ServerLog);
            run.Click("UIRoot/StoreHouse/Store/QuickStoreFetch");
            UICamera.SimulateClick(Cell("UIRoot/StoreHouse/Store/ItemIcons", 0));   // empty
            // Give a fetch request time to go out; none should appear for an empty slot.
            run.RunFor(0.5);
            Assert.DoesNotContain("fetch_item", run.ServerLog);
            UICamera.SimulateClick(Cell("UIRoot/StoreHouse/Store/ItemIcons", 3));   // the fan
            // A filled slot sends fetch_item with that slot's index.
            Assert.True(run.RunUntil(() => run.ServerLog.Contains("C->S pid 10 StoreHouse {fetch_item: {index: 3}}")), run.ServerLog);
        }
    }
}
