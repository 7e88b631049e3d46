/// <summary>
/// 与服务器同步 - 特殊地图配置 (Misc row dungeon_type): which maps are battlefields, arenas,
/// activity dungeons and so on. With no config every map is a plain map.
/// </summary>
public class MiscDungeon : MiscProxyT<DungeonTypeConfig>
{
    /// <summary>
    /// A map's type is the activity kind of the dungeon (the ids World.DungeonResultUIOpener and
    /// FinishActDungeon key on).
    /// </summary>
    public const int TYPE_BATTLEFIELD = DungeonType.eBattleFieldCopy;
    public const int TYPE_OFFLINE_ARENA = DungeonType.eOfflineArenaCopy;
    public const int TYPE_WARLORDS = ActivityCategory.WARLORDS;
    public const int TYPE_WORLD_BOSS = (int)ActivityDefine.ActTypeEnum.ActType_WorldBoss;
    public const int TYPE_GROUP_TERRITORY = 33;      // the type TerritoryResult registers its result window for
    public const int TYPE_RIDING = (int)ActivityDefine.ActTypeEnum.ActType_Riding;
    public const int TYPE_BORROW_ARROW = ActitvityTpye.BorrowchangjianSystem;
    public const int TYPE_KING_DEFENCE = 8;
    public const int TYPE_GROUP_DUNGEON = ActitvityTpye.GroupDungeon;
    public const int TYPE_PROVENDER = DungeonType.eProvenderResultCopy;

    public static DungeonTypeConfig config
    {
        get;
        private set;
    }

    public override void SetConfig(System.Object obj)
    {
        config = (DungeonTypeConfig)obj;
    }

    static DungeonTypeItem Find(int mapId)
    {
        if (config == null || config.dungeons == null)
            return null;
        for (int i = 0; i < config.dungeons.Length; ++i)
        {
            if (config.dungeons[i] != null && config.dungeons[i].MapID == mapId)
                return config.dungeons[i];
        }
        return null;
    }

    /// <summary>
    /// The map's type; 0 for a plain map.
    /// </summary>
    public static int getDungeonType(int mapId)
    {
        DungeonTypeItem item = Find(mapId);
        return item != null ? item.Type : 0;
    }

    public static bool IsActivityDungeon(int mapId, out int type)
    {
        type = getDungeonType(mapId);
        return type != 0;
    }

    public static bool IsBattleField(int mapId) { return getDungeonType(mapId) == TYPE_BATTLEFIELD; }
    public static bool IsOfflineArena(int mapId) { return getDungeonType(mapId) == TYPE_OFFLINE_ARENA; }
    public static bool IsWarlords(int mapId) { return getDungeonType(mapId) == TYPE_WARLORDS; }
    public static bool IsWorldBoss(int mapId) { return getDungeonType(mapId) == TYPE_WORLD_BOSS; }
    public static bool IsGroupTerritory(int mapId) { return getDungeonType(mapId) == TYPE_GROUP_TERRITORY; }
    public static bool IsRidingDungeon(int mapId) { return getDungeonType(mapId) == TYPE_RIDING; }
    public static bool IsKingDefence(int mapId) { return getDungeonType(mapId) == TYPE_KING_DEFENCE; }
    public static bool IsGroupDungeon(int mapId) { return getDungeonType(mapId) == TYPE_GROUP_DUNGEON; }
    public static bool IsProvender(int mapId) { return getDungeonType(mapId) == TYPE_PROVENDER; }

    /// <summary>
    /// The boat-arrow map is the borrow-arrow config's MapID, or a map typed so.
    /// </summary>
    public static bool IsBorrowArrow(int mapId)
    {
        if (MiscBorrowArrow.config != null && MiscBorrowArrow.config.MapID > 0 && MiscBorrowArrow.config.MapID == mapId)
            return true;
        return getDungeonType(mapId) == TYPE_BORROW_ARROW;
    }

    public static bool IsDungeonHideTraskTrace(int mapId)
    {
        DungeonTypeItem item = Find(mapId);
        return item != null && item.HideTaskTrace;
    }

    /// <summary>
    /// Whether the player waits on the battlefield matching map.
    /// </summary>
    public static bool IsReadyBattleField()
    {
        return World.currentMap != null && MiscOnlineArenaProxy.IsMatchMap(World.currentMap.ID);
    }
}
