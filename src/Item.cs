/*
 * Declares three record shapes built the same way. Each has a code field tagged with a type name,
 * a set of integer parameter fields, and numbered static int cases. Each KeyDefAttribute entry on
 * a case names one parameter field, with a label and a type name. FunItemConf covers item-use
 * effects, with a chance value and five parameters. ItemUseConditionConfig covers conditions for
 * using an item, and TitleConditionConfig covers conditions for earning a title.
 */
using UnityEngine;
public struct FunItemConf
{
    [FieldDefAttribute("道具功能", 100, "ItemFunType", true, true)]
    public short FuncID;
    [FieldDefAttribute("几率", 70)]
    public int rate;
    [FieldDefAttribute("参数1", 70)]
    public int p1;
    [FieldDefAttribute("参数2", 70)]
    public int p2;
    [FieldDefAttribute("参数3", 70)]
    public int p3;
    [FieldDefAttribute("参数4", 70)]
    public int p4;
    [FieldDefAttribute("参数5", 70)]
    public int p5;

    /// <summary>
    /// Case values are not declared in numeric order, and 2 and 11 are absent. Every shown value
    /// from 0 to 29 appears once, so reusing a number would give two cases the same value.
    /// </summary>
    [KeyDefAttribute("p1", "无意义参数", "int")]
    static public int None = 0;
    /// <summary>
    /// Type names such as short or bool in KeyDefAttribute differ from the C# type of the field,
    /// which is int for every parameter here.
    /// </summary>
    [KeyDefAttribute("p1", "HP", "short")]
    static public int HP = 1;
    [KeyDefAttribute("p1", "道具ID", "Item"), KeyDefAttribute("p2", "道具数量", "short")]
    static public int OpenBag = 6;
    [KeyDefAttribute("p1", "道具", "Item"), KeyDefAttribute("p2", "数量", "int")]
    static public int RemoveItem = 7;
    /// <summary>
    /// The label lists two quantities, level and adjusted chance, against the single p1 field.
    /// </summary>
    [KeyDefAttribute("p1", "参数(等级，修正概率)", "short")]
    static public int EquipItem = 8;
    [KeyDefAttribute("p1", "增加背包格子数", "short")]
    static public int BagExtendItem = 9;
    [KeyDefAttribute("p1", "增加仓库格子数", "short")]
    static public int StoreExtendItem = 10;
    [KeyDefAttribute("p1", "附带技能", "Skill")]
    static public int AttachedSkill = 12;
    [KeyDefAttribute("p1", "是否清怒气", "short"), KeyDefAttribute("p2", "扣除耐久修正", "short"), KeyDefAttribute("p3", "回HP/MP百分比", "short")]
    static public int ReliveItem = 13;
    /// <summary>
    /// Teleport (4) and ReturnPos (5) use the identical map, X, Y layout, so only the case number
    /// tells them apart.
    /// </summary>
    [KeyDefAttribute("p1", "目标地图", "Map"), KeyDefAttribute("p2", "X", "short"), KeyDefAttribute("p3", "Y", "short")]
    static public int Teleport = 4;
    [KeyDefAttribute("p1", "目标地图", "Map"), KeyDefAttribute("p2", "X", "short"), KeyDefAttribute("p3", "Y", "short")]
    static public int ReturnPos = 5;
    [KeyDefAttribute("p1", "BuffID", "Buff"), KeyDefAttribute("p2", "等级", "short")]
    static public int AddBuff = 3;
    /// <summary>
    /// This is the only case that names all five parameters. A p5 rare flag recurs in EnterDungeon,
    /// which names only p1 and p5, and in AddItem, which leaves p3 and p4 unnamed.
    /// </summary>
    [KeyDefAttribute("p1", "怪物ID", "Role"), KeyDefAttribute("p2", "怪物AI", "AI"), KeyDefAttribute("p3", "怪物阵营", "CampType"), KeyDefAttribute("p4", "存在时间", "int"), KeyDefAttribute("p5", "是否稀有", "bool")]
    static public int SummonMonster = 14;
    [KeyDefAttribute("p1", "情节ID", "short")]
    static public int Performance = 15;
    [KeyDefAttribute("p1", "状态ID", "short"), KeyDefAttribute("p2", "值", "short")]
    static public int MapState = 16;
    [KeyDefAttribute("p1", "特效ID", "int"), KeyDefAttribute("p2", "参数1", "int"), KeyDefAttribute("p3", "参数2", "int")]
    static public int SpecialEffects = 17;
    [KeyDefAttribute("p1", "任务", "Quest")]
    static public int OneQuest = 18;
    /// <summary>
    /// p2, p3 and p4 carry the same label, the server-wide message item ID, so they differ only by
    /// field name.
    /// </summary>
    [KeyDefAttribute("p1", "调用脚本", "GenericScript"), KeyDefAttribute("p2", "全服消息道具ID", "short"), KeyDefAttribute("p3", "全服消息道具ID", "short"), KeyDefAttribute("p4", "全服消息道具ID", "short")]
    static public int OneScript = 19;
    [KeyDefAttribute("p1", "减少恶名值", "short")]
    static public int DecKillPoint = 20;
    [KeyDefAttribute("p1", "成长值", "short")]
    static public int Vip = 21;
    [KeyDefAttribute("p1", "元宝", "short")]
    static public int SpecialItem = 22;
    [KeyDefAttribute("p1", "战魂", "Soul")]
    static public int AddSoul = 23;
    [KeyDefAttribute("p1", "副本ID", "short"), KeyDefAttribute("p5", "是否稀有", "bool")]
    static public int EnterDungeon = 24;
    [KeyDefAttribute("p1", "ID", "short"), KeyDefAttribute("p2", "数量", "short"), KeyDefAttribute("p3", "持续时间", "short")]
    static public int SummonMapObject = 25;
    /// <summary>
    /// This AddItem is 26 here, while AwardCfg.AddItem is 1; the shared name does not mean a shared
    /// value.
    /// </summary>
    [KeyDefAttribute("p1", "道具ID", "short"), KeyDefAttribute("p2", "道具数量", "short"), KeyDefAttribute("p5", "是否稀有", "bool")]
    static public int AddItem = 26;
    [KeyDefAttribute("p1", "增加军令个数", "short")]
    static public int AddMilitary = 27;
    [KeyDefAttribute("p1", "增加技能点个数", "short")]
    static public int AddSkillPoint = 28;
    [KeyDefAttribute("p1", "增加血瓶个数", "short")]
    static public int AddHPBottle = 29;
}
public partial struct ItemUseConditionConfig
{
    [FieldDefAttribute("条件", 100, "ItemUseCondition", true, true)]
    public short cond;
    [FieldDefAttribute("参数1", 100)]
    public int p1;
    [FieldDefAttribute("参数2", 100)]
    public int p2;
    [FieldDefAttribute("参数3", 100)]
    public int p3;
    [FieldDefAttribute("参数4", 100)]
    public int p4;

