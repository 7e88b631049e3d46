/// <summary>
/// One row of the buff table (res/resource/Buff.txt): whether the effect is a buff (else a debuff),
/// whether a new one replaces the old, and its icon.
/// </summary>
public class BuffReference : PropDefine
{
    [Editor("ID,40")] public int ID;
    [Editor("名字,80")] public string Name;
    [Editor("版本类型,60", "EditionType")] public short EditionType;
    [Editor("增益,40")] public bool IsBuff;
    [Editor("可覆盖,40")] public bool CanOverride;
    [Editor("图标路径,150")] public string IconFile;
}
