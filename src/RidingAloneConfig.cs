/*
 * RidingAloneConfig holds an array of RidingAloneSchema with one entry per mode, and the
 * description numbers the modes 0, 1 and 2. Each schema lists its levels as map reference IDs,
 * along with free and paid entry counts and a charge per paid entry.
 */
using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class RidingAloneConfig
{
    [DescriptionAttribute("模式配置(0简单,1困难,2噩梦")]
    public RidingAloneSchema[] schemas { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class RidingAloneSchema
{
    [DescriptionAttribute("层列表(地图REFID)")]
    public int[] levels { get; set; }

    [DescriptionAttribute("免费进入次数")]
    public int free_enter_count { get; set; }

    [DescriptionAttribute("收费进入次数")]
    public int pay_enter_count { get; set; }

    [DescriptionAttribute("单次收费")]
    public int single_pay { get; set; }
}
