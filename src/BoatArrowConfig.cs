/*
 * Sets up an arrow-collecting activity. BoatArrowConfig holds the counts, timing, costs and mail
 * text for a run, plus two arrays: ArrowConfig entries, one per arrow type, and ArrowMoneyInfo
 * entries that convert score to copper. All three classes are plain settable properties with
 * expandable converters, so a property grid can open the nested arrays for editing. None of them
 * checks its values.
 */
using System;
using System.Collections.Generic;using System.Linq;using System.Text;using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class ArrowConfig
{
    public ArrowConfig()
    {
    }
    [DescriptionAttribute("箭矢类型")]
    public int Type { get; set; }
    [DescriptionAttribute("对应积分")]
    public int Score { get; set; }
    [DescriptionAttribute("buff持续时间")]
    public int Time { get; set; }
    [DescriptionAttribute("箭矢发射频率")]
    public int Interval { get; set; }
    [DescriptionAttribute("箭矢发射几率")]
    public int Rate { get; set; }
    [DescriptionAttribute("箭矢资源")]
    public string Res { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class ArrowMoneyInfo
{
    public ArrowMoneyInfo()
    {
    }
    [DescriptionAttribute("每基础积分值")]
    public int Score { get; set; }
    /// <summary>
    /// The description gives this as parts per ten thousand, so 2500 reads as 25 percent; nothing
    /// here applies it to Score.
    /// </summary>
    [DescriptionAttribute("兑换铜钱的万分比")]
    public int Rate { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class BoatArrowConfig
{
    public BoatArrowConfig()
    {
    }
    [DescriptionAttribute("借箭活动次数")]
    public int FreeCount { get; set; }
    [DescriptionAttribute("每次借箭时长")]
    public int Time { get; set; }
    /// <summary>
    /// Arrow and Rate stay null until assigned, so code reading them must allow for a missing list.
    /// </summary>
    [DescriptionAttribute("箭矢信息")]
    public ArrowConfig[] Arrow { get; set; }
    [DescriptionAttribute("积分与铜钱转换比率")]
    public ArrowMoneyInfo[] Rate { get; set; }
    [DescriptionAttribute("保底积分|保底积分")]
    public int MinScore { get; set; }
    [DescriptionAttribute("保底积分|铜钱id")]
    public int MoneyID { get; set; }
    [DescriptionAttribute("场景地图id")]
    public int MapID { get; set; }
    [DescriptionAttribute("付费次数")]
    public int AmountCount { get; set; }
    [DescriptionAttribute("付费元宝")]
    public int Amount { get; set; }
    [DescriptionAttribute("双倍铜钱所花费元宝")]
    public int DoubleMoney { get; set; }
    [DescriptionAttribute("中途退出邮件标题")]
    public string MailTitle { get; set; }
    [DescriptionAttribute("中途退出邮件内容")]
    public string MaileContent { get; set; }
}
