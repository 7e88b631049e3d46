/*
 * Groups three kill-streak tiers, each a count paired with a hint string, together with an array
 * of BattlefieldBuffConfig bands for NPC buffs; the type only stores these values.
 */
using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class BattlefieldConfig
{
    [DescriptionAttribute("第一阶连续击杀数量")]
    public int Level1KillCount { get; set; }

    [DescriptionAttribute("第一阶连续击杀提示")]
    public string Level1KillHint { get; set; }

    [DescriptionAttribute("第二阶连续击杀数量")]
    public int Level2KillCount { get; set; }

    [DescriptionAttribute("第二阶连续击杀提示")]
    public string Level2KillHint { get; set; }

    [DescriptionAttribute("第三阶连续击杀数量")]
    public int Level3KillCount { get; set; }

    [DescriptionAttribute("第三阶连续击杀提示")]
    public string Level3KillHint { get; set; }

    /// <summary>
    /// The array is null until assigned, and its bands are neither sorted nor checked here.
    /// </summary>
    [DescriptionAttribute("NPC自适应Buff")]
    public BattlefieldBuffConfig[] buff { get; set; }
}
