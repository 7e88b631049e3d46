/*
 * Holds a guild worship event's tip text, incense names, level limit, icon settings and reward
 * mail text; the Ikon entries are GroupIkonConfig objects that can be edited in place through the
 * expandable converter.
 */
using System.Collections.Generic;using System.Linq;using System.Text;using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class GroupFeteConfig
{
    public GroupFeteConfig()
    {
    }
    [DescriptionAttribute("帮会祭神提示")]
    public string Tips { get; set; }
    [DescriptionAttribute("香名")]
    public string[] Name { get; set; }
    [DescriptionAttribute("帮会祭神限制等级")]
    public int LimitLv { get; set; }
    [DescriptionAttribute("帮会圣像配置")]
    public GroupIkonConfig[] Ikon { get; set; }
    [DescriptionAttribute("帮会祭神奖励邮件标题")]
    public string Title { get; set; }
    [DescriptionAttribute("帮会祭神奖励邮件内容")]
    public string Content { get; set; }
}
