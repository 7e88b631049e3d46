// 主动技能类型
public class ActionTypes
{
    /// <summary>
    /// Values start at 1, so 0 matches no action type.
    /// </summary>
    [EditorEnum("主动")]
    public const int ACTIVE = 1; // 主动
    [EditorEnum("被动")]
    public const int PASSIVITY = 2; // 被动
}
