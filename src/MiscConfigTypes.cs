using System.Collections.Generic;
using System.ComponentModel;

// Types of the JSON configs carried by the Misc table (object_json, read with LitJson into the
// GameConfig property of the row's Name) that no other file declares, and the JSON entries they
// hold. The names of the fields are the JSON keys.

/// <summary>An item id and a count in a JSON reward list.</summary>
public class ItemsConfig
{
    [DescriptionAttribute("物品ID")] public int id { get; set; }
    [DescriptionAttribute("数量")] public int count { get; set; }
}

/// <summary>Guild quests: ingot cost of instant completion and reward factors (1/10000) by player
/// level and by guild level.</summary>
public class GroupQuestConfig
{
    public int CompleteAmount { get; set; }
    public int[] ExpTimes { get; set; }
    public int[] GroupContributionTimes { get; set; }
    public int[] GroupMoneyTimes { get; set; }
}

/// <summary>Hidden equipment set bonus reached when every worn piece has the enchant and quality
/// levels; Percent is in 1/10000.</summary>
public class HiddenAttr
{
    public int EnchanceLevel { get; set; }
    public int QualityLevel { get; set; }
    public int Percent { get; set; }
    public string Icon { get; set; }
    public string Comment { get; set; }
}

public class HiddenAttrConfig
{
    public HiddenAttr[] attrs { get; set; }
}

public class HpBottleSuit
{
    public int count { get; set; }
    public int price { get; set; }
}

/// <summary>HP bottle packs on sale: suits[0] the small pack, suits[1] the large one.</summary>
public class HpBottleConfig
{
    public HpBottleSuit[] suits { get; set; }
}

/// <summary>A shop entry of king defence: item, price and cool-down (same unit as GameTimer.mtime).</summary>
public class KingDefinceStoreConfig
{
    public int ItemId { get; set; }
    public int Price { get; set; }
    public int CD { get; set; }
}

public class KingDefenceConfig
{
    public int KingRefId { get; set; }
    public int MaxWave { get; set; }
    public string NextWaveHint { get; set; }
    public KingDefinceStoreConfig[] store { get; set; }
}

public class OfflineExpConsume
{
    public int Consumes { get; set; }
    public int DoubleRate { get; set; }
}

/// <summary>Offline experience: per-level rate, the ways to draw it (cost and factor in 1/10000),
/// and how many days and hours a day count.</summary>
public class OfflineExpConfig
{
    public OfflineExpPerLevel[] levelList { get; set; }
    public OfflineExpConsume[] consume { get; set; }
    public int maxdays { get; set; }
    public int perdayhourse { get; set; }
}

/// <summary>An escort cart kind.</summary>
public class ProvenderInfoConfig
{
    public int ID { get; set; }
    public string Name { get; set; }
    public int Quality { get; set; }
    public int CompleteTime { get; set; }
    public int Money { get; set; }
    public int Exp { get; set; }
    public int BindMoney { get; set; }
}

public class ProvenderConfig
{
    public int CDTime { get; set; }
    public int FreeRefreshCount { get; set; }
    public int RefreshGold { get; set; }
    public int ImmediatelyGold { get; set; }
    public int MaxInterceptCount { get; set; }
    public int DayInterceptCount { get; set; }
    public int InterceptPercent { get; set; }
    public int MaxLevelDiff { get; set; }
    public ProvenderInfoConfig[] info { get; set; }
}

public class SoulTempleBtn
{
    public int FreeCount { get; set; }
    public int CostAmount { get; set; }
}

public class SoulTempleConfig
{
    public SoulTempleBtn[] Btn { get; set; }
}

public class VipCardsConfig
{
    public QuickVipCard[] cards { get; set; }
}

public class WorldBossConfig
{
    public int[] RoleRefId { get; set; }
}

/// <summary>Open-server gift: the effect shown and the gift of each day.</summary>
public class OpenServerGiftConfig
{
    public string path { get; set; }
    public OpenServerGiftDayItem[] Days { get; set; }
}

/// <summary>The sky book config read under the name the sky book UI gives it.</summary>
public class SkyBookConfigProperty : SkyBookGraspConfig
{
}

public class VipConfig
{
    public int amount { get; set; }
    public int hour { get; set; }
    public string mail_title { get; set; }
    public string mail_content { get; set; }
    public VipReward[] rewards { get; set; }
    public VipReward[] first_levelup_rewards { get; set; }
}

