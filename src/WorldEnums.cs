using System.Collections.Generic;

/// <summary>Eight compass directions from the player to a target (treasure finder).</summary>
public enum DirectOfRoleType
{
    North,
    NorthEast,
    East,
    SouthEast,
    South,
    SouthWest,
    West,
    NorthWest,
}

/// <summary>
/// Masks over the GameMutex bits of ClientRole.MutexState that forbid one kind of action each
/// (MainPlayer.CanActionNow_*).
/// </summary>
public enum MutexState_Mask
{
    Dizzy = GameMutex.SKILL,
    Tame = GameMutex.EQUIP,
    Silence = GameMutex.STALL,
    WuXin = GameMutex.P2P_TRADE,
    Stiff = GameMutex.ITEM_MISC,
    Punishment = GameMutex.MOVE,
    PracticeMode = GameMutex.QUEST,
    QuestChat = GameMutex.MAIL,
    Choping = GameMutex.NPCCHAT,
    InPackage = GameMutex.DUNGEON_TEAM,
    KickBall = GameMutex.IB,
    All = 0x7FFFFFFF,
}

/// <summary>What the motion animator is playing.</summary>
public enum RoleAniState
{
    Stand,
    Move,
    Motion,
    Dead,
}

/// <summary>The three occupations under their names (values of RoleOccupation).</summary>
public enum RoleOccupationType
{
    HaoJie = RoleOccupation.WARRIOR,
    YueLing = RoleOccupation.MAGE,
    TianJi = RoleOccupation.WARLOCK,
}

/// <summary>Monster ranks of RoleReference.monster_type.</summary>
public static class MonsterType
{
    public const int NORMAL = 0;
    public const int ELITE = 1;
    public const int BOSS = 2;

    public static bool IsBoss(int type) { return type == BOSS; }
    public static bool IsElite(int type) { return type == ELITE; }
}

/// <summary>Map kinds of MapReference.Type.</summary>
public enum MapFileTypes
{
    [EditorEnum("主城")] SAFE = 0,
    [EditorEnum("新手城")] SAFE_BORN = 1,
    [EditorEnum("野外")] FIELD = 2,
    [EditorEnum("副本")] PVE = 3,
    [EditorEnum("竞技场")] ARENA = 4,
    [EditorEnum("战场")] BATTLEFIELD = 5,
}

public static class MapType
{
    static readonly Dictionary<int, string> names_ = new Dictionary<int, string>();

    static MapType()
    {
        HelperDisplay.GetNameFromEditorEnum(typeof(MapFileTypes), names_);
    }

    public static string GetMapTypeName(int type)
    {
        string name;
        return names_.TryGetValue(type, out name) ? name : string.Empty;
    }
}

/// <summary>Skill trigger types of SkillReference.TriggerType (ActionTypes' numbers).</summary>
public enum ESkillTriggerType
{
    Initiative = ActionTypes.ACTIVE,
    Passive = ActionTypes.PASSIVITY,
}
