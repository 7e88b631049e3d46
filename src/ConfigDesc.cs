/*
 * Attributes here attach editing metadata to the fields of plain config structs. FieldDef gives
 * each instance field a caption, display width, type name, editable flag and key flag. Static int
 * fields carry KeyDef attributes that give generic parameter fields, such as p1 or param1, a
 * caption and a type name, grouped under the integer the static field holds. Apart from the
 * ordering in QuestAcceptAction, the structs hold only data.
 */
using System;

/// <summary>
/// Applies to fields only; AllowMultiple keeps its default of false, so each field takes at most
/// one FieldDef.
/// </summary>
[AttributeUsageAttribute(System.AttributeTargets.Field)]
public class FieldDefAttribute : System.Attribute
{
    public string caption;	//字段标题
    public string type; //字段类型，用于下拉列表
    public int width;	//显示时宽度
    public bool enable;	//是否是个可填项目
    public bool key;
    /// <summary>
    /// Full constructor; every shorter overload chains here, so a new setting on the attribute
    /// needs assigning in this one place.
    /// </summary>
    public FieldDefAttribute(string caption, int width, string type, bool enable, bool key)
    {
        this.caption = caption;
        this.type = type;
        this.width = width;
        this.enable = enable;
        this.key = key;
    }
    public FieldDefAttribute(string caption, int width, string type, bool enable)
        : this(caption, width, type, enable, false)
    {
    }
    public FieldDefAttribute(string caption, int width, string type)
        : this(caption, width, type, true, false)
    {
    }
    /// <summary>
    /// With only caption and width, type is string.Empty, enable is true and key is false.
    /// </summary>
    public FieldDefAttribute(string caption, int width)
        : this(caption, width, string.Empty, true, false)
    {
    }
};

[AttributeUsageAttribute(AttributeTargets.Field, AllowMultiple = false)]
public class AttributeDefAttribute : System.Attribute
{
    public string type;
    public AttributeDefAttribute(string type)
    {
        this.type = type;
    }
};

/// <summary>
/// AllowMultiple is true because one static field lists a KeyDef for each parameter it relabels, as
/// TeleportCamp does for p1 through p4.
/// </summary>
[AttributeUsageAttribute(AttributeTargets.Field, AllowMultiple = true)]
public class KeyDefAttribute : System.Attribute
{
    public string caption;
    public string type;
    /// <summary>
    /// Holds a field name as text, e.g. "p1", so renaming a parameter field leaves its KeyDef
    /// entries pointing at the old name.
    /// </summary>
    public string name;
    public KeyDefAttribute(string name, string caption, string type)
    {
        this.name = name;
        this.caption = caption;
        this.type = type;
    }
}

public struct NPCChatConfig
{
    [FieldDef("对话标题", 80)]
    public string label;
    /// <summary>
    /// key is true here and false on every other field of this struct.
    /// </summary>
    [FieldDef("对话功能", 100, "NPCChatType", true, true)]
    public short chat_proc_id;
    /// <summary>
    /// The KeyDef groups below give these same fields other captions and types; p1 is typed Map
    /// under both TeleportCamp and Teleport, while p2 and p3 differ between them.
    /// </summary>
    [FieldDef("参数1", 80, "int", false)]
    public int p1;
    [FieldDef("参数2", 80, "int", false)]
    public int p2;
    [FieldDef("参数3", 80, "int", false)]
    public int p3;
    [FieldDef("参数4", 80, "int", false)]
    public int p4;
    [FieldDef("字串参数", 100, "string", false)]
    public string str;

    /// <summary>
    /// Static, so it is not part of a struct instance; its KeyDefs relabel p1 to p4 under the value
    /// 5.
    /// </summary>
    [KeyDef("p1", "阵营一地图", "Map")]
    [KeyDef("p2", "阵营二地图", "Map")]
    [KeyDef("p3", "阵营三地图", "Map")]
    [KeyDef("p4", "价格", "short")]
    public static int TeleportCamp = 5;
    [KeyDef("p1", "目标地图", "Map")]
    [KeyDef("p2", "X", "short")]
    [KeyDef("p3", "Y", "short")]
    [KeyDef("p4", "价格", "short")]
    public static int Teleport = 4;
};

/// <summary>
/// effect is the key field; p1 to p3 are shorts here, while the KeyDef groups type p1 as Skill or
/// Buff.
/// </summary>
public struct BuffDirectEffectConfig
{
    [FieldDef("效果", 80, "DirectEffectType", true, true)]
    public short effect;
    [FieldDef("持续时间", 60)]
    public int time;
    [FieldDef("机率", 40)]
    public short rate;
    [FieldDef("触发间隔", 60)]
    public short tick;
    [FieldDef("参数1", 80)]
    public short p1;
    [FieldDef("参数2", 80)]
    public short p2;
    [FieldDef("参数3", 80)]
    public short p3;

    [KeyDef("p1", "技能列表", "Skill")]
    [KeyDef("p2", "等级", "short")]
    public static int SkillList = 6;
    [KeyDef("p1", "BuffID", "Buff")]
    [KeyDef("p2", "等级", "short")]
    [KeyDef("p3", "机率(万分比)", "short")]
    public static int AddBuff = 8;
    [KeyDef("p1", "BuffID", "Buff")]
    [KeyDef("p2", "等级", "short")]
    [KeyDef("p3", "机率(万分比)", "short")]
    public static int AddBuff2Self = 9;
};

