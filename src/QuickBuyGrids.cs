/*
 * Sets bag and storage slot purchases as a count bought per purchase plus the price for that
 * purchase, so a count of 5 at a price of 10 buys five slots for 10.
 */
using System.Collections.Generic;using System.Linq;using System.Text;using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class QuickBuyGrids
{
    public QuickBuyGrids()
    {
    }
    [DescriptionAttribute("背包一次购买数量")]
    public int BagBuyCount { get; set; }
    [DescriptionAttribute("背包一次购买价格")]
    public int BagBuyPrice { get; set; }
    [DescriptionAttribute("仓库一次购买数量")]
    public int StoreBuyCount { get; set; }
    [DescriptionAttribute("仓库一次购买价格")]
    public int StoreBuyPrice { get; set; }
}
