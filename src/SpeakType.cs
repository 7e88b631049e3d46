/// <summary>
/// Chat channel of a message as ChatMiddle formats it; the values are the channel numbers of
/// Chat (ChatChannelType).
/// </summary>
public enum SpeakType
{
	SPEAK_PRIVATE = ChatChannelType.CHAT_PRIVATE,
	SPEAK_WORLD = ChatChannelType.CHAT_WORLD,
	SPEAK_TEAM = ChatChannelType.CHAT_TEAM,
	SPEAK_NATION = ChatChannelType.CHAT_GROUP,
	SPEAK_CAMP = ChatChannelType.CHAT_CAMP,
	SPEAK_SYSTEM = ChatChannelType.CHAT_CLIENTSYSTEM,
}
