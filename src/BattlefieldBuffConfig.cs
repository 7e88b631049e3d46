/*
 * Holds one row of a level-banded buff table. MinLevel and MaxLevel bound an average level, and
 * each of up to four buff references is paired with a level in the field that follows it. Nothing
 * checks that MinLevel is below MaxLevel or that bands do not overlap.
 */
using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class BattlefieldBuffConfig
{
    [DescriptionAttribute("最小平均等级")]
    public int MinLevel { get; set; }

    [DescriptionAttribute("最大平均等级")]
    public int MaxLevel { get; set; }

    [DescriptionAttribute("Buff1")]
    public int Buff1Ref { get; set; }

    [DescriptionAttribute("Buff1等级")]
    public int Buff1Level { get; set; }

    [DescriptionAttribute("Buff2")]
    public int Buff2Ref { get; set; }

    [DescriptionAttribute("Buff2等级")]
    public int Buff2Level { get; set; }

    [DescriptionAttribute("Buff3")]
    public int Buff3Ref { get; set; }

    [DescriptionAttribute("Buff3等级")]
    public int Buff3Level { get; set; }

    [DescriptionAttribute("Buff4")]
    public int Buff4Ref { get; set; }

    [DescriptionAttribute("Buff4等级")]
    public int Buff4Level { get; set; }
}
