/*
 * Holds a warlords battlefield setup: rank awards, level-to-map lists, kill scores, combo buffs,
 * end-of-battle awards, summoned monsters, combo notices and mail text. WarlordsConfig is the
 * root, and each other class here is reached through its arrays. WarlordsAwardConfig is reused at
 * the leaves by both rank awards and result awards. Nothing here validates ranges or ties entries
 * together.
 */
using System.Collections.Generic;using System.Linq;using System.Text;using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class WarlordsConfig
{
    public WarlordsConfig()
    {
    }
    /// <summary>
    /// Each list is itself an array of rank bands, so the award for a rank sits two arrays deep,
    /// under WarlordsRankListConfig and then WarlordsRankConfig.
    /// </summary>
    [DescriptionAttribute("排名奖励")]
    public WarlordsRankListConfig[] RankLists { get; set; }
    [DescriptionAttribute("温馨提示")]
    public string Tips { get; set; }
    [DescriptionAttribute("等级战场对应地图")]
    public WarlordsLvMapConfig[] LvMap { get; set; }
    [DescriptionAttribute("击杀特定怪奖励")]
    public WarlordsKillNPCConfig[] KillNPC { get; set; }
    [DescriptionAttribute("单次玩家奖励")]
    public WarlordsKillPlayerConfig[] KillPlayer { get; set; }
    [DescriptionAttribute("连击奖励")]
    public WarlordsComboConfig[] Combo { get; set; }
    [DescriptionAttribute("战局奖励")]
    public WarlordsFinalConfig[] Final { get; set; }
    [DescriptionAttribute("邮件标题")]
    public string MailTitle { get; set; }
    [DescriptionAttribute("邮件内容")]
    public string MailContent { get; set; }
    [DescriptionAttribute("召唤怪物的怪物配置")]
    public WarlordsSummonMonsterConfig[] Mosters { get; set; }
    [DescriptionAttribute("连击公告配置")]
    public WarlordsComboNoticeConfig[] ComboNotice { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class WarlordsLvMapConfig
{
    public WarlordsLvMapConfig()
    {
    }
    /// <summary>
    /// Strictly greater per the description: a Level of 30 covers players from level 31 up, and a
    /// player at exactly 30 does not match.
    /// </summary>
    [DescriptionAttribute("地图对应等级(玩家lv > 此lv)")]
    public int Level { get; set; }
    /// <summary>
    /// Several map ids can share one level band.
    /// </summary>
    [DescriptionAttribute("地图ID")]
    public int[] MapID { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class WarlordsSummonMonsterConfig
{
    public WarlordsSummonMonsterConfig()
    {
    }
    [DescriptionAttribute("召唤怪物出现的地图")]
    public int MapID { get; set; }
    /// <summary>
    /// In seconds, so 300 stands for five minutes.
    /// </summary>
    [DescriptionAttribute("召唤怪物时间(单位：秒)")]
    public int SummonTime { get; set; }
    [DescriptionAttribute("召唤的怪物id")]
    public int MonsterID { get; set; }
    [DescriptionAttribute("召唤的怪物x")]
    public int MonsterX { get; set; }
    [DescriptionAttribute("召唤的怪物y")]
    public int MonsterY { get; set; }
    /// <summary>
    /// Only 0 and 1 are described, one value for each of the two camps.
    /// </summary>
    [DescriptionAttribute("召唤的阵营（0:董卓，1：诸侯）")]
    public int MonsterCamp { get; set; }
    [DescriptionAttribute("召唤的怪物AI")]
    public int MonsterAI { get; set; }
    /// <summary>
    /// How many times this entry summons, kept separate from when it summons.
    /// </summary>
    [DescriptionAttribute("召唤次数")]
    public int SummonCount { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class WarlordsFinalConfig
{
    public WarlordsFinalConfig()
    {
    }
    [DescriptionAttribute("战局奖励")]
    public WarlordsFinalResultConfig[] Awards { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class WarlordsFinalResultConfig
{
    public WarlordsFinalResultConfig()
    {
    }
    /// <summary>
    /// Per the description, the codes are 1 for win, 2 for loss and 3 for draw; other values have
    /// no described meaning.
    /// </summary>
    [DescriptionAttribute("战局结果,1：胜利，2：失败，3：平局")]
    public int Result { get; set; }
    [DescriptionAttribute("战局奖励")]
    public WarlordsAwardConfig[] Award { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class WarlordsRankListConfig
{
    public WarlordsRankListConfig()
    {
    }
    [DescriptionAttribute("道具经验奖励")]
    public WarlordsRankConfig[] RankList { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class WarlordsRankConfig
{
    public WarlordsRankConfig()
    {
    }
    [DescriptionAttribute("道具经验奖励")]
    public WarlordsAwardConfig[] Award { get; set; }
    /// <summary>
    /// MinRank is inclusive and MaxRank exclusive, so MinRank 4 with MaxRank 11 covers ranks 4 to
    /// 10, seven places; bands meet without gaps when one band's MaxRank equals the next band's
    /// MinRank.
    /// </summary>
    [DescriptionAttribute("排名-最小名次(包含)")]
    public int MinRank { get; set; }
    [DescriptionAttribute("排名-最大名次(不包含)")]
    public int MaxRank { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class WarlordsComboConfig
{
    public WarlordsComboConfig()
    {
    }
    [DescriptionAttribute("玩家获得的积分")]
    public int Score { get; set; }
    /// <summary>
    /// The number of players killed in a row for this tier, paired with the score and the buff id
    /// and level of the same entry.
    /// </summary>
    [DescriptionAttribute("连击击杀玩家数")]
    public int ComboCount { get; set; }
    [DescriptionAttribute("对应buff_ID")]
    public int ComboBuffID { get; set; }
    [DescriptionAttribute("对应buff_level")]
    public int ComboBuffLv { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class WarlordsComboNoticeConfig
{
    public WarlordsComboNoticeConfig()
    {
    }
    [DescriptionAttribute("模")]
    public int Mod { get; set; }
    [DescriptionAttribute("权位")]
    public int Weight { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class WarlordsKillNPCConfig
{
    public WarlordsKillNPCConfig()
    {
    }
    [DescriptionAttribute("玩家获得的积分")]
    public int Score { get; set; }
    /// <summary>
    /// The reward for a kill splits into the killer's Score and a ShareScore described as shared,
    /// both keyed by NpcID.
    /// </summary>
    [DescriptionAttribute("玩家获得的分享积分")]
    public int ShareScore { get; set; }
    [DescriptionAttribute("击杀的NPC ID")]
    public int NpcID { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class WarlordsKillPlayerConfig
{
    public WarlordsKillPlayerConfig()
    {
    }
    [DescriptionAttribute("玩家每次PVP胜利获得的积分")]
    public int Score { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class WarlordsAwardConfig
{
    public WarlordsAwardConfig()
    {
    }
    /// <summary>
    /// Item slots are fixed at three id-and-count pairs rather than a list, so an unused pair
    /// simply stays at 0 and 0.
    /// </summary>
    [DescriptionAttribute("金钱数量")]
    public int Money { get; set; }
    [DescriptionAttribute("荣誉值")]
    public int Honour { get; set; }
    [DescriptionAttribute("经验值")]
    public int Exp { get; set; }
    [DescriptionAttribute("道具1_ID")]
    public int Item1_ID { get; set; }
    [DescriptionAttribute("道具1_数量")]
    public int Item1_Count { get; set; }
    [DescriptionAttribute("道具2_ID")]
    public int Item2_ID { get; set; }
    [DescriptionAttribute("道具2_数量")]
    public int Item2_Count { get; set; }
    [DescriptionAttribute("道具3_ID")]
    public int Item3_ID { get; set; }
    [DescriptionAttribute("道具3_数量")]
    public int Item3_Count { get; set; }
}
