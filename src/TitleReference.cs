using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row of the title table (res/resource/Title.txt): the title's name, quality and the stats it
/// adds. getAttr() is the display map (stat name to value) the manager fills after loading.
/// </summary>
public class TitleReference : PropDefine
{
    [Editor("ID,40")] public int ID;
    [Editor("称号名字,80")] public string Name;
    [Editor("版本类型,60", "EditionType")] public short EditionType;
    [Editor("品质,40", "ItemQuality")] public int Quality;
    [Editor("生命,40")] public int Max_hp;
    [Editor("攻击,40")] public int Normal_atk;
    [Editor("防御,40")] public int Normal_def;
    [Editor("命中,40")] public int Hit_value;
    [Editor("闪避,40")] public int Dodge_value;
    [Editor("暴击,40")] public int Crit_value;
    [Editor("抗暴,40")] public int Critavoid_value;
    [Editor("风攻,40")] public int Wind_atk;
    [Editor("雷攻,40")] public int Thunder_atk;
    [Editor("火攻,40")] public int Fire_atk;
    [Editor("风防,40")] public int Wind_def;
    [Editor("雷防,40")] public int Thunder_def;
    [Editor("火防,40")] public int Fire_def;

    readonly Dictionary<string, int> attr_ = new Dictionary<string, int>();

    public Dictionary<string, int> getAttr()
    {
        return attr_;
    }

    /// <summary>
    /// Title names use the item quality colours.
    /// </summary>
    public static Color GetColorByQuality(int quality)
    {
        return ItemReference.GetColorByQuality(quality);
    }
}
