// Element types of the XML cells of the reference tables (StructListToXML). They are structs,
// because StructListToXML fills each array element in place through a boxed copy, and they sit in
// the global namespace of this assembly, where StructListToXML.GetStructListType finds them.

/// <summary>Drop entry: item, count and chance; tblid points at another drop table.</summary>
public struct DropTableConfig
{
    [FieldDef("物品", 80, "Item")] public int item_ref;
    [FieldDef("数量", 60)] public int item_count;
    [FieldDef("几率", 60)] public int rate;
    [FieldDef("掉落表", 60)] public int tblid;
}

/// <summary>Item cost of converting an equipment.</summary>
public struct EquipConvertCostConf
{
    [FieldDef("物品", 80, "Item")] public int costItem;
    [FieldDef("数量", 60)] public int costCount;
}

/// <summary>Fixed stat of an equipment: the stat (funcid), its enchant growth and the value.</summary>
public struct EquipHoldEffectConfig
{
    [FieldDef("属性", 80, "HoldEffect")] public int funcid;
    [FieldDef("强化成长", 80)] public int enchanceFuncId;
    [FieldDef("数值", 60)] public int p1;
}

/// <summary>Quality stat of an equipment.</summary>
public struct QualityEffectConfig
{
    [FieldDef("属性", 80, "HoldEffect")] public int funcid;
    [FieldDef("数值", 60)] public int p1;
}

/// <summary>Reward given when an item has been used a number of times.</summary>
public struct UseCountRewardConf
{
    [FieldDef("次数", 60)] public int count;
    [FieldDef("物品", 80, "Item")] public int item_ref;
    [FieldDef("数量", 60)] public int item_count;
}

/// <summary>One level of a skill.</summary>
public struct SkillLevelConfig
{
    [FieldDef("等级", 40)] public int level;
    [FieldDef("冷却", 60)] public int cd;
    [FieldDef("消耗", 60)] public int cost;
    [FieldDef("距离", 60)] public int distance;
    [FieldDef("范围", 60)] public int around;
    [FieldDef("学习等级", 60)] public int study_level;
    [FieldDef("学习物品", 60, "Item")] public int props;
    [FieldDef("物品数量", 60)] public int props_num;
}

/// <summary>One level of a sky book.</summary>
public struct SkyBookEffectConfig
{
    [FieldDef("等级", 40)] public int level;
    [FieldDef("所需经验", 60)] public int needexp;
    [FieldDef("属性", 80, "HoldEffect")] public int funcid;
    [FieldDef("数值", 60)] public int p1;
}

/// <summary>A skill of a soul and its level.</summary>
public struct SoulSkillConfig
{
    [FieldDef("技能", 80, "Skill")] public int skill_ref;
    [FieldDef("等级", 40)] public short level;
}

/// <summary>An item count needed or produced by a soul at a level.</summary>
public struct SoulItemConfig
{
    [FieldDef("物品", 80, "Item")] public int item_ref;
    [FieldDef("数量", 60)] public int item_count;
    [FieldDef("等级", 40)] public int level;
}

/// <summary>One level of a star soul.</summary>
public struct StarSoulConfig
{
}

/// <summary>Set effect given when suit_count pieces are worn.</summary>
public struct SuitEffectConfig
{
    [FieldDef("件数", 40)] public int suit_count;
    [FieldDef("属性", 80, "HoldEffect")] public int funcid;
    [FieldDef("数值", 60)] public string p1;
}

/// <summary>A named point of a map (type 2: the entry point).</summary>
public struct MapPosConfig
{
    [FieldDef("类型", 40)] public int type;
    [FieldDef("X", 40)] public int x;
    [FieldDef("Y", 40)] public int y;
}

/// <summary>An item and a count (activity rewards, quest items).</summary>
public struct ItemConfig
{
    [FieldDef("物品", 80, "Item")] public int item_ref;
    [FieldDef("数量", 60)] public int count;
}

/// <summary>A role and a count (quest monsters).</summary>
public struct NPCConfig
{
    [FieldDef("角色", 80, "Role")] public int role_ref;
    [FieldDef("数量", 60)] public int count;
}
