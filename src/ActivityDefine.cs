/// <summary>
/// Activity ids (rows of Activity.txt) the icons and result windows name.
/// </summary>
public static class ActivityDefine
{
	public const int Type_Maze = 8;
	public const int Type_MoneyTree = 28;
	public const int Type_Consume = 20;
	public const int Type_IngotConsumeGift = 21;
	public const int Type_NewSeverActivity = 22;
	public const int Type_OpenServerGift = 23;
	public const int WARLORDS = ActivityCategory.WARLORDS;

	/// <summary>
	/// Activity kinds of dungeons whose result window EliteDumplicateResult shows
	/// (MiscDungeon.IsActivityDungeon gives a dungeon's kind).
	/// </summary>
	public enum ActTypeEnum
	{
		ActType_DailyPve = 1,
		ActType_WorldBoss = 2,
		ActType_Riding = 3,
		ActType_HighPve = 5,
		ActType_Promotion = 7,
	}
}

/// <summary>
/// Activity ids the activity menu opens.
/// </summary>
public static class ActivityMenuID
{
	public const int WORLD_BOSS = (int)ActivityDefine.ActTypeEnum.ActType_WorldBoss;
	public const int ARENA_OFFLINE = 6;
}

/// <summary>
/// Activity ids of the money tree and the level ranking award.
/// </summary>
public static class ActivityID
{
	public const int SHAKETREE = ActivityDefine.Type_MoneyTree;
	public const int RANK = 13;
}

/// <summary>
/// Activity kinds of their own result windows.
/// </summary>
public static class ActivityCategory
{
	public const int WARLORDS = 16;
}

/// <summary>
/// Activity kinds of the dungeons whose result BattleFieldResult shows.
/// </summary>
public static class DungeonType
{
	public const int eOfflineArenaCopy = ActivityMenuID.ARENA_OFFLINE;
	public const int eBattleFieldCopy = 9;
	public const int eProvenderResultCopy = 29;
}

/// <summary>
/// Activity ids (rows of the Activity table) that have their own window opener or icon.
/// </summary>
public static class ActitvityTpye
{
	public const int WorldBoss = ActivityMenuID.WORLD_BOSS;
	public const int WarLords = ActivityCategory.WARLORDS;
	public const int PlaceTreasure = 24;
	public const int OnlineHook = 25;
	public const int GroupDungeon = 26;
	public const int BloodyBattle = 27;
	public const int BorrowchangjianSystem = 12;
	public const int GroupTerritory = 30;
	public const int VipTLAward = 46;
	public const int LuckyPackage = 32;
}

/// <summary>
/// Activities whose countdown the server sets as a COOLDOWN.ACTIVITY_COUNTDOWN kind.
/// </summary>
public enum ACTIVE
{
	MAZE = ActivityDefine.Type_Maze,
	ONLINE_MIN_GIFT = 14,
	SLIDE_SYSTEM = 15,
}
