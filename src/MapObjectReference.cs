/*
 * Holds one row of map object configuration. LoadReference fills the fields from a
 * ResourceUtilReader row: numbers are parsed with TryParse, and the Data column is converted to a
 * DropTableConfig array through StructListToXML. After loading, WillFallItem reports whether the
 * object both has drop data and an EF1 value that uses it.
 */
using System;
using UnityEngine;

public class MapObjectReference : PropDefine
{
    [Editor("ID,40")]
    public short ID;
    [Editor("名字,160")]
    public string Name;
    [Editor("版本,40")]
    public short Version;
    [Editor("版本类型,60", "EditionType")]
    public short EditionType;
    [Editor("外观ID,60")]
    public int Apprid;
    [Editor("刷新时间(秒),60")]
    public short RefreshSec;
    [Editor("触发条件,80", "TriggeType")]
    public short Trigge;
    [Editor("打开时间(毫秒),60")]
    public int OpenTime;
    [Editor("打开次数(0为无限),60")]
    public short CollectCount;
    [Editor("打开条件|所需物品,90", "Item")]
    public short NeedItemRef;
    [Editor("打开条件|所需物品是否删除,90")]
    public bool NeedItemRemove;
    [Editor("打开条件|角色等级,60")]
    public short RoleLevel;
    [Editor("打开条件|灰色等级,100")]
    public short GrayLevel;
    [Editor("打开条件|绿色等级,100")]
    public short GreenLevel;
    [Editor("打开条件|黄色等级,100")]
    public short YellowLevel;
    [Editor("效果|效果,80", "MapObjectEffectType")]
    public short EF1;
    [Editor("效果|扩展掉落,60")]
    public DropTableConfig[] Data;
    [Editor("半径,40")]
    public int radius;
    [Editor("P1,40")]
    public int P1;
    [Editor("P2,40")]
    public int P2;
    [Editor("P3,40")]
    public int P3;
    [Editor("P4,40")]
    public int P4;
    [Editor("P5,40")]
    public int P5;
    [Editor("注释,130")]
    public string Comment;

    /// <summary>
    /// True only when Data is non-null and EF1 is 1 or 3. An empty Data array still counts, so
    /// callers iterating it may find no entries.
    /// </summary>
    public bool WillFallItem
    {
        get
        {
            return Data != null && (EF1 == 1 || EF1 == 3);
        }
    }

    /// <summary>
    /// Unparsable numeric cells leave fields at 0, and NeedItemRemove is true only for the exact
    /// text "1". ID is read first so that a Data parse failure can report which row failed.
    /// </summary>
    public override void LoadReference(ResourceUtilReader resource_reader)
    {
        short.TryParse(resource_reader.GetValueByCol("ID"), out ID);
        Name = resource_reader.GetValueByCol("Name");
        short.TryParse(resource_reader.GetValueByCol("EditionType"), out EditionType);
        int.TryParse(resource_reader.GetValueByCol("Apprid"), out Apprid);
        short.TryParse(resource_reader.GetValueByCol("RefreshSec"), out RefreshSec);
        short.TryParse(resource_reader.GetValueByCol("Trigge"), out Trigge);
        int.TryParse(resource_reader.GetValueByCol("OpenTime"), out OpenTime);
        short.TryParse(resource_reader.GetValueByCol("CollectCount"), out CollectCount);
        short.TryParse(resource_reader.GetValueByCol("NeedItemRef"), out NeedItemRef);
        NeedItemRemove = (resource_reader.GetValueByCol("NeedItemRemove") == "1");
        short.TryParse(resource_reader.GetValueByCol("RoleLevel"), out RoleLevel);
        short.TryParse(resource_reader.GetValueByCol("GrayLevel"), out GrayLevel);
        short.TryParse(resource_reader.GetValueByCol("GreenLevel"), out GreenLevel);
        short.TryParse(resource_reader.GetValueByCol("YellowLevel"), out YellowLevel);
        short.TryParse(resource_reader.GetValueByCol("EF1"), out EF1);

        // A conversion failure is rethrown with the row ID and the original exception text, and
        // the fields after Data are then left unread.
        try
        {
            var DropTableConfigType = StructListToXML.GetStructListType("DropTableConfig[]");
            string DropTableConfigStr = resource_reader.GetValueByCol("Data");
            var DropTableConfigList = StructListToXML.XMLToArray(DropTableConfigStr, DropTableConfigType);
            Data = (DropTableConfig[])DropTableConfigList;
        }
        catch (System.Exception e)
        {
            throw new System.Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
        }

        int.TryParse(resource_reader.GetValueByCol("radius"), out radius);
        int.TryParse(resource_reader.GetValueByCol("P1"), out P1);
        int.TryParse(resource_reader.GetValueByCol("P2"), out P2);
        int.TryParse(resource_reader.GetValueByCol("P3"), out P3);
        int.TryParse(resource_reader.GetValueByCol("P4"), out P4);
        int.TryParse(resource_reader.GetValueByCol("P5"), out P5);
        Comment = resource_reader.GetValueByCol("Comment");
    }
}
