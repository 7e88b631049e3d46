/*
 * Cost tables for raising equipment quality. EquipQualityLevelUpCostConfig holds one
 * EquipQualityLevelUpCost array for each of ten equipment slots. Each entry gives a money cost, an
 * item ID with its count, and a success chance. EquipQualityAffect is a separate int-array wrapper
 * that no other type here references.
 */
using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class EquipQualityAffect
{
    [DescriptionAttribute("贪狼")]
    public int[] values { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class EquipQualityLevelUpCost
{
    [DescriptionAttribute("铜钱消耗")]
    public int MoneyCost { get; set; }
    [DescriptionAttribute("物品消耗ID")]
    public short ItemCostID { get; set; }
    [DescriptionAttribute("物品消耗数量")]
    public int ItemCostCount { get; set; }
    /// <summary>
    /// Per the description, 10000 means 100%, so 2500 is a 25% chance; short can hold up to 32767,
    /// so nothing stops values above 10000.
    /// </summary>
    [DescriptionAttribute("概率（10000为100%）")]
    public short SuccessPer { get; set; }

}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class EquipQualityLevelUpCostConfig
{
    [DescriptionAttribute("头盔")]
    public EquipQualityLevelUpCost[] Head { get; set; }
    [DescriptionAttribute("项链")]
    public EquipQualityLevelUpCost[] Neck { get; set; }
    [DescriptionAttribute("护肩")]
    public EquipQualityLevelUpCost[] Shoulder { get; set; }
    [DescriptionAttribute("衣服")]
    public EquipQualityLevelUpCost[] Body { get; set; }
    [DescriptionAttribute("腰带")]
    public EquipQualityLevelUpCost[] Belt { get; set; }
    [DescriptionAttribute("护腕")]
    public EquipQualityLevelUpCost[] Forearm { get; set; }
    [DescriptionAttribute("戒指")]
    public EquipQualityLevelUpCost[] Ring { get; set; }
    [DescriptionAttribute("鞋子")]
    public EquipQualityLevelUpCost[] Crus { get; set; }
    [DescriptionAttribute("挂饰")]
    public EquipQualityLevelUpCost[] Decor { get; set; }
    [DescriptionAttribute("武器")]
    public EquipQualityLevelUpCost[] Weapon { get; set; }
}
