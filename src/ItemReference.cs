/*
 * Holds one row of item configuration. LoadReference fills the fields from a ResourceUtilReader
 * row: plain numbers go through TryParse and the nested list columns through StructListToXML. The
 * instance members then answer questions from those fields: kind checks on IK1, IK2 and IK3, bit
 * tests on Attribute, level and location limits, and the contents of a gift. The static helpers
 * keep no state of their own. They map a quality to a Unity Color or to a matching rich-text tag,
 * and they look up equipment star and recast costs from Global.misc_mgr and Global.config.
 * LoadReference must run before any instance query, because until then the fields hold their
 * defaults.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemReference : PropDefine
{
    [Editor("ID,40")]
    public short ID;

    [Editor("物品名字,80")]
    public string Name;

    [Editor("版本,40")]
    public short Version;

    [Editor("版本类型,60", "EditionType")]
    public short EditionType;

    [Editor("职业,70", "RoleOccupation")]
    public short occupation;

    [Editor("使用等级,30")]
    public short level;

    /// <summary>
    /// Zero or a negative value means no upper level limit in MeetLevel.
    /// </summary>
    [Editor("使用等级上限,60")]
    public short MaxUselevel;

    [Editor("道具等级,30")]
    public short ItemLevel;

    /// <summary>
    /// CanAdd treats any value above 1 as stackable, so 0 and 1 both mean a single item per slot.
    /// </summary>
    [Editor("堆叠数量,60")]
    public int Count;

    [Editor("使用|可使用,90")]
    public bool CanUse;

    [Editor("使用|战斗中无法使用,100")]
    public bool CanNotUseInFight;

    [Editor("使用|只作用于自己,90")]
    public bool OnlySelf;

    [Editor("使用|目标类型,80", "EffectTargetType")]
    public short TargetType;

    [Editor("使用|施放时间,60")]
    public short CastTime;

    [Editor("使用|距离,40")]
    public short Distance;

    [Editor("使用|不扣除,60")]
    public bool NotRemove;

    [Editor("使用|必要NPC,60", "Role")]
    public short NeedNPC;

    /// <summary>
    /// MeetLocation reads entries whose cond is 1, and MeetMap reads entries whose cond is 3; other
    /// cond values are not examined in this class.
    /// </summary>
    [Editor("使用|扩展条件（且）,80")]
    public ItemUseConditionConfig[] UseCondition;

    [Editor("使用|扩展条件（或）, 80")]
    public ItemUseConditionConfig[] UseConditionOr;

    [Editor("装备变身外观(套装效果),60")]
    public int EquipAppearID;

    [Editor("品质,80", "ItemQuality")]
    public short Quality;

    [Editor("物品IK1,80", "ItemKind1")]
    public short IK1;

    [Editor("物品IK2,80", "ItemKind2")]
    public short IK2;

    [Editor("物品IK3,80", "ItemKind3")]
    public short IK3;

    /// <summary>
    /// Bit field tested by HasFlag and bindAfterEquip; bit value 512 is the one bindAfterEquip
    /// reads.
    /// </summary>
    [Editor("属性配置,80")]
    public int Attribute;

    [Editor("适用装备位置,80")]
    public int FitPart;

    [Editor("价格,60")]
    public int Price;

    [Editor("回购价格,60")]
    public int SellPrice;

    [Editor("过期时间,60")]
    public int EndTime;

    [Editor("套装ID,60")]
    public short SuitID;

    [Editor("装备升星上限,60")]
    public short MaxStar;

    [Editor("装备升星顶级转生,60")]
    public short ConvertEquipId;

    [Editor("装备转生消耗,80")]
    public EquipConvertCostConf[] EquipConvertCost;

    [Editor("装备转生铜钱消耗,80")]
    public int EquipConvertMoneyCost;

    [Editor("装备转生概率,80")]
    public int EquipConvertPer;

    [Editor("装备属性和强化(固定),80")]
    public EquipHoldEffectConfig[] HoldEffect;

    [Editor("装备属性(品质),80")]
    public QualityEffectConfig[] QualityEffect;

    [Editor("装备属性(随机),80")]
    public short RandomEffectBaseValue;

    /// <summary>
    /// HasItemFunc and GetPresent search this list only; ItemFunParamRandom is never consulted by
    /// them.
    /// </summary>
    [Editor("使用效果（且）,80")]
    public FunItemConf[] ItemFunParam;

    [Editor("使用效果（或）,80")]
    public FunItemConf[] ItemFunParamRandom;

    [Editor("抽奖物品,80")]
    public DropTableConfig[] DropItem;

    [Editor("使用次数奖励,80")]
    public UseCountRewardConf[] UseCountReward;

    [Editor("图标|图标ID,100")]
    public string Icon;

    [Editor("图标|图标路径,100")]
    public string IconFile;

    [Editor("男性资源路径,150")]
    public string Resource;

    [Editor("女性资源路径,150")]
    public string FemaleResource;

    [Editor("说明,300")]
    public string Comment;

    [Editor("注释,300")]
    public string ItemComment;

    /// <summary>
    /// True exactly when IK2 is 3, whatever IK1 says.
    /// </summary>
    public bool isQuestItem
    {
        get { return IK2 == 3; }
    }

    /// <summary>
    /// Because TryParse leaves IK1 at 0 when the cell is empty or unparsable, such rows also report
    /// true here.
    /// </summary>
    public bool isEquip
    {
        get { return IK1 == 0; }
    }

    public bool isSoulToken
    {
        get { return IK3 == 15; }
    }

    /// <summary>
    /// Returns true if any bit of the mask is set, not all of them; for example Attribute 512 with
    /// mask 516 gives 512 &amp; 516 = 512, so true.
    /// </summary>
    public bool HasFlag(int flag_type)
    {
        return (Attribute & flag_type) != 0;
    }

    /// <summary>
    /// Requires isEquip (IK1 of 0) plus IK2 of 1 and IK3 of 9, so it can never be true together
    /// with isArmor, which needs IK2 of 0.
    /// </summary>
    public bool isWeapon
    {
        get { return isEquip && IK2 == 1 && IK3 == 9; }
    }

    public bool isArmor
    {
        get { return isEquip && IK2 == 0; }
    }

    public bool bindAfterEquip
    {
        // Same test as HasFlag(512).
        get { return (Attribute & 512) != 0; }
    }

    /// <summary>
    /// The parameter shadows the field, so this.level is the item's minimum. For example, with
    /// this.level 10 and MaxUselevel 0, any level from 10 up passes; with MaxUselevel 20, a level
    /// of 25 fails.
    /// </summary>
    public bool MeetLevel(int level)
    {
        return level >= this.level && (MaxUselevel <= 0 || level <= MaxUselevel);
    }

    public bool MeetOccupation(int occ)
    {
        return occupation == occ;
    }

    /// <summary>
    /// Only the first entry with cond 1 decides the result. The map must equal p1, and the position
    /// is checked by XYClientCommon.WithinDistance with p2, p3 and p4. A null list or no cond 1
    /// entry means there is no restriction and the method returns true.
    /// </summary>
    public bool MeetLocation(int maprefid, float x, float z)
    {
        if (UseCondition != null)
        {
            for (int i = 0; i < UseCondition.Length; ++i)
            {
                if (UseCondition[i].cond == 1)
                {
                    var _UseCondition = UseCondition[i];
                    return maprefid == _UseCondition.p1 && XYClientCommon.WithinDistance(x, z, _UseCondition.p2, _UseCondition.p3, _UseCondition.p4);
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Like MeetLocation, it stops at the first entry with cond 3 and compares its p1 with mt.
    /// Without such an entry it returns true.
    /// </summary>
    public bool MeetMap(int mt)
    {
        if (UseCondition != null)
        {
            for (int i = 0; i < UseCondition.Length; ++i)
            {
                if (UseCondition[i].cond == 3)
                {
                    return UseCondition[i].p1 == mt;
                }
            }
        }

        return true;
    }

    public bool UseOnEnemy()
    {
        return false;
    }

    public bool UseOnFriend()
    {
        return false;
    }

    public bool UseOnTeamMember()
    {
        return false;
    }

    public bool CanAdd()
    {
        return Count > 1;
    }

    /// <summary>
    /// Applies only when IK3 is 10. Each ItemFunParam entry with FuncID 6 becomes one ClientItem,
    /// with p1 as the reference id (resolved through Global.item_mgr) and p2 as the count, both
    /// narrowed to short. It returns null rather than an empty array when nothing matches.
    /// </summary>
    public ClientItem[] GetPresent()
    {
        if (IK3 == 10 && ItemFunParam != null)
        {
            List<ClientItem> ci_array = new List<ClientItem>();
            foreach (var it in ItemFunParam)
            {
                if (it.FuncID == 6)
                {
                    var new_item = new ClientItem();
                    new_item.refid = (short)it.p1;
                    new_item.reference = Global.item_mgr.GetReference(new_item.refid);
                    new_item.count = (short)it.p2;
                    ci_array.Add(new_item);
                }
            }

            if (ci_array.Count > 0)
            {
                return ci_array.ToArray();
            }
        }

        return null;
    }

    /// <summary>
    /// Quality values outside 0 to 5 fall to the default branch and keep the same text as quality
    /// 0.
    /// </summary>
    public static string GetColorDisplayByQuality(int quality)
    {
        string result = "白色";
        switch (quality)
        {
            case 0:
                result = "白色";
                break;
            case 1:
                result = "绿色";
                break;
            case 2:
                result = "蓝色";
                break;
            case 3:
                result = "紫色";
                break;
            case 4:
                result = "橙色";
                break;
            case 5:
                result = "金色";
                break;
            default:
                break;
        }
        return result;
    }

    /// <summary>
    /// Linear scan; returns on the first entry whose FuncID matches, and false when the list is
    /// null or has no match.
    /// </summary>
    public bool HasItemFunc(int func_type)
    {
        var funs = ItemFunParam;
        if (funs == null)
        {
            return false;
        }

        foreach (var p in funs)
        {
            if (p.FuncID == func_type)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Each channel is a byte value divided by 255 and matches the tag from GetColorStrByQulity,
    /// e.g. quality 1 gives 46, 217, 94, which is hex 2e d9 5e, the tag "[2ed95e]". Unknown
    /// qualities stay white.
    /// </summary>
    public static Color GetColorByQuality(int quality)
    {
        Color _Color = Color.white;

        switch (quality)
        {
            case 0:
                _Color = Color.white;
                break;
            case 1:
                _Color = new Color(46.0f / 255.0f, 217.0f / 255.0f, 94.0f / 255.0f);
                break;
            case 2:
                _Color = new Color(0.0f / 255.0f, 144.0f / 255.0f, 255.0f / 255.0f);
                break;
            case 3:
                _Color = new Color(210.0f / 255.0f, 0.0f / 255.0f, 255.0f / 255.0f);
                break;
            case 4:
                _Color = new Color(255.0f / 255.0f, 130.0f / 255.0f, 0.0f / 255.0f);
                break;
            case 5:
                _Color = new Color(255.0f / 255.0f, 204.0f / 255.0f, 1.0f / 255.0f);
                break;
        }

        return _Color;
    }

    /// <summary>
    /// Grey with all three channels at 164 of 255.
    /// </summary>
    public static Color GetGreyColor()
    {
        return new Color(164.0f / 255.0f, 164.0f / 255.0f, 164.0f / 255.0f);
    }

    /// <summary>
    /// The channels 255, 150, 0 are the hex tag returned by GetDeepYellowStr.
    /// </summary>
    public static Color GetDeepYellow()
    {
        return new Color(255.0f / 255.0f, 150.0f / 255.0f, 0.0f / 255.0f);
    }

    public static string GetDeepYellowStr()
    {
        return "[FF9600]";
    }

    /// <summary>
    /// Prefixes the quality tag to the localized SYSTEM_GET_ITEM text, then string.Format
    /// substitutes equipname for its placeholder. With an unknown quality the tag is empty, so the
    /// plain text is returned.
    /// </summary>
    public static string GetColorByQulity(int quality, string equipname)
    {
        string displayStr = string.Format(GetColorStrByQulity(quality) + ErrorCodes.GetText(ErrorCodes.SYSTEM_GET_ITEM), equipname);
        return displayStr;
    }

    /// <summary>
    /// Same as GetColorByQulity but appends "[-]" after the formatted text.
    /// </summary>
    public static string GetColorByQulityEn(int quality, string equipname)
    {
        string displayStr = string.Format(GetColorStrByQulity(quality) + ErrorCodes.GetText(ErrorCodes.SYSTEM_GET_ITEM) + "[-]", equipname);
        return displayStr;
    }

    /// <summary>
    /// Returns string.Empty for any quality outside 0 to 5, unlike the Color and display helpers,
    /// which fall back to the quality 0 value.
    /// </summary>
    public static string GetColorStrByQulity(int quality)
    {
        string retStr = string.Empty;
        switch (quality)
        {
            case 0:
                retStr = "[ffffff]";
                break;
            case 1:
                retStr = "[2ed95e]";
                break;
            case 2:
                retStr = "[0090ff]";
                break;
            case 3:
                retStr = "[d200ff]";
                break;
            case 4:
                retStr = "[ff8200]";
                break;
            case 5:
                retStr = "[ffcc01]";
                break;
        }

        return retStr;
    }

    /// <summary>
    /// The four star helpers below all fetch GetMiscReference(7) and index its misc_conf by star
    /// count, each reading a different column. This one reads p3; for example, stars 3 in a ten-row
    /// table gives misc_conf[3].p3. A negative value or one at or beyond the row count yields 0.
    /// </summary>
    public static int GetEquipEnchanceAmountCost(int stars)
    {
        MiscReference amt_ref = Global.misc_mgr.GetMiscReference(7);
        if (stars >= amt_ref.misc_conf.Length || stars < 0)
        {
            return 0;
        }

        return amt_ref.misc_conf[stars].p3;
    }

    /// <summary>
    /// Same row lookup as GetEquipEnchanceAmountCost but keyed by equip.stars and reading p2.
    /// </summary>
    public static int GetEquipEnchanceMoneyCost(ClientItem equip)
    {
        MiscReference amt_ref = Global.misc_mgr.GetMiscReference(7);
        if (equip.stars >= amt_ref.misc_conf.Length || equip.stars < 0)
        {
            return 0;
        }

        return amt_ref.misc_conf[equip.stars].p2;
    }

    /// <summary>
    /// Reads p4 as the item reference and p5 as the count. When the star count is out of range both
    /// outs are set to 1 and false is returned, so callers must check the result before using them.
    /// </summary>
    public static bool GetMiscReferenceForEquipLeveUpCost(ClientItem equip, out int itemRefId, out int costCount)
    {
        MiscReference amt_ref = Global.misc_mgr.GetMiscReference(7);
        if (equip.stars >= amt_ref.misc_conf.Length || equip.stars < 0)
        {
            itemRefId = 1;
            costCount = 1;
            return false;
        }

        itemRefId = amt_ref.misc_conf[equip.stars].p4;
        costCount = amt_ref.misc_conf[equip.stars].p5;

        return true;
    }


    /// <summary>
    /// Reads p6; out of range gives 0 and false.
    /// </summary>
    public static bool GetMiscReferenceForEquipLeveUpPer(ClientItem equip, out int perValue)
    {
        MiscReference amt_ref = Global.misc_mgr.GetMiscReference(7);
        if (equip.stars >= amt_ref.misc_conf.Length || equip.stars < 0)
        {
            perValue = 0;
            return false;
        }

        perValue = amt_ref.misc_conf[equip.stars].p6;
        return true;
    }

    /// <summary>
    /// Builds up to two entries. The quality entry is added only when quality is below the table
    /// length. The star entry's count uses integer division: stars 10 gives 300 / 500 = 0, stars 13
    /// gives 507 / 500 = 1 and stars 20 gives 1200 / 500 = 2, so low star counts add an entry with
    /// a count of 0.
    /// </summary>
    public static List<ItemCheck> GetRecastEquipReward(ClientItem item)
    {
        List<ItemCheck> needItem = new List<ItemCheck>();
        EquipRecastGet[] recastByQuality = Global.config.equip_recast_get.GetByQuality;
        if (item.quality < recastByQuality.Length)
        {
            // Fields are assigned one by one without a constructor, which the language allows only
            // because ItemCheck is a value type.
            ItemCheck newItemCheck;
            newItemCheck.itemRef = recastByQuality[item.quality].ItemCostID;
            newItemCheck.itemCnt = recastByQuality[item.quality].ItemCostCount;
            needItem.Add(newItemCheck);
        }
        if (item.stars > 0)
        {
            ItemCheck newItemCheck;
            EquipRecastGet recastByEnchance = Global.config.equip_recast_get.GetByEnchance;
            newItemCheck.itemRef = recastByEnchance.ItemCostID;
            newItemCheck.itemCnt = item.stars * item.stars * 3 / 500;

            needItem.Add(newItemCheck);
        }

        return needItem;
    }

    /// <summary>
    /// Maps 1 to 7 to numeral characters; encode changes only the result for 2. Every other input,
    /// including 0, negatives and values above 7, returns the same text as 1.
    /// </summary>
    public static string IntToChineseParse(int num, bool encode = false)
    {
        switch (num)
        {
            case 1:
                return "一";
            case 2:
                return encode ? "双" : "二";
            case 3:
                return "三";
            case 4:
                return "四";
            case 5:
                return "五";
            case 6:
                return "六";
            case 7:
                return "七";
        }

        return "一";
    }

    /// <summary>
    /// TryParse leaves a field at 0 when its cell is empty or unparsable, and a bool becomes true
    /// only for the exact text "1". Strings are stored as read.
    /// </summary>
    public override void LoadReference(ResourceUtilReader resource_reader)
    {
        // ID is parsed first so that every wrapped exception below can include it.
        short.TryParse(resource_reader.GetValueByCol("ID"), out ID);
        Name = resource_reader.GetValueByCol("Name");
        short.TryParse(resource_reader.GetValueByCol("EditionType"), out EditionType);
        short.TryParse(resource_reader.GetValueByCol("occupation"), out occupation);
        short.TryParse(resource_reader.GetValueByCol("level"), out level);
        short.TryParse(resource_reader.GetValueByCol("MaxUselevel"), out MaxUselevel);
        short.TryParse(resource_reader.GetValueByCol("ItemLevel"), out ItemLevel);
        int.TryParse(resource_reader.GetValueByCol("Count"), out Count);
        CanUse = (resource_reader.GetValueByCol("CanUse") == "1");
        CanNotUseInFight = (resource_reader.GetValueByCol("CanNotUseInFight") == "1");
        OnlySelf = (resource_reader.GetValueByCol("OnlySelf") == "1");
        short.TryParse(resource_reader.GetValueByCol("TargetType"), out TargetType);
        short.TryParse(resource_reader.GetValueByCol("CastTime"), out CastTime);
        short.TryParse(resource_reader.GetValueByCol("Distance"), out Distance);
        NotRemove = (resource_reader.GetValueByCol("NotRemove") == "1");
        short.TryParse(resource_reader.GetValueByCol("NeedNPC"), out NeedNPC);

        // Each list column follows the same pattern: the array type is resolved by name, the cell
        // text is converted and the result is cast. A failure is rethrown with the row's ID
        // prefixed and the original exception text, which ends the load at that column and leaves
        // the later fields at their defaults.
        try
        {
            var UseConditionConfigType = StructListToXML.GetStructListType("ItemUseConditionConfig[]");
            string UseConditionConfigStr = resource_reader.GetValueByCol("UseCondition");
            var UseConditionConfigList = StructListToXML.XMLToArray(UseConditionConfigStr, UseConditionConfigType);
            UseCondition = (ItemUseConditionConfig[])UseConditionConfigList;
        }
        catch (System.Exception e)
        {
            throw new System.Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
        }

        try
        {
            var UseConditionConfigType = StructListToXML.GetStructListType("ItemUseConditionConfig[]");
            string UseConditionConfigStr = resource_reader.GetValueByCol("UseConditionOr");
            var UseConditionConfigList = StructListToXML.XMLToArray(UseConditionConfigStr, UseConditionConfigType);
            UseConditionOr = (ItemUseConditionConfig[])UseConditionConfigList;
        }
        catch (System.Exception e)
        {
            throw new System.Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
        }

        // IK1, IK2, IK3 and Attribute parsed here drive the kind properties and the flag tests
        // above.
        int.TryParse(resource_reader.GetValueByCol("EquipAppearID"), out EquipAppearID);
        short.TryParse(resource_reader.GetValueByCol("Quality"), out Quality);
        short.TryParse(resource_reader.GetValueByCol("IK1"), out IK1);
        short.TryParse(resource_reader.GetValueByCol("IK2"), out IK2);
        short.TryParse(resource_reader.GetValueByCol("IK3"), out IK3);
        int.TryParse(resource_reader.GetValueByCol("Attribute"), out Attribute);
        int.TryParse(resource_reader.GetValueByCol("FitPart"), out FitPart);
        int.TryParse(resource_reader.GetValueByCol("Price"), out Price);
        int.TryParse(resource_reader.GetValueByCol("SellPrice"), out SellPrice);
        int.TryParse(resource_reader.GetValueByCol("EndTime"), out EndTime);
        short.TryParse(resource_reader.GetValueByCol("SuitID"), out SuitID);
        short.TryParse(resource_reader.GetValueByCol("MaxStar"), out MaxStar);
        short.TryParse(resource_reader.GetValueByCol("ConvertEquipId"), out ConvertEquipId);

        try
        {
            var EquipConvertCostConfType = StructListToXML.GetStructListType("EquipConvertCostConf[]");
            string EquipConvertCostConfStr = resource_reader.GetValueByCol("EquipConvertCost");
            var EquipConvertCostConfList = StructListToXML.XMLToArray(EquipConvertCostConfStr, EquipConvertCostConfType);
            EquipConvertCost = (EquipConvertCostConf[])EquipConvertCostConfList;
        }
        catch (System.Exception e)
        {
            throw new System.Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
        }

        int.TryParse(resource_reader.GetValueByCol("EquipConvertMoneyCost"), out EquipConvertMoneyCost);
        int.TryParse(resource_reader.GetValueByCol("EquipConvertPer"), out EquipConvertPer);

        try
        {
            var EquipHoldEffectConfigType = StructListToXML.GetStructListType("EquipHoldEffectConfig[]");
            string EquipHoldEffectConfigStr = resource_reader.GetValueByCol("HoldEffect");
            var EquipHoldEffectConfigList = StructListToXML.XMLToArray(EquipHoldEffectConfigStr, EquipHoldEffectConfigType);
            HoldEffect = (EquipHoldEffectConfig[])EquipHoldEffectConfigList;
        }
        catch (System.Exception e)
        {
            throw new System.Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
        }

        try
        {
            var QualityEffectConfigType = StructListToXML.GetStructListType("QualityEffectConfig[]");
            string QualityEffectConfigStr = resource_reader.GetValueByCol("QualityEffect");
            var QualityEffectConfigList = StructListToXML.XMLToArray(QualityEffectConfigStr, QualityEffectConfigType);
            QualityEffect = (QualityEffectConfig[])QualityEffectConfigList;
        }
        catch (System.Exception e)
        {
            throw new System.Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
        }

        short.TryParse(resource_reader.GetValueByCol("RandomEffectBaseValue"), out RandomEffectBaseValue);

        try
        {
            var FunItemConfType = StructListToXML.GetStructListType("FunItemConf[]");
            string FunItemConfStr = resource_reader.GetValueByCol("ItemFunParam");
            var FunItemConfList = StructListToXML.XMLToArray(FunItemConfStr, FunItemConfType);
            ItemFunParam = (FunItemConf[])FunItemConfList;
        }
        catch (System.Exception e)
        {
            throw new System.Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
        }

        try
        {
            var FunItemConfType = StructListToXML.GetStructListType("FunItemConf[]");
            string FunItemConfStr = resource_reader.GetValueByCol("ItemFunParamRandom");
            var FunItemConfList = StructListToXML.XMLToArray(FunItemConfStr, FunItemConfType);
            ItemFunParamRandom = (FunItemConf[])FunItemConfList;
        }
        catch (System.Exception e)
        {
            throw new System.Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
        }

        try
        {
            var DropTableConfigType = StructListToXML.GetStructListType("DropTableConfig[]");
            string DropTableConfigStr = resource_reader.GetValueByCol("DropItem");
            var DropTableConfigList = StructListToXML.XMLToArray(DropTableConfigStr, DropTableConfigType);
            DropItem = (DropTableConfig[])DropTableConfigList;
        }
        catch (System.Exception e)
        {
            throw new System.Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
        }

        try
        {
            var UseCountRewardConfType = StructListToXML.GetStructListType("UseCountRewardConf[]");
            string UseCountRewardConfStr = resource_reader.GetValueByCol("UseCountReward");
            var UseCountRewardConfList = StructListToXML.XMLToArray(UseCountRewardConfStr, UseCountRewardConfType);
            UseCountReward = (UseCountRewardConf[])UseCountRewardConfList;
        }
        catch (System.Exception e)
        {
            throw new System.Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
        }

        // Text columns are copied directly with no trimming or parsing.
        Icon = resource_reader.GetValueByCol("Icon");
        IconFile = resource_reader.GetValueByCol("IconFile");
        Resource = resource_reader.GetValueByCol("Resource");
        FemaleResource = resource_reader.GetValueByCol("FemaleResource");
        Comment = resource_reader.GetValueByCol("Comment");
        ItemComment = resource_reader.GetValueByCol("ItemComment");
    }
}
