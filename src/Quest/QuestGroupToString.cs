/*
 * Maps quest group numbers to display names. The static constructor runs once and scans the public
 * fields of QuestGroup, keeping those of type int or short that carry an EditorEnumAttribute. Both
 * Execute overloads then read from that table and never change it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Quest
{
    /// <summary>QuestGroupToString
    /// </summary>
    public static class QuestGroupToString
    {
        static readonly Dictionary<short, string> dict_;

        static QuestGroupToString()
        {
            dict_ = new Dictionary<short, string>();
            System.Type t = typeof(QuestGroup);
            var fields = t.GetFields();
            foreach (var field in fields)
            {
                if ((field.FieldType == typeof(int) || field.FieldType == typeof(short)))
                {
                    // Convert.ToInt16 throws OverflowException for an int value outside the short
                    // range, and that would make the static constructor fail.
                    short val = Convert.ToInt16(field.GetValue(null));
                    var attr = System.Attribute.GetCustomAttribute(field, typeof(EditorEnumAttribute)) as EditorEnumAttribute;
                    if (null != attr)
                    {
                        // This uses indexer assignment, so two fields with the same value do not
                        // throw: the later one in GetFields order wins.
                        dict_[val] = attr.Name;
                    }
                }
            }
        }

        public static string Execute(QuestReference qr)
        {
            return Execute(qr.QuestGroup);
        }

        public static string Execute(short questGroup)
        {
            string desc;
            if (dict_.TryGetValue(questGroup, out desc))
                return desc;
            // A group with no registered name yields an empty string, never null.
            return string.Empty;
        }
    }   
}
