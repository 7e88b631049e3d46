/*
 * Declares a general settings record tagged with the type name MiscConfType. p1 to p11 are
 * integers, and p12 and p13 are strings. Each static int case attaches KeyDefAttribute entries
 * naming which of p1 to p13 it uses, from one entry up to thirteen. Case values run from 2 to 15,
 * and VIP (6) is declared before LITTLE_ASSISTANT (5).
 */
using UnityEngine;

public struct MiscConfig
{
    [FieldDefAttribute("对话功能", 100, "MiscConfType", true, true)]
    public short MiscID;
    [FieldDefAttribute("参数", 60, "int", false)]
    public int p1;
    [FieldDefAttribute("参数", 60, "int", false)]
    public int p2;
    [FieldDefAttribute("参数", 60, "int", false)]
    public int p3;
    [FieldDefAttribute("参数", 60, "int", false)]
    public int p4;
    [FieldDefAttribute("参数", 60, "int", false)]
    public int p5;
    [FieldDefAttribute("参数", 60, "int", false)]
    public int p6;
    [FieldDefAttribute("参数", 60, "int", false)]
    public int p7;
    [FieldDefAttribute("参数", 60, "int", false)]
    public int p8;
    [FieldDefAttribute("参数", 60, "int", false)]
    public int p9;
    [FieldDefAttribute("参数", 60, "int", false)]
    public int p10;
    [FieldDefAttribute("参数", 60, "int", false)]
    public int p11;
    [FieldDefAttribute("参数", 120, "string", false)]
    public string p12;
    [FieldDefAttribute("参数", 120, "string", false)]
    public string p13;

