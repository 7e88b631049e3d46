/*
 * Exposes native quest and title messages from the libproto library to managed code as static
 * cdecl P/Invoke methods; every method except Create takes an IntPtr handle to a native object,
 * and no C# instance state is kept. A caller gets a handle from Create, or from an add_ or get_
 * call on a parent, sets or reads fields through the matching class, and moves bytes in and out
 * with Parse and Serialize over unmanaged buffers. Nesting is walked by passing each returned
 * handle to the child class: QuestData to Quest to Condition, and TitleData to Title. No managed
 * code here tracks or releases handles; Free is bound for that.
 */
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
        /// <summary>
        /// Returns a new native Quest as an opaque IntPtr. Every other member of this class takes
        /// such a handle as obj, and Free is the counterpart bound for a handle made here.
        /// </summary>
        [DllImport("libproto", EntryPoint="create_Proto_Quest", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
        /// <summary>
        /// Nothing on the managed side clears or tracks the handle, so after Free the same IntPtr
        /// would still reach native code unchanged if passed again; drop it from use.
        /// </summary>
        [DllImport("libproto", EntryPoint="free_Proto_Quest", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint="clear_Proto_Quest", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint="copyfrom_Proto_Quest", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
        /// <summary>
        /// buf is a raw pointer, so a managed byte[] must be pinned (fixed or GCHandle) or copied
        /// into Marshal.AllocHGlobal memory first, and size must not exceed the bytes behind buf.
        /// The int result comes back from native code unchanged.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Quest_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        /// <summary>
        /// Writes into caller-provided memory; size is the only bound native code receives, so it
        /// must match the real allocation. The same pinning rule as Parse applies.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Quest_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        /// <summary>
        /// The native presence test returns an int and stays private, so callers only see the bool
        /// wrapper below.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Quest_has_questid", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_questid(IntPtr obj);
        /// <summary>
        /// Only an exact 1 maps to true: native 0 gives false, and so would any other value such as
        /// 2 or -1.
        /// </summary>
        public static bool has_questid(IntPtr obj) { return _has_questid(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Quest_set_questid", CallingConvention=CallingConvention.Cdecl)] public static extern void set_questid(IntPtr obj, int val);
        /// <summary>
        /// The getter alone cannot show whether the field was ever set; has_questid is the bound
        /// way to ask, so check it first when an unset field and a real zero must be told apart.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Quest_get_questid", CallingConvention=CallingConvention.Cdecl)] public static extern int get_questid(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Quest_has_status", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_status(IntPtr obj);
        public static bool has_status(IntPtr obj) { return _has_status(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Quest_set_status", CallingConvention=CallingConvention.Cdecl)] public static extern void set_status(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint="Proto_Quest_get_status", CallingConvention=CallingConvention.Cdecl)] public static extern int get_status(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Quest_has_trace_index", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_trace_index(IntPtr obj);
        public static bool has_trace_index(IntPtr obj) { return _has_trace_index(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Quest_set_trace_index", CallingConvention=CallingConvention.Cdecl)] public static extern void set_trace_index(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint="Proto_Quest_get_trace_index", CallingConvention=CallingConvention.Cdecl)] public static extern int get_trace_index(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Quest_has_timeout", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_timeout(IntPtr obj);
        public static bool has_timeout(IntPtr obj) { return _has_timeout(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Quest_set_timeout", CallingConvention=CallingConvention.Cdecl)] public static extern void set_timeout(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint="Proto_Quest_get_timeout", CallingConvention=CallingConvention.Cdecl)] public static extern int get_timeout(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Quest_has_timedown", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_timedown(IntPtr obj);
        public static bool has_timedown(IntPtr obj) { return _has_timedown(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Quest_set_timedown", CallingConvention=CallingConvention.Cdecl)] public static extern void set_timedown(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint="Proto_Quest_get_timedown", CallingConvention=CallingConvention.Cdecl)] public static extern int get_timedown(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Quest_has_exp", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_exp(IntPtr obj);
        public static bool has_exp(IntPtr obj) { return _has_exp(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Quest_set_exp", CallingConvention=CallingConvention.Cdecl)] public static extern void set_exp(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint="Proto_Quest_get_exp", CallingConvention=CallingConvention.Cdecl)] public static extern int get_exp(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Quest_has_reputation", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_reputation(IntPtr obj);
        public static bool has_reputation(IntPtr obj) { return _has_reputation(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Quest_set_reputation", CallingConvention=CallingConvention.Cdecl)] public static extern void set_reputation(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint="Proto_Quest_get_reputation", CallingConvention=CallingConvention.Cdecl)] public static extern int get_reputation(IntPtr obj);
        /// <summary>
        /// Repeated int fields use a size/add/get triple. No bound call removes or overwrites a
        /// single entry, so lists can only grow through these bindings.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Quest_size_itemref", CallingConvention=CallingConvention.Cdecl)] public static extern int itemref_size(IntPtr obj);
        /// <summary>
        /// add_itemref and add_itemcount are separate native calls, so index alignment between the
        /// two lists holds only if callers append one value to each, in the same order, for every
        /// item.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Quest_add_itemref", CallingConvention=CallingConvention.Cdecl)] public static extern void add_itemref(IntPtr obj, int val);
        /// <summary>
        /// index goes to native code with no range check on the managed side; read itemref_size
        /// first and stay below it.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Quest_get_itemref", CallingConvention=CallingConvention.Cdecl)] public static extern int get_itemref(IntPtr obj, int index);
        [DllImport("libproto", EntryPoint="Proto_Quest_size_itemcount", CallingConvention=CallingConvention.Cdecl)] public static extern int itemcount_size(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Quest_add_itemcount", CallingConvention=CallingConvention.Cdecl)] public static extern void add_itemcount(IntPtr obj, int val);
        /// <summary>
        /// Reading pairs: for each i below both itemref_size and itemcount_size, get_itemref(obj,
        /// i) and get_itemcount(obj, i) belong together. With sizes 3 and 2, only indexes 0 and 1
        /// form pairs.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Quest_get_itemcount", CallingConvention=CallingConvention.Cdecl)] public static extern int get_itemcount(IntPtr obj, int index);
        [DllImport("libproto", EntryPoint="Proto_Quest_has_holiday_type", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_holiday_type(IntPtr obj);
        public static bool has_holiday_type(IntPtr obj) { return _has_holiday_type(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Quest_set_holiday_type", CallingConvention=CallingConvention.Cdecl)] public static extern void set_holiday_type(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint="Proto_Quest_get_holiday_type", CallingConvention=CallingConvention.Cdecl)] public static extern int get_holiday_type(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Quest_has_condition_status", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_condition_status(IntPtr obj);
        public static bool has_condition_status(IntPtr obj) { return _has_condition_status(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Quest_set_condition_status", CallingConvention=CallingConvention.Cdecl)] public static extern void set_condition_status(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint="Proto_Quest_get_condition_status", CallingConvention=CallingConvention.Cdecl)] public static extern int get_condition_status(IntPtr obj);
        /// <summary>
        /// Counts the Condition entries; pair it with get_condition to walk them by index.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Quest_size_condition", CallingConvention=CallingConvention.Cdecl)] public static extern int condition_size(IntPtr obj);
        /// <summary>
        /// Unlike the int lists, appending a Condition takes no value and returns an IntPtr to the
        /// new entry. That entry's type and data are then filled through Proto.Quest.Condition's
        /// static methods using that handle.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Quest_add_condition", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr add_condition(IntPtr obj);
        /// <summary>
        /// The result is a native handle, not managed data, so field values are fetched by later
        /// Condition calls rather than captured here. The index is unchecked, as with the int
        /// lists.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Quest_get_condition", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_condition(IntPtr obj, int index);

        /// <summary>
        /// Binds one entry of a Quest's condition list: a type code plus an open-ended list of ints
        /// in data. The binding gives those ints no meaning; interpretation is left to callers.
        /// </summary>
        public class Condition
        {
            [DllImport("libproto", EntryPoint="create_Proto_Quest_Condition", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Quest_Condition", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Quest_Condition", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Quest_Condition", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_Quest_Condition_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Quest_Condition_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Quest_Condition_has_type", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_type(IntPtr obj);
            /// <summary>
            /// As with Quest's wrappers, only a native 1 counts as present.
            /// </summary>
            public static bool has_type(IntPtr obj) { return _has_type(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Quest_Condition_set_type", CallingConvention=CallingConvention.Cdecl)] public static extern void set_type(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Quest_Condition_get_type", CallingConvention=CallingConvention.Cdecl)] public static extern int get_type(IntPtr obj);
            /// <summary>
            /// data has no setter by index; entries only accumulate through add_data, and data_size
            /// bounds the indexes given to get_data.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Quest_Condition_size_data", CallingConvention=CallingConvention.Cdecl)] public static extern int data_size(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Quest_Condition_add_data", CallingConvention=CallingConvention.Cdecl)] public static extern void add_data(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Quest_Condition_get_data", CallingConvention=CallingConvention.Cdecl)] public static extern int get_data(IntPtr obj, int index);
        }
    }

    /// <summary>
    /// complete_questid and quest_repeat_count are parallel lists. get_mask copies the whole mask when
    /// len is 0 or less, otherwise at most len bytes, and sets len to the count copied.
    /// </summary>
    public class QuestData
    {
        /// <summary>
        /// Creates the root quest container. Its handle is the starting point for walking quest,
        /// complete_questid, quest_repeat_count and mask.
        /// </summary>
        [DllImport("libproto", EntryPoint="create_Proto_QuestData", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint="free_Proto_QuestData", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint="clear_Proto_QuestData", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint="copyfrom_Proto_QuestData", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
        [DllImport("libproto", EntryPoint="Proto_QuestData_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_QuestData_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        /// <summary>
        /// Counts Quest entries. Each handle from add_quest or get_quest is used with Proto.Quest's
        /// methods.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_QuestData_size_quest", CallingConvention=CallingConvention.Cdecl)] public static extern int quest_size(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_QuestData_add_quest", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr add_quest(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_QuestData_get_quest", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_quest(IntPtr obj, int index);
        [DllImport("libproto", EntryPoint="Proto_QuestData_size_complete_questid", CallingConvention=CallingConvention.Cdecl)] public static extern int complete_questid_size(IntPtr obj);
        /// <summary>
        /// Append to complete_questid and quest_repeat_count together; nothing in these bindings
        /// keeps the two sizes equal. For example, three completed quests need three calls to each
        /// add_, giving both lists size 3.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_QuestData_add_complete_questid", CallingConvention=CallingConvention.Cdecl)] public static extern void add_complete_questid(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint="Proto_QuestData_get_complete_questid", CallingConvention=CallingConvention.Cdecl)] public static extern int get_complete_questid(IntPtr obj, int index);
        [DllImport("libproto", EntryPoint="Proto_QuestData_size_quest_repeat_count", CallingConvention=CallingConvention.Cdecl)] public static extern int quest_repeat_count_size(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_QuestData_add_quest_repeat_count", CallingConvention=CallingConvention.Cdecl)] public static extern void add_quest_repeat_count(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint="Proto_QuestData_get_quest_repeat_count", CallingConvention=CallingConvention.Cdecl)] public static extern int get_quest_repeat_count(IntPtr obj, int index);
        /// <summary>
        /// The private int test backs has_mask, which treats only a native 1 as present.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_QuestData_has_mask", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_mask(IntPtr obj);
        public static bool has_mask(IntPtr obj) { return _has_mask(obj) == 1; }
        /// <summary>
        /// buf and size describe raw bytes, not a string; size should be the exact byte count
        /// behind buf, in pinned or unmanaged memory.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_QuestData_set_mask", CallingConvention=CallingConvention.Cdecl)] public static extern void set_mask(IntPtr obj, IntPtr buf, int size);
        /// <summary>
        /// len is marshalled as a pointer to the caller's int. With a 10-byte mask, len 4 copies 4
        /// bytes and leaves len at 4, while len 0 copies all 10 and sets len to 10. For the len ≤ 0
        /// form, buf must already be able to hold the full mask, and no size query for the mask is
        /// bound here.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_QuestData_get_mask", CallingConvention=CallingConvention.Cdecl)] public static extern void get_mask(IntPtr obj, IntPtr buf, ref int len);
    }

    /// <summary>
    /// Binds one title entry: an id and a time_limit int, each with its own presence test.
    /// </summary>
    public class Title
    {
        /// <summary>
        /// Create and Free are bound as a pair for standalone Title handles; handles from
        /// TitleData.add_titles and get_titles also work with these methods.
        /// </summary>
        [DllImport("libproto", EntryPoint="create_Proto_Title", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint="free_Proto_Title", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint="clear_Proto_Title", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint="copyfrom_Proto_Title", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
        [DllImport("libproto", EntryPoint="Proto_Title_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_Title_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_Title_has_title_id", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_title_id(IntPtr obj);
        public static bool has_title_id(IntPtr obj) { return _has_title_id(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Title_set_title_id", CallingConvention=CallingConvention.Cdecl)] public static extern void set_title_id(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint="Proto_Title_get_title_id", CallingConvention=CallingConvention.Cdecl)] public static extern int get_title_id(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Title_has_time_limit", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_time_limit(IntPtr obj);
        public static bool has_time_limit(IntPtr obj) { return _has_time_limit(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Title_set_time_limit", CallingConvention=CallingConvention.Cdecl)] public static extern void set_time_limit(IntPtr obj, int val);
        /// <summary>
        /// The int is returned unchanged; whether a value is present is a separate question for
        /// has_time_limit.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Title_get_time_limit", CallingConvention=CallingConvention.Cdecl)] public static extern int get_time_limit(IntPtr obj);
    }

    /// <summary>
    /// A list of Title entries with no other fields; its handle is only a way into titles.
    /// </summary>
    public class TitleData
    {
        [DllImport("libproto", EntryPoint="create_Proto_TitleData", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint="free_Proto_TitleData", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint="clear_Proto_TitleData", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint="copyfrom_Proto_TitleData", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
        [DllImport("libproto", EntryPoint="Proto_TitleData_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_TitleData_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_TitleData_size_titles", CallingConvention=CallingConvention.Cdecl)] public static extern int titles_size(IntPtr obj);
        /// <summary>
        /// Appends a Title and returns its handle; set its fields through Proto.Title using that
        /// IntPtr.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_TitleData_add_titles", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr add_titles(IntPtr obj);
        /// <summary>
        /// Reads the Title at index without a range check on the managed side; stay below
        /// titles_size.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_TitleData_get_titles", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_titles(IntPtr obj, int index);
    }
}
