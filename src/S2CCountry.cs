/*
 * Exposes a native message type and its nested message types to C# as flat static functions, each
 * bound by DllImport to a Cdecl export of the libproto library. No managed object holds any state:
 * every call names the native object through an IntPtr handle passed as its first argument, so
 * keeping that handle alive and releasing it with Free is left to the caller. A typical path is
 * Create, then Parse from a byte buffer or field setters, then has_ checks before get_ reads, then
 * Serialize and finally Free. Submessage getters return further untyped IntPtr handles, which are
 * read with the nested classes' functions in the same style.
 */
using UnityEngine;
using System;
using System.Text;
using System.Runtime.InteropServices;

public partial class Proto
{
    public partial class S2CCountry
    {
        /// <summary>
        /// Returns a new native object handle. Every other member of this class takes such a handle
        /// and none of them checks it, so a zero or stale pointer goes straight to native code.
        /// </summary>
        [DllImport("libproto", EntryPoint="create_Proto_S2CCountry", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();
        /// <summary>
        /// The managed IntPtr keeps its value after this call, so nothing here prevents a later
        /// call from passing the same handle again.
        /// </summary>
        [DllImport("libproto", EntryPoint="free_Proto_S2CCountry", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);
        /// <summary>
        /// Acts on the object in place and returns nothing, so its effect is seen only through
        /// later has_ and get_ calls on the same handle.
        /// </summary>
        [DllImport("libproto", EntryPoint="clear_Proto_S2CCountry", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);
        /// <summary>
        /// Argument order is destination first, source second: obj receives and from supplies. Both
        /// are untyped IntPtr values, so swapping them compiles without complaint and copies the
        /// other way.
        /// </summary>
        [DllImport("libproto", EntryPoint="copyfrom_Proto_S2CCountry", CallingConvention=CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
        /// <summary>
        /// Passes buf and size to native code for decoding into obj. buf is a raw address, so a
        /// managed byte array has to be pinned or copied to unmanaged memory by the caller first.
        /// The int result is returned untouched and is not interpreted anywhere in this class.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_S2CCountry_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
        /// <summary>
        /// Mirror of Parse with obj as the source and buf as an output area of size bytes. As with
        /// Parse, the int result is handed back unchanged, so any check of it lies with the caller.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_S2CCountry_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

        /// <summary>
        /// These values run from 2 to 14 without gaps, one per submessage accessor pair below and
        /// in the same order. No constant here has the value 1. They are plain ints, and nothing in
        /// this class links them to set_subid or get_subid.
        /// </summary>
        public const int clear_official_position = 2;
        public const int set_official_position = 3;
        public const int set_notice = 4;
        public const int value_change = 5;
        public const int country_data = 6;
        public const int add_king_log = 7;
        public const int add_money_log = 8;
        public const int set_king = 9;
        public const int group_league_war_info = 10;
        public const int group_league_war_begin = 11;
        public const int group_league_war_end = 12;
        public const int group_league_war_build_owner = 13;
        public const int query_today_has_war = 14;

        /// <summary>
        /// Raw presence flag as an int, kept private so that callers go through the bool wrapper
        /// below.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_S2CCountry_has_subid", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_subid(System.IntPtr obj);
        /// <summary>
        /// Only an exact 1 counts as present; 0, a negative value or any other number returns
        /// false. Every has_ wrapper in this file uses the same comparison.
        /// </summary>
        public static bool has_subid(System.IntPtr obj) { return _has_subid(obj) == 1; }
        /// <summary>
        /// Writes subid directly. Nothing here checks the value against the constants above, so a
        /// number outside 2 to 14 goes through unchanged.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_S2CCountry_set_subid", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_subid(System.IntPtr obj, int val);
        /// <summary>
        /// Returns whatever the native side reports, with no fallback defined here. Call has_subid
        /// first to tell a stored value from an unset one.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_S2CCountry_get_subid", CallingConvention=CallingConvention.Cdecl)]
        public static extern int get_subid(System.IntPtr obj);

        [DllImport("libproto", EntryPoint="Proto_S2CCountry_has_clear_official_position", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_clear_official_position(System.IntPtr obj);
        public static bool has_clear_official_position(System.IntPtr obj) { return _has_clear_official_position(obj) == 1; }
        /// <summary>
        /// Returns a handle to the nested message rather than a copy of its contents, so reading
        /// its fields takes further calls with this pointer. No submessage field in this class has
        /// a set_ function; only has_ and get_ are declared.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_S2CCountry_get_clear_official_position", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_clear_official_position(System.IntPtr obj);

        [DllImport("libproto", EntryPoint="Proto_S2CCountry_has_set_official_position", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_set_official_position(System.IntPtr obj);
        public static bool has_set_official_position(System.IntPtr obj) { return _has_set_official_position(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_S2CCountry_get_set_official_position", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_set_official_position(System.IntPtr obj);

        [DllImport("libproto", EntryPoint="Proto_S2CCountry_has_set_notice", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_set_notice(System.IntPtr obj);
        public static bool has_set_notice(System.IntPtr obj) { return _has_set_notice(obj) == 1; }
        /// <summary>
        /// Same has_ then get_ shape as the other submessage fields. The result is not filtered
        /// here for zero, so callers test has_set_notice before using the pointer.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_S2CCountry_get_set_notice", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_set_notice(System.IntPtr obj);

        [DllImport("libproto", EntryPoint="Proto_S2CCountry_has_value_change", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_value_change(System.IntPtr obj);
        public static bool has_value_change(System.IntPtr obj) { return _has_value_change(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_S2CCountry_get_value_change", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_value_change(System.IntPtr obj);

        [DllImport("libproto", EntryPoint="Proto_S2CCountry_has_country_data", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_country_data(System.IntPtr obj);
        public static bool has_country_data(System.IntPtr obj) { return _has_country_data(obj) == 1; }
        /// <summary>
        /// The returned IntPtr carries no type information, so the caller must know which message's
        /// functions apply to it.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_S2CCountry_get_country_data", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_country_data(System.IntPtr obj);

        [DllImport("libproto", EntryPoint="Proto_S2CCountry_has_add_king_log", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_add_king_log(System.IntPtr obj);
        public static bool has_add_king_log(System.IntPtr obj) { return _has_add_king_log(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_S2CCountry_get_add_king_log", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_add_king_log(System.IntPtr obj);

        [DllImport("libproto", EntryPoint="Proto_S2CCountry_has_add_money_log", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_add_money_log(System.IntPtr obj);
        public static bool has_add_money_log(System.IntPtr obj) { return _has_add_money_log(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_S2CCountry_get_add_money_log", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_add_money_log(System.IntPtr obj);

        [DllImport("libproto", EntryPoint="Proto_S2CCountry_has_set_king", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_set_king(System.IntPtr obj);
        public static bool has_set_king(System.IntPtr obj) { return _has_set_king(obj) == 1; }
        /// <summary>
        /// The field name matches the nested SetKing class below, but only the name connects them:
        /// the returned IntPtr is untyped, and SetKing's functions accept any pointer.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_S2CCountry_get_set_king", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_set_king(System.IntPtr obj);

        [DllImport("libproto", EntryPoint="Proto_S2CCountry_has_group_league_war_info", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_group_league_war_info(System.IntPtr obj);
        public static bool has_group_league_war_info(System.IntPtr obj) { return _has_group_league_war_info(obj) == 1; }
        /// <summary>
        /// Like set_king, this getter shares a name with the nested GroupLeagueWarInfo class, and
        /// nothing in the code checks that the pointer is used with that class.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_S2CCountry_get_group_league_war_info", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_group_league_war_info(System.IntPtr obj);

        [DllImport("libproto", EntryPoint="Proto_S2CCountry_has_group_league_war_begin", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_group_league_war_begin(System.IntPtr obj);
        public static bool has_group_league_war_begin(System.IntPtr obj) { return _has_group_league_war_begin(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_S2CCountry_get_group_league_war_begin", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_group_league_war_begin(System.IntPtr obj);

        [DllImport("libproto", EntryPoint="Proto_S2CCountry_has_group_league_war_end", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_group_league_war_end(System.IntPtr obj);
        public static bool has_group_league_war_end(System.IntPtr obj) { return _has_group_league_war_end(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_S2CCountry_get_group_league_war_end", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_group_league_war_end(System.IntPtr obj);

        [DllImport("libproto", EntryPoint="Proto_S2CCountry_has_group_league_war_build_owner", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_group_league_war_build_owner(System.IntPtr obj);
        public static bool has_group_league_war_build_owner(System.IntPtr obj) { return _has_group_league_war_build_owner(obj) == 1; }
        /// <summary>
        /// Pairs by name with the nested GroupLeagueWarBuildOwner class, which holds the same
        /// building fields as single values rather than as lists.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_S2CCountry_get_group_league_war_build_owner", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_group_league_war_build_owner(System.IntPtr obj);

        [DllImport("libproto", EntryPoint="Proto_S2CCountry_has_query_today_has_war", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_query_today_has_war(System.IntPtr obj);
        public static bool has_query_today_has_war(System.IntPtr obj) { return _has_query_today_has_war(obj) == 1; }
        /// <summary>
        /// Last of the thirteen submessage fields. Like the others, it has only has_ and get_
        /// functions.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_S2CCountry_get_query_today_has_war", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_query_today_has_war(System.IntPtr obj);

        public partial class Value
        {
            /// <summary>
            /// Value's lifecycle functions mirror the outer ones but bind to their own exports, so
            /// a Value handle is released through Value.Free, which is a different export from the
            /// outer Free.
            /// </summary>
            [DllImport("libproto", EntryPoint="create_Proto_S2CCountry_Value", CallingConvention=CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_S2CCountry_Value", CallingConvention=CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_S2CCountry_Value", CallingConvention=CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_S2CCountry_Value", CallingConvention=CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_Value_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_Value_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

            [DllImport("libproto", EntryPoint="Proto_S2CCountry_Value_has_type", CallingConvention=CallingConvention.Cdecl)]
            private static extern int _has_type(System.IntPtr obj);
            /// <summary>
            /// Same exact-1 rule as the outer has_ wrappers.
            /// </summary>
            public static bool has_type(System.IntPtr obj) { return _has_type(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_Value_set_type", CallingConvention=CallingConvention.Cdecl)]
            public static extern void set_type(System.IntPtr obj, Type val);
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_Value_get_type", CallingConvention=CallingConvention.Cdecl)]
            public static extern Type get_type(System.IntPtr obj);

            [DllImport("libproto", EntryPoint="Proto_S2CCountry_Value_has_value", CallingConvention=CallingConvention.Cdecl)]
            private static extern int _has_value(System.IntPtr obj);
            public static bool has_value(System.IntPtr obj) { return _has_value(obj) == 1; }
            /// <summary>
            /// Plain int setter with no range check in this wrapper.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_Value_set_value", CallingConvention=CallingConvention.Cdecl)]
            public static extern void set_value(System.IntPtr obj, int val);
            /// <summary>
            /// Pairs with has_value in the same way get_type pairs with has_type.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_Value_get_value", CallingConvention=CallingConvention.Cdecl)]
            public static extern int get_value(System.IntPtr obj);

        }
        /// <summary>
        /// Holds a string name and an int camp, each a single field with has_, set_ and get_
        /// functions. Unlike Value, this class is not declared partial.
        /// </summary>
        public class SetKing
        {
            [DllImport("libproto", EntryPoint="create_Proto_S2CCountry_SetKing", CallingConvention=CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_S2CCountry_SetKing", CallingConvention=CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_S2CCountry_SetKing", CallingConvention=CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_S2CCountry_SetKing", CallingConvention=CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_SetKing_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_SetKing_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

            [DllImport("libproto", EntryPoint="Proto_S2CCountry_SetKing_has_name", CallingConvention=CallingConvention.Cdecl)]
            private static extern int _has_name(System.IntPtr obj);
            public static bool has_name(System.IntPtr obj) { return _has_name(obj) == 1; }
            /// <summary>
            /// The string is marshalled as a null-terminated UTF-16 wide string for the duration of
            /// the call, and a null string is passed as a null pointer.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_SetKing_set_name", CallingConvention=CallingConvention.Cdecl)]
            public static extern void set_name(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
            /// <summary>
            /// Returns a pointer to the stored text and reports its byte count through len. The
            /// wrapper below only reads from this pointer and never frees it.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_SetKing_get_name", CallingConvention=CallingConvention.Cdecl)]
            private static extern System.IntPtr _get_name(System.IntPtr obj, ref int len);
            /// <summary>
            /// Copies exactly l bytes from p into a managed array and decodes them as UTF-8. For
            /// example, stored bytes for "Hé" give l = 3, because é takes two bytes, and decode
            /// back to a two-character string. A negative l makes the array allocation throw, and
            /// the copy relies on p addressing at least l readable bytes.
            /// </summary>
            public static string get_name(System.IntPtr obj) { int l = 0; System.IntPtr p = _get_name(obj, ref l); byte[] buf = new byte[l]; System.Runtime.InteropServices.Marshal.Copy(p, buf, 0, l); return System.Text.Encoding.UTF8.GetString(buf); }

            [DllImport("libproto", EntryPoint="Proto_S2CCountry_SetKing_has_camp", CallingConvention=CallingConvention.Cdecl)]
            private static extern int _has_camp(System.IntPtr obj);
            /// <summary>
            /// Presence check for camp, using the same exact-1 rule.
            /// </summary>
            public static bool has_camp(System.IntPtr obj) { return _has_camp(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_SetKing_set_camp", CallingConvention=CallingConvention.Cdecl)]
            public static extern void set_camp(System.IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_SetKing_get_camp", CallingConvention=CallingConvention.Cdecl)]
            public static extern int get_camp(System.IntPtr obj);

        }
        /// <summary>
        /// Holds five repeated fields: three lists of ints and two lists of strings. Each list has
        /// a _size count, an add_ append and an indexed get_. There are no has_ functions; how many
        /// entries a list holds is read from its count instead.
        /// </summary>
        public class GroupLeagueWarInfo
        {
            [DllImport("libproto", EntryPoint="create_Proto_S2CCountry_GroupLeagueWarInfo", CallingConvention=CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_S2CCountry_GroupLeagueWarInfo", CallingConvention=CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_S2CCountry_GroupLeagueWarInfo", CallingConvention=CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_S2CCountry_GroupLeagueWarInfo", CallingConvention=CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarInfo_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarInfo_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

            /// <summary>
            /// Number of building_ref entries, which is the upper bound for indices passed to
            /// get_building_ref.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarInfo_size_building_ref", CallingConvention=CallingConvention.Cdecl)]
            public static extern int building_ref_size(System.IntPtr obj);
            /// <summary>
            /// Appends one value at the end. This class offers no function to replace or remove a
            /// single entry.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarInfo_add_building_ref", CallingConvention=CallingConvention.Cdecl)]
            public static extern void add_building_ref(System.IntPtr obj, int val);
            /// <summary>
            /// The index is passed to native code as given, with no bounds check in C#, so callers
            /// take the bound from building_ref_size; for a count of 3, the indices are 0, 1 and 2.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarInfo_get_building_ref", CallingConvention=CallingConvention.Cdecl)]
            public static extern int get_building_ref(System.IntPtr obj, int index);

            /// <summary>
            /// Count for the building_sn list, which is kept separately from the building_ref count
            /// and is not checked against it here.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarInfo_size_building_sn", CallingConvention=CallingConvention.Cdecl)]
            public static extern int building_sn_size(System.IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarInfo_add_building_sn", CallingConvention=CallingConvention.Cdecl)]
            public static extern void add_building_sn(System.IntPtr obj, int val);
            /// <summary>
            /// Indexed read with the same lack of managed bounds checking as get_building_ref.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarInfo_get_building_sn", CallingConvention=CallingConvention.Cdecl)]
            public static extern int get_building_sn(System.IntPtr obj, int index);

            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarInfo_size_building_owner", CallingConvention=CallingConvention.Cdecl)]
            public static extern int building_owner_size(System.IntPtr obj);
            /// <summary>
            /// Appends one string, marshalled as UTF-16 in the same way as SetKing.set_name.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarInfo_add_building_owner", CallingConvention=CallingConvention.Cdecl)]
            public static extern void add_building_owner(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
            /// <summary>
            /// The index comes after the len reference here, the reverse of the order used by the
            /// public wrapper below.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarInfo_get_building_owner", CallingConvention=CallingConvention.Cdecl)]
            private static extern System.IntPtr _get_building_owner(System.IntPtr obj, ref int len, int index);
            /// <summary>
            /// Same copy-and-decode steps as SetKing.get_name, applied to the entry at index. An
            /// out-of-range index reaches native code before any managed check could catch it.
            /// </summary>
            public static string get_building_owner(System.IntPtr obj, int index) { int l = 0; System.IntPtr p = _get_building_owner(obj, ref l, index); byte[] buf = new byte[l]; System.Runtime.InteropServices.Marshal.Copy(p, buf, 0, l); return System.Text.Encoding.UTF8.GetString(buf); }

            /// <summary>
            /// Count for the int score list, with the same size, add and get pattern as the
            /// building_ref list.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarInfo_size_score", CallingConvention=CallingConvention.Cdecl)]
            public static extern int score_size(System.IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarInfo_add_score", CallingConvention=CallingConvention.Cdecl)]
            public static extern void add_score(System.IntPtr obj, int val);
            /// <summary>
            /// Returns the score at index, unchecked in C#, like the other indexed getters.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarInfo_get_score", CallingConvention=CallingConvention.Cdecl)]
            public static extern int get_score(System.IntPtr obj, int index);

            /// <summary>
            /// Count for the second string list, read entry by entry through get_group_league.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarInfo_size_group_league", CallingConvention=CallingConvention.Cdecl)]
            public static extern int group_league_size(System.IntPtr obj);
            /// <summary>
            /// UTF-16 marshalling, as with the other string setters in this file.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarInfo_add_group_league", CallingConvention=CallingConvention.Cdecl)]
            public static extern void add_group_league(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarInfo_get_group_league", CallingConvention=CallingConvention.Cdecl)]
            private static extern System.IntPtr _get_group_league(System.IntPtr obj, ref int len, int index);
            /// <summary>
            /// Decodes the reported byte count as UTF-8, so the number of characters returned can
            /// be smaller than l when entries contain multi-byte characters.
            /// </summary>
            public static string get_group_league(System.IntPtr obj, int index) { int l = 0; System.IntPtr p = _get_group_league(obj, ref l, index); byte[] buf = new byte[l]; System.Runtime.InteropServices.Marshal.Copy(p, buf, 0, l); return System.Text.Encoding.UTF8.GetString(buf); }

        }
        /// <summary>
        /// Holds building_ref, building_sn and building_owner as single fields rather than lists.
        /// Each field has its own has_ check, and each set_ replaces the value instead of appending
        /// to it.
        /// </summary>
        public class GroupLeagueWarBuildOwner
        {
            [DllImport("libproto", EntryPoint="create_Proto_S2CCountry_GroupLeagueWarBuildOwner", CallingConvention=CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_S2CCountry_GroupLeagueWarBuildOwner", CallingConvention=CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_S2CCountry_GroupLeagueWarBuildOwner", CallingConvention=CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_S2CCountry_GroupLeagueWarBuildOwner", CallingConvention=CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarBuildOwner_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarBuildOwner_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarBuildOwner_has_building_ref", CallingConvention=CallingConvention.Cdecl)]
            private static extern int _has_building_ref(System.IntPtr obj);
            /// <summary>
            /// Exact-1 presence rule again, for a single int rather than a list count.
            /// </summary>
            public static bool has_building_ref(System.IntPtr obj) { return _has_building_ref(obj) == 1; }
            /// <summary>
            /// Stores one int as given, with no range check here.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarBuildOwner_set_building_ref", CallingConvention=CallingConvention.Cdecl)]
            public static extern void set_building_ref(System.IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarBuildOwner_get_building_ref", CallingConvention=CallingConvention.Cdecl)]
            public static extern int get_building_ref(System.IntPtr obj);

            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarBuildOwner_has_building_sn", CallingConvention=CallingConvention.Cdecl)]
            private static extern int _has_building_sn(System.IntPtr obj);
            /// <summary>
            /// Presence of building_sn is tracked separately from building_ref, so one can be set
            /// without the other.
            /// </summary>
            public static bool has_building_sn(System.IntPtr obj) { return _has_building_sn(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarBuildOwner_set_building_sn", CallingConvention=CallingConvention.Cdecl)]
            public static extern void set_building_sn(System.IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarBuildOwner_get_building_sn", CallingConvention=CallingConvention.Cdecl)]
            public static extern int get_building_sn(System.IntPtr obj);

            /// <summary>
            /// Private raw flag for the owner string, wrapped to a bool below.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarBuildOwner_has_building_owner", CallingConvention=CallingConvention.Cdecl)]
            private static extern int _has_building_owner(System.IntPtr obj);
            public static bool has_building_owner(System.IntPtr obj) { return _has_building_owner(obj) == 1; }
            /// <summary>
            /// UTF-16 marshalling, as with the other string setters. A null string is passed as a
            /// null pointer.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarBuildOwner_set_building_owner", CallingConvention=CallingConvention.Cdecl)]
            public static extern void set_building_owner(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
            /// <summary>
            /// Same shape as GroupLeagueWarInfo's private import of the same name, but without an
            /// index, because this field holds one string.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_S2CCountry_GroupLeagueWarBuildOwner_get_building_owner", CallingConvention=CallingConvention.Cdecl)]
            private static extern System.IntPtr _get_building_owner(System.IntPtr obj, ref int len);
            /// <summary>
            /// Sizes the array from the reported length and decodes it as UTF-8. If l is 4, the
            /// array holds 4 bytes, which may form fewer than 4 characters when any of them belong
            /// to a multi-byte sequence.
            /// </summary>
            public static string get_building_owner(System.IntPtr obj) { int l = 0; System.IntPtr p = _get_building_owner(obj, ref l); byte[] buf = new byte[l]; System.Runtime.InteropServices.Marshal.Copy(p, buf, 0, l); return System.Text.Encoding.UTF8.GetString(buf); }

        }
    }
}