    /// <summary>
    /// p1 to p5 hold five chances for an equipment level change of +3, +2, +1, none and -1, in that
    /// order.
    /// </summary>
    [KeyDefAttribute("p1", "加3级成功概率", "int")]
    [KeyDefAttribute("p2", "加2级成功概率", "int")]
    [KeyDefAttribute("p3", "加1级成功概率", "int")]
    [KeyDefAttribute("p4", "不加成功概率", "int")]
    [KeyDefAttribute("p5", "降一级成功概率", "int")]
    static public int EQUIP_RANDOM_LEVELUP_PER = 2;
    [KeyDefAttribute("p1", "需要物品ID", "Item")]
    [KeyDefAttribute("p2", "物品数量", "int")]
    static public int SKILL_REPOINT = 3;
    [KeyDefAttribute("p1", "消耗的元宝数", "int")]
    static public int EQUIP_ENCHANCE_AMOUNT_COST = 4;
        /// <summary>
        /// The VIP level and its required growth value come first, then per-level extra counts and
        /// discounts. p12 is skipped, and the privilege text goes in the string field p13.
        /// </summary>
        [KeyDefAttribute("p1", "vip等级", "int")]
        [KeyDefAttribute("p2", "需要成长值", "int")]
        [KeyDefAttribute("p3", "竞技场次数", "int")]
        [KeyDefAttribute("p4", "千里走单骑次数", "int")]
        [KeyDefAttribute("p5", "扫荡打折", "int")]
        [KeyDefAttribute("p6", "军令每天额外购买次数", "int")]
        [KeyDefAttribute("p7", "摇钱树额外次数", "int")]
        [KeyDefAttribute("p8", "战魂殿百里挑一次数", "int")]
        [KeyDefAttribute("p9", "战魂殿千载难逢次数", "int")]
        [KeyDefAttribute("p10", "战魂殿万众瞩目次数", "int")]
        [KeyDefAttribute("p11", "扫荡立即结束", "int")]
        [KeyDefAttribute("p13", "特权说明", "string")]
    static public int VIP = 6;
    /// <summary>
    /// Four output item and star pairs alternate across p4 to p11; for example, p4 is the first
    /// item and p5 its stars. The name and summary use the two string fields.
    /// </summary>
    [KeyDefAttribute("p1", "助手分类", "AssistCategory")]
    [KeyDefAttribute("p2", "助手类型", "AssistType")]
    [KeyDefAttribute("p3", "等级", "int")]
    [KeyDefAttribute("p4", "产出1", "Item")]
    [KeyDefAttribute("p5", "星数", "int")]
    [KeyDefAttribute("p6", "产出2", "Item")]
    [KeyDefAttribute("p7", "星数", "int")]
    [KeyDefAttribute("p8", "产出3", "Item")]
    [KeyDefAttribute("p9", "星数", "int")]
    [KeyDefAttribute("p10", "产出4", "Item")]
    [KeyDefAttribute("p11", "星数", "int")]
    [KeyDefAttribute("p12", "名称", "string")]
    [KeyDefAttribute("p13", "摘要", "string")]
    static public int LITTLE_ASSISTANT = 5;
    /// <summary>
    /// p6 and p7 are the success chances for gaining one point and two points respectively.
    /// </summary>
    [KeyDefAttribute("p1", "装备强化等级等级", "int")]
    [KeyDefAttribute("p2", "消耗铜钱", "int")]
    [KeyDefAttribute("p3", "消耗元宝", "int")]
    [KeyDefAttribute("p4", "消耗物品ID", "int")]
    [KeyDefAttribute("p5", "消耗物品数量", "int")]
    [KeyDefAttribute("p6", "1点成功概率", "int")]
    [KeyDefAttribute("p7", "2点成功概率", "int")]
    static public int EQUIP_ENCHANCE_COST = 7;
    /// <summary>
    /// For each player level, p2 holds base experience and p3 base copper. BOAT_ARROW and PROVENDER
    /// list these two the other way round, with copper in p2 and experience in p3.
    /// </summary>
    [KeyDefAttribute("p1", "答题玩家等级", "int")]
    [KeyDefAttribute("p2", "等级基准经验", "int")]
    [KeyDefAttribute("p3", "等级基准铜钱", "int")]
    static public int QUESTION_AWARD = 8;
    /// <summary>
    /// Six item and count pairs follow the level in p1. The sixth pair lands on p12 and p13, the
    /// two string fields.
    /// </summary>
    [KeyDefAttribute("p1", "玩家等级", "int")]
    [KeyDefAttribute("p2", "道具id1", "Item")]
    [KeyDefAttribute("p3", "数量", "int")]
    [KeyDefAttribute("p4", "道具id2", "Item")]
    [KeyDefAttribute("p5", "数量", "int")]
    [KeyDefAttribute("p6", "道具id3", "Item")]
    [KeyDefAttribute("p7", "数量", "int")]
    [KeyDefAttribute("p8", "道具id4", "Item")]
    [KeyDefAttribute("p9", "数量", "int")]
    [KeyDefAttribute("p10", "道具id5", "Item")]
    [KeyDefAttribute("p11", "数量", "int")]
    [KeyDefAttribute("p12", "道具id6", "Item")]
    [KeyDefAttribute("p13", "数量", "int")]
    static public int LEVEL_GIFTBAG = 9;
    [KeyDefAttribute("p1", "借箭玩家等级", "int")]
    [KeyDefAttribute("p2", "等级基准铜钱", "int")]
    [KeyDefAttribute("p3", "等级基准经验", "int")]
    static public int BOAT_ARROW = 10;
    /// <summary>
    /// PROVENDER uses the same layout as BOAT_ARROW, plus base honour in p4.
    /// </summary>
    [KeyDefAttribute("p1", "粮草玩家等级", "int")]
    [KeyDefAttribute("p2", "等级基准铜钱", "int")]
    [KeyDefAttribute("p3", "等级基准经验", "int")]
    [KeyDefAttribute("p4", "等级基准荣誉", "int")]
    static public int PROVENDER = 11;
    /// <summary>
    /// p1 and p2 are labelled as not to be changed by designers. p3 to p7 give honour, experience,
    /// copper, and one reward item with its count.
    /// </summary>
    [KeyDefAttribute("p1", "pl等级,策划勿改", "int")]
    [KeyDefAttribute("p2", "神树等级,策划勿改", "int")]
    [KeyDefAttribute("p3", "荣誉奖励", "int")]
    [KeyDefAttribute("p4", "经验奖励", "int")]
    [KeyDefAttribute("p5", "铜钱奖励", "int")]
    [KeyDefAttribute("p6", "物品奖励ID", "int")]
    [KeyDefAttribute("p7", "物品奖励数量", "int")]
    static public int GROUP_TREE = 12;
    /// <summary>
    /// After the three base rewards, four item ID and count pairs take p5 to p12, leaving p13
    /// unnamed.
    /// </summary>
    [KeyDefAttribute("p1", "帮会领地战玩家等级", "int")]
    [KeyDefAttribute("p2", "等级基准铜钱", "int")]
    [KeyDefAttribute("p3", "等级基准经验", "int")]
    [KeyDefAttribute("p4", "等级基准荣誉", "int")]
    [KeyDefAttribute("p5", "物品奖励ID", "int")]
    [KeyDefAttribute("p6", "物品奖励数量", "int")]
    [KeyDefAttribute("p7", "物品奖励ID", "int")]
    [KeyDefAttribute("p8", "物品奖励数量", "int")]
    [KeyDefAttribute("p9", "物品奖励ID", "int")]
    [KeyDefAttribute("p10", "物品奖励数量", "int")]
    [KeyDefAttribute("p11", "物品奖励ID", "int")]
    [KeyDefAttribute("p12", "物品奖励数量", "int")]
    static public int GROUP_TERRITORY = 13;
    /// <summary>
    /// Thirteen stats come in a fixed order: max HP, attack, defense, hit, dodge, crit and crit
    /// resistance, then wind, water and fire attack, then wind, water and fire defense.
    /// HORSE_EQUIP_PARAM keeps the same order with each label suffixed as a parameter, so field
    /// numbers correspond between the two cases.
    /// </summary>
    [KeyDefAttribute("p1", "生命值上限", "int")]
    [KeyDefAttribute("p2", "攻击", "int")]
    [KeyDefAttribute("p3", "防御", "int")]
    [KeyDefAttribute("p4", "命中值", "int")]
    [KeyDefAttribute("p5", "闪避值", "int")]
    [KeyDefAttribute("p6", "暴击值", "int")]
    [KeyDefAttribute("p7", "免暴值", "int")]
    [KeyDefAttribute("p8", "风系攻击", "int")]
    [KeyDefAttribute("p9", "水系攻击", "int")]
    [KeyDefAttribute("p10", "火系攻击", "int")]
    [KeyDefAttribute("p11", "风系防御", "int")]
    [KeyDefAttribute("p12", "水系防御", "int")]
    [KeyDefAttribute("p13", "火系防御", "int")]
    static public int HORSE_ADVANCE_PROPERTY = 14;
    [KeyDefAttribute("p1", "生命值上限参数", "int")]
    [KeyDefAttribute("p2", "攻击参数", "int")]
    [KeyDefAttribute("p3", "防御参数", "int")]
    [KeyDefAttribute("p4", "命中值参数", "int")]
    [KeyDefAttribute("p5", "闪避值参数", "int")]
    [KeyDefAttribute("p6", "暴击值参数", "int")]
    [KeyDefAttribute("p7", "免暴值参数", "int")]
    [KeyDefAttribute("p8", "风系攻击参数", "int")]
    [KeyDefAttribute("p9", "水系攻击参数", "int")]
    [KeyDefAttribute("p10", "火系攻击参数", "int")]
    [KeyDefAttribute("p11", "风系防御参数", "int")]
    [KeyDefAttribute("p12", "水系防御参数", "int")]
    [KeyDefAttribute("p13", "火系防御参数", "int")]
    static public int HORSE_EQUIP_PARAM = 15;
}