    /// <summary>
    /// AREA names all four parameters: a map, X, Y and a radius.
    /// </summary>
    [KeyDefAttribute("p1", "地图", "Map"), KeyDefAttribute("p2", "X", "short"), KeyDefAttribute("p3", "Y", "short"), KeyDefAttribute("p4", "半径", "short")]
    static public int AREA = 1;
    [KeyDefAttribute("p1", "需要空格数量", "short")]
    static public int BAG_HAS_SPACE = 2;
    [KeyDefAttribute("p1", "地图类型", "MapType")]
    static public int MAP_TYPE = 3;
    [KeyDefAttribute("p1", "经验", "int")]
    static public int NEED_EXP = 4;
    [KeyDefAttribute("p1", "道具", "Item"), KeyDefAttribute("p2", "数量", "int")]
    static public int NEED_ITEM = 5;
}
public struct TitleConditionConfig
{
    /// <summary>
    /// Condtion is declared int, where the other code fields in this file are short. No case below
    /// names p2 or p3.
    /// </summary>
    [FieldDefAttribute("称号达成条件", 120, "TitleConditionType", true, true)]
    public int Condtion;
    [FieldDefAttribute("参数1", 100)]
    public int p1;
    [FieldDefAttribute("参数2", 60)]
    public int p2;
    [FieldDefAttribute("参数3", 60)]
    public int p3;

    /// <summary>
    /// Cases run 1 to 17 with no gaps. Each case uses p1 alone, as the level, count, rank, amount
    /// or ID to reach.
    /// </summary>
    [KeyDefAttribute("p1", "等级", "int")]
    static public int LevelUp = 1;
    [KeyDefAttribute("p1", "任务ID", "int")]
    static public int CompeleteQuest = 2;
    [KeyDefAttribute("p1", "杀人数量", "int")]
    static public int KillPlayer = 3;
    [KeyDefAttribute("p1", "元宝数量", "int")]
    static public int HasAmount = 4;
    [KeyDefAttribute("p1", "铜钱数量", "int")]
    static public int HasMoney = 5;
    [KeyDefAttribute("p1", "达到值", "int")]
    static public int HasHonour = 6;
    [KeyDefAttribute("p1", "达到值", "int")]
    static public int FightValue = 7;
    [KeyDefAttribute("p1", "参加次数", "int")]
    static public int JoinActivity = 8;
    [KeyDefAttribute("p1", "杀怪数量", "int")]
    static public int KillNpc = 9;
    [KeyDefAttribute("p1", "寻宝次数", "int")]
    static public int JoinMaze = 10;
    [KeyDefAttribute("p1", "达到名次", "int")]
    static public int WorldBoss = 11;
    [KeyDefAttribute("p1", "达到层数", "int")]
    static public int RidingAlone = 12;
    [KeyDefAttribute("p1", "坚持轮数", "int")]
    static public int KingDefence = 13;
    [KeyDefAttribute("p1", "达到名次", "int")]
    static public int OfflneArena = 14;
    [KeyDefAttribute("p1", "胜利场数", "int")]
    static public int OnlineArena = 15;
    [KeyDefAttribute("p1", "副本ID", "int")]
    static public int EliteDungeon = 16;
    [KeyDefAttribute("p1", "挖掘次数", "int")]
    static public int TreasureMap = 17;
}
