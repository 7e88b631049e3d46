/*
 * Holds the daily task board settings: star multipliers and the chances of raising the star level,
 * the refresh and instant-finish prices, the daily free refreshes and accept count, and the
 * board's NPC id. All are plain values with no checks.
 */
using System.Collections.Generic;using System.Linq;using System.Text;using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class EmperorConfig
{
    public EmperorConfig()
    {
    }
    [DescriptionAttribute("倍数")]
    public int[] Times { get; set; }
    [DescriptionAttribute("提升星级的概率")]
    public int[] LevelUpPer { get; set; }
    [DescriptionAttribute("刷新星级收钱")]
    public int RefreshStarPrice { get; set; }
    [DescriptionAttribute("立即结束收钱")]
    public int CompleteRightNowPrice { get; set; }
    [DescriptionAttribute("每日免费刷新星级别的次数")]
    public int FreeRefreshStarCount { get; set; }
    [DescriptionAttribute("每日皇榜任务的可接次数")]
    public int EmperorCanAccpet { get; set; }
    [DescriptionAttribute("皇榜任务的npc")]
    public int EmperorNpcId { get; set; }
}
