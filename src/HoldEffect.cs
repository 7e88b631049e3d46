/*
 * Turns equipment hold-effect types into display captions, effect values and combat-power scores.
 * Captions come from a table that the static constructor builds once from the HoldEffectType enum
 * and that later lookups only read. GetFightValue scores a full set of stats as a weighted sum.
 * GetFinalFightValue scores one effect type with mostly the same weights. GetEnchanceAddValue
 * turns an enhancement function and a star count into a fixed per-star bonus.
 */
using UnityEngine;
using System.Collections.Generic;

public static class HoldEffect
{
    /// <summary>
    /// Maps each hold-effect type number to its caption; it is filled once in the static
    /// constructor and only read afterwards.
    /// </summary>
    private static Dictionary<int, string> Displays_;
    
    static HoldEffect()
    {
        Displays_ = new Dictionary<int, string>();
        HelperDisplay.GetNameFromEditorEnum(typeof(HoldEffectType), Displays_);
    }

    public static string GetDisplayCaption(int holdEffectType)
    {
        string text;

        // An unknown type gets the shared undefined-error text instead of null.
        if (Displays_.TryGetValue(holdEffectType, out text))
        {
            return text;
        }

        return ErrorCodes.GetText(ErrorCodes.COMMON_UNDEFINE);
    }


    /// <summary>
    /// The listed effect types pass value through unchanged, and e0_None gives 0. Any other type,
    /// including e6_MoveSpeed, logs a trace and then returns 0.
    /// </summary>
    public static int GetFinalEffectValue(int type, int value)
    {
        int effect_value = 0;
        switch (type)
        {
            case (int)HoldEffectType.e0_None: //0
                return 0;
            case (int)HoldEffectType.e1_MaxHP: //1
                return value;
            case (int)HoldEffectType.e4_NormalATK: //4
                return value;
            case (int)HoldEffectType.e5_NormalDEF: //5
                return value;
            case (int)HoldEffectType.e7_Hit: //7
                return value;
            case (int)HoldEffectType.e8_Dodge: //8
                return value;
            case (int)HoldEffectType.e9_Crit: //9
                return value;
            case (int)HoldEffectType.e10_CritDamage: //10
                return value;
            case (int)HoldEffectType.e11_WINDATK: //11
                return value;
            case (int)HoldEffectType.e12_THUNDERATK: //12
                return value;
            case (int)HoldEffectType.e13_FIREATK: //13
                return value;
            case (int)HoldEffectType.e14_IGNOREATK: //14
                return value;
            case (int)HoldEffectType.e15_WINDDEF: //15
                return value;
            case (int)HoldEffectType.e16_THUNDERDEF: //16
                return value;
            case (int)HoldEffectType.e17_FIREDEF: //17
                return value;
            case (int)HoldEffectType.e18_IGNORDEF: //18
                return value;
            case (int)HoldEffectType.e19_IgnoreDodge: //19
                return value;
            case (int)HoldEffectType.e20_IgnoreCrit: //20
                return value;
            case (int)HoldEffectType.e21_DRAIN: //21
                return value;
            case (int)HoldEffectType.e22_HpRecoveryByTartget: //22
                return value;
            default:
                {
                    LOG.Trace("出现了不允许出现在装备上的属性！！！！！");
                }
                break;
        }
        return effect_value;
    }

    /// <summary>
    /// A weighted sum in which HP counts 0.5, each attack 10, each defence 7.5, hit 1, dodge 5,
    /// crit 11.1 and crit multiplier 5.5. For example, max_hp 100 and normal_atk 20 with all else 0
    /// give 50 + 200 = 250.
    /// </summary>
    public static double GetFightValue(int max_hp, int normal_atk, int normal_def, int hit_value, int dodge_value, int crit_value, int cirt_multi, int wind_atk, int wind_def, int thunder_atk, int thunder_def, int fire_atk, int fire_def)
    {
        double value = 0;
        value = max_hp * 0.5 + normal_atk * 10 + normal_def * 7.5 + hit_value + dodge_value * 5 + crit_value * 11.1 + cirt_multi * 5.5 + wind_atk * 10 + wind_def * 7.5 + thunder_atk * 10 + thunder_def * 7.5 + fire_atk * 10 + fire_def * 7.5;
        return value;
    }

