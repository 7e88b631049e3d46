using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Display text of an enum value, read once per enum type from the [Describe] attribute of its
/// members (or [EditorEnum], [Description]; the member name when none is present).
/// </summary>
public static class EnumDescribe<T>
{
    public class Describe
    {
        public T Value;
        public string Name;
    }

    private static readonly Dictionary<T, Describe> map_ = new Dictionary<T, Describe>();

    static EnumDescribe()
    {
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            Describe d = new Describe();
            d.Value = (T)f.GetValue(null);
            DescribeAttribute de = Attribute.GetCustomAttribute(f, typeof(DescribeAttribute)) as DescribeAttribute;
            EditorEnumAttribute ee = Attribute.GetCustomAttribute(f, typeof(EditorEnumAttribute)) as EditorEnumAttribute;
            System.ComponentModel.DescriptionAttribute da = Attribute.GetCustomAttribute(f, typeof(System.ComponentModel.DescriptionAttribute)) as System.ComponentModel.DescriptionAttribute;
            d.Name = de != null ? de.Name : ee != null ? ee.Name : da != null ? da.Description : f.Name;
            if (!map_.ContainsKey(d.Value))
                map_.Add(d.Value, d);
        }
    }

    /// <summary>
    /// Null for a value the enum does not declare.
    /// </summary>
    public static Describe Get(T value)
    {
        Describe d;
        map_.TryGetValue(value, out d);
        return d;
    }
}