/// <summary>
/// AddBuff and AddBuff2Self reuse the values 8 and 9 from BuffDirectEffectConfig, each group
/// declared on its own struct.
/// </summary>
public struct SkillEffectConfig
{
    [FieldDef("效果类型", 80, "DirectEffectType", true, true)]
    public int effect;
    [FieldDef("参数一", 60)]
    public int p1;
    [FieldDef("参数二", 60)]
    public int p2;
    [FieldDef("参数三", 60)]
    public int p3;

    [KeyDef("p1", "风伤害", "int")]
    [KeyDef("p2", "属性系数", "int")]
    [KeyDef("p3", "附加属性伤害", "int")]
    public static int WindDamage = 4;
    [KeyDef("p1", "火伤害", "int")]
    [KeyDef("p2", "属性系数", "int")]
    [KeyDef("p3", "附加属性伤害", "int")]
    public static int FireDamage = 3;
    [KeyDef("p1", "雷伤害", "int")]
    [KeyDef("p2", "属性系数", "int")]
    [KeyDef("p3", "附加属性伤害", "int")]
    public static int ThunderDamage = 2;
    [KeyDef("p1", "全系伤害", "int")]
    [KeyDef("p2", "属性系数", "int")]
    [KeyDef("p3", "附加属性伤害", "int")]
    public static int MultiDamage = 5;
    [KeyDef("p1", "BUFFID", "Buff")]
    [KeyDef("p2", "BUFF等级", "int")]
    [KeyDef("p3", "机率(万分比)", "int")]
    public static int AddBuff = 8;
    [KeyDef("p1", "BUFFID", "Buff")]
    [KeyDef("p2", "BUFF等级", "int")]
    [KeyDef("p3", "机率(万分比)", "int")]
    public static int AddBuff2Self = 9;
};

/// <summary>
/// Every parameter is a string, even those a KeyDef types as short, so values such as X or Y are
/// stored as text.
/// </summary>
public struct QuestItemConfigEx
{
    [FieldDef("功能", 120, "ItemConfigExFunType", true, true)]
    public short FunId;
    [FieldDef("参数", 80, "string", false)]
    public string param1;
    [FieldDef("参数", 80, "string", false)]
    public string param2;
    [FieldDef("参数", 80, "string", false)]
    public string param3;
    [FieldDef("参数", 80, "string", false)]
    public string param4;
    [FieldDef("参数", 80, "string", false)]
    public string param5;
    [FieldDef("参数", 80, "string", false)]
    public string param6;
    [FieldDef("参数", 80, "string", false)]
    public string param7;


    [KeyDef("param1", "地图", "Map")]
    [KeyDef("param2", "X", "short")]
    [KeyDef("param3", "Y", "short")]
    [KeyDef("param4", "半径", "short")]
    [KeyDef("param5", "道具", "Item")]
    [KeyDef("param6", "最小等级（包括）", "short")]
    [KeyDef("param7", "最大等级（包括）", "short")]
    public static int ICF_Treasury = 1;
    [KeyDef("param1", "道具", "Item")]   
    [KeyDef("param2", "个数", "short")]
    public static int ICF_RandomItem = 2;
};

public struct QuestRequestConditionCfg
{
    [FieldDef("功能", 120, "QuestRequestConditionType", true, true)]
    public short FunId;
    [FieldDef("参数", 80, "string", false)]
    public string param1;
    [FieldDef("参数", 80, "string", false)]
    public string param2;
    [FieldDef("参数", 80, "string", false)]
    public string param3;
    [FieldDef("参数", 80, "string", false)]
    public string param4;
    [FieldDef("参数", 80, "string", false)]
    public string param5;


    [KeyDef("param1", "前置任务", "Quest")]
    public static int BeforeQuest = 2;
};

public struct QuestAcceptAction : 
    IComparable<QuestAcceptAction>
{
    [FieldDef("功能", 120, "QuestAcceptActionType", true, true)]
    public int ActionType;
    [FieldDef("n1", 80, "int", false)]
    public int n1;
    [FieldDef("n2", 80, "int", false)]
    public int n2;
    [FieldDef("n3", 80, "int", false)]
    public int n3;
    [FieldDef("n4", 80, "int", false)]
    public int n4;
    [FieldDef("s1", 80, "string", false)]
    public string s1;

    [KeyDef("n1", "BUFF", "Buff")]
    [KeyDef("n2", "等级", "int")]
    public static int BuffId = 1;	// 加BUFF，n1为BUFF_ID，n2为等级
    [KeyDef("n1", "地图", "Map")]
    [KeyDef("n2", "X", "int")]
    [KeyDef("n3", "Y", "int")]
    public static int Teleport = 2;

    /// <summary>
    /// Sorts action type 2 after every other type. Equal types give 0; if only this is 2 the result
    /// is 1, if only other is 2 it is -1; otherwise the difference decides, e.g. 1 against 3 gives
    /// -2. So {2, 3, 1} sorts to {1, 3, 2}.
    /// </summary>
    public int CompareTo(QuestAcceptAction other)
    {
        if (this.ActionType == other.ActionType)
        {
            return 0;
        }
        if (this.ActionType == 2)
        {
            return 1;
        }
        if (other.ActionType == 2)
        {
            return -1;
        }
        return (this.ActionType - other.ActionType);
    }
};
