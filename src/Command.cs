/// <summary>
/// Protocol ids of the envelopes, one id per envelope class and used both ways (the id of the
/// packet header). The code names 1, 8 (the World requests), 10-54, 201 and 203; the ids of the
/// envelopes it does not name are the ones ProtoPool lists for them.
/// </summary>
public enum Command
{
    Login = 1,
    World = 8,
    StoreHouse = 10,
    Store = 12,
    Team = 14,
    Equip = 15,
    NPCChat = 16,
    GroupSync = 19,
    Misc = 21,
    Stars = 23,
    Product = 24,
    Item = 33,
    Relation = 34,
    Mail = 36,
    OfflineExp = 41,
    Country = 44,
    Activity = 48,
    Group = 51,
    SkyBook = 52,
    Horse = 54,
    PlayerChat = 60,
    TeamDungeon = 61,
    DungeonRoomList = 62,
    GameMessage = 63,
    Quest = 64,
    Skill = 65,
    Vip = 66,
    Treasury = 67,
    Move = 68,
    Dungeon = 69,
    Log = 70,
    Sync = 71,
    SyncEvent = 72,
    DBPlayer = 201,
    DBPlayerList = 203,
}

/// <summary>
/// Sub ids of the World envelope: each is the number of the part it selects (Proto.World's
/// constants).
/// </summary>
public enum WorldCommand
{
    ADD_DONE = Proto.World.add_done,
    SHOW_PLAYER = Proto.World.show_player,
    MAP_STATE = Proto.World.map_state,
    DUNGEON_FAILED = Proto.World.dungeon_failed,
    DUNGEON_FINISHED = Proto.World.dungeon_finished,
    EXIT_DUNGEON = Proto.World.exit_dungeon,
    DUNGEON_RESULT = Proto.World.dungeon_result,
    DUNGEON_TURN_CARD = Proto.World.dungeon_turn_card,
    TURN_CARD_RESULT = Proto.World.turn_card_result,
    OPEN_REWARD_BOX = Proto.World.open_reward_box,
    REWARD_BOX_RESULT = Proto.World.reward_box_result,
    BATTLEFIELD_BEGIN = 13,
    OnMonsterListing = Proto.World.monster_listing,
    OnStartArenaCount = Proto.World.start_arena,
}

/// <summary>
/// Novice-guide action ids raised by main-face buttons (NoviceGuideUI.IsDoNoviceGuideAction).
/// </summary>
public static class CommandId
{
    public const int OPEN_Shop = 17;
}

/// <summary>
/// Result codes of server commands carried in chat system messages.
/// </summary>
public static class CMD
{
    public static class CODE
    {
        public const int E_NODE_OK = 0;
    }
}
