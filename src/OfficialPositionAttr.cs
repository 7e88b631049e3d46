/*
 * A flat stat block for one official-position type. op_type identifies the position, and the other
 * ints are HP, normal attack and defence, hit, dodge, crit and crit-avoid, and three elemental
 * attack and resistance values.
 */
using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class OfficialPositionAttr
{
    [DescriptionAttribute("官职类型")]
    public int op_type { get; set; }
    [DescriptionAttribute("生命最大值")]
    public int max_hp { get; set; }
    [DescriptionAttribute("普通攻击")]
    public int normal_atk { get; set; }
    [DescriptionAttribute("普通防御")]
    public int normal_def { get; set; }
    [DescriptionAttribute("命中值")]
    public int hit_value { get; set; }
    [DescriptionAttribute("闪避值")]
    public int dodge_value { get; set; }
    [DescriptionAttribute("暴击值")]
    public int crit_value { get; set; }
    [DescriptionAttribute("免暴值")]
    public int critavoid_value { get; set; }
    [DescriptionAttribute("风系攻击")]
    public int wind_atk { get; set; }
    [DescriptionAttribute("雷系攻击")]
    public int thunder_atk { get; set; }
    [DescriptionAttribute("火系攻击")]
    public int fire_atk { get; set; }
    [DescriptionAttribute("风系抗性")]
    public int wind_def { get; set; }
    [DescriptionAttribute("雷系抗性")]
    public int thunder_def { get; set; }
    [DescriptionAttribute("火系抗性")]
    public int fire_def { get; set; }
    /// <summary>
    /// The description gives rate in parts per ten thousand, so 1500 means 15%; nothing in this
    /// class applies it to the stats above.
    /// </summary>
    [DescriptionAttribute("加成比率（万分比")]
    public int rate { get; set; }
}
