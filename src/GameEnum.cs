/// <summary>
/// Declares shared integer codes as constants grouped in classes: activity option types, numbered
/// property ids, wind, fire and thunder kinds, single-bit mutex flags with their masks, zone and
/// subsystem ids, invite and entry-count kinds, and item quality tiers. Constants with EditorEnum
/// attributes carry a display label, and those without are plain codes. MAX_ constants give the
/// size or bound of a range rather than a real entry. Each mutex mask is built from the single-bit
/// flags by clearing selected bits.
/// </summary>
public class ActiveOptionType
{
    /// <summary>
    /// The labels for USE_CHARGE_MONEY and USE_MONEY contain a {0} placeholder, so they are format
    /// templates that need one argument before display rather than finished text.
    /// </summary>
    [EditorEnum("消耗{0}元宝")]
    public const int USE_CHARGE_MONEY = 0;
    [EditorEnum("强化装备")]
    public const int EQUIP_ENCHANCE = 1;
    [EditorEnum("强化战魂")]
    public const int SOUL_ENCHANCE = 2;
    [EditorEnum("强化占星")]
    public const int STAR_SOUL = 3;
    [EditorEnum("杀死其他阵营玩家")]
    public const int KILL_PLAYER = 4;
    [EditorEnum("完成剧情副本")]
    public const int STORY_DUNGEON_COMPLETE = 5;
    [EditorEnum("通关群英会")]
    public const int DUNGEON_COMPLETE = 6;
    [EditorEnum("世界频道发言")]
    public const int WORLD_SPEAK = 7;
    [EditorEnum("消耗{0}游戏币")]
    public const int USE_MONEY = 8;
    [EditorEnum("使用血瓶")]
    public const int USE_BLOOD = 9;
    [EditorEnum("千里走单骑")]
    public const int RIDE_ALONE = 10;
    [EditorEnum("守卫汉帝")]
    public const int KING_DEFENCE = 11;
    [EditorEnum("沙场点将")]
    public const int ONLINE_ARENA = 12;
    [EditorEnum("竞技场")]
    public const int OFFLINE_ARENA = 13;
    [EditorEnum("蛮族入侵")]
    public const int WORLD_BOSS = 14;

    /// <summary>
    /// One past the highest option, 14, so it equals the count of options 0 to 14 and suits sizing
    /// an array indexed by option code; adding an option means raising it.
    /// </summary>
    public const int MAX_OPTION = 15;
}

public partial class PropertyType
{
    //角色id
    public const int APPRID = 1;
    //角色等级
    public const int LEVEL = 2;
    // 角色经验
    public const int EXP = 3;
    //角色铜币
    public const int MONEY = 4;
    //角色角色阵营
    public const int CAMP = 5;
    //角色移动数据
    public const int MOVEDATA = 6;
    //角色技能点
    public const int SKILLPOINT = 7;
    //角色状态（离线，隐身,潜行等）
    public const int STATE = 8;
    //角色互斥状态
    public const int MUTEX_STATE = 9;
    //角色经验变化
    public const int EXP_CHANGE = 11;
    //角色生命值
    public const int HP = 12;
    //角色生命值上限
    public const int MAX_HP = 13;
    //角色生命自动恢复
    public const int HP_RET = 14;
    //角色外功攻击
    public const int NORMAL_ATK = 15;
    //角色外功防御
    public const int NORMAL_DEF = 16;
    //角色行走速度
    public const int WALK_SPEED = 17;
    //角色攻击速度
    public const int ATK_SPEED = 18;
    //角色命中值
    public const int HIT_VALUE = 19;
    //角色闪避值
    public const int DODGE_VALUE = 20;
    //角色暴击值 
    public const int CRIT_VALUE = 21;
    //角色免爆值
    public const int CRIT_AVOID_VALUE = 22;
    //角色暴击伤害倍数
    public const int CRIT_MULTI = 23;
    //角色风法攻击
    public const int WIND_ATK = 24;
    //角色火法攻击
    public const int FIRE_ATK = 25;
    //角色雷法攻击
    public const int THUNDER_ATK = 26;
    //角色风法防御
    public const int WIND_DEF = 27;
    //角色火法防御
    public const int FIRE_DEF = 28;
    //角色雷法防御
    public const int THUNDER_DEF = 29;
    //角色战力
    public const int FIGHT_VALUE = 30;
    //角色血瓶
    public const int HP_BOTTLE = 31;
    //角色荣誉值
    public const int HONOUR_POINT = 32;
    //角色称号
    public const int TITLE = 33;
    //角色vip等级
    public const int VIP_LEVEL = 34;
    //角色vip经验
    public const int VIP_VALUE = 37;
    //角色vip礼包数量
    public const int VIP_GIFT_CNT = 38;
    //角色vip是否过期
    public const int IS_VIPEXPIRED = 39;
    //角色声望
    public const int REPUTATION = 40;
    //官职
    public const int OFFICIALPOSITION = 41;
    //军功（白银点数）
    public const int MILITARY_ORDERS = 42;
    //军功购买数量
    public const int MILITARY_ORDERS_BUY_COUNT = 43;
    //额外技能点(免费洗点)
    public const int SkillPOINTAPPEND = 44;
    //天子征召中逐步提高的当前关卡
    public const int CUR_EMPEROR_LEVEL_ = 45;
    //天子征召剩余次数
    public const int CUR_EMPEROR_TIMES = 46;
    //天子征召当前关卡任务 Id
    public const int CUR_EMPEROR_QUEST_ID = 47;
    //天子征召关卡刷新任务的次数
    public const int CUR_REFRESH_EMPEROR_QUEST_TIMES = 48;
    //离线竞技场1V1排名领取奖励次数
    public const int OFFLINEARENA_REWORD_COUNT = 49;
    //临时阵营
    public const int TEMP_CAMP = 50;
    //累计充值
    public const int ACCUMULATE_PAY = 51;
    //累计消费
    public const int ACCUMULATE_COST = 52;
    //累计充值
    public const int TL_ACCUMULATE_PAY = 53;
    
