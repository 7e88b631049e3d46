/// <summary>
/// Holds a quest condition record whose five parameters are all strings, although cases tag them
/// with type names such as short, Item or Map. Case values 1 to 11 leave 7 and 10 unused. A
/// separate group from 101 to 103 holds the QE cases.
/// </summary>
public struct QuestConditionCfg
{
    [FieldDefAttribute("功能", 120, "QuestConditionType", true, true)]
    public short FunId;
    [FieldDefAttribute("参数", 80, "string", false)]
    public string param1;
    [FieldDefAttribute("参数", 80, "string", false)]
    public string param2;
    [FieldDefAttribute("参数", 80, "string", false)]
    public string param3;
    [FieldDefAttribute("参数", 80, "string", false)]
    public string param4;
    [FieldDefAttribute("参数", 80, "string", false)]
    public string param5;

    /// <summary>
    /// param1 and param2 bound a monster level range, and param3 is the kill count within it.
    /// </summary>
    [KeyDefAttribute("param1", "最小等级", "short")]
    [KeyDefAttribute("param2", "最大等级", "short")]
    [KeyDefAttribute("param3", "杀怪个数", "short")]
    static public int QCT_KillMonsterLvlRange = 1;

    [KeyDefAttribute("param1", "道具", "Item")]
    [KeyDefAttribute("param2", "个数", "short")]
    static public int QCT_RandomUseItem = 2;

    [KeyDefAttribute("param1", "AI", "AI")]
    [KeyDefAttribute("param2", "个数", "short")]
    [KeyDefAttribute("param3", "描述", "string")]
    [KeyDefAttribute("param4", "计时单位", "string")]
    static public int QCT_AI = 3;

    /// <summary>
    /// param1 uses the type name QuestConditionAction, which matches the class below whose
    /// constants 1 to 12 carry editor labels.
    /// </summary>
    [KeyDefAttribute("param1", "动作", "QuestConditionAction")]
    [KeyDefAttribute("param2", "次数", "short")]
    static public int QCT_ACTION = 4;

    [KeyDefAttribute("param1", "网址", "string")]
    static public int QCT_OPEN_URL = 5;

    [KeyDefAttribute("param1", "地图", "Map")]
    [KeyDefAttribute("param2", "次数", "short")]
    [KeyDefAttribute("param3", "描述", "string")]
    static public int QCT_DUNGEON = 6;

    /// <summary>
    /// QCT_ACTDUNGEON (8) and QCT_JOINACTIVITY (9) share the same activity-type and count layout.
    /// </summary>
    [KeyDefAttribute("param1", "活动类型", "ActivityType")]
    [KeyDefAttribute("param2", "次数", "short")]
    static public int QCT_ACTDUNGEON = 8;

    [KeyDefAttribute("param1", "活动类型", "ActivityType")]
    [KeyDefAttribute("param2", "次数", "short")]
    static public int QCT_JOINACTIVITY = 9;

    [KeyDefAttribute("param1", "阵营", "CampType")]
    [KeyDefAttribute("param2", "个数", "short")]
    static public int QCT_KILL_PLAYER = 11;

    [KeyDefAttribute("param1", "地图", "Map")]
    [KeyDefAttribute("param2", "X", "short")]
    [KeyDefAttribute("param3", "Y", "short")]
    static public int QCT_QE_Teleport = 101;
    /// <summary>
    /// No KeyDefAttribute entries apply to this case, because the three above belong to
    /// QCT_QE_Teleport only. It is also declared before 102.
    /// </summary>
    static public int QCT_QE_TeleportBind = 103;

    [KeyDefAttribute("param1", "道具", "Item")]
    [KeyDefAttribute("param2", "个数", "short")]
    [KeyDefAttribute("param3", "邮件标题", "string")]
    [KeyDefAttribute("param4", "邮件内容", "string")]
    static public int QCT_QE_SelfEmail = 102;
}

/// <summary>
/// Constants 1 to 12 run with no gaps. Each carries an EditorEnumAttribute label, such as
/// astrology, soul sacrifice or equipment upgrade.
/// </summary>
public class QuestConditionAction
{
    [EditorEnumAttribute("占星")]
    public const int CQA_STAR = 1;
    [EditorEnumAttribute("战魂殿祭魂")]
    public const int CQA_SOUL = 2;
    [EditorEnumAttribute("在线抽奖")]
    public const int CQA_ONLINE_LOTTERY = 3;
    [EditorEnumAttribute("装备升级")]
    public const int CQA_EQUIP_LEVELUP = 4;
    [EditorEnumAttribute("仓库存取")]
    public const int CQA_OPEN_STORE_HOUSE = 5;
    [EditorEnumAttribute("摇钱树")]
    public const int CQA_MONEY_TREE = 6;
    [EditorEnumAttribute("天书领悟")]
    public const int CQA_SKYBOOK = 7;
    [EditorEnumAttribute("装备锻造")]
    public const int CQA_EQUIP_QUALITY = 8;
    [EditorEnumAttribute("装备进阶")]
    public const int CQA_EQUIP_JINJIE = 9;
    [EditorEnumAttribute("装备洗练")]
    public const int CQA_EQUIP_RANDOM = 10;
    [EditorEnumAttribute("战魂升级")]
    public const int CQA_SOUL_LEVELUP = 11;
    [EditorEnumAttribute("战魂炼阵")]
    public const int CQA_SOUL_DEPLOYSPIRIT = 12;
}
