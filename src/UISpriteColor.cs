using UnityEngine;

/// <summary>
/// Named tints for sprites and labels.
/// </summary>
public static class UISpriteColor
{
    public static readonly Color Yellow = new Color(1f, 0.8f, 0f);
}
