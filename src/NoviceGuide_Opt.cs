/// <summary>
/// Guide steps of the equipment window (the step numbers NoviceGuideUI.SetNoviceAction records):
/// NOVICETYPE6 strengthen, NOVICETYPE30 forge, NOVICETYPE28 advance, NOVICETYPE37 refine; NONE ends
/// the guide.
/// </summary>
public static class NoviceGuide_Opt
{
	public const int NONE = -1;
	public const int NOVICETYPE6 = 8;
	public const int NOVICETYPE30 = 11;
	public const int NOVICETYPE28 = 13;
	public const int NOVICETYPE37 = 22;
}

/// <summary>
/// Guide steps checked by the forge and refine windows.
/// </summary>
public static class NoviceActionRef
{
	public const int EQUIP_FORGE = 11;
	public const int RANDOM_EQUIP = 22;
}

/// <summary>
/// Guide step checked by the strengthen window.
/// </summary>
public static class NoviceGuideActionItem
{
	public const int SHAOBING = 8;
}
