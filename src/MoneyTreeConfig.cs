/*
 * Configures a money tree: scroll-notice counts and text, plus a list of AmountToMoneyConfig
 * pairs, each mapping ingots spent to copper gained.
 */
using System.Collections.Generic;using System.Linq;using System.Text;using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class MoneyTreeConfig
{
    public MoneyTreeConfig()
    {
    }
    [DescriptionAttribute("滚屏提示次数")]
    public int[] TipsCount { get; set; }
    [DescriptionAttribute("滚屏提示信息")]
    public string Tips { get; set; }
    /// <summary>
    /// Each entry is one spend-and-gain pair, such as CostAmount 10 with GetMoney 5000; nothing
    /// here orders or links the entries.
    /// </summary>
    [DescriptionAttribute("消耗产出配置")]
    public AmountToMoneyConfig[] AmountMoney { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class AmountToMoneyConfig
{
    public AmountToMoneyConfig()
    {
    }
    [DescriptionAttribute("消耗的元宝")]
    public int CostAmount { get; set; }
    [DescriptionAttribute("获得的铜钱")]
    public int GetMoney { get; set; }
}