public class GroupTreeLevelConfig
{
    public int Level { get; set; }
    public int NeedExp { get; set; }
}

/// <summary>Ingot watering reward factor (1/10000) of a tree level.</summary>
public class GroupTreeAwardConfig
{
    public int AmountAwardTimes { get; set; }
}

public class GroupTreeConfig
{
    public int NeedGroupLevel { get; set; }
    public int MaxWaterTimes { get; set; }
    public GroupTreeLevelConfig[] levels { get; set; }
    public GroupTreeAwardConfig[] GroupTreeAward { get; set; }
}

public class CountryVoteConfig
{
    public int count { get; set; }
    public int cost { get; set; }
}

public class RankConfig
{
    public int rank { get; set; }
    public string name { get; set; }
}

public class CountryWarConfig
{
    public int map { get; set; }
    public int time { get; set; }
}

public class GroupIkonConfig
{
    public int level { get; set; }
    public int exp { get; set; }
}

/// <summary>Arena reward of one player level.</summary>
public class ArenaAwardConfig
{
    public int Exp { get; set; }
    public int Money { get; set; }
    public int Honour { get; set; }
}

/// <summary>Online arena (battlefield): rewards by level, win/fail/draw factors in percent, the
/// matching map and the match interval in seconds.</summary>
public class OnlineArenaConfig
{
    public ArenaAwardConfig[] Awards { get; set; }
    public int WinPercent { get; set; }
    public int FailPercent { get; set; }
    public int DrawPercent { get; set; }
    public int MatchMapID { get; set; }
    public int MatchInterval { get; set; }
}

public class OfflineArenaConfig
{
    public ArenaAwardConfig[] Awards { get; set; }
    public int WinPercent { get; set; }
    public int FailPercent { get; set; }
}

/// <summary>A thing to gather in the guild dungeon: map object id and count.</summary>
public class GatherConfig
{
    public int id { get; set; }
    public int count { get; set; }
}

public class GroupDungeonConfig
{
    public GatherConfig[] GatItems { get; set; }
    public int killcount { get; set; }
}

/// <summary>Daily reward of the guild that holds the territory.</summary>
public class GroupTerritoryPerDayAwardConfig
{
    public int Exp { get; set; }
    public int Money { get; set; }
    public ItemsConfig[] Items { get; set; }
}

/// <summary>Territory battle reward of a rank (0: taking part) from a player level up.</summary>
public class GroupTerritoryRankAwardConfig
{
    public int Rank { get; set; }
    public int Level { get; set; }
    public int Money { get; set; }
    public int Exp { get; set; }
    public int GoldMoney { get; set; }
    public ItemsConfig[] Items { get; set; }
}

public class GroupTerritoryConfig
{
    public GroupTerritoryRankAwardConfig[] RankAward { get; set; }
    public GroupTerritoryPerDayAwardConfig[] GroupMemberAward { get; set; }
    public GroupTerritoryPerDayAwardConfig[] GroupLeaderAward { get; set; }
}

/// <summary>A maze gem: its icon and reward.</summary>
public class MazeFindGemSetting
{
    public string icon { get; set; }
    public int exp { get; set; }
    public int money { get; set; }
    public int honour { get; set; }
    public int time { get; set; }
    public ItemsConfig[] items { get; set; }
}

public class MazeConfig
{
    public MazeFindGemSetting[] mazeConfig { get; set; }
}

/// <summary>A map with a special use: its MiscDungeon type and whether the quest tracker hides on it.</summary>
public class DungeonTypeItem
{
    public int MapID { get; set; }
    public int Type { get; set; }
    public bool HideTaskTrace { get; set; }
}

public class DungeonTypeConfig
{
    public DungeonTypeItem[] dungeons { get; set; }
}

/// <summary>A list of items and counts (quest rewards, quiz rewards).</summary>
public class ItemList : List<ItemList.Entry>
{
    public class Entry
    {
        public int ItemId;
        public int Count;
    }

    public ItemList()
    {
    }

    public ItemList(int capacity)
        : base(capacity)
    {
    }

    /// <summary>
    /// Adds an entry; an item id of 0 or less (an empty reward slot) is left out.
    /// </summary>
    public void Add(int itemId, int count)
    {
        if (itemId > 0)
            Add(new Entry { ItemId = itemId, Count = count });
    }
}
