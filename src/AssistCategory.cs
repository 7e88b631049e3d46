/*
 * Numbers five help categories 0 to 4, each carrying an EditorEnum label that an editor can show.
 */
using UnityEngine;

public class AssistCategory
{
    [EditorEnum("我要经验")]
    public const int LEVELUP = 0;
    [EditorEnum("我要铜钱")]
    public const int MONEY = 1;
    [EditorEnum("我要荣誉")]
    public const int HONOUR = 2;
    [EditorEnum("我要变强")]
    public const int STRONGER = 3;
    [EditorEnum("我要材料")]
    public const int MATERIL = 4;
}
