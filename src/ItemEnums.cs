/// <summary>
/// Item containers as the server numbers them (C2SItem bag_type). Equip is the name the bag windows use.
/// </summary>
public enum BagType
{
    BAG = 0,
    STOREHOUSE = 1,
    EQUIP = 2,
    Equip = EQUIP,
}

/// <summary>Where an equipment operation (enhance, quality, random) takes its item from.</summary>
public enum BagIndexGroup
{
    EQUIPMENT_BAG = (int)BagType.BAG,
    ROLE_EQUIP = (int)BagType.EQUIP,
}

/// <summary>Bag types of the equipment-enhance window's item list: worn items and bag items.</summary>
public static class EquipEnchanceUI
{
    public const int RESOLVE_BAGTYPE = (int)BagType.EQUIP;
    public const int BAG_BAGTYPE = (int)BagType.BAG;
}

/// <summary>Item kind 1 (ItemReference.IK1).</summary>
public class ItemKind1
{
    [EditorEnum("装备")]
    public const int EQUIP = 0;
    [EditorEnum("道具")]
    public const int PROP = 1;
}

/// <summary>The same kind-1 values under the bag windows' name.</summary>
public enum IK1
{
    Equipment = ItemKind1.EQUIP,
    Prop = ItemKind1.PROP,
}

/// <summary>Item kind 2 (IK2): armour 0 and weapon 1 for equipment, quest items 3.</summary>
public class ItemKind2
{
    [EditorEnum("防具")]
    public const int ARMOR = 0;
    [EditorEnum("武器")]
    public const int WEAPON = 1;
    [EditorEnum("消耗品")]
    public const int CONSUME = 2;
    [EditorEnum("任务道具")]
    public const int QUEST = 3;
}

/// <summary>
/// Item kind 3 (IK3): for equipment the part it is worn on, which is also its slot in ClientRole.Equip
/// (weapon 9); for props the use (gift bag 10, soul token 15).
/// </summary>
public class ItemKind3
{
    [EditorEnum("头盔")] public const int HEAD = 0;
    [EditorEnum("项链")] public const int NECK = 1;
    [EditorEnum("护肩")] public const int SHOULDER = 2;
    [EditorEnum("衣服")] public const int BODY = 3;
    [EditorEnum("腰带")] public const int BELT = 4;
    [EditorEnum("护腕")] public const int FOREARM = 5;
    [EditorEnum("戒指")] public const int RING = 6;
    [EditorEnum("鞋子")] public const int CRUS = 7;
    [EditorEnum("挂饰")] public const int DECOR = 8;
    [EditorEnum("武器")] public const int WEAPON = 9;
    [EditorEnum("礼包")] public const int GIFT = 10;
    [EditorEnum("装备转换")] public const int EQUIP_CONVERT = 11;
    [EditorEnum("战魂令")] public const int SOUL_TOKEN = 15;
}

public enum ItemSubKind
{
    ItemSubKindHelmet = ItemKind3.HEAD,
}

public enum ItemEnum
{
    /// <summary>IK3 of the material item that converts equipment.</summary>
    EquipConvert = ItemKind3.EQUIP_CONVERT,
}

/// <summary>Item qualities 0 to 5 (ItemReference.GetColorDisplayByQuality).</summary>
public enum ItemQualityType
{
    white = 0,
    green = 1,
    blue = 2,
    purple = 3,
    orange = 4,
    ItemQualityTypeRed = 5,
}

