/*
 * Sets how military orders recover each day and each half hour, the cap on orders, the ingot price
 * to refill them and how many refills may be bought per day, all as plain ints.
 */
using System.Collections.Generic;using System.Linq;using System.Text;using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class MilitaryOrderConfig
{
    public MilitaryOrderConfig()
    {
    }
    [DescriptionAttribute("每日恢复军令")]
    public int DayRecover { get; set; }
    [DescriptionAttribute("每半小时恢复军令")]
    public int HalfHourRecover { get; set; }
    [DescriptionAttribute("军令上限")]
    public int MaxOrders { get; set; }
    [DescriptionAttribute("补满军令价格(元宝数)")]
    public int AmountPrice { get; set; }
    [DescriptionAttribute("单日购买次数")]
    public int DayMaxBuy { get; set; }
}
