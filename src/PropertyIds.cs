// Names under which the UI and the configs refer to the role property ids of PropertyType (the ids
// the server sends with a property change and RegBasePropertyHandler listens to), and a few other
// fixed numbers of the game.

/// <summary>Property ids watched by the main face.</summary>
public static class BasePropertyType
{
    public const int Level = PropertyType.LEVEL;
    public const int Exp = PropertyType.EXP;
    public const int Money = PropertyType.MONEY;
    public const int dwMoney = PropertyType.MONEY;
    public const int Camp = PropertyType.CAMP;
    public const int SkillPoint = PropertyType.SKILLPOINT;
    public const int Hp = PropertyType.HP;
    public const int MaxHp = PropertyType.MAX_HP;
    public const int FightValue = PropertyType.FIGHT_VALUE;
    public const int HpBottle = PropertyType.HP_BOTTLE;
    public const int Honor = PropertyType.HONOUR_POINT;
    public const int VipType = PropertyType.IS_VIPEXPIRED;
    public const int MilitaryOrders = PropertyType.MILITARY_ORDERS;
}

/// <summary>Property ids watched by the head bars and equipment UIs.</summary>
public static class BaseProperty
{
    public const int BASEPROP_MONEY = PropertyType.MONEY;
    public const int Hp = PropertyType.HP;
    public const int MaxHp = PropertyType.MAX_HP;
    public const int title = PropertyType.TITLE;
    public const int VipLevel = PropertyType.VIP_LEVEL;
}

/// <summary>Property ids watched by the team heads and the VIP award icon.</summary>
public static class RoleAttribute
{
    public const int RA_LEVEL = PropertyType.LEVEL;
    public const int RA_HP = PropertyType.HP;
    public const int RA_MAXHP = PropertyType.MAX_HP;
    public const int RA_MILITARY_ORDERS_BUY_COUNT = PropertyType.MILITARY_ORDERS_BUY_COUNT;
    public const int PropVipTLAward = PropertyType.VIP_LEVEL;
}

/// <summary>Property ids shown in the player property panels.</summary>
public static class RoleAttributeDefine
{
    public const int Lvl = PropertyType.LEVEL;
    public const int Exp = PropertyType.EXP;
    public const int Ibexp = PropertyType.EXP_CHANGE;
    public const int Camp = PropertyType.CAMP;
    public const int CurrentHP = PropertyType.HP;
    public const int MaxHP = PropertyType.MAX_HP;
    public const int NormalAtk = PropertyType.NORMAL_ATK;
    public const int NormalDef = PropertyType.NORMAL_DEF;
    public const int Hit = PropertyType.HIT_VALUE;
    public const int Dodge = PropertyType.DODGE_VALUE;
    public const int Crit = PropertyType.CRIT_VALUE;
    public const int CritAvoid = PropertyType.CRIT_AVOID_VALUE;
    public const int WindAtk = PropertyType.WIND_ATK;
    public const int FireAtk = PropertyType.FIRE_ATK;
    public const int ThunderAtk = PropertyType.THUNDER_ATK;
    public const int WindDef = PropertyType.WIND_DEF;
    public const int FireDef = PropertyType.FIRE_DEF;
    public const int ThunderDef = PropertyType.THUNDER_DEF;
    public const int FightingPoint = PropertyType.FIGHT_VALUE;
    public const int Honor = PropertyType.HONOUR_POINT;
}

/// <summary>Stat ids named by PropertyType2Name.</summary>
public static class PropertyTypes
{
    public const int Level = PropertyType.LEVEL;
    public const int MAX_HP = PropertyType.MAX_HP;
    public const int NORMAL_ATK = PropertyType.NORMAL_ATK;
    public const int NORMAL_DEF = PropertyType.NORMAL_DEF;
    public const int HIT_VALUE = PropertyType.HIT_VALUE;
    public const int DODGE_VALUE = PropertyType.DODGE_VALUE;
    public const int CRIT_VALUE = PropertyType.CRIT_VALUE;
    public const int CRITAVOID_VALUE = PropertyType.CRIT_AVOID_VALUE;
    public const int WIND_ATK = PropertyType.WIND_ATK;
    public const int FIRE_ATK = PropertyType.FIRE_ATK;
    public const int THUNDER_ATK = PropertyType.THUNDER_ATK;
    public const int WIND_DEF = PropertyType.WIND_DEF;
    public const int FIRE_DEF = PropertyType.FIRE_DEF;
    public const int THUNDER_DEF = PropertyType.THUNDER_DEF;
}

public static class PropName
{
    public const int MILITARY_ORDERS = PropertyType.MILITARY_ORDERS;
}

/// <summary>Item qualities (ItemReference.Quality).</summary>
public static class Quality
{
    public const int QUALITY_NORMAL = 0;
}

public static class DBConst
{
    public const int DB_MAX_TEAM_MEMBER_COUNT = 5;
}

/// <summary>Guild member ranks, as GroupMemberType.</summary>
public static class GroupConst
{
    public const int Member = GroupMemberType.MEMBER;
}
