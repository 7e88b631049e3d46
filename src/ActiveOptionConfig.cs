/*
 * Plain property-bag types for two configuration groups. ActiveOptionConfig nests arrays of
 * ActiveOption and ActiveReward, and StarSoulCostConfig holds five arrays of StarSoulCost. Each
 * class carries ExpandableObjectConverter, so a PropertyGrid-style editor shows nested objects as
 * expandable nodes. Each DescriptionAttribute supplies the text that such an editor shows for its
 * property. No class here has logic or validation: arrays start null and numeric fields start at
 * zero until something assigns them.
 */
using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class ActiveOption
{
    [DescriptionAttribute("活动类型ID")]
    public short activeOptionID { get; set; }
    [DescriptionAttribute("单次获得活跃值")]
    public int activeValueGet { get; set; }
    [DescriptionAttribute("参加每天最多获得活跃值次数")]
    public short activeGetMax { get; set; }
    [DescriptionAttribute("到达最多活跃次数才发活跃值")]
    public bool rewardActiveUtilMax { get; set; }
    [DescriptionAttribute("前往操作")]
    public string gotoOption { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class ActiveReward
{
    [DescriptionAttribute("获取奖励需要的活跃度")]
    public int needActiveValue { get; set; }
    [DescriptionAttribute("铜钱奖励")]
    public int rewardMoney { get; set; }
    [DescriptionAttribute("经验奖励")]
    public int rewardExp { get; set; }
    [DescriptionAttribute("获得物品ID")]
    public int rewardItemID { get; set; }
    [DescriptionAttribute("获得物品数量")]
    public int rewardItemCount { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class ActiveOptionConfig
{
    [DescriptionAttribute("每天更新的时间")]
    public int Time { get; set; }
    [DescriptionAttribute("活跃度配合的活动")]
    public ActiveOption[] activeOption { get; set; }
    [DescriptionAttribute("活跃度获得的奖励")]
    public ActiveReward[] activeReward { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class StarSoulCost
{
    [DescriptionAttribute("需要的经验")]
    public int needExp { get; set; }
    [DescriptionAttribute("消耗物品ID")]
    public int costItemId { get; set; }
    [DescriptionAttribute("消耗物品数量")]
    public int costItemCount { get; set; }
    [DescriptionAttribute("消耗铜钱")]
    public int costMoney { get; set; }
    [DescriptionAttribute("消耗增加的经验")]
    public int addExp { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class StarSoulCostConfig
{
    /// <summary>
    /// All five arrays share one element type and differ only by property name, so any per-kind
    /// lookup has to pick the property by its name.
    /// </summary>
    [DescriptionAttribute("贪狼")]
    public StarSoulCost[] tanlang { get; set; }
    [DescriptionAttribute("破军")]
    public StarSoulCost[] pojun { get; set; }
    [DescriptionAttribute("计都")]
    public StarSoulCost[] jidu { get; set; }
    [DescriptionAttribute("七杀")]
    public StarSoulCost[] qisha { get; set; }
    [DescriptionAttribute("罗侯")]
    public StarSoulCost[] luohou { get; set; }
}
