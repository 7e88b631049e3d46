using System.Collections.Generic;
using UnityEngine;

public partial class UISort
{
    public enum Style
    {
        Horizontal,
        Vertical,
    }

    /// <summary>
    /// One row (Horizontal, spaced by hSpace) or one column (Vertical, spaced by vSpace).
    /// </summary>
    public static void Sort(List<Transform> list, Style style, Vector3 startPos, float hSpace, float vSpace)
    {
        if (style == Style.Horizontal)
            SortHorizontal(list, startPos, hSpace);
        else
            SortVertical(list, startPos, vSpace);
    }
}
