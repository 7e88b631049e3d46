/// <summary>
/// One row of the compound table (res/resource/Product.txt): the item it makes.
/// </summary>
public class ProductReference : PropDefine
{
    [Editor("ID,40")] public int ID;
    [Editor("名字,80")] public string Name;
    [Editor("版本类型,60", "EditionType")] public short EditionType;
    [Editor("产出物品,60", "Item")] public int itemID;
}
