/*
 * Sets up a quiz: free and paid attempt counts, the total number of questions, the right and wrong
 * rates, and three arrays of rate modifiers keyed by level, question index and streak length.
 * QuestionDiffConfig, QuestionIndexConfig and QuestionExtraConfig each pair one int key with one
 * int Rate, and only QuestionConfig refers to them here.
 */
using System;
using System.Collections.Generic;using System.Linq;using System.Text;using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class QuestionDiffConfig
{
    public QuestionDiffConfig()
    {
    }
    /// <summary>
    /// The property is named Difficulty, but its description labels it a lower level bound.
    /// </summary>
    [DescriptionAttribute("等级下限")]
    public int Difficulty { get; set; }
    [DescriptionAttribute("难度加成比率")]
    public int Rate { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class QuestionIndexConfig
{
    public QuestionIndexConfig()
    {
    }
    [DescriptionAttribute("答题序号")]
    public int Index { get; set; }
    [DescriptionAttribute("加成比率")]
    public int Rate { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class QuestionExtraConfig
{
    public QuestionExtraConfig()
    {
    }
    /// <summary>
    /// The streak length at which this entry's extra Rate applies; for example, a Count of 5 means
    /// five right answers in a row.
    /// </summary>
    [DescriptionAttribute("连续答对次数")]
    public int Count { get; set; }
    [DescriptionAttribute("连续答对额外奖励加成比率")]
    public int Rate { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class QuestionConfig
{
    public QuestionConfig()
    {
    }
    [DescriptionAttribute("免费答题次数")]
    public int FreeCount { get; set; }
    [DescriptionAttribute("元宝答题消耗")]
    public int AmountCost { get; set; }
    [DescriptionAttribute("题目总数")]
    public int TotalCount { get; set; }
    [DescriptionAttribute("答题正确加成比率")]
    public int ResultRightRate { get; set; }
    [DescriptionAttribute("答题错误加成比率")]
    public int ResultWrongRate { get; set; }
    [DescriptionAttribute("答题难度配置")]
    public QuestionDiffConfig[] Diff { get; set; }
    [DescriptionAttribute("答题顺序配置")]
    public QuestionIndexConfig[] Index { get; set; }
    [DescriptionAttribute("连续答对题目配置")]
    public QuestionExtraConfig[] Extra { get; set; }
}
