/*
 * Maps numeric property type codes 13 through 30 to display names, with the table filled once by
 * the static constructor before first use.
 */
using System;
using System.Collections.Generic;


public class PropertyType2Name
{
    public static Dictionary<int, string> type2name;
    static PropertyType2Name()
    {
        type2name = new Dictionary<int, string>();
        type2name.Add(13, "最大生命值");
        type2name.Add(14, "生命值恢复");
        type2name.Add(15, "普通攻击");
        type2name.Add(16, "普通防御");
        type2name.Add(17, "移动速度");
        type2name.Add(18, "攻击速度");
        type2name.Add(19, "命中值");
        type2name.Add(20, "闪避值");
        type2name.Add(21, "暴击值");
        type2name.Add(22, "免暴击值");
        type2name.Add(23, "暴击倍率");
        type2name.Add(24, "风系攻击");
        type2name.Add(25, "火系攻击");
        type2name.Add(26, "雷系攻击");
        type2name.Add(27, "风系抗性");
        type2name.Add(28, "火系抗性");
        type2name.Add(29, "雷系抗性");
        type2name.Add(30, "战斗力");
    }

    /// <summary>
    /// Returns the registered name, or an empty string for any unknown code, so Get(12) yields
    /// empty text instead of throwing.
    /// </summary>
    public static string Get(int type)
    {
        string name;
        if (type2name.TryGetValue(type, out name))
            return name;

        return String.Empty;
    }
}
