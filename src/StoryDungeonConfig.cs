/*
 * Story-dungeon settings: an array of DungeonSection chapters, each with a name, a background
 * resource and a list of dungeon IDs, plus sweep cost and sweep time values.
 */
using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class StoryDungeonConfig
{
    [DescriptionAttribute("剧情副本")]
    public DungeonSection[] story { get; set; }

    [DescriptionAttribute("扫荡花费(单位:军令)")]
    public int wipe_cost { get; set; }

    [DescriptionAttribute("结束扫荡花费(单位:元宝/30秒)")]
    public int end_wipe_cost { get; set; }

    /// <summary>
    /// The description gives this in milliseconds, so 60000 is one minute, and an int caps it at
    /// about 24.8 days.
    /// </summary>
    [DescriptionAttribute("扫荡时间(单位:毫秒)")]
    public int wipe_time { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class DungeonSection
{
    [DescriptionAttribute("章节名称")]
    public string name { get; set; }

    [DescriptionAttribute("背景图片")]
    public string res { get; set; }

    [DescriptionAttribute("副本列表")]
    public int[] dungeons { get; set; }
}
