/// <summary>
/// Holds an award record: a function ID, a Min to Max condition range and two integer parameters.
/// Cases 1 to 4 label p1 and p2 through KeyDefAttribute. AddItem and AddItemOr share the same
/// item-and-count layout, while AutoTask and AddItemOrSetting name p1 only.
/// </summary>
public struct AwardCfg
{
    [FieldDefAttribute("奖励功能ID", 100, "AwardFunType", true, true)]
    public short FuncID;
    [FieldDefAttribute("条件最小值", 100)]
    public int Min;
    [FieldDefAttribute("条件最大值", 100)]
    public int Max;
    [FieldDefAttribute("参数1", 100)]
    public int p1;
    [FieldDefAttribute("参数2", 100)]
    public int p2;

    [KeyDefAttribute("p1", "道具", "Item")]
    [KeyDefAttribute("p2", "数量", "int")]
    static public int AddItem = 1;

    [KeyDefAttribute("p1", "任务", "Quest")]
    static public int AutoTask = 2;

    [KeyDefAttribute("p1", "道具(随机)", "Item")]
    [KeyDefAttribute("p2", "数量", "int")]
    static public int AddItemOr = 3;

    [KeyDefAttribute("p1", "随机个数", "int")]
    static public int AddItemOrSetting = 4;
}
