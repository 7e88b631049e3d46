/// <summary>
/// One row of the map placement table (res/resource/MapObjectConfig.txt): a role (isRole) or a map
/// object placed on a map at position "x,y,z"; itemID is the item it gives, if any.
/// </summary>
public class MapObjectConfigReference : PropDefine
{
    [Editor("ID,40")] public int ID;
    [Editor("版本类型,60", "EditionType")] public short EditionType;
    [Editor("地图,60", "Map")] public int map;
    [Editor("引用ID,60")] public int refid;
    [Editor("坐标,100")] public string position;
    [Editor("角色,40")] public bool isRole;
    [Editor("有效,40")] public bool available;
    [Editor("物品,60", "Item")] public int itemID;
}
