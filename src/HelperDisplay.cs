/*
 * Fills a dictionary from an enum type, mapping each field's int value to its EditorEnumAttribute
 * Name and skipping untagged fields.
 */
using System;
using System.Collections.Generic;

public class HelperDisplay {

    public static void GetNameFromEditorEnum(Type type, Dictionary<int, string> dic) {
        foreach (System.Reflection.FieldInfo field in type.GetFields()) {
            EditorEnumAttribute attr = Attribute.GetCustomAttribute(field, typeof(EditorEnumAttribute)) as EditorEnumAttribute;
            if (attr == null) {
                continue;
            }

            int v = (int)field.GetValue(null);
            // Add throws if two tagged fields share a value.
            dic.Add(v, attr.Name);
        }
    }
}
