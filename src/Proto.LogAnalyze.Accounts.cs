/*
 * Exposes a native message type from the libproto library to C# as static P/Invoke entry points,
 * along with two nested message types, AccountCntByMap and ActiveAccount, that follow the same
 * pattern. No managed object carries data: every call takes an IntPtr handle obtained from Create,
 * and that handle is released through Free. A typical sequence is Create, then Parse from a byte
 * buffer or set_ calls, then get_ or has_ queries and Serialize, and finally Free. Scalar fields
 * use has/set/get triples, message fields expose only has/get, and repeated fields expose
 * size/add/get-by-index.
 */
using System;
using System.Runtime.InteropServices;

using UnityEngine;

public partial class Proto
{
    public partial class LogAnalyze
    {
        /// <summary>
        /// Returns a new native handle; every other member here takes such a handle as its first
        /// argument, and no C# instance is needed to call any of them.
        /// </summary>
        [DllImport("libproto", EntryPoint = "create_Proto_LogAnalyze", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Create();
        /// <summary>
        /// The IntPtr is passed by value, so after Free the caller's variable still holds the same
        /// number; nothing on the C# side tracks whether a handle is still live, so the caller must
        /// drop or zero it.
        /// </summary>
        [DllImport("libproto", EntryPoint = "free_Proto_LogAnalyze", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);
        /// <summary>
        /// Clear and CopyFrom both act on an existing handle rather than returning a new one;
        /// CopyFrom takes the target first and the source second, so swapping the arguments
        /// reverses the direction of the copy.
        /// </summary>
        [DllImport("libproto", EntryPoint = "clear_Proto_LogAnalyze", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_LogAnalyze", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);
        /// <summary>
        /// Parse and Serialize take a raw pointer plus a byte count rather than a managed array, so
        /// the caller must supply unmanaged or pinned memory that stays valid for the whole call,
        /// such as memory from Marshal.AllocHGlobal or a pinned GCHandle. The int each one returns
        /// comes straight from the native side and is not checked here.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        /// <summary>
        /// The has_ imports are private because their raw int result is wrapped below by public
        /// bool methods, while the set_ and get_ imports are public and called directly.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_has_period", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_period(IntPtr obj);
        /// <summary>
        /// set_period takes a C# int and get_period returns Int32, which are the same 32-bit type,
        /// so a value read back can be passed to set_period unchanged.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_set_period", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_period(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_get_period", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 get_period(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_has_active_account", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_active_account(IntPtr obj);
        /// <summary>
        /// Message-typed fields (active_account, the three base_per_ fields, gold_stat_data and
        /// group_stat_data) have only has_ and get_ imports. get_ returns another IntPtr, and no
        /// setter is declared for these fields.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_get_active_account", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_active_account(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_has_base_per_day", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_base_per_day(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_get_base_per_day", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_base_per_day(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_has_base_per_week", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_base_per_week(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_get_base_per_week", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_base_per_week(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_has_base_per_month", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_base_per_month(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_get_base_per_month", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_base_per_month(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_has_gold_stat_data", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_gold_stat_data(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_get_gold_stat_data", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_gold_stat_data(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_has_group_stat_data", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_group_stat_data(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_get_group_stat_data", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_group_stat_data(IntPtr obj);
        /// <summary>
        /// money_store_in_email is a 32-bit scalar with the same has/set/get triple as period.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_has_money_store_in_email", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_money_store_in_email(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_set_money_store_in_email", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_money_store_in_email(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_get_money_store_in_email", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 get_money_store_in_email(IntPtr obj);
        /// <summary>
        /// The returned count is the only bound available for the index argument of
        /// get_account_cnt_map_per_day. That index goes to native code unchanged, with no range
        /// check on the C# side.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_size_account_cnt_map_per_day", CallingConvention = CallingConvention.Cdecl)]
        public static extern int account_cnt_map_per_day_size(IntPtr obj);
        /// <summary>
        /// Takes only the parent handle and returns an IntPtr; since add_ carries no value, any
        /// element content has to be written through the returned handle.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_add_account_cnt_map_per_day", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr add_account_cnt_map_per_day(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_get_account_cnt_map_per_day", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_account_cnt_map_per_day(IntPtr obj, int index);
        /// <summary>
        /// task_cnt_type_per_day has the same size/add/get-by-index shape as
        /// account_cnt_map_per_day, with the same lack of a C# bounds check on the index.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_size_task_cnt_type_per_day", CallingConvention = CallingConvention.Cdecl)]
        public static extern int task_cnt_type_per_day_size(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_add_task_cnt_type_per_day", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr add_task_cnt_type_per_day(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_get_task_cnt_type_per_day", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_task_cnt_type_per_day(IntPtr obj, int index);
        /// <summary>
        /// The constructor is empty and the class declares no instance fields, so creating an
        /// instance does nothing; all useful members are static.
        /// </summary>
        public LogAnalyze()
        {
        }
        /// <summary>
        /// Compares against exactly 1, so only a native result of 1 means present. For example, if
        /// _has_period returns 1 this gives true, but a return of 0, 2 or -1 all give false.
        /// </summary>
        public static bool has_period(IntPtr obj)
        {
            return _has_period(obj) == 1;
        }
        public static bool has_active_account(IntPtr obj)
        {
            return _has_active_account(obj) == 1;
        }
        public static bool has_base_per_day(IntPtr obj)
        {
            return _has_base_per_day(obj) == 1;
        }
        public static bool has_base_per_week(IntPtr obj)
        {
            return _has_base_per_week(obj) == 1;
        }
        public static bool has_base_per_month(IntPtr obj)
        {
            return _has_base_per_month(obj) == 1;
        }
        public static bool has_gold_stat_data(IntPtr obj)
        {
            return _has_gold_stat_data(obj) == 1;
        }
        public static bool has_group_stat_data(IntPtr obj)
        {
            return _has_group_stat_data(obj) == 1;
        }
        /// <summary>
        /// get_money_store_in_email returns a plain Int32 with no unset marker, so this wrapper is
        /// the only call here that tells an unset field apart from one set to a value such as 0.
        /// </summary>
        public static bool has_money_store_in_email(IntPtr obj)
        {
            return _has_money_store_in_email(obj) == 1;
        }
        /// <summary>
        /// Nested message with two scalar fields, refid and cnt, using the same
        /// Create/Free/Clear/CopyFrom/Parse/Serialize and has/set/get pattern as the outer class.
        /// Its handles are IntPtr like the outer ones, so the C# types do not stop a handle of one
        /// kind being passed where the other is expected.
        /// </summary>
        public class AccountCntByMap
        {
            [DllImport("libproto", EntryPoint = "create_Proto_LogAnalyze_AccountCntByMap", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint = "free_Proto_LogAnalyze_AccountCntByMap", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint = "clear_Proto_LogAnalyze_AccountCntByMap", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint = "copyfrom_Proto_LogAnalyze_AccountCntByMap", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);
            /// <summary>
            /// Same buffer rules as the outer Parse and Serialize: a raw pointer and a byte count,
            /// memory that must stay valid for the call, and an unchecked int result.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_AccountCntByMap_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_AccountCntByMap_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            /// <summary>
            /// refid and cnt are both 32-bit ints; get_ returns a number whether or not the field
            /// was set, so has_ is needed to tell the two cases apart.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_AccountCntByMap_has_refid", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_refid(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_AccountCntByMap_set_refid", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_refid(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_AccountCntByMap_get_refid", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 get_refid(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_AccountCntByMap_has_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_cnt(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_AccountCntByMap_set_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_cnt(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_AccountCntByMap_get_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 get_cnt(IntPtr obj);
            /// <summary>
            /// Empty constructor; like the outer class, this type holds no instance state, and
            /// every member is static and takes the handle explicitly.
            /// </summary>
            public AccountCntByMap()
            {
            }
            /// <summary>
            /// Both wrappers use the same exactly-equal-to-1 test, so any other native result,
            /// including negative values, reads as not set.
            /// </summary>
            public static bool has_refid(IntPtr obj)
            {
                return _has_refid(obj) == 1;
            }
            public static bool has_cnt(IntPtr obj)
            {
                return _has_cnt(obj) == 1;
            }
        }
        /// <summary>
        /// Nested message with five 32-bit scalar fields. Each field has a private has_ import, a
        /// public set_ and get_ pair, and a public bool has_ wrapper further down.
        /// </summary>
        public class ActiveAccount
        {
            [DllImport("libproto", EntryPoint = "create_Proto_LogAnalyze_ActiveAccount", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint = "free_Proto_LogAnalyze_ActiveAccount", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint = "clear_Proto_LogAnalyze_ActiveAccount", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint = "copyfrom_Proto_LogAnalyze_ActiveAccount", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_ActiveAccount_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_ActiveAccount_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            /// <summary>
            /// min_login_times and min_play_hours are set and read independently of the three
            /// player-count fields below; no call in this class links their values.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_ActiveAccount_has_min_login_times", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_min_login_times(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_ActiveAccount_set_min_login_times", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_min_login_times(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_ActiveAccount_get_min_login_times", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 get_min_login_times(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_ActiveAccount_has_min_play_hours", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_min_play_hours(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_ActiveAccount_set_min_play_hours", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_min_play_hours(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_ActiveAccount_get_min_play_hours", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 get_min_play_hours(IntPtr obj);
            /// <summary>
            /// active_players, king_active_players and belrovio_active_players share the same int
            /// signatures, so passing a value to the wrong setter compiles without complaint; only
            /// the entry point name tells them apart.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_ActiveAccount_has_active_players", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_active_players(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_ActiveAccount_set_active_players", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_active_players(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_ActiveAccount_get_active_players", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 get_active_players(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_ActiveAccount_has_king_active_players", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_king_active_players(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_ActiveAccount_set_king_active_players", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_king_active_players(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_ActiveAccount_get_king_active_players", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 get_king_active_players(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_ActiveAccount_has_belrovio_active_players", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_belrovio_active_players(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_ActiveAccount_set_belrovio_active_players", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_belrovio_active_players(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_LogAnalyze_ActiveAccount_get_belrovio_active_players", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 get_belrovio_active_players(IntPtr obj);
            /// <summary>
            /// Empty constructor with no state to set up; every call goes through the static
            /// members with a handle from Create.
            /// </summary>
            public ActiveAccount()
            {
            }
            /// <summary>
            /// Each wrapper below turns its private import's int into a bool with the same test
            /// against 1, so a native 1 gives true and every other value gives false.
            /// </summary>
            public static bool has_min_login_times(IntPtr obj)
            {
                return _has_min_login_times(obj) == 1;
            }
            public static bool has_min_play_hours(IntPtr obj)
            {
                return _has_min_play_hours(obj) == 1;
            }
            public static bool has_active_players(IntPtr obj)
            {
                return _has_active_players(obj) == 1;
            }
            public static bool has_king_active_players(IntPtr obj)
            {
                return _has_king_active_players(obj) == 1;
            }
            /// <summary>
            /// Last of the five wrappers. Its result is the only way to tell an unset
            /// belrovio_active_players from one set to 0, because get_belrovio_active_players
            /// returns a plain Int32 either way.
            /// </summary>
            public static bool has_belrovio_active_players(IntPtr obj)
            {
                return _has_belrovio_active_players(obj) == 1;
            }
        }
    }
}
