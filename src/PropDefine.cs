using System;
using System.Reflection;

/// <summary>
/// Base of every table row. The default LoadReference fills each public instance field from the
/// column of the same name: numbers through TryParse (a bad cell gives 0), booleans true only for
/// "1", strings as read, and struct arrays from the XML cell format of StructListToXML (an empty
/// cell gives null). A bad XML cell is thrown again with the row ID in front, as the hand-written
/// rows do, which stops the whole table. Rows with their own LoadReference override it.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)] // as its rows SkillReference and SoulReference are
public class PropDefine
{
    /// <summary>
    /// Item category; 0 for rows whose table has no such column.
    /// </summary>
    public int category;

    /// <summary>
    /// Skill trigger types (SkillReference.TriggerType), as ActionTypes.
    /// </summary>
    public enum Trigger
    {
        ACTIVE = ActionTypes.ACTIVE,
        PASSIVITY = ActionTypes.PASSIVITY,
    }

    /// <summary>
    /// Skill target filter (SkillReference.Filter): 0 any target, PVE monsters and NPCs only, PVP
    /// players only.
    /// </summary>
    public enum TargetFilter
    {
        NONE = 0,
        PVE = 1,
        PVP = 2,
    }

    /// <summary>
    /// The five star souls, in the order of the Star table ids 1 to 5.
    /// </summary>
    public enum StarSoulEnum
    {
        EnumStarSoul1 = 0,
        EnumStarSoul2,
        EnumStarSoul3,
        EnumStarSoul4,
        EnumStarSoul5,
    }

    public virtual void LoadReference(ResourceUtilReader resource_reader)
    {
        foreach (FieldInfo fi in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            string cell = resource_reader.GetValueByCol(fi.Name);
            Type t = fi.FieldType;
            if (t == typeof(string))
                fi.SetValue(this, cell);
            else if (t == typeof(bool))
                fi.SetValue(this, cell == "1");
            else if (t == typeof(int))
            {
                int v; int.TryParse(cell, out v); fi.SetValue(this, v);
            }
            else if (t == typeof(short))
            {
                short v; short.TryParse(cell, out v); fi.SetValue(this, v);
            }
            else if (t == typeof(uint))
            {
                uint v; uint.TryParse(cell, out v); fi.SetValue(this, v);
            }
            else if (t == typeof(long))
            {
                long v; long.TryParse(cell, out v); fi.SetValue(this, v);
            }
            else if (t == typeof(byte))
            {
                byte v; byte.TryParse(cell, out v); fi.SetValue(this, v);
            }
            else if (t == typeof(float))
            {
                float v; float.TryParse(cell, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v); fi.SetValue(this, v);
            }
            else if (t.IsArray)
            {
                try
                {
                    Type st = StructListToXML.GetStructListType(t.Name);
                    if (st != null)
                        fi.SetValue(this, StructListToXML.XMLToArray(cell, st));
                }
                catch (Exception e)
                {
                    throw new Exception(string.Format("ID:{0} {1} ", resource_reader.GetValueByCol("ID"), e.ToString()));
                }
            }
        }
    }

    /// <summary>
    /// Post-load step of a row; rows without one have nothing to prepare.
    /// </summary>
    public virtual bool LoadConfig()
    {
        return true;
    }
}
