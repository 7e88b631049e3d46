using System;
using System.Runtime.InteropServices;
using System.Text;

// Bindings of Quest, QuestData, Title and TitleData.
public partial class Proto
{
    /// <summary>
    /// One current quest of the player; itemref and itemcount are parallel lists.
    /// </summary>
    public class Quest
    {
        [DllImport("libproto", EntryPoint="Proto_Quest_get_questid", CallingConvention=CallingConvention.Cdecl)] public static extern int get_questid(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Quest_get_status", CallingConvention=CallingConvention.Cdecl)] public static extern int get_status(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Quest_get_trace_index", CallingConvention=CallingConvention.Cdecl)] public static extern int get_trace_index(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Quest_get_timeout", CallingConvention=CallingConvention.Cdecl)] public static extern int get_timeout(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Quest_get_timedown", CallingConvention=CallingConvention.Cdecl)] public static extern int get_timedown(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Quest_get_exp", CallingConvention=CallingConvention.Cdecl)] public static extern int get_exp(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Quest_get_reputation", CallingConvention=CallingConvention.Cdecl)] public static extern int get_reputation(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Quest_get_itemref", CallingConvention=CallingConvention.Cdecl)] public static extern int get_itemref(IntPtr obj, int index);
        [DllImport("libproto", EntryPoint="Proto_Quest_size_itemcount", CallingConvention=CallingConvention.Cdecl)] public static extern int itemcount_size(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Quest_get_itemcount", CallingConvention=CallingConvention.Cdecl)] public static extern int get_itemcount(IntPtr obj, int index);
        [DllImport("libproto", EntryPoint="Proto_Quest_get_holiday_type", CallingConvention=CallingConvention.Cdecl)] public static extern int get_holiday_type(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Quest_get_condition_status", CallingConvention=CallingConvention.Cdecl)] public static extern int get_condition_status(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Quest_size_condition", CallingConvention=CallingConvention.Cdecl)] public static extern int condition_size(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Quest_get_condition", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_condition(IntPtr obj, int index);

        public class Condition
        {
            [DllImport("libproto", EntryPoint="Proto_Quest_Condition_get_type", CallingConvention=CallingConvention.Cdecl)] public static extern int get_type(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Quest_Condition_size_data", CallingConvention=CallingConvention.Cdecl)] public static extern int data_size(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Quest_Condition_get_data", CallingConvention=CallingConvention.Cdecl)] public static extern int get_data(IntPtr obj, int index);
        }
    }

    /// <summary>
    /// complete_questid and quest_repeat_count are parallel lists. get_mask copies the whole mask when
    /// len is 0 or less, otherwise at most len bytes, and sets len to the count copied.
    /// </summary>
    public class QuestData
    {
        [DllImport("libproto", EntryPoint="Proto_QuestData_size_quest", CallingConvention=CallingConvention.Cdecl)] public static extern int quest_size(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_QuestData_get_quest", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_quest(IntPtr obj, int index);
        [DllImport("libproto", EntryPoint="Proto_QuestData_size_complete_questid", CallingConvention=CallingConvention.Cdecl)] public static extern int complete_questid_size(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_QuestData_get_complete_questid", CallingConvention=CallingConvention.Cdecl)] public static extern int get_complete_questid(IntPtr obj, int index);
        [DllImport("libproto", EntryPoint="Proto_QuestData_get_quest_repeat_count", CallingConvention=CallingConvention.Cdecl)] public static extern int get_quest_repeat_count(IntPtr obj, int index);
        [DllImport("libproto", EntryPoint="Proto_QuestData_get_mask", CallingConvention=CallingConvention.Cdecl)] public static extern void get_mask(IntPtr obj, IntPtr buf, ref int len);
    }

    public class Title
    {
        [DllImport("libproto", EntryPoint="Proto_Title_get_title_id", CallingConvention=CallingConvention.Cdecl)] public static extern int get_title_id(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Title_get_time_limit", CallingConvention=CallingConvention.Cdecl)] public static extern int get_time_limit(IntPtr obj);
    }

    public class TitleData
    {
        [DllImport("libproto", EntryPoint="Proto_TitleData_size_titles", CallingConvention=CallingConvention.Cdecl)] public static extern int titles_size(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_TitleData_get_titles", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_titles(IntPtr obj, int index);
    }
}
