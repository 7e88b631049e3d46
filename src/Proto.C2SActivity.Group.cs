/*
 * Binds the C2SActivity messages GroupFete, GroupPray, GroupTerritory and WorldBoss, and the
 * WorldBoss rank row, to functions of the native libproto library through P/Invoke. Each message
 * lives on the native side, and managed code holds only an IntPtr handle to it. Create makes a
 * message, the has_, get_ and set_ functions read and write its fields, Parse fills it from a byte
 * buffer, Serialize writes it into one, and Free releases it. Nested parts come back from get_
 * calls as further handles. No managed state is kept, so every call must be given the handle it
 * works on.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

// The C2SActivity parts GroupFete, GroupPray, and the requests of GroupTerritory and WorldBoss
// (their other nested messages are in C2SActivity.TerritoryTreeKingDefence.cs and Proto.C2SActivity.WorldBossCountry.cs).
public partial class Proto
{
    public partial class C2SActivity
    {
        /// <summary>
        /// Carries three request parts. Each part has a has_ test and a get_ that returns the
        /// part's handle; there are no setters here.
        /// </summary>
        public class GroupFete
        {
            /// <summary>
            /// Every entry uses Cdecl, which must match how libproto exports its functions. No
            /// finalizer or SafeHandle wraps the handle Create returns, so managed code releases it
            /// only through an explicit Free.
            /// </summary>
            [DllImport("libproto", EntryPoint="create_Proto_C2SActivity_GroupFete", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_C2SActivity_GroupFete", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_C2SActivity_GroupFete", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            /// <summary>
            /// The first argument is the target and from is the source, as the parameter names give
            /// them.
            /// </summary>
            [DllImport("libproto", EntryPoint="copyfrom_Proto_C2SActivity_GroupFete", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            /// <summary>
            /// Parse reads size bytes starting at buf into obj. Only the address crosses the
            /// boundary, so a managed array behind buf must stay pinned for the whole call. The int
            /// result comes back from libproto unchanged.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupFete_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            /// <summary>
            /// Serialize writes into buf, whose capacity is size. The int it returns is passed
            /// through as is, so its meaning follows libproto's convention and the caller has to
            /// check it.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupFete_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupFete_has_click_fete_req", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_click_fete_req(IntPtr obj);
            /// <summary>
            /// The native test returns an int, and this wrapper counts only exactly 1 as present.
            /// Any other value, even a nonzero one, reads as absent.
            /// </summary>
            public static bool has_click_fete_req(IntPtr obj) { return _has_click_fete_req(obj) == 1; }
            /// <summary>
            /// Call has_click_fete_req first when absence matters, because what this returns for an
            /// absent part is decided inside libproto.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupFete_get_click_fete_req", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_click_fete_req(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupFete_has_wish_req", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_wish_req(IntPtr obj);
            public static bool has_wish_req(IntPtr obj) { return _has_wish_req(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupFete_get_wish_req", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_wish_req(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupFete_has_begin_fete_req", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_begin_fete_req(IntPtr obj);
            public static bool has_begin_fete_req(IntPtr obj) { return _has_begin_fete_req(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupFete_get_begin_fete_req", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_begin_fete_req(IntPtr obj);
        }

        /// <summary>
        /// Holds two plain fields, index and type, each with a has_, set_ and get_ function, and no
        /// nested parts.
        /// </summary>
        public class GroupPray
        {
            /// <summary>
            /// Inside GroupPray the name Type means this enum, not System.Type, so set_type and
            /// get_type take and return it. It crosses the native boundary as its underlying int, 1
            /// or 2.
            /// </summary>
            public enum Type
            {
                pray = 1,
                getaward = 2,
            }
            [DllImport("libproto", EntryPoint="create_Proto_C2SActivity_GroupPray", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_C2SActivity_GroupPray", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_C2SActivity_GroupPray", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_C2SActivity_GroupPray", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupPray_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupPray_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupPray_has_index", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_index(IntPtr obj);
            public static bool has_index(IntPtr obj) { return _has_index(obj) == 1; }
            /// <summary>
            /// set_index passes any int straight through; nothing on the managed side checks its
            /// range.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupPray_set_index", CallingConvention=CallingConvention.Cdecl)] public static extern void set_index(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupPray_get_index", CallingConvention=CallingConvention.Cdecl)] public static extern int get_index(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupPray_has_type", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_type(IntPtr obj);
            public static bool has_type(IntPtr obj) { return _has_type(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupPray_set_type", CallingConvention=CallingConvention.Cdecl)] public static extern void set_type(IntPtr obj, Type val);
            /// <summary>
            /// The int libproto returns is taken as the enum without any range check. A value other
            /// than 1 or 2 therefore arrives as an unnamed Type, and a switch over it needs a
            /// default case.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupPray_get_type", CallingConvention=CallingConvention.Cdecl)] public static extern Type get_type(IntPtr obj);
        }

        public partial class GroupTerritory
        {
            /// <summary>
            /// Follows the same pattern as GroupFete, with four request parts, each reached by a
            /// has_ test and a get_ that returns the part's handle.
            /// </summary>
            [DllImport("libproto", EntryPoint="create_Proto_C2SActivity_GroupTerritory", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_C2SActivity_GroupTerritory", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_C2SActivity_GroupTerritory", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_C2SActivity_GroupTerritory", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupTerritory_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupTerritory_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupTerritory_has_terrs_info_req", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_terrs_info_req(IntPtr obj);
            public static bool has_terrs_info_req(IntPtr obj) { return _has_terrs_info_req(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupTerritory_get_terrs_info_req", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_terrs_info_req(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupTerritory_has_award_req", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_award_req(IntPtr obj);
            public static bool has_award_req(IntPtr obj) { return _has_award_req(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupTerritory_get_award_req", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_award_req(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupTerritory_has_enter_req", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_enter_req(IntPtr obj);
            public static bool has_enter_req(IntPtr obj) { return _has_enter_req(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupTerritory_get_enter_req", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_enter_req(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupTerritory_has_query_rank_req", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_query_rank_req(IntPtr obj);
            public static bool has_query_rank_req(IntPtr obj) { return _has_query_rank_req(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupTerritory_get_query_rank_req", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_query_rank_req(IntPtr obj);
        }

        public partial class WorldBoss
        {
            /// <summary>
            /// Mixes the enter and query_rank request parts with the plain fields and the repeated
            /// rank rows that follow.
            /// </summary>
            [DllImport("libproto", EntryPoint="create_Proto_C2SActivity_WorldBoss", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_C2SActivity_WorldBoss", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_C2SActivity_WorldBoss", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_C2SActivity_WorldBoss", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_has_enter", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_enter(IntPtr obj);
            /// <summary>
            /// Like the other presence wrappers, this counts only a native result of exactly 1 as
            /// present.
            /// </summary>
            public static bool has_enter(IntPtr obj) { return _has_enter(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_get_enter", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_enter(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_has_query_rank", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_query_rank(IntPtr obj);
            public static bool has_query_rank(IntPtr obj) { return _has_query_rank(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_get_query_rank", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_query_rank(IntPtr obj);
            // The server's world-boss part: time left, the boss's blood, the player's score; the damage ranks answer query_rank.
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_has_remain_time", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_remain_time(IntPtr obj);
            public static bool has_remain_time(IntPtr obj) { return _has_remain_time(obj) == 1; }
            /// <summary>
            /// remain_time comes back as an IntPtr handle to a nested part, not as a number. This
            /// differs from boss_hp and my_score, which are read and written directly as ints.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_get_remain_time", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_remain_time(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_has_boss_hp", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_boss_hp(IntPtr obj);
            public static bool has_boss_hp(IntPtr obj) { return _has_boss_hp(obj) == 1; }
            /// <summary>
            /// set_boss_hp passes any int, negative ones included, without a managed check.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_set_boss_hp", CallingConvention=CallingConvention.Cdecl)] public static extern void set_boss_hp(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_get_boss_hp", CallingConvention=CallingConvention.Cdecl)] public static extern int get_boss_hp(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_set_boss_maxhp", CallingConvention=CallingConvention.Cdecl)] public static extern void set_boss_maxhp(IntPtr obj, int val);
            /// <summary>
            /// Both hp values are ints, so a ratio of them must be taken in floating point. For
            /// example, hp 2500 over maxhp 10000 gives 0 in int division but 0.25 as float, and a
            /// maxhp of 0 must be caught before dividing.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_get_boss_maxhp", CallingConvention=CallingConvention.Cdecl)] public static extern int get_boss_maxhp(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_has_my_score", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_my_score(IntPtr obj);
            public static bool has_my_score(IntPtr obj) { return _has_my_score(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_set_my_score", CallingConvention=CallingConvention.Cdecl)] public static extern void set_my_score(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_get_my_score", CallingConvention=CallingConvention.Cdecl)] public static extern int get_my_score(IntPtr obj);
            /// <summary>
            /// The C# name rank_size differs from the native symbol size_rank, so the native side
            /// must be searched for size_rank. Rows are read by index from 0 to rank_size(obj)
            /// minus 1; with three rows, get_rank is called with 0, 1 and 2.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_size_rank", CallingConvention=CallingConvention.Cdecl)] public static extern int rank_size(IntPtr obj);
            /// <summary>
            /// Returns the handle of the row at index, which is the kind of IntPtr that RankInfo's
            /// functions take.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_get_rank", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_rank(IntPtr obj, int index);
            /// <summary>
            /// Returns the handle of the row this call adds, as an IntPtr like the one get_rank
            /// gives.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_add_rank", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr add_rank(IntPtr obj);

            /// <summary>One row of the world boss's damage ranks.</summary>
            public class RankInfo
            {
                /// <summary>
                /// RankInfo has its own Create and Free for a row that stands alone. The rows
                /// inside a WorldBoss are reached through get_rank and add_rank instead.
                /// </summary>
                [DllImport("libproto", EntryPoint="create_Proto_C2SActivity_WorldBoss_RankInfo", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
                [DllImport("libproto", EntryPoint="free_Proto_C2SActivity_WorldBoss_RankInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
                [DllImport("libproto", EntryPoint="clear_Proto_C2SActivity_WorldBoss_RankInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
                [DllImport("libproto", EntryPoint="copyfrom_Proto_C2SActivity_WorldBoss_RankInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
                [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_RankInfo_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
                [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_RankInfo_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
                /// <summary>
                /// player_sn is a plain int that is read and written directly, with no presence
                /// test in this class.
                /// </summary>
                [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_RankInfo_set_player_sn", CallingConvention=CallingConvention.Cdecl)] public static extern void set_player_sn(IntPtr obj, int val);
                [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_RankInfo_get_player_sn", CallingConvention=CallingConvention.Cdecl)] public static extern int get_player_sn(IntPtr obj);
                /// <summary>
                /// LPWStr marshals the managed string as a null-terminated UTF-16 buffer that lives
                /// only for the length of the call.
                /// </summary>
                [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_RankInfo_set_player_name", CallingConvention=CallingConvention.Cdecl)] public static extern void set_player_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string val);
                [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_RankInfo_get_player_name", CallingConvention=CallingConvention.Cdecl)] static extern IntPtr _get_player_name(IntPtr obj, ref int size);
                /// <summary>
                /// size starts at 0 and the native call overwrites it through ref with the name's
                /// byte length. PtrToStringUTF8 then decodes exactly that many bytes, so no
                /// terminator is needed; a two-character name of three-byte UTF-8 characters gives
                /// size 6. A zero pointer makes PtrToStringUTF8 return null. The setter sends
                /// UTF-16, while this reads the returned bytes as UTF-8.
                /// </summary>
                public static string get_player_name(IntPtr obj) { int size = 0; IntPtr p = _get_player_name(obj, ref size); return Marshal.PtrToStringUTF8(p, size); }
                /// <summary>
                /// score is a plain int that is read and written directly, like boss_hp and
                /// my_score.
                /// </summary>
                [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_RankInfo_set_score", CallingConvention=CallingConvention.Cdecl)] public static extern void set_score(IntPtr obj, int val);
                [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_RankInfo_get_score", CallingConvention=CallingConvention.Cdecl)] public static extern int get_score(IntPtr obj);
            }
        }
    }
}
