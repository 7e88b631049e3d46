/*
 * A single cost record with money, item ID and item count, all typed short, so each value is
 * limited to -32768 through 32767.
 */
using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class EquipRandomPropertyCostConfig
{
    [DescriptionAttribute("铜钱消耗")]
    public short MoneyCost { get; set; }
    [DescriptionAttribute("物品消耗ID")]
    public short ItemCostID { get; set; }
    [DescriptionAttribute("物品消耗数量")]
    public short ItemCostCount { get; set; }
}
