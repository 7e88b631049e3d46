/// <summary>
/// Importance of a floating prompt, passed as its speed: important prompts rise slower and stay
/// readable longer than the default 40.
/// </summary>
public static class MessageType
{
    public const int NORMAL = 40;
    public const int IMPORTANT = 20;
}

/// <summary>
/// Kind of a skill-bar shortcut (high 16 bits of a stored shortcut).
/// </summary>
public static class ShortCutType
{
    public const int None = 0;
    public const int Skill = 1;
    public const int Item = 2;
}

/// <summary>
/// Base properties the soul formation panel watches: what an upgrade costs.
/// </summary>
public enum StateType
{
    Gold = PropertyType.MONEY,
    Charm = PropertyType.REPUTATION,
}

/// <summary>
/// Part of a role an action effect is attached to.
/// </summary>
public enum EventPart
{
    Nothing = 0,
    A,
    Event_Part_End,
}
