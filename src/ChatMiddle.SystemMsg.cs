public static partial class ChatMiddle
{
    /// <summary>
    /// Channel of client system lines, which have no sender to check against the blacklist.
    /// </summary>
    public static readonly int SYSTEM_MSG = ChatChannelType.CHAT_CLIENTSYSTEM;
}
