/*
 * EquipRecastGetConfig pairs a single EquipRecastGet keyed to enhancement level with an array of
 * them keyed to quality. Each EquipRecastGet holds short money, item ID and item count values.
 */
using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class EquipRecastGet
{
    [DescriptionAttribute("铜钱")]
    public short MoneyCost { get; set; }
    [DescriptionAttribute("物品ID")]
    public short ItemCostID { get; set; }
    [DescriptionAttribute("物品数量")]
    public short ItemCostCount { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class EquipRecastGetConfig
{
    [DescriptionAttribute("根据强化等级的重铸获得")]
    public EquipRecastGet GetByEnchance { get; set; }
    /// <summary>
    /// Unlike GetByEnchance, this is an array, and it is null until assigned.
    /// </summary>
    [DescriptionAttribute("根据品质的重铸获得ID")]
    public EquipRecastGet[] GetByQuality { get; set; }
}