/// <summary>Equipment hold-effect kinds; the number is the effect id of the item tables.</summary>
public enum HoldEffectType
{
    [EditorEnum("无")] e0_None = 0,
    [EditorEnum("生命上限")] e1_MaxHP = 1,
    [EditorEnum("攻击")] e4_NormalATK = 4,
    [EditorEnum("防御")] e5_NormalDEF = 5,
    [EditorEnum("移动速度")] e6_MoveSpeed = 6,
    [EditorEnum("命中值")] e7_Hit = 7,
    [EditorEnum("闪避值")] e8_Dodge = 8,
    [EditorEnum("暴击值")] e9_Crit = 9,
    [EditorEnum("暴击伤害")] e10_CritDamage = 10,
    [EditorEnum("风系攻击")] e11_WINDATK = 11,
    [EditorEnum("雷系攻击")] e12_THUNDERATK = 12,
    [EditorEnum("火系攻击")] e13_FIREATK = 13,
    [EditorEnum("无视攻击")] e14_IGNOREATK = 14,
    [EditorEnum("风系抗性")] e15_WINDDEF = 15,
    [EditorEnum("雷系抗性")] e16_THUNDERDEF = 16,
    [EditorEnum("火系抗性")] e17_FIREDEF = 17,
    [EditorEnum("无视防御")] e18_IGNORDEF = 18,
    [EditorEnum("无视闪避")] e19_IgnoreDodge = 19,
    [EditorEnum("无视暴击")] e20_IgnoreCrit = 20,
    [EditorEnum("吸血")] e21_DRAIN = 21,
    [EditorEnum("击中回血")] e22_HpRecoveryByTartget = 22,
}

public static class Item
{
    /// <summary>Enhancement functions of a hold effect (EquipHoldEffectConfig.enchanceFuncId).</summary>
    public enum EnchanceFuncType
    {
        EFT_NONE = 0,
        EFT_DEFENCE = 1,
        EFT_HP = 2,
        EFT_WIND_ATK = 3,
        EFT_WIND_DEF = 4,
        EFT_THUNDER_ATK = 5,
        EFT_THUNDER_DEF = 6,
        EFT_FIRE_ATK = 7,
        EFT_FIRE_DEF = 8,
        EFT_COURAGE = 9,
        EFT_WISDOM = 10,
        EFT_ATTACK_SPEED = 11,
        EFT_CRACK_RATE = 12,
    }
}

/// <summary>Item sources of an ADD_ITEM that add silently (after Proto.Log.ItemLog.Type's numbers).</summary>
public static class ItemLog
{
    public const int EXTEND_CELLS = 100;
    public const int CLEAR_WAREHOUSE = 101;
}

public static class RoleEquipment
{
    /// <summary>What the equipment and item tips offer: nothing (chat links, rewards), wear, take off.</summary>
    public enum OP_ACTION
    {
        OA_NONE = 0,
        OA_EQUIP = 1,
        OA_UNEQUIP = 2,
    }
}

/// <summary>Sky-book containers of the SkyBook messages, numbered as SealedBookUI sends them (main 0, store 1).</summary>
public enum SkyBookType
{
    EQUIP = 0,
    STORE = 1,
}

public enum SkyBookQuality
{
    SB_WHITE = 0,
    SB_GREEN = 1,
    SB_BLUE = 2,
    SB_PURPLE = 3,
    SB_ORANGE = 4,
}

public enum ETitleQuality
{
    WhiteTitle = 0,
    GreenTitle = 1,
}

/// <summary>Sub ids of the Store message (MainPlayer.OnStore).</summary>
public enum EnumS2CStoreType
{
    enum_subid_sync_amount = Proto.Store.sync_amount,
    enum_subid_store_update = Proto.Store.store_update,
    enum_subid_sync_count = Proto.Store.sync_count,
    enum_subid_panic_time = Proto.Store.time_for_panicbuying,
}

/// <summary>Sub ids of the C2SStars message.</summary>
public enum EnumC2SStarsType
{
    enum_c2s_stars_soul = 1,
}

/// <summary>Soul deploy positions (MainPlayer keeps four).</summary>
public enum SoulDeployPos
{
    EnumSoulDeployPos_DeployMax = 4,
}

/// <summary>The four soul deploy positions of the tactical window (Azure Dragon, White Tiger, Vermilion Bird, Black Tortoise).</summary>
public static class PromptSoulDeploy
{
    public enum EnumPromptDeploy
    {
        Enum_QL = 0,
        Enum_BH = 1,
        Enum_ZQ = 2,
        Enum_XW = 3,
    }
}

/// <summary>One item of a bottle-slide drop list (a value: the caller fills a local).</summary>
public struct SlideDropItem
{
    public int index;
    public int item_id;
    public int item_count;
}

/// <summary>What an equipment score is computed from.</summary>
public interface IEquip
{
    ItemReference GetItemReference();
    int GetQuality();
}
