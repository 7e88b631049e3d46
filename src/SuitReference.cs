/// <summary>
/// One row of the equipment set table (res/resource/Suit.txt); its id is the items' SuitID.
/// SuitEffect lists the effect given at each count of worn pieces.
/// </summary>
public class SuitReference : PropDefine
{
    [Editor("ID,40")] public int ID;
    [Editor("名字,80")] public string Name;
    [Editor("版本类型,60", "EditionType")] public short EditionType;
    [Editor("套装效果,150")] public SuitEffectConfig[] SuitEffect;
}
