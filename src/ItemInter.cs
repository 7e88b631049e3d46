/*
 * Provides display names for the occupation, active-option and three item-kind enums. Each
 * dictionary is filled once, by a static constructor, from the enum's EditorEnum names. The name
 * getters index the dictionaries directly, so an id with no tagged enum field throws
 * KeyNotFoundException rather than returning null or an empty string. Active options are looked up
 * in the loaded config by id.
 */
using System.Collections.Generic;


public static class OccupationKindDisplay {

    static Dictionary<int, string> Displays_ = new Dictionary<int, string>();

    static OccupationKindDisplay() {
        HelperDisplay.GetNameFromEditorEnum(typeof(RoleOccupation), Displays_);
    }

    public static string GetItemOccupationDisplay(int id) {
        return Displays_[id];
    }
}

public static class ActiveObject {

    static Dictionary<int, string> Displays_ = new Dictionary<int, string>();

    static ActiveObject() {
        HelperDisplay.GetNameFromEditorEnum(typeof(ActiveOptionType), Displays_);
    }

    public static string GetItemActiveDisplay(int id) {
        return Displays_[id];
    }

    /// <summary>
    /// Linear scan that skips null slots and returns the first option with this id, or null.
    /// </summary>
    public static ActiveOption GetActiveOption(int id)
    {
        ActiveOption kind = null;
        ActiveOption[] equips = Global.config.active.activeOption;
        foreach (ActiveOption a in equips)
        {
            if (a != null)
            {
                if (id == a.activeOptionID)
                {
                    kind = a;
                    break;
                }
            }
        }
        return kind;
    }


    /// <summary>
    /// A missing option yields 0, so a caller cannot tell a missing id from an option whose value
    /// is zero.
    /// </summary>
    public static int GetActiveValue(int id)
    {
        int ret = 0;
        ActiveOption info = GetActiveOption(id);
        if (info != null)
        {
            ret = info.activeValueGet;
        }
        return ret;
    }

}

public static class ItemKindDisplay {

    static Dictionary<int, string> Displays1_ = new Dictionary<int, string>();
    static Dictionary<int, string> Displays2_ = new Dictionary<int, string>();
    static Dictionary<int, string> Displays3_ = new Dictionary<int, string>();

    static ItemKindDisplay() {
        System.Type type = typeof(ItemKind1);
        HelperDisplay.GetNameFromEditorEnum(type, Displays1_);
        type = typeof(ItemKind2);
        HelperDisplay.GetNameFromEditorEnum(type, Displays2_);
        type = typeof(ItemKind3);
        HelperDisplay.GetNameFromEditorEnum(type, Displays3_);
    }

    public static string GetItemKind1Name(int id) {
        return Displays1_[id];
    }

    public static string GetItemKind2Name(int id) {
        return Displays2_[id];
    }

    public static string GetItemKind3Name(int id) {
        return Displays3_[id];
    }
}
