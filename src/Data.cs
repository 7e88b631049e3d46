#region 基本数据

/// <summary>
///     合成道具
/// </summary>
public class SItemAward
{
    public int itemCount; // 奖品的个数
    public int itemId; // 奖品的id，可能为混装背包等的奖品
}
#endregion

#region 封印战场排名个人信息
/// <summary>
/// Three independent counters for one player; a total of battles is their sum, e.g. 3 draws, 2
/// losses and 5 wins give 10.
/// </summary>
public class BattleFieldData
{
    public int BattleFieldDrawCount; //战场胜负个数
    public int BattleFieldFailCount; //战场失败次数
    public int BattleFieldWinCount; //战场胜利次数
}
#endregion

#region 封印战场匹配个人信息
/// <summary>
/// An unset instance has a null Name and zero in every numeric field.
/// </summary>
public class BattleFieldMatchData
{
    public int Camp; //玩家阵营
    public int FightValue; //战斗力
    public int Level; //玩家等级
    public string Name; //玩家名字
    public int Occupation; //职业
    public int Sn; //玩家位置
    public int TotalCount; //玩家总场次
    public int WinCount; //玩家胜场
}
#endregion

#region 坐骑护送信息
/// <summary>
/// provYZ is a reference field and stays null until assigned, so readers must check it before use.
/// </summary>
public class ProvInfo
{
    public int player_sn; //位置（策划防局,不用管）
    public int level; //角色等级
    public string player_name; //玩家名字
    public string group_name; //军团名字
    public int provender_id; //坐骑类型
    public int complete_time; //完成时间
    public int camp; //阵营
    public int intercept_count; //拦截玩家时，已拦截次数
    public int inter_sn; //拦截玩家时，玩家位置
    public string inter_name; //拦截玩家时，玩家名字
    /// <summary>
    /// Kept as a long while complete_time is an int, giving this timestamp a wider range.
    /// </summary>
    public long secondTimestamp;//开始拦截时，时间戳
    public int cdtime;//拦截玩家时，玩家CD倒数
    public ProvYZ provYZ;//玩家当前位置
}

/// <summary>
/// A position as three floats plus an integer runway, with no behaviour of its own.
/// </summary>
public class ProvYZ
{
    public float x;
    public float y;
    public float z;
    public int runway;

}

/// <summary>
///     护送坐骑
/// </summary>
public class ProvenderCountID
{
    /// <summary>
    /// The ids 1, 2 and 3 are distinct compile-time constants, so they can serve directly as switch
    /// cases.
    /// </summary>
    public const int PROV_INTERCEPT = 1; // 拦截掠夺坐骑次数
    public const int PLAYER_INTERCEPT = 2; //拦截玩家
    public const int PROV_REFRESH = 3; // 刷新坐骑
}

#endregion

#region 历史记录
/// <summary>
/// 历史的记录
/// </summary>
public class GroupFeteHistory
{
    public int time;
    public string name;
    /// <summary>
    /// actIndex is a plain int with no range check here.
    /// </summary>
    public int actIndex;
}
#endregion

#region 军团祭祀数据
public class GroupFeteData
{
    public int ikonLevel;//军团祭祀传奇神殿等级
    public int ikonExp; //军团祭祀传奇神殿经验
}
#endregion

#region 领地据点数据
/// <summary>
/// 领地据点数据
/// </summary>
public class TerritoryInfo
{
    public int ID;
    public string GroupName;
    public string GroupLeader;
}

/// <summary>
/// 领地排行榜玩家信息
/// </summary>
public class TerritoryRankInfo
{
    public int Sn;
    public int Level;
    public int Rank;
    public int Camp;
    public int Score;
    public string PlayerName;
    public string GroupName;
}
#endregion

#region 血色要塞(王城守卫)数据
/// <summary>
/// 王城守卫的数据结构
/// </summary>
public class KingDefenceData
{
    /// <summary>
    /// mKingHp and mKingMaxHp are separate ints, so a health ratio needs a float cast: 300 of 1200
    /// gives 0.25 rather than the integer result 0.
    /// </summary>
    public int mWaveCount;
    public int mEnemyCount;
    public int mKingHp;
    public int mKingMaxHp;
}
#endregion

#region 诸神争霸
/// <summary>
/// 个人匹配信息
/// </summary>
public class OfflineArenaData
{
    public int rank;
}

/// <summary>
/// 对手玩家信息
/// </summary>
public class OfflineArenaPlayerData
{
    public int Sn;
    public int rank;
    public string Name;
    public int Occupation;
    public int Level;
    public int FightValue;
}

/// <summary>
/// 战报记录
/// </summary>
public class OfflineArenaRecord
{
    public string Name;
    /// <summary>
    /// Rank_change is a signed int, so both a rise and a drop fit in it.
    /// </summary>
    public int Rank_change;
    public bool success;
    public bool active;
}

#endregion

#region 孤岛征伐数据

/// <summary>
/// 个人匹配信息
/// </summary>
public class RidingAloneChallengeData
{
    public int rank;
    public int finish_level;
    public int use_time;
}

public class RidingAloneRankInfo
{
    public int sn;
    public string name;
    public int level;
    public int fight_value;
    public int finish_level;
    public int use_time;
}

#endregion

#region 战神阁数据
public class WarlordRankData
{
    public int Sn;
    public string Name;
    public int Rank;
    public int Score;
    public int Camp;
    public int Field;
}
#endregion

#region 狩猎世界BOSS数据

/// <summary>
/// 狩猎世界BOSS的数据结构
/// </summary>
public class WorldBossData
{
    /// <summary>
    /// Current and maximum boss HP are ints as in KingDefenceData, so the same float cast applies
    /// when computing a ratio.
    /// </summary>
    public int mMyScore;
    public int mTimeLeft;
    public int mWorldBossHp;
    public int mWorldBossMaxHp;
}
#endregion
