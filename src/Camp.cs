/// <summary>
/// Camp value of a player that has not chosen a country yet (MainPlayer.Camp; ChooseCamp waits for
/// the player to leave it).
/// </summary>
public static class Camp
{
	public const int CAMP_NONE = 100;
}
