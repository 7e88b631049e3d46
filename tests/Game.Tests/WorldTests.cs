/*
 * Fills the item table's rows through reflection, builds a DBPlayer message with base values, a
 * bag item and an equipped sword, and reads it into the MainPlayer singleton. It then checks the
 * values that were read, the property-change handlers fired by a SyncEvent, and the item rules for
 * use and fight value. Every test begins with ReadPlayer, which rewrites the same table rows and
 * calls MainPlayer.Create again, so the tests share the state held in Global and in
 * MainPlayer.Instance.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Xunit;
using ClientItem = Proto.ClientItem; // the game names it ClientItem through a global alias of its own assembly

// The world and item model: a role read from the server's messages, property change handlers, item rules.
// Needs the internals of Assembly-CSharp (MainPlayer, Global): <InternalsVisibleTo Include="Game.Tests" />.
public class WorldTests
{
    /// <summary>
    /// The ids are keys of the item table; the player is level 12 and occupation 1, so HIGH_SWORD
    /// (level 40) and WARRIOR_SWORD (occupation 0) each fail one rule.
    /// </summary>
    const int POTION = 1001, SWORD = 2001, HIGH_SWORD = 2002, WARRIOR_SWORD = 2003, ANY_RING = 2004;

    // Table rows as the item table would give them (only the fields the rules read).
    static void PutItems()
    {
        // item_mgr is looked up as a static field first and, when none is found, as a static
        // property.
        object mgr = typeof(Global).GetField("item_mgr", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)?.GetValue(null)
            ?? typeof(Global).GetProperty("item_mgr", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
        // Writing straight into the private container_ dictionary replaces rows with the same id,
        // so calling PutItems again from each test gives the same table.
        var rows = (Dictionary<int, ItemReference>)mgr.GetType().GetField("container_", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(mgr);
        rows[POTION] = new ItemReference { ID = POTION, IK1 = 1, occupation = 100, level = 1, Count = 20 };
        rows[SWORD] = Equip(SWORD, occupation: 1, level: 10);
        rows[HIGH_SWORD] = Equip(HIGH_SWORD, occupation: 1, level: 40);
        rows[WARRIOR_SWORD] = Equip(WARRIOR_SWORD, occupation: 0, level: 10);
        rows[ANY_RING] = Equip(ANY_RING, occupation: 100, level: 1);
    }

    static ItemReference Equip(int id, short occupation, short level)
    {
        // Attack 10 (hold effect 4), enhanced by the defence function (10 a star), 5 stars at most.
        return new ItemReference
        {
            ID = (short)id, IK1 = 0, IK3 = 9, occupation = occupation, level = level, MaxStar = 5,
            HoldEffect = new[] { new EquipHoldEffectConfig { funcid = (int)HoldEffectType.e4_NormalATK, p1 = 10, enchanceFuncId = (int)Item.EnchanceFuncType.EFT_DEFENCE } },
        };
    }

    /// <summary>
    /// The slot index and the item are added to the array in the same order, so the n-th index
    /// belongs to the n-th item.
    /// </summary>
    static IntPtr AddItem(IntPtr array, int index, int refid, int count, int stars = 0)
    {
        Proto.ItemArray.add_index(array, index);
        IntPtr item = Proto.ItemArray.add_item(array);
        Proto.Item.set_refid(item, refid);
        Proto.Item.set_count(item, count);
        Proto.Item.set_stars(item, stars);
        return item;
    }

    static MainPlayer ReadPlayer()
    {
        // The rows go in before ReadAll, so the refids in the message (POTION, SWORD) have table
        // rows when they are read; the test below finds SWORD through Equip[9].reference.
        PutItems();
        IntPtr msg = Proto.DBPlayer.Create();
        Proto.DBPlayer.set_sn(msg, 7);
        Proto.DBPlayer.set_name(msg, "Tester");
        IntPtr b = Proto.DBPlayer.get_base(msg);
        Proto.PlayerBase.set_occupation(b, 1);
        Proto.PlayerBase.set_level(b, 12);
        Proto.PlayerBase.set_money(b, 300);
        Proto.PlayerBase.set_hp(b, 80);
        Proto.PlayerBase.set_camp(b, 2);
        Proto.PlayerBase.set_bag_size(b, 60);
        // Bag slot 3 gets five potions; slot 2 is left empty, and the first test expects it to
        // read as null.
        AddItem(Proto.DBPlayer.get_item(msg), 3, POTION, 5);
        AddItem(Proto.DBPlayer.get_equip(msg), 9, SWORD, 1, stars: 2);
        MainPlayer.Create();
        MainPlayer.Instance.ReadAll(msg);
        // The message is freed right after ReadAll, and the tests still read every value from the
        // player afterwards.
        Proto.DBPlayer.Free(msg);
        return MainPlayer.Instance;
    }

    [Fact]
    public void A_player_read_from_DBPlayer_has_the_messages_level_properties_equipment_and_bag()
    {
        MainPlayer p = ReadPlayer();
        Assert.Equal(7, p.Sn);
        Assert.Equal("Tester", p.Name);
        Assert.Equal(12, p.Level);
        Assert.Equal(1, p.Occupation);
        Assert.Equal(300, p.Money);
        Assert.Equal(80, p.Hp);
        Assert.Equal(2, p.Camp);
        Assert.NotNull(p.Bag[3]);
        Assert.Equal(POTION, p.Bag[3].refid);
        Assert.Equal(5, p.Bag[3].count);
        Assert.Null(p.Bag[2]);
        Assert.NotNull(p.Equip[9]);
        Assert.Equal(SWORD, p.Equip[9].reference.ID);
        Assert.Equal(2, p.Equip[9].stars);
        Assert.Null(p.Equip[0]);
    }

    [Fact]
    public void A_property_change_from_the_server_calls_the_handlers_registered_for_it_only()
    {
        MainPlayer p = ReadPlayer();
        var calls = new List<(int type, object old)>();
        Action<ClientRole, int, object> handler = (role, type, old) => { Assert.Same(p, role); calls.Add((type, old)); };
        p.RegBasePropertyHandler(handler, PropertyType.MONEY, PropertyType.LEVEL);

        IntPtr sync = Proto.SyncEvent.Create();
        // Type and value are added as pairs in the same order: MONEY 450, then HP 60.
        Proto.SyncEvent.add_value_type(sync, PropertyType.MONEY);
        Proto.SyncEvent.add_value(sync, 450);
        Proto.SyncEvent.add_value_type(sync, PropertyType.HP);
        Proto.SyncEvent.add_value(sync, 60);
        ClientRole.OnSyncEvent(sync);
        Proto.SyncEvent.Free(sync);

        Assert.Equal(450, p.Money);
        Assert.Equal(60, p.Hp);
        // Only MONEY is both registered and changed, so there is one call, carrying the old value
        // of 300; HP is applied but has no handler, and LEVEL is not in the event.
        Assert.Equal(new[] { (PropertyType.MONEY, (object)300) }, calls.ToArray());

        p.UnregBasePropertyHandler(handler, PropertyType.MONEY, PropertyType.LEVEL);
        p.Money = 10;
        // After unregistering, setting Money locally adds nothing, so the list stays at its one
        // entry.
        Assert.Single(calls);
    }

    [Fact]
    public void Item_rules_level_occupation_use_and_fight_value()
    {
        ReadPlayer(); // level 12, occupation 1
        ClientItem sword = ClientItem.Create(SWORD, 1), high = ClientItem.Create(HIGH_SWORD, 1);
        ClientItem warrior = ClientItem.Create(WARRIOR_SWORD, 1), ring = ClientItem.Create(ANY_RING, 1);

        Assert.True(sword.ItemLevelCanUse() && sword.ItemOccupationCanUse() && sword.ItemCanUse());
        // Level 40 against 12 fails the level rule, and ItemCanUse fails with it.
        Assert.False(high.ItemLevelCanUse());
        Assert.False(high.ItemCanUse());
        Assert.True(warrior.ItemLevelCanUse());
        Assert.False(warrior.ItemOccupationCanUse());
        Assert.True(ring.ItemOccupationCanUse()); // occupation 100 fits everyone
        Assert.Null(ClientItem.Create(999, 1));   // no such row

        // Attack 10 weighs 10 a point; each star adds 10; a random max-HP 200 adds 200 * 0.5.
        Assert.Equal(100, sword.GetFightValue());
        sword.stars = 3;
        // With 3 stars: 10 attack × 10 = 100, plus 3 stars × 10 × 10 = 300, giving 400; at 4
        // stars, GetNextFightValue gives 500.
        Assert.Equal(400, sword.GetFightValue());
        Assert.Equal(500, sword.GetNextFightValue());
        // The attribute type sits above bit 24 and the value below it: max-HP 200 adds 200 × 0.5 =
        // 100, so 400 becomes 500.
        sword.randomAttribute[0] = ((int)HoldEffectType.e1_MaxHP << 24) | 200;
        Assert.Equal(500, sword.GetFightValue());
        // An all-zero random array gives back the value without the random part, 400.
        Assert.Equal(400, sword.GetSpecifyRandomFightValue(new int[3]));
        // isEnchance is true at 3 stars of MaxStar 5 and false once 5 is reached.
        Assert.True(sword.isEnchance);
        sword.stars = 5;
        Assert.False(sword.isEnchance);

        ClientItem copy = ClientItem.Clone(sword);
        copy.randomAttribute[0] = 0;
        // Clone copies randomAttribute, so a change to the copy leaves the sword's value as it
        // was.
        Assert.NotEqual(0, sword.randomAttribute[0]);
    }
}