    /// <summary>
    /// Equals the highest id, TL_ACCUMULATE_PAY, and is not a count: ids start at 1 and skip 10, 35
    /// and 36, so an array indexed by id needs MAX_PROPERTY + 1 slots.
    /// </summary>
    public const int MAX_PROPERTY = 53;
}

/// <summary>
/// NONE, 0, means no element, so the three elements take 1 to 3.
/// </summary>
public class PropertyDeflect
{
    [EditorEnum("无")]
    public const int NONE = 0;
    [EditorEnum("风")]
    public const int WIND = 1;
    [EditorEnum("火")]
    public const int FIRE = 2;
    [EditorEnum("雷")]
    public const int THUNDER = 3;
}


/// <summary>
/// Each flag is a distinct single bit, so several can be OR-ed into one int; 0x0400 has no name,
/// and ARENA, 0x20000, is the highest named bit.
/// </summary>
public class GameMutex
{
    public const int SKILL = 0x0001;
    public const int USE_ITEM = 0x0002;
    public const int EQUIP = 0x0004;
    public const int STORE_HOUSE = 0x0008;
    public const int EQUIP_DEAL = 0x0010;
    public const int STALL = 0x0020;
    public const int P2P_TRADE = 0x0040;
    public const int ITEM_MISC = 0x0080;
    public const int PICKUP_ITEM = 0x0100;
    public const int MOVE = 0x0200;
    public const int OPEN_MAPOBJECT = 0x0800;
    public const int QUEST = 0x1000;
    public const int MAIL = 0x2000;
    public const int NPCCHAT = 0x4000;
    public const int DUNGEON_TEAM = 0x8000;
    public const int IB = 0x10000;
    public const int ARENA = 0x20000;

    /// <summary>
    /// Each mask is all 31 low bits set with some flags cleared: MUTEX_CAST clears only MOVE
    /// (0x0200), while MUTEX_STALL, MUTEX_P2P_TRADE and MUTEX_DUNGEON_TEAM each clear just their
    /// own flag (0x0020, 0x0040, 0x8000).
    /// </summary>
    public const int MUTEX_CAST = 0x7FFFFDFF;
    public const int MUTEX_STALL = 0x7FFFFFDF;
    public const int MUTEX_P2P_TRADE = 0x7FFFFFBF;
    public const int MUTEX_DUNGEON_TEAM = 0x7FFF7FFF;
    /// <summary>
    /// MUTEX_DEAD clears only IB (0x10000); MUTEX_ARENA clears both MOVE and SKILL (0x0200 |
    /// 0x0001).
    /// </summary>
    public const int MUTEX_DEAD = 0x7FFEFFFF;
    public const int MUTEX_ARENA = 0x7FFFFDFE;
}
public class ZoneType
{
    public const int NORMAL = 0;
    public const int SAFE = 1;
    public const int ARENA = 2;
}

/// <summary>
/// Subsystem ids start at 1, so 0 matches no system.
/// </summary>
public class GameSystem
{
    public const int SKILL = 1;
    public const int BUFF = 2;
    public const int ITEM = 3;
    public const int MAP_OBJECT = 4;
    public const int PASSIVE_SKILL = 5;
    public const int SOUL = 6;
    public const int DUNGEON = 7;
    public const int ACTIVITY = 8;
    public const int HP_BOTTLE = 9;
}

/// <summary>
/// Invite kinds skip 3 and 6, so the values are not contiguous and cannot be treated as a 0-based
/// count.
/// </summary>
public class InviteType
{
    public const int INVITE_TEAM = 0;
    public const int APPLY_TEAM = 1;
    public const int TRADE = 2;
    public const int DUEL = 4;
    public const int GROUP = 5;
    public const int INVITE_GROUP_LEAGUE = 7;
    public const int APPLY_GROUP_LEAGUE = 8;
}

//进入计数类型（进入地图等）
public class EnterCountType
{
    public const int DUNGEON = 1;		//副本
    public const int ACTIVITY = 2;		//普通活动
    public const int SOULTEMPLE = 3;    //战魂神殿
    public const int PROVENDER = 4;     //押运粮草
}

// 通用品质
public class CommonQuality
{
    [EditorEnum("白")]
    public const int White = 0;
    [EditorEnum("绿")]
    public const int Green = 1;
    [EditorEnum("蓝")]
    public const int Blue = 2; //优秀
    [EditorEnum("紫")]
    public const int Pruple = 3; //珍奇
    [EditorEnum("金")]
    public const int Glod = 4; //特色

    /// <summary>
    /// Count of the five tiers 0 to 4, one past Glod, and not a tier itself.
    /// </summary>
    public const int MAX_QUALITY = 5;
}
