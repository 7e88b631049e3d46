// 物品拾取模式
public class PickupItemMode
{
    [EditorEnum("队伍分配")]
    public const int ROLL = 0;
    [EditorEnum("自由拾取")]
    public const int COMMON = 1;
}

// 使用物品类型
public class CastType
{
    /// <summary>
    /// NONE is 0xFF, 255, set apart from the real cast kinds 0 to 3, so a zero value means SKILL,
    /// not no cast.
    /// </summary>
    [EditorEnum("无")]
    public const int NONE = 0xFF;                   // 无
    [EditorEnum("技能")]
    public const int SKILL = 0x00;                  // 技能
    [EditorEnum("道具")]
    public const int ITEM = 0x01;                   // 道具
    [EditorEnum("打开")]
    public const int OPEN = 0x02;                   // 打开
    [EditorEnum("脱离卡死")]
    public const int BREAK = 0x03;                  // 脱离卡死
}

// 版本类型
public class EditionType
{
    /// <summary>
    /// Only COMMON and CHINA carry editor labels; ALL, 99, is a plain code outside that pair.
    /// </summary>
    [EditorEnum("通用")]
    public const int COMMON = 0; //通用版本
    [EditorEnum("样例渠道")]
    public const int CHINA = 1;

    // 所有版本
    public const int ALL = 99;
}
