/// <summary>
/// Camp (country) names: camps 0, 1 and 2 are Shu, Wei and Wu (ErrorCodes.CAMP_SHU onwards), 100 is
/// none. In the warlords map the temporary camps start at Warlords_CampStart (Dongzhuo, then the
/// lords, the order of ErrorCodes.WARLORD_DONGZHUO).
/// </summary>
public static class CampType
{
	public const int Warlords_CampStart = 0;

	/// <summary>
	/// Empty for no camp or an unknown one.
	/// </summary>
	public static string GetCampName(int camp)
	{
		if (camp < 0 || camp > 2)
			return string.Empty;
		return ErrorCodes.GetText(ErrorCodes.CAMP_SHU + camp);
	}

	/// <summary>
	/// The camp name in brackets, green for the main player's own camp and red for an enemy camp.
	/// </summary>
	public static string GetSpecielCampColorName(int camp)
	{
		string name = GetCampName(camp);
		if (name.Length == 0)
			return string.Empty;
		bool own = MainPlayer.Instance != null && MainPlayer.Instance.Camp == camp;
		return string.Format("{0}[{1}][-]", own ? "[00ff00]" : "[ff0000]", name);
	}
}
