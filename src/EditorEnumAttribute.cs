/*
 * An attribute that tags a constant field with an editor name, an optional display string and an
 * optional id. The three shorter constructors all forward to the full one, which sets id to -1 and
 * display to string.Empty when they are omitted.
 */
using UnityEngine;

[System.AttributeUsage(System.AttributeTargets.Field)]
public class EditorEnumAttribute : System.Attribute
{
    int id;
    string name;
    string display;

    public EditorEnumAttribute(string name)
        : this(-1, name, string.Empty)
    {
    }

    public EditorEnumAttribute(int id, string name)
        : this(id, name, string.Empty)
    {
    }

    public EditorEnumAttribute(string name, string display)
        : this(-1, name, display)
    {
    }

    public EditorEnumAttribute(int id, string name, string display)
    {
        this.id = id;
        this.name = name;
        this.display = display;
    }

    public string Name
    {
        get { return name; }
    }

    /// <summary>
    /// Returns the same name field as Name.
    /// </summary>
    public string Comment
    {
        get { return name; }
    }

    public string Display
    {
        get { return display; }
    }

    public int ID
    {
        get { return id; }
    }
}
