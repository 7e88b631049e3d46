/// <summary>
/// Result of a battlefield (online arena) round as World's DungeonResult sends it
/// (ActivityData.mResultType): 1 win, 2 loss, 3 draw.
/// </summary>
public enum eBattleFieldResult
{
	eBattleFieldWin = 1,
	eBattleFieldFail = 2,
	eBattleFieldDraw = 3,
}
