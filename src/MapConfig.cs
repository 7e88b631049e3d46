/*
 * A single map-entry record holding a minimum level, a map reference ID and an int cost, with no
 * checks on any of them.
 */
using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class MapConfig
{
    [DescriptionAttribute("进入等级下限")]
    public int MinLevel { get; set; }

    [DescriptionAttribute("地图REFID")]
    public int MapRefId { get; set; }

    [DescriptionAttribute("消耗元宝")]
    public int Cost { get; set; }
}
