/*
 * Holds the palace treasure settings. BossSelectConfig lists the selectable bosses with their map
 * and position. PalaceTreasureConfig gathers the level-to-map entries, award batches, the slide
 * counts that crack and break the treasure, cooldowns, the key item and the reward mail.
 * TreasureMapInfo and TreasureBatchInfo supply its arrays; these types are linked only through
 * array properties and carry no logic.
 */
using System.Collections.Generic;using System.Linq;using System.Text;using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class BossSelectInfor
{
    public BossSelectInfor()
    {
    }
    [DescriptionAttribute("Boss名称")]
    public string BossName { get; set; }
    [DescriptionAttribute("Boss描述")]
    public string BossDescript { get; set; }
    [DescriptionAttribute("BossIcon")]
    public string IconName { get; set; }
    [DescriptionAttribute("地图ID")]
    public int MapID { get; set; }
    /// <summary>
    /// PositionX and PositionY are whole-number coordinates on the map named by MapID.
    /// </summary>
    [DescriptionAttribute("坐标X")]
    public int PositionX { get; set; }
    [DescriptionAttribute("坐标Y")]
    public int PositionY { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class BossSelectConfig
{
    public BossSelectConfig()
    {
    }
    [DescriptionAttribute("Boss选择配置")]
    public BossSelectInfor[] SelectConf { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class TreasureBatchInfo
{
    public TreasureBatchInfo()
    {
    }
    [DescriptionAttribute("奖励数量")]
    public int AwardCount { get; set; }
    [DescriptionAttribute("扔出奖励的滑动次数")]
    public int AwardAngleSlideCount { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class TreasureMapInfo
{
    public TreasureMapInfo()
    {
    }
    /// <summary>
    /// Per its description, this is the lowest level the map entry suits; the order of entries in
    /// the array is not enforced here.
    /// </summary>
    [DescriptionAttribute("最小适用等级")]
    public int MinLevel { get; set; }
    [DescriptionAttribute("地图Id")]
    public int MapId { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class PalaceTreasureConfig
{
    public PalaceTreasureConfig()
    {
    }
    [DescriptionAttribute("地图信息")]
    public TreasureMapInfo[] MapInfos { get; set; }
    [DescriptionAttribute("批次信息")]
    public TreasureBatchInfo[] BatchInfos { get; set; }
    /// <summary>
    /// The award count for a broken batch is kept apart from the per-batch counts in BatchInfos.
    /// </summary>
    [DescriptionAttribute("破碎批次的奖励数量")]
    public int BrokenAwardCount { get; set; }
    [DescriptionAttribute("滑动破裂次数")]
    public int BrokenSlideCount { get; set; }
    /// <summary>
    /// Both crack arrays stay null until set and are never checked against each other for length.
    /// </summary>
    [DescriptionAttribute("滑动增加裂纹次数")]
    public int[] CrackSlideCount { get; set; }
    [DescriptionAttribute("裂纹出现旋转角度")]
    public int[] CrackSlideAngle { get; set; }
    [DescriptionAttribute("滑动cd")]
    public int SlideCD { get; set; }
    [DescriptionAttribute("抢宝藏cd")]
    public int SelectCD { get; set; }
    [DescriptionAttribute("钥匙物品ID")]
    public int KeyItemID { get; set; }
    [DescriptionAttribute("服务器验证CD")]
    public int ServerWaitCD { get; set; }
    [DescriptionAttribute("奖励邮件标题")]
    public string AwardMailTitle { get; set; }
    [DescriptionAttribute("奖励邮件内容")]
    public string AwardMailContent { get; set; }
}
