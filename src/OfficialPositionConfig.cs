/*
 * Describes one official position: its name, headcount, buffs, pay item, reputation, permission
 * flags and display fields. It implements IComparable, so a default-comparer sort such as
 * Array.Sort orders positions by ascending reputation and then by type.
 */
using System;
using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class OfficialPositionConfig : IComparable
{
    [DescriptionAttribute("官职类型")]
    public int type { get; set; }
    [DescriptionAttribute("官职名称")]
    public string name { get; set; }
    [DescriptionAttribute("数量")]
    public int count { get; set; }
    [DescriptionAttribute("职位BUFF ID")]
    public int[] buff_ref_id { get; set; }
    [DescriptionAttribute("工资(职位礼包)")]
    public int pay_item_id { get; set; }
    [DescriptionAttribute("是否国公")]
    public bool is_king { get; set; }
    [DescriptionAttribute("声望值")]
    public int reputation { get; set; }
    [DescriptionAttribute("获取方式")]
    public string get_way { get; set; }
    [DescriptionAttribute("能否发布任务")]
    public bool can_putout_quest { get; set; }
    [DescriptionAttribute("能否发动战争")]
    public bool can_begin_war { get; set; }
    [DescriptionAttribute("能否任命职务")]
    public bool can_set_position { get; set; }
    [DescriptionAttribute("能否发布公告")]
    public bool can_putout_notice { get; set; }
    [DescriptionAttribute("能否禁言")]
    public bool can_disable_chat { get; set; }
    [DescriptionAttribute("能否召唤玩家")]
    public bool can_summon_player { get; set; }
    [DescriptionAttribute("头顶图标名")]
    public string icon_name { get; set; }
    [DescriptionAttribute("江山面板索引")]
    public int pannel_index { get; set; }

    #region IComparable 成员

    /// <summary>
    /// The argument must be a non-null OfficialPositionConfig, because the as cast yields null for
    /// anything else and the reputation read then throws NullReferenceException. For example,
    /// reputation 500 with type 3 compared with reputation 500 with type 1 falls through to
    /// int.CompareTo and returns a positive value, so type 1 sorts first.
    /// </summary>
    public int CompareTo(object obj)
    {
        OfficialPositionConfig other = obj as OfficialPositionConfig;
        // Comparing with < and > instead of subtracting keeps widely spaced reputations from
        // overflowing int.
        if (this.reputation < other.reputation) return -1; 
        if (this.reputation > other.reputation) return 1;
        return this.type.CompareTo(other.type);
    }

    #endregion
}
