/// <summary>
/// Names the icons and tabs use for the unlocks above (no attribute, so the static constructor
/// does not count them twice).
/// </summary>
public partial class FuncOpenDefine
{
	public const int MoneyTreeIcon = MianFace_MoneyTree;
	public const int OnlineAwardIcon = MianFace_OnlineAward;

	public static class FuncId
	{
		public const int SoulUp = Tab_SoulUp;
		public const int SoulDeploy = Tab_SoulDeploy_QL;
	}
}
