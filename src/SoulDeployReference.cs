/// <summary>
/// One row of the soul formation table (res/resource/SoulDeploy.txt): one level of one formation
/// position, with the player level that opens it, its money cost, the spirit for the next level and
/// the percent of the soul's stats it adds.
/// </summary>
public class SoulDeployReference : PropDefine
{
    [Editor("ID,40")] public int ID;
    [Editor("版本类型,60", "EditionType")] public short EditionType;
    [Editor("阵位,40")] public int DeployPos;
    [Editor("等级,40")] public short Level;
    [Editor("开启等级,60")] public int OpenLevel;
    [Editor("消耗铜钱,60")] public int CostMoney;
    [Editor("升级灵力,60")] public int NextLevelSpirit;
    [Editor("属性加成,60")] public int PropAddRate;
}
