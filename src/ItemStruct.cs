/// <summary>
/// Two sets of labelled codes: MiscAttributeType numbers three display toggles 1 to 3, and
/// MiscConfType numbers kinds of miscellaneous configuration.
/// </summary>
public class MiscAttributeType
{
    [EditorEnum("显示装备")]
    public const int SHOW_EQUIP = 1;
    [EditorEnum("显示时装")]
    public const int SHOW_AVATAR = 2;  
    [EditorEnum("显示名将")]
    public const int SHOW_HERO = 3;
}

public class MiscConfType
{
    /// <summary>
    /// Zero is labelled as an invalid setting, so a zeroed config type reads as none; the real
    /// kinds start at 2, since 1 is not assigned.
    /// </summary>
    [EditorEnum("无效配置配置")]
    public const int DEFAULR = 0;
    [EditorEnum("随机等级提升概率")]
    public const int EQUIP_RANDOM_LEVELUP_PER = 2;
    [EditorEnum("洗点配置")]
    public const int SKILL_REPOINT = 3;      
    [EditorEnum("强化消耗元宝配置")]
    public const int EQUIP_ENCHANCE_AMOUNT_COST = 4;
    [EditorEnum("小助手")]
    public const int LITTLE_ASSISTANT = 5;   
    [EditorEnum("vip数据")]
    public const int VIP = 6;   
    [EditorEnum("装备强化消耗")]
    public const int EQUIP_ENCHANCE_COST = 7;
    [EditorEnum("答题等级基准奖励")]
    public const int QUESTION_AWARD = 8; 
    [EditorEnum("等级奖励礼包")]
    public const int LEVEL_GIFTBAG = 9;
    [EditorEnum("草船借箭基准奖励")]
    public const int BOAT_ARROW = 10;
    [EditorEnum("押运粮草基准奖励")]
    public const int PROVENDER = 11;
    [EditorEnum("帮会神树奖励配置")]
    public const int GROUP_TREE = 12;
    [EditorEnum("帮会领地战基准奖励")]
    public const int GROUP_TERRITORY = 13;
    /// <summary>
    /// Codes 14 and 15 both concern mounts; HORSE_EQUIP_PARAM, 15, is the highest kind.
    /// </summary>
    [EditorEnum("坐骑进阶属性")]
    public const int HORSE_ADVANCE_PROPERTY = 14;
    //坐骑配置
    [EditorEnum("坐骑装备升级参数")]
    public const int HORSE_EQUIP_PARAM = 15;   
};
