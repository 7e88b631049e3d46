/*
 * EliteDungeonConfig holds an array of EliteDungeon entries, each pairing a display name and a
 * background resource string with an int dungeon ID; no lookup or validation happens here.
 */
using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class EliteDungeonConfig
{
    [DescriptionAttribute("精英副本")]
    public EliteDungeon[] elite { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class EliteDungeon
{
    [DescriptionAttribute("名称")]
    public string name { get; set; }

    [DescriptionAttribute("背景图片")]
    public string res { get; set; }

    [DescriptionAttribute("副本ID")]
    public int dungeon { get; set; }
}
