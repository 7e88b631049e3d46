using System;

/// <summary>
/// Display text of an enum value (read through EnumDescribe).
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class DescribeAttribute : Attribute
{
    public string Name;

    public DescribeAttribute(string name)
    {
        Name = name;
    }
}
