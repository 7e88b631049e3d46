/*
 * Configures sky book comprehension. Grasps lists book ids, each with a chance, and ExtGrasp
 * entries add a comprehension count to the same pair. The class also holds a price per attempt and
 * the levels that open equipment holes.
 */
using System.Collections.Generic;using System.Linq;using System.Text;using System.ComponentModel;

[TypeConverter(typeof(ExpandableObjectConverter))]
public class SkyBookGraspConf
{
    public SkyBookGraspConf()
    {
    }
    [DescriptionAttribute("天书ID")]
    public int SkyBookID { get; set; }
    [DescriptionAttribute("概率")]
    public int Per { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class ExtSkyBookGraspConf
{
    public ExtSkyBookGraspConf()
    {
    }
    [DescriptionAttribute("天书ID")]
    public int SkyBookID { get; set; }
    [DescriptionAttribute("概率")]
    public int Per { get; set; }
    /// <summary>
    /// This is the only field ExtSkyBookGraspConf has beyond SkyBookGraspConf; the two classes are
    /// separate and share no base.
    /// </summary>
    [DescriptionAttribute("领悟次数")]
    public int Times { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class SkyBookGraspConfig
{
    public SkyBookGraspConfig()
    {
    }
    [DescriptionAttribute("天书领悟")]
    public SkyBookGraspConf[] Grasps { get; set; }
    [DescriptionAttribute("天书额外领悟")]
    public ExtSkyBookGraspConf[] ExtGrasp { get; set; }
    [DescriptionAttribute("每次花费价格")]
    public int money { get; set; }
    /// <summary>
    /// The level thresholds are a plain int array that stays null until assigned.
    /// </summary>
    [DescriptionAttribute("天书装备孔开启等级")]
    public int[] SkyBookHoleOpen { get; set; }
}
