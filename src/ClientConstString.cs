/*
 * Holds a flat set of message strings for broadcasts and hints, each exposed as a settable string
 * property so an editor can fill it in. Nothing here formats, validates or defaults them, so every
 * property is null until assigned. Any formatting call made with one of these strings depends on
 * whatever placeholders the stored text contains.
 */
using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class ClientConstString
{
    [DescriptionAttribute("活动开始提示")]
    public string ActivityBeginNotify { get; set; }

    [DescriptionAttribute("竞技场连胜提示")]
    public string ArenaWinStreakHint { get; set; }

    [DescriptionAttribute("竞技场顶端排名提示")]
    public string ArenaTopRankHint { get; set; }

    [DescriptionAttribute("在线竞技场每日胜连提示")]
    public string OnlineArenaWinStreakHintDay { get; set; }

    [DescriptionAttribute("在线竞技场胜连提示")]
    public string OnlineArenaWinStreakHint { get; set; }

    [DescriptionAttribute("汉帝守卫战胜利提示")]
    public string KingDefWinHint { get; set; }

    [DescriptionAttribute("千里走单骑通过指定层提示")]
    public string RidingPassLevelHint { get; set; }

    [DescriptionAttribute("千里走单骑通关提示")]
    public string RidingPassAllHint { get; set; }

    [DescriptionAttribute("世界BOSS胜利提示")]
    public string WorldBossWinHint { get; set; }

    [DescriptionAttribute("世界BOSS失败提示")]
    public string WorldBossFailureHint { get; set; }

    [DescriptionAttribute("装备强化等级提示")]
    public string EquipEnchLevelHint { get; set; }

    [DescriptionAttribute("装备锻造橙色品质提示")]
    public string EquipYellowQualityHint { get; set; }

    [DescriptionAttribute("装备锻造金色品质提示")]
    public string EquipPerfectYellowQualityHint { get; set; }

    [DescriptionAttribute("装备强化到满级提示")]
    public string EquipEnchLevelTo100Hint { get; set; }
    
    [DescriptionAttribute("获得金色称号提示")]
    public string TitleGetGoldHint { get; set; }

    /// <summary>
    /// The six Treasury-prefixed properties form one group of treasure-map messages and are
    /// otherwise independent strings.
    /// </summary>
    [DescriptionAttribute("藏宝图-获得奖励提示")]
    public string TreasuryGetRareReward { get; set; }

    [DescriptionAttribute("藏宝图-召换稀有怪提示")]
    public string TreasuryCallRareMonstor { get; set; }

    [DescriptionAttribute("藏宝图-刷出副本传送门提示")]
    public string TreasurySpawnDungeonDoor { get; set; }

    [DescriptionAttribute("藏宝图-召换普通怪提示")]
    public string TreasuryCallNormalMonstor { get; set; }

    [DescriptionAttribute("藏宝图-进入副本提示")]
    public string TreasuryEnterDungeon { get; set; }

    [DescriptionAttribute("藏宝图-接受任务提示")]
    public string TreasuryAccepQuest { get; set; }

    [DescriptionAttribute("死杀玩家提示")]
    public string KillPlayerHint { get; set; }

    [DescriptionAttribute("运营活动-商城折扣")]
    public string LimitActShopDiscount { get; set; }

    [DescriptionAttribute("运营活动-商城限时限量")]
    public string LimitActShopNumbers { get; set; }

    /// <summary>
    /// This is the only description written as composite-format text with {0} and {1} placeholders
    /// rather than as a plain label.
    /// </summary>
    [DescriptionAttribute("{0}成为{1}级VIP，可喜可贺")]
    public string VipLevelUp { get; set; }

    [DescriptionAttribute("天书升到满级")]
    public string SkyBookLevelupMax { get; set; }

    [DescriptionAttribute("死杀8级难度以上怪提示")]
    public string KillBossNpcHint { get; set; }

    [DescriptionAttribute("获得特殊道具全服滚屏公告")]
    public string ObtainSpecialItem { get; set; }

    [DescriptionAttribute("群雄逐鹿连击提示格式")]
    public string WarlordsComboHintFormat { get; set; }

    /// <summary>
    /// The description calls this value semicolon-separated. Splitting it with string.Split(';')
    /// gives one entry per segment, and an empty string still gives one empty entry.
    /// </summary>
    [DescriptionAttribute("群雄逐鹿连击提示信息,分号分割")]
    public string WarlordsComboHintInfo { get; set; }

}
