/*
 * Holds one row of miscellaneous configuration, whose misc_conf list is filled by LoadReference
 * through StructListToXML. The two static lookups read Global.config and pick a cost table by a
 * slot or position number, then index it by quality or level. They return null when the table is
 * missing or the index is out of range.
 */
using System;

public class MiscReference : PropDefine
{
    [Editor("ID,80")]
    public short ID;
    [Editor("名称,100")]
    public string Name;
    [Editor("版本,40")]
    public short Version;
    [Editor("版本类型,60", "EditionType")]
    public short EditionType;
    [Editor("注释,100")]
    public string Comment;
    [Editor("类型,160", "MiscConfType")]
    public short Type;
    [Editor("对象数据,200")]
    public string object_json;
    [Editor("配置信息,800")]
    public MiscConfig[] misc_conf;

    /// <summary>
    /// One static instance shared by every MiscReference.
    /// </summary>
    public static MiscConfig INVLID_CONFIG = new MiscConfig();

    /// <summary>
    /// equipType 0 to 9 each select one equip_quality array; any other value returns null. Quality
    /// then indexes that array and must be from 0 to its length minus one; otherwise the result is
    /// null. For example, equipType 6 with quality 2 returns temp.Ring[2] when Ring has at least
    /// three entries.
    /// </summary>
    public static EquipQualityLevelUpCost GetMiscReferenceForQualityLeveUpCost(int equipType, short quality)
    {
        EquipQualityLevelUpCost qualityCost = null;
        EquipQualityLevelUpCost[] allCost = null;
        EquipQualityLevelUpCostConfig temp = Global.config.equip_quality;
        switch (equipType)
        {
            case 0:
                allCost = temp.Head;
                break;
            case 1:
                allCost = temp.Neck;
                break;
            case 2:
                allCost = temp.Shoulder;
                break;
            case 6:
                allCost = temp.Ring;
                break;
            case 8:
                allCost = temp.Decor;
                break;
            case 4:
                allCost = temp.Belt;
                break;
            case 5:
                allCost = temp.Forearm;
                break;
            case 3:
                allCost = temp.Body;
                break;
            case 7:
                allCost = temp.Crus;
                break;
            case 9:
                allCost = temp.Weapon;
                break;
        }

        if (allCost == null)
        {
            return null;
        }

        if (quality < allCost.Length && quality >= 0)
        {
            qualityCost = allCost[quality];
        }

        return qualityCost;
    }

    /// <summary>
    /// Returns null when star_soul_cost is absent, when starPos is not 1 to 5, when the selected
    /// array is null, or when level is outside its bounds. Level 0 returns the first entry.
    /// </summary>
    public static StarSoulCost GetStarSoulCost(int starPos, int level)
    {
        if (Global.config.star_soul_cost == null)
        {
            return null;
        }
        StarSoulCost starSoulCost = null;
        StarSoulCost[] allCost = null;
        switch (starPos)
        {
            case 1:
                allCost = Global.config.star_soul_cost.tanlang;
                break;
            case 2:
                allCost = Global.config.star_soul_cost.pojun;
                break;
            case 3:
                allCost = Global.config.star_soul_cost.jidu;
                break;
            case 4:
                allCost = Global.config.star_soul_cost.qisha;
                break;
            case 5:
                allCost = Global.config.star_soul_cost.luohou;
                break;
        }
        if (allCost == null)
        {
            return null;
        }
        if (level < allCost.Length && level >= 0)
        {
            starSoulCost = allCost[level];
        }

        return starSoulCost;
    }

    /// <summary>
    /// ID is parsed first so that a misc_conf parse failure can report it, and unparsable numbers
    /// stay 0.
    /// </summary>
    public override void LoadReference(ResourceUtilReader resource_reader)
    {
        short.TryParse(resource_reader.GetValueByCol("ID"), out ID);
        Name = resource_reader.GetValueByCol("Name");
        short.TryParse(resource_reader.GetValueByCol("EditionType"), out EditionType);
        Comment = resource_reader.GetValueByCol("Comment");
        short.TryParse(resource_reader.GetValueByCol("Type"), out Type);
        object_json = resource_reader.GetValueByCol("object_json");

        // The cell is converted to a MiscConfig array. Any exception is rethrown with the row ID
        // prefixed, and misc_conf is then left unassigned.
        try
        {
            var MiscConfigType = StructListToXML.GetStructListType("MiscConfig[]");
            string MiscConfigStr = resource_reader.GetValueByCol("misc_conf");
            var MiscConfigList = StructListToXML.XMLToArray(MiscConfigStr, MiscConfigType);
            misc_conf = (MiscConfig[])MiscConfigList;
        }
        catch (System.Exception e)
        {
            throw new System.Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
        }
    }
}
