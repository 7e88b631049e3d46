/// <summary>
/// Buff timing codes 0 to 3 carry editor labels; INVALID_TICK, -2, has none and lies outside that
/// range.
/// </summary>
public class BuffProcessType
{
    public const int INVALID_TICK = -2;
    [EditorEnum("一直作用")]
    public const int HOLD = 0;          //一直作用
    [EditorEnum("定时生效")]
    public const int TICK = 1;          //定时生效
    [EditorEnum("使用技能时")]
    public const int USE_SKILL = 2;     //使用技能时增加
    [EditorEnum("被伤害时")]
    public const int BE_DAMAGE = 3;     //被伤害时增加
}
