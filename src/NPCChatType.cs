/// <summary>
/// The NPC functions (NPCChatConfig.chat_proc_id, the 对话功能 column of a role's npc_chat): what the
/// client opens when the server answers a chat with an NPC's function (NPCChat.ChatMsg.func_id).
/// Teleport and TeleportCamp are carried out by the server.
/// </summary>
public enum NPCChatType
{
    StoreHouse = 1,
    ChooseCamp = 2,
    StoryDungeon = 3,
    Teleport = 4,
    TeleportCamp = 5,
    OnlineHook = 6,
    EmperorTask = 7,
    GroupTask = 8,
}
