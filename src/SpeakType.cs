/// <summary>
/// Chat channel of a message as ChatMiddle formats it; the values are the channel numbers of
/// Chat (private 0, world 1, team 2, guild 3, camp 4, system 5).
/// </summary>
public enum SpeakType
{
	SPEAK_PRIVATE = 0,
	SPEAK_WORLD = 1,
	SPEAK_TEAM = 2,
	SPEAK_NATION = 3,
	SPEAK_CAMP = 4,
	SPEAK_SYSTEM = 5,
}
