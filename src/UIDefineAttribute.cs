/*
 * Field attribute that carries a name, a comment and two integers, ZAxis and Depth, all set once
 * through the constructor and held in public fields.
 */
using System;
using UnityEngine;

/// <summary>
/// 统一定义需要在UIManager中统一处理UI的属性
/// </summary>

#region 窗口定义

[AttributeUsage(AttributeTargets.Field)]
public class UIDefineAttribute : Attribute
{

    public UIDefineAttribute(string name, string comment, int z, int depth)
    {
        Name = name;
        Comment = comment;
        ZAxis = z;
        Depth = depth;
    }

    public string Name;

    public string Comment;

    public int ZAxis;

    public int Depth;
}

#endregion