    /// <summary>
    /// Uses the same per-stat weights as GetFightValue, so summing this over each effect matches
    /// GetFightValue for the shared stats. Types with no weight in GetFightValue either pass value
    /// through or get a tripled weight. Any type not listed logs and returns 0.
    /// </summary>
    public static double GetFinalFightValue(int type, int value)
    {
        double fight_value = 0;
        switch (type)
        {
            case (int)HoldEffectType.e0_None: //0
                {
                    return 0;
                }
                break;
            case (int)HoldEffectType.e1_MaxHP: //1
                {
                    return value * 0.5;
                }
                break;
            case (int)HoldEffectType.e4_NormalATK: //4
                {
                    return value * 10;
                }
                break;
            case (int)HoldEffectType.e5_NormalDEF: //5
                {
                    return value * 7.5;
                }
                break;
            case (int)HoldEffectType.e6_MoveSpeed: //6
                {
                    return value;
                }
                break;
            case (int)HoldEffectType.e7_Hit: //7
                {
                    return value;
                }
                break;
            case (int)HoldEffectType.e8_Dodge: //8
                {
                    return value * 5;
                }
                break;
            case (int)HoldEffectType.e9_Crit: //9
                {
                    return value * 11.1;
                }
                break;
            case (int)HoldEffectType.e10_CritDamage: //10
                {
                    return value * 5.5;
                }
                break;
            case (int)HoldEffectType.e11_WINDATK: //11
                {
                    return value * 10;
                }
                break;
            case (int)HoldEffectType.e12_THUNDERATK: //12
                {
                    return value * 10;
                }
                break;
            case (int)HoldEffectType.e13_FIREATK: //13
                {
                    return value * 10;
                }
                break;
            case (int)HoldEffectType.e14_IGNOREATK: //14
                {
                    // Ignore-attack is weighted three times a normal attack, so a value of 2
                    // scores 2 * 10 * 3 = 60.
                    return value * 10 * 3;
                }
                break;
            case (int)HoldEffectType.e15_WINDDEF: //15
                {
                    return value * 7.5;
                }
                break;
            case (int)HoldEffectType.e16_THUNDERDEF: //16
                {
                    return value * 7.5;
                }
                break;
            case (int)HoldEffectType.e17_FIREDEF: //17
                {
                    return value * 7.5;
                }
                break;
            case (int)HoldEffectType.e18_IGNORDEF: //18
                {
                    // Ignore-defence is weighted three times a normal defence, so a value of 4
                    // scores 4 * 7.5 * 3 = 90.
                    return value * 7.5 * 3;
                }
                break;
            case (int)HoldEffectType.e19_IgnoreDodge: //19
                {
                    return value;
                }
                break;
            case (int)HoldEffectType.e20_IgnoreCrit: //20
                {
                    return value;
                }
                break;
            case (int)HoldEffectType.e21_DRAIN: //21
                {
                    return value;
                }
                break;
            case (int)HoldEffectType.e22_HpRecoveryByTartget: //22
                {
                    return value;
                }
            default:
                {
                    LOG.Trace("出现了不允许出现在装备上的属性！！！！！");
                }
                break;
        }
        return fight_value;
    }

    /// <summary>
    /// The bonus is star times a fixed per-function multiplier, and the value argument plays no
    /// part in it. For example, EFT_FIRE_ATK at 3 stars gives 3 * 68 = 204. An unmatched function
    /// gives 0.
    /// </summary>
    public static int GetEnchanceAddValue(int value, int star, int enchanceFunc)
    {
        int effectValue = 0;
        switch (enchanceFunc)
        {
            case (int)Item.EnchanceFuncType.EFT_DEFENCE:
                effectValue = star * 10;
                break;
            case (int)Item.EnchanceFuncType.EFT_HP:
                effectValue = star * 24;
                break;
            case (int)Item.EnchanceFuncType.EFT_WIND_ATK:
                effectValue = star * 27;
                break;
            case (int)Item.EnchanceFuncType.EFT_WIND_DEF:
                effectValue = star * 34;
                break;
            case (int)Item.EnchanceFuncType.EFT_THUNDER_ATK:
                effectValue = star * 41;
                break;
            case (int)Item.EnchanceFuncType.EFT_THUNDER_DEF:
                effectValue = star * 52;
                break;
            case (int)Item.EnchanceFuncType.EFT_FIRE_ATK:
                effectValue = star * 68;
                break;
            case (int)Item.EnchanceFuncType.EFT_FIRE_DEF:
                effectValue = star * 75;
                break;
            case (int)Item.EnchanceFuncType.EFT_COURAGE:
                effectValue = star * 123;
                break;
            case (int)Item.EnchanceFuncType.EFT_WISDOM:
                effectValue = star * 204;
                break;
            case (int)Item.EnchanceFuncType.EFT_ATTACK_SPEED:
                // These large multipliers overflow int in the default unchecked context once the
                // star count grows past about 815,000 for attack speed.
                effectValue = star * 2635;
                break;
            case (int)Item.EnchanceFuncType.EFT_CRACK_RATE:
                effectValue = star * 2978;
                break;
        }
        return effectValue;
    }
}
