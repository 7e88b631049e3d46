/*
 * Classes with public get/set properties hold editable settings: payment tiers per channel, reward
 * lists, stat tables and activity tiers. Each is tagged with ExpandableObjectConverter, so a
 * property browser can expand nested objects, and each property carries DescriptionAttribute text
 * for display. Config objects nest through arrays, e.g. PayConfig holds PayAwardConfig[], which
 * holds ItemsConfig[]. StructListToXML builds typed arrays from an XML string: a header element
 * named after the element type sizes the array, and each following element fills the next slot by
 * copying same-named XML attributes into public fields through reflection, recursing when a field
 * is itself an array.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using System.Xml;

/// <summary>
/// Each channel has its own array of amount tiers; every array starts null because the constructor
/// assigns nothing.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class PayConfig
{
	public PayConfig()
    {

    }
    #region - 汇率 -
    /// <summary>
    /// Stored as an int, so the rate can only be a whole number.
    /// </summary>
    [DescriptionAttribute("人民币与元宝汇率(1元=?元宝)")]
    public int RMB_amount { get; set; }
    #endregion
    #region - 90版移动平台 -
    /// <summary>
    /// 掌沃
    /// </summary>
    [DescriptionAttribute("掌沃")]
    public PayAmountConfig[] zw { get; set; }
    /// <summary>
    /// 飞流
    /// </summary>
    [DescriptionAttribute("飞流(ios)")]
    public PayAmountConfig[] fl { get; set; }
    /// <summary>
    /// PP助手
    /// </summary>
    [DescriptionAttribute("PP助手(ios)")]
    public PayAmountConfig[] pp { get; set; }
    /// <summary>
    /// 同步推
    /// </summary>
    [DescriptionAttribute("同步推(ios)")]
    public PayAmountConfig[] tb { get; set; }
    /// <summary>
    /// 快用
    /// </summary>
    [DescriptionAttribute("快用(ios)")]
    public PayAmountConfig[] ky { get; set; }
    #endregion
    #region - 90版安卓/IOS -
    /// <summary>
    /// 91
    /// </summary>
    [DescriptionAttribute("91(ios)")]
    public PayAmountConfig[] i91 { get; set; }
    /// <summary>
    /// 91秒酷
    /// </summary>
    [DescriptionAttribute("91(android)")]
    public PayAmountConfig[] a91 { get; set; }
    /// <summary>
    /// UC
    /// </summary>
    [DescriptionAttribute("UC(android)")]
    public PayAmountConfig[] uc { get; set; }
    /// <summary>
    /// 小米
    /// </summary>
    [DescriptionAttribute("小米(android)")]
    public PayAmountConfig[] mi { get; set; }
    /// <summary>
    /// 当乐
    /// </summary>
    [DescriptionAttribute("当乐(android)")]
    public PayAmountConfig[] dl { get; set; }
    /// <summary>
    /// oppo
    /// </summary>
    [DescriptionAttribute("oppo(android)")]
    public PayAmountConfig[] op { get; set; }
    /// <summary>
    /// 多酷
    /// </summary>
    [DescriptionAttribute("多酷(android)")]
    public PayAmountConfig[] dk { get; set; }
    /// <summary>
    /// 豌豆荚
    /// </summary>
    [DescriptionAttribute("豌豆荚(android)")]
    public PayAmountConfig[] wdj { get; set; }
    /// <summary>
    /// 飞流
    /// </summary>
    [DescriptionAttribute("飞流(android)")]
    public PayAmountConfig[] afl { get; set; }
    /// <summary>
    /// 360
    /// </summary>
    [DescriptionAttribute("360(android)")]
    public PayAmountConfig[] a360 { get; set; }
    /// <summary>
    /// 联想
    /// </summary>
    [DescriptionAttribute("联想(android)")]
    public PayAmountConfig[] lx { get; set; }
    /// <summary>
    /// 安智
    /// </summary>
    [DescriptionAttribute("安智(android)")]
    public PayAmountConfig[] az { get; set; }
    /// <summary>
    /// 金山
    /// </summary>
    [DescriptionAttribute("金山(android)")]
    public PayAmountConfig[] js { get; set; }
    /// <summary>
    /// 拇指玩
    /// </summary>
    [DescriptionAttribute("拇指玩(android)")]
    public PayAmountConfig[] mzw { get; set; }
    /// <summary>
    /// 苹果
    /// </summary>
    [DescriptionAttribute("苹果(ios)")]
    public PayAmountConfig[] app { get; set; }

    /// <summary>
    /// itools
    /// </summary>
    [DescriptionAttribute("itools(ios)")]
    public PayAmountConfig[] it { get; set; }
    #endregion

    /// <summary>
    /// vivo
    /// </summary>
    [DescriptionAttribute("vivo(android)")]
    public PayAmountConfig[] vivo { get; set; }

    #region - 其它 -
    /// <summary>
    /// 元宝达到指定数量即送物品
    /// </summary>
    [DescriptionAttribute("充值奖励配置")]
    public PayAwardConfig[] award { get; set; }
    /// <summary>
    /// 首次充值奖励配置
    /// </summary>
    [DescriptionAttribute("首充奖励配置")]
    public ItemsConfig[] first_pay_award { get; set; }
    #endregion
}
/// <summary>
/// One tier pairs an amount with a price, both ints; product_id stays null unless set.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class PayAmountConfig
{
    public PayAmountConfig()
    {

    }
    /// <summary>
    /// 元宝
    /// </summary>
    [DescriptionAttribute("元宝数")]
    public int amount { get; set; }
    /// <summary>
    /// RMB
    /// </summary>
    [DescriptionAttribute("人民币(单位:元)")]
    public int RMB { get; set; }
    /// <summary>
    /// 苹果PRODUCT_ID
    /// </summary>
    [DescriptionAttribute("产品ID(苹果专用)")]
    public string product_id { get; set; }
}

/// <summary>
/// The class itself neither orders award entries nor rejects two entries with the same amount.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class PayAwardConfig
{
    public PayAwardConfig()
    {

    }
    /// <summary>
    /// 元宝
    /// </summary>
    [DescriptionAttribute("元宝数")]
    public int amount { get; set; }
    /// <summary>
    /// 奖励物品
    /// </summary>
    [DescriptionAttribute("奖励物品")]
    public ItemsConfig[] items { get; set; }
}


/// <summary>
/// Two levels, each a chance value paired with an extra-experience value; all are plain ints with
/// no scale or range checks here.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class StarCritConfig
{
    public StarCritConfig()
    {
    }
    /// <summary>
    ///  暴击一级概率值
    /// </summary>
    [DescriptionAttribute("占星暴击1点概率")]
    public int CritOnePer { get; set; }
    /// <summary>
    /// 暴击一级概率后，获经验时额外提升倍数
    /// </summary>
    [DescriptionAttribute("占星暴击1点增加经验比例")]
    public int CritOneAdd { get; set; }
    /// <summary>
    ///  暴击二级概率值 
    /// </summary> 
    [DescriptionAttribute("占星暴击2点概率")]
    public int CritTwoPer { get; set; }
    /// <summary>
    /// 暴击二级概率后，获经验时额外提升倍数
    /// </summary>
    [DescriptionAttribute("占星暴击2点增加经验比例")]
    public int CritTwoAdd { get; set; }
}
/// <summary>
/// Fifteen int stats, all 0 until set; all_atk and all_def are separate values stored beside the
/// per-element ones, not sums of them.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class EquipRandomFightValueConfig
{
	public EquipRandomFightValueConfig()
	{
		
	}
	/// <summary>
	///  生命上限
	/// </summary>
	[DescriptionAttribute("生命上限")]
    public int max_hp { get; set; }
	/// <summary>
	///  攻击
	/// </summary>
	[DescriptionAttribute("攻击")]
    public int atk { get; set; }
	/// <summary>
	///  防御
	/// </summary>
	[DescriptionAttribute("防御")]
    public int def { get; set; }
	/// <summary>
	///  命中值
	/// </summary>
	[DescriptionAttribute("命中值")]
    public int hit { get; set; }
	/// <summary>
	///  闪避值
	/// </summary>
	[DescriptionAttribute("闪避值")]
    public int dodge { get; set; }
	/// <summary>
	///  暴击值
	/// </summary>
	[DescriptionAttribute("暴击值")]
    public int crit { get; set; }
	/// <summary>
	///  免暴值
	/// </summary>
	[DescriptionAttribute("免暴值")]
    public int crit_avoid { get; set; }
	/// <summary>
	///  风系攻击
	/// </summary>
	[DescriptionAttribute("风系攻击")]
    public int wind_atk { get; set; }
	/// <summary>
	///  雷系攻击
	/// </summary>
	[DescriptionAttribute("雷系攻击")]
    public int thunder_atk { get; set; }
	/// <summary>
	///  火系攻击
	/// </summary>
	[DescriptionAttribute("火系攻击")]
    public int fire_atk { get; set; }
	/// <summary>
	///  风系防御
	/// </summary>
	[DescriptionAttribute("风系防御")]
    public int wind_def { get; set; }
	/// <summary>
	///  雷系防御
	/// </summary>
	[DescriptionAttribute("雷系防御")]
    public int thunder_def { get; set; }
	/// <summary>
	///  火系防御
	/// </summary>
	[DescriptionAttribute("火系防御")]
    public int fire_def { get; set; }
	/// <summary>
	///  全系攻击
	/// </summary>
	[DescriptionAttribute("全属性攻击")]
    public int all_atk { get; set; }
	/// <summary>
	///  全系防御
	/// </summary>
	[DescriptionAttribute("全属性防御")]
    public int all_def { get; set; }
}
/// <summary>
/// Every entry is an int array with no declared length. soul_quality has the same description text
/// as equip_quality, so the two show identical labels when browsed.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class FightValueParamConfig
{
	public FightValueParamConfig(){ }
    [DescriptionAttribute("占星贪狼")]
    public int[] star_tanlang { get; set; }
    [DescriptionAttribute("占星破军")]
    public int[] star_pojun { get; set; }
    [DescriptionAttribute("占星计都")]
    public int[] star_jidu { get; set; }
    [DescriptionAttribute("占星七杀")]
    public int[] star_qisha { get; set; }
    [DescriptionAttribute("占星罗睺")]
    public int[] star_luohou { get; set; }
    [DescriptionAttribute("天书等级影响")]
    public int[] skybook_level { get; set; }
    [DescriptionAttribute("品质影响")]
    public int[] skybook_quality { get; set; }
    [DescriptionAttribute("玩家等级")]
    public int[] role_level { get; set; }

    [DescriptionAttribute("装备品质")]
    public int[] equip_quality { get; set; }

    [DescriptionAttribute("装备品阶")]
    public int[] equip_itemlevel { get; set; }

    [DescriptionAttribute("装备强化")]
    public int[] equip_enchance { get; set; }

    [DescriptionAttribute("装备品质属性品阶")]
    public int[] equip_qualityitemlevel { get; set; }
    [DescriptionAttribute("装备品质属性品质")]
    public int[] equip_qualityquality { get; set; }

    [DescriptionAttribute("装备品质")]
    public int[] soul_quality { get; set; }
    [DescriptionAttribute("装备等级")]
    public int[] soul_level { get; set; }
}

#region - 聊天界面的福袋配置 -
/// <summary>
/// award and amount are independent; either may be left empty or 0.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class TLLucklyBagConfig
{
    public TLLucklyBagConfig()
    {

    }
    [DescriptionAttribute("福袋奖励配置")]
    public ItemsConfig[] award { get; set; }
    [DescriptionAttribute("福袋奖励的元宝")]
    public int amount { get; set; }
}
#endregion

#region - 铜雀台 -
#region - 消费 -
/// <summary>
/// Wraps one array so the tiers edit as a single expandable object; the pay and VIP activities
/// below repeat this wrapper-plus-tier pattern.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class TLCostAmountArrayConfig
{
    public TLCostAmountArrayConfig()
    {

    }
    [DescriptionAttribute("每个消费档次的配置")]
    public TLCostAmountConfig[] config { get; set; }
}
/// <summary>
/// value is the tier's threshold; tip is free text with no effect on the tier.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class TLCostAmountConfig
{
    public TLCostAmountConfig()
    {

    }
    [DescriptionAttribute("说明")]
    public string tip { get; set; }
    [DescriptionAttribute("消费额度")]
    public int value { get; set; }
    [DescriptionAttribute("奖励配置")]
    public ItemsConfig[] award { get; set; }
}
#endregion

#region - 战魂冲级 -
/// <summary>
/// Both arrays are unsized and null until set.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class SoulLevelUpFactorConfig
{
    public SoulLevelUpFactorConfig()
    {

    }
    [DescriptionAttribute("战魂公式参数")]
    public int[] soul_factor { get; set; }

    [DescriptionAttribute("战魂升级成功基础概率")]
    public int[] soul_levelup_baseper { get; set; }
}

/// <summary>
/// soul_factor shares its name and type with SoulLevelUpFactorConfig but is a separate property of
/// a separate class.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class MiscFactorConfig
{
    public MiscFactorConfig()
    {

    }
    [DescriptionAttribute("soulfactor")]
    public int[] soul_factor { get; set; }
}

[TypeConverter(typeof(ExpandableObjectConverter))]
public class SoulLevelUpActivityConfig
{
    public SoulLevelUpActivityConfig()
    {

    }
    [DescriptionAttribute("战魂冲级信息")]
    public SoulLevelUpActivitySubConfig[] info { get; set; }
}

/// <summary>
/// index is a plain int; nothing here checks that entries are numbered without gaps or duplicates.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class SoulLevelUpActivitySubConfig
{
    public SoulLevelUpActivitySubConfig()
    {

    }

    [DescriptionAttribute("活动索引(1开始)")]
    public int index { get; set; }

    [DescriptionAttribute("子活动描述")]
    public string comment { get; set; }

    [DescriptionAttribute("活动奖励")]
    public ItemsConfig[] award { get; set; }
    [DescriptionAttribute("战魂等级")]
    public int[] level { get; set; }
    [DescriptionAttribute("活动持续时间(秒)")]
    public int time { get; set; }
}
#endregion

#region - 在线送礼 -
[TypeConverter(typeof(ExpandableObjectConverter))]
public class OnlineGiftConfig
{
    public OnlineGiftConfig()
    {

    }
    [DescriptionAttribute("在线送礼信息")]
    public OnlineGiftSubConfig[] info { get; set; }
}

/// <summary>
/// Same shape as the other activity entries, with an added cooldown value; amount and award may
/// both be set.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class OnlineGiftSubConfig
{
    public OnlineGiftSubConfig()
    {

    }

    [DescriptionAttribute("档位(1开始)")]
    public int index { get; set; }

    [DescriptionAttribute("活动奖励")]
    public ItemsConfig[] award { get; set; }
    [DescriptionAttribute("奖励元宝")]
    public int amount { get; set; }
    [DescriptionAttribute("cd(秒)")]
    public int cd_time { get; set; }
}
#endregion

#region - 玩家满意度评价奖励 -
/// <summary>
/// Property names are matched by name wherever they are read by reflection, so the spelling
/// mail_tile has to stay as declared for that binding.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class FeedbackConfig
{
    public FeedbackConfig()
    {

    }
    [DescriptionAttribute("铜钱")]
    public int money { get; set; }
    [DescriptionAttribute("奖励")]
    public ItemsConfig[] award { get; set; }
    [DescriptionAttribute("邮件标题")]
    public string mail_tile { get; set; }
    [DescriptionAttribute("邮件内容")]
    public string mail_content { get; set; }
}
#endregion


#region - 充值活动 -
[TypeConverter(typeof(ExpandableObjectConverter))]
public class TLPayAmountArrayConfig
{
    public TLPayAmountArrayConfig()
    {

    }
    [DescriptionAttribute("每个充值档次的配置")]
    public TLPayAmountConfig[] config { get; set; }
}
[TypeConverter(typeof(ExpandableObjectConverter))]
public class TLPayAmountConfig
{
    public TLPayAmountConfig()
    {

    }
    [DescriptionAttribute("说明")]
    public string tip { get; set; }
    [DescriptionAttribute("充值额度")]
    public int value { get; set; }
    [DescriptionAttribute("奖励配置")]
    public ItemsConfig[] award { get; set; }
}
#endregion

#region - VIP充值升级奖励 -
/// <summary>
/// value here is a VIP level, not an amount, though the name matches the pay and cost tiers.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class TLVipLvUpArrayConfig
{
    public TLVipLvUpArrayConfig()
    {

    }
    [DescriptionAttribute("每个等级的配置")]
    public TLVipLvUpConfig[] config { get; set; }
}
[TypeConverter(typeof(ExpandableObjectConverter))]
public class TLVipLvUpConfig
{
    public TLVipLvUpConfig()
    {

    }
    [DescriptionAttribute("说明")]
    public string tip { get; set; }
    [DescriptionAttribute("Vip等级")]
    public int value { get; set; }
    [DescriptionAttribute("奖励配置")]
    public ItemsConfig[] award { get; set; }
    [DescriptionAttribute("返利元宝")]
    public int amount { get; set; }
}
#endregion

#endregion

#region - 将客户端的XML结构体转换为结构体 -
public class StructListToXML
{
    static Dictionary<string, int> dir = null;

    /// <summary>
    /// Turns an array type name into its element type: "Foo[]" gives "Foo", which Type.GetType
    /// resolves. Returns null when the name has no "[]" or begins with it. FieldType.Name carries
    /// no namespace or assembly, so the lookup finds only types whose full name is exactly that
    /// text in the calling assembly or the core library.
    /// </summary>
    public static Type GetStructListType(string name)
    {
        int i = name.IndexOf("[]");
        if (i > 0)
        {
            string typename = name.Substring(0, i);
            return System.Type.GetType(typename);
        }
        return null;
    }

    /// <summary>
    /// Fills obj's public fields from the current element's attributes, matched by field name; a
    /// missing attribute leaves that field unchanged. Returns the same obj it received.
    /// </summary>
    public static object LoadStruct(XmlTextReader xr, Type type, object obj)
    {
        FieldInfo[] fids = type.GetFields();
        foreach (FieldInfo fi in fids)
        {
            // Reads from the element the reader is positioned on, so callers must call this while
            // on an element.
            string att = xr.GetAttribute(fi.Name);
            if (att == null)
            {
                continue;
            }
            // Dispatches on the CLR short type name; any field type not listed and not an array is
            // skipped.
            switch (fi.FieldType.Name)
            {
                case "String":
                    fi.SetValue(obj, att);
                    break;
                case "Int32":
                    fi.SetValue(obj, int.Parse(att));
                    break;
                case "Int16":
                    // short.Parse throws on text out of range, e.g. "70000", as the int and byte
                    // cases do for their ranges.
                    fi.SetValue(obj, short.Parse(att));
                    break;
                case "Byte":
                    fi.SetValue(obj, byte.Parse(att));
                    break;
                case "Single":
                    // float.Parse uses the current culture, so "1.5" fails to parse where the
                    // decimal separator is a comma.
                    fi.SetValue(obj, float.Parse(att));
                    break;
                case "Boolean":
                    // Only an integer equal to 1 gives true; "0" or "2" give false, and "true"
                    // throws because it is not an integer.
                    fi.SetValue(obj, int.Parse(att) == 1);
                    break;
                default:
                    // The attribute value holds a nested XML string that is parsed recursively,
                    // e.g. a QuestAcceptAction[] field is filled from its own header and item
                    // elements.
                    Type stype = GetStructListType(fi.FieldType.Name);
                    if (stype != null)
                    {
                        Array o = StructListToXML.XMLToArray(att, stype);
                        fi.SetValue(obj, o);
                    }
                    break;
            }
        }
        return obj;
    }


    public static Array XMLToArray(string xml, Type type)
    {
        // null or empty text gives null, not an empty array.
        if (xml == null || xml == string.Empty)
        {
            return null;
        }
        XmlTextReader xr = new XmlTextReader(new System.IO.StringReader((xml)));
        // With no resolver the reader does not load external resources, such as DTDs, referenced
        // by the text.
        xr.XmlResolver = null;
        int i = 0;
        Array obj = null;
        // Walks elements in document order; text, whitespace and end tags are passed over.
        while (xr.Read())
        {
            if (xr.NodeType != XmlNodeType.Element)
            {
                continue;
            }
            // An element named after the type's Name is the header, and its count attribute sizes
            // the array; a missing count throws. The header must come before any item, and items
            // may number at most count. Example: a QuestAcceptAction element with count="2", then
            // two item elements of any other name, fills indexes 0 and 1.
            if (xr.Name == type.Name)
            {
                int m = int.Parse(xr.GetAttribute("count"));
                obj = Array.CreateInstance(type, m);
            }
            else
            {
                // For struct types GetValue returns a boxed copy, so LoadStruct fills that box and
                // SetValue stores the filled copy back into the slot.
                obj.SetValue(LoadStruct(xr, type, obj.GetValue(i)), i);
                i++;
            }
        }
        xr.Close();
        // Null when no header element was found, even if the text was not empty.
        return obj;
    }
}
#endregion
