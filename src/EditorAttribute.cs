using System;

/// <summary>
/// Column metadata of a table row field for the table editor: a caption (a '|' groups columns under
/// a heading), a column width and, for coded values, the name of the type listing the codes.
/// Written as "caption,width" or as caption and width apart.
/// </summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
public class EditorAttribute : Attribute
{
    public string Caption;
    public int Width;
    public string EnumType;

    public EditorAttribute(string captionAndWidth)
        : this(captionAndWidth, null)
    {
    }

    public EditorAttribute(string captionAndWidth, string enumType)
    {
        int comma = captionAndWidth.LastIndexOf(',');
        int width;
        if (comma >= 0 && int.TryParse(captionAndWidth.Substring(comma + 1).Trim(), out width))
        {
            Caption = captionAndWidth.Substring(0, comma);
            Width = width;
        }
        else
        {
            Caption = captionAndWidth;
        }
        EnumType = enumType;
    }

    public EditorAttribute(string caption, int width, string enumType = null)
    {
        Caption = caption;
        Width = width;
        EnumType = enumType;
    }
}
