/// <summary>
/// Channel numbers of Chat's per-channel queues (Chat.ChatLimit order) and of the chat message.
/// CHAT_PROMPT is shown only and never stored, so it lies past Chat.MAX_CHANNEL.
/// </summary>
public static class ChatChannelType
{
	public const int CHAT_PRIVATE = 0;
	public const int CHAT_WORLD = 1;
	public const int CHAT_TEAM = 2;
	public const int CHAT_GROUP = 3;
	public const int CHAT_CAMP = 4;
	public const int CHAT_CLIENTSYSTEM = 5;
	public const int CHAT_PROMPT = 6;
}
