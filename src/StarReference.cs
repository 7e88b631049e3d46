/// <summary>
/// One row of the star soul table (res/resource/Star.txt), ids 1 to 5: the player level needed and
/// the config of each star level.
/// </summary>
public class StarReference : PropDefine
{
    [Editor("ID,40")] public int ID;
    [Editor("名字,80")] public string Name;
    [Editor("版本类型,60", "EditionType")] public short EditionType;
    [Editor("等级限制,60")] public int LevelLimit;
    [Editor("星魂配置,150")] public StarSoulConfig[] StarSoul;
}
