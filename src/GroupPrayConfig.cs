/*
 * Holds the guild prayer settings: prayer count, cost, required guild level, roll time, item
 * entries and reward mail text.
 */
using System.Collections.Generic;using System.Linq;using System.Text;using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class GroupPrayConfig
{
    public GroupPrayConfig()
    {
    }
    [DescriptionAttribute("祈福次数")]
    public int PrayCount { get; set; }
    [DescriptionAttribute("祈福消耗")]
    public int PraySpent { get; set; }
    [DescriptionAttribute("要求帮会等级")]
    public int GroupLevel { get; set; }
    /// <summary>
    /// Measured in milliseconds, so 3000 is a three-second roll.
    /// </summary>
    [DescriptionAttribute("滚动时间(单位：毫秒)")]
    public int RunTime { get; set; }
    /// <summary>
    /// This property has no DescriptionAttribute, so a property grid shows no help text for it.
    /// </summary>
    public ItemsConfig[] Items { get; set; }
    [DescriptionAttribute("祈福邮件标题")]
    public string MailTitle { get; set; }
    [DescriptionAttribute("祈福邮件内容")]
    public string MailContent { get; set; }
}
