/// <summary>
/// One help tip of the help-tip configuration: the words it points at, where it sits and its
/// text lines with their fonts and colours.
/// </summary>
public class TipInfo
{
    public string keyword;
    public string targetkeyword;
    public byte pos;
    public short offsetX;
    public short offsetY;
    public int offsetX2;
    public int offsetY2;
    public string[] content;
    public string[] font;
    public string[] color;
}

/// <summary>
/// Kind of a help tip.
/// </summary>
public enum TipsType
{
    Normal = 0,
}
