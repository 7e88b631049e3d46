/*
 * Exposes a native request message through static P/Invoke calls on a raw handle: Create yields
 * the handle, every accessor takes it as its first argument, and Free releases it. One int field,
 * subid, can be both read and written. Each of the 36 activity entries is a nested object that can
 * only be tested with has_ and fetched as another IntPtr. The int constants 2 through 37 carry the
 * same names as those entries.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

using ReflectObj = System.IntPtr;

public partial class Proto
{
    public partial class C2SActivity
    {
        /// <summary>
        /// Values rise by one, from 2 to 37, in declaration order, with no gaps and no use of 0 or
        /// 1.
        /// </summary>
        public const int king_defence = 2;
        public const int online_arena_start_match = 3;
        public const int online_arena_cancel_match = 4;
        public const int online_arena_update = 5;
        public const int online_arena_match_result = 6;
        public const int offline_arena = 7;
        public const int mazefindgem = 8;
        public const int world_boss = 9;
        public const int online_hook = 10;
        public const int riding_alone = 11;
        public const int question = 12;
        public const int bloody_battle = 13;
        public const int boat_arrow = 14;
        public const int palace_treasure = 15;
        public const int warlords = 16;
        public const int group_pray = 17;
        public const int group_fete = 18;
        public const int soul_temple = 19;
        public const int open_server_gift = 20;
        public const int limit_time_levelup = 21;
        public const int limit_time_fightval = 22;
        public const int limit_time_gift = 23;
        public const int money_tree = 24;
        public const int provender = 25;
        public const int group_tree = 26;
        public const int group_dungeon = 27;
        public const int group_territory = 28;
        public const int limit_time_levelrank = 29;
        public const int lucklybag = 30;
        public const int cost_amount = 31;
        public const int pay_amount = 32;
        public const int first_pay = 33;
        public const int soul_levelup = 34;
        public const int online_gift = 35;
        public const int tl_pay_amount = 36;
        /// <summary>
        /// C# compiles const values into the assemblies that read them, so any assembly using these
        /// numbers must be rebuilt after one is changed here.
        /// </summary>
        public const int tl_vip_lvup = 37;

        /// <summary>
        /// Returns a new native handle. IntPtr carries no type, so the compiler cannot stop this
        /// handle from being passed to another class's functions, or another class's handle from
        /// being passed here.
        /// </summary>
        [DllImport("libproto", EntryPoint="create_Proto_C2SActivity",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();

        /// <summary>
        /// Nothing in this class calls Free or wraps the handle in a finalizer, so each Create
        /// needs an explicit Free. The same IntPtr value stays in the caller's variable afterward,
        /// and nothing on the managed side prevents it from being used again.
        /// </summary>
        [DllImport("libproto", EntryPoint="free_Proto_C2SActivity",CallingConvention=CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);

        /// <summary>
        /// Works on the object behind obj and returns nothing, so its effect can be observed only
        /// through the has_ and get_ calls made afterward.
        /// </summary>
        [DllImport("libproto", EntryPoint="clear_Proto_C2SActivity",CallingConvention=CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);

        /// <summary>
        /// Both parameters are plain IntPtr, so swapping obj and from compiles without complaint,
        /// and the void return gives no managed result to check.
        /// </summary>
        [DllImport("libproto", EntryPoint="copyfrom_Proto_C2SActivity",CallingConvention=CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

        /// <summary>
        /// buf is an address, not an array. A byte[] must be pinned (with fixed or a GCHandle) or
        /// copied into unmanaged memory, and it must stay valid for the whole call, with size
        /// giving its byte count. The int result is handed back unchanged for the caller to
        /// interpret.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_parse_from_buf",CallingConvention=CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

        /// <summary>
        /// Takes the same pointer-and-length pair as Parse. Because size is a 32-bit int, one call
        /// can describe at most int.MaxValue bytes, and the int result is returned as-is.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_serialize_to_buf",CallingConvention=CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
        /// <summary>
        /// Compares the native int to exactly 1 instead of using default bool marshalling, which
        /// treats any nonzero value as true. Here a native return of 2 or -1 yields false.
        /// </summary>
        public static bool has_subid(System.IntPtr obj) { return _has_subid(obj) == 1; }
        /// <summary>
        /// Kept private so callers get a bool only through the wrapper above. The EntryPoint
        /// string, not the C# name, selects the native symbol; a misspelled one throws
        /// EntryPointNotFoundException on the first call, not when the class loads.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_subid",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_subid(System.IntPtr obj);

        /// <summary>
        /// subid is the only scalar field that has a setter. val crosses as a 32-bit int passed by
        /// value, and the managed side checks no range, so negatives pass straight through.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_set_subid",CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_subid(System.IntPtr obj, int val);
        
        /// <summary>
        /// The int comes back with no presence information, so call has_subid to learn whether the
        /// field is present.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_subid",CallingConvention=CallingConvention.Cdecl)]
        public static extern int get_subid(System.IntPtr obj);
        /// <summary>
        /// Uses the same exact-1 test as has_subid, and the entry shares its name with the constant
        /// king_defence, which is 2.
        /// </summary>
        public static bool has_king_defence(System.IntPtr obj) { return _has_king_defence(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_king_defence",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_king_defence(System.IntPtr obj);
        
        /// <summary>
        /// Returns a handle to a nested object, not a value. This class declares no set_ or
        /// separate free for nested entries, so get_ is the only way to reach them.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_king_defence",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_king_defence(System.IntPtr obj);
        /// <summary>
        /// This is the first of four online_arena entries, backed by constants 3 to 6. Each is
        /// answered by its own native export, independently of the others.
        /// </summary>
        public static bool has_online_arena_start_match(System.IntPtr obj) { return _has_online_arena_start_match(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_online_arena_start_match",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_online_arena_start_match(System.IntPtr obj);
        
        /// <summary>
        /// The returned IntPtr is typeless, so the caller has to know which class's functions apply
        /// to it, because nothing here records that.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_online_arena_start_match",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_online_arena_start_match(System.IntPtr obj);
        /// <summary>
        /// Applies the same exact-1 check, and this entry pairs by name with the constant
        /// online_arena_cancel_match, which is 4.
        /// </summary>
        public static bool has_online_arena_cancel_match(System.IntPtr obj) { return _has_online_arena_cancel_match(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_online_arena_cancel_match",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_online_arena_cancel_match(System.IntPtr obj);
        
        /// <summary>
        /// Goes through the export named Proto_C2SActivity_get_online_arena_cancel_match; renaming
        /// the C# method alone leaves that binding intact.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_online_arena_cancel_match",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_online_arena_cancel_match(System.IntPtr obj);
        /// <summary>
        /// Only a native return of exactly 1 counts as present here; the constant with this name is
        /// 5.
        /// </summary>
        public static bool has_online_arena_update(System.IntPtr obj) { return _has_online_arena_update(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_online_arena_update",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_online_arena_update(System.IntPtr obj);
        
        /// <summary>
        /// Cdecl makes the caller clean up the arguments; declaring the wrong convention corrupts
        /// the stack on 32-bit x86, though it has no effect on x64.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_online_arena_update",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_online_arena_update(System.IntPtr obj);
        /// <summary>
        /// Pairs by name with the constant online_arena_match_result, which is 6, the last of the
        /// four arena entries.
        /// </summary>
        public static bool has_online_arena_match_result(System.IntPtr obj) { return _has_online_arena_match_result(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_online_arena_match_result",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_online_arena_match_result(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_online_arena_match_result",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_online_arena_match_result(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant offline_arena (7), using the same exact-1 presence test.
        /// </summary>
        public static bool has_offline_arena(System.IntPtr obj) { return _has_offline_arena(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_offline_arena",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_offline_arena(System.IntPtr obj);
        
        /// <summary>
        /// Nested handles like this one reach native code unchanged as raw addresses, since IntPtr
        /// is blittable and needs no marshalling copy.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_offline_arena",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_offline_arena(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant mazefindgem (8); a return of 0, or of any value other than 1,
        /// reads as absent.
        /// </summary>
        public static bool has_mazefindgem(System.IntPtr obj) { return _has_mazefindgem(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_mazefindgem",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_mazefindgem(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_mazefindgem",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_mazefindgem(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant world_boss (9).
        /// </summary>
        public static bool has_world_boss(System.IntPtr obj) { return _has_world_boss(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_world_boss",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_world_boss(System.IntPtr obj);
        
        /// <summary>
        /// The name "libproto" is resolved to the platform's native library file the first time any
        /// of these externs is called, and a missing library throws DllNotFoundException at that
        /// point.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_world_boss",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_world_boss(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant online_hook (10).
        /// </summary>
        public static bool has_online_hook(System.IntPtr obj) { return _has_online_hook(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_online_hook",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_online_hook(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_online_hook",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_online_hook(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant riding_alone (11).
        /// </summary>
        public static bool has_riding_alone(System.IntPtr obj) { return _has_riding_alone(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_riding_alone",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_riding_alone(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_riding_alone",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_riding_alone(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant question (12).
        /// </summary>
        public static bool has_question(System.IntPtr obj) { return _has_question(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_question",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_question(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_question",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_question(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant bloody_battle (13).
        /// </summary>
        public static bool has_bloody_battle(System.IntPtr obj) { return _has_bloody_battle(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_bloody_battle",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_bloody_battle(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_bloody_battle",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_bloody_battle(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant boat_arrow (14).
        /// </summary>
        public static bool has_boat_arrow(System.IntPtr obj) { return _has_boat_arrow(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_boat_arrow",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_boat_arrow(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_boat_arrow",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_boat_arrow(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant palace_treasure (15).
        /// </summary>
        public static bool has_palace_treasure(System.IntPtr obj) { return _has_palace_treasure(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_palace_treasure",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_palace_treasure(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_palace_treasure",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_palace_treasure(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant warlords (16).
        /// </summary>
        public static bool has_warlords(System.IntPtr obj) { return _has_warlords(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_warlords",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_warlords(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_warlords",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_warlords(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant group_pray (17), the first of the group_ entries, which are
        /// separated by soul_temple and the limit_time entries.
        /// </summary>
        public static bool has_group_pray(System.IntPtr obj) { return _has_group_pray(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_group_pray",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_group_pray(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_group_pray",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_group_pray(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant group_fete (18).
        /// </summary>
        public static bool has_group_fete(System.IntPtr obj) { return _has_group_fete(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_group_fete",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_group_fete(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_group_fete",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_group_fete(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant soul_temple (19).
        /// </summary>
        public static bool has_soul_temple(System.IntPtr obj) { return _has_soul_temple(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_soul_temple",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_soul_temple(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_soul_temple",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_soul_temple(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant open_server_gift (20).
        /// </summary>
        public static bool has_open_server_gift(System.IntPtr obj) { return _has_open_server_gift(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_open_server_gift",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_open_server_gift(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_open_server_gift",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_open_server_gift(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant limit_time_levelup (21); the four limit_time entries are split,
        /// taking 21 to 23 and then 29.
        /// </summary>
        public static bool has_limit_time_levelup(System.IntPtr obj) { return _has_limit_time_levelup(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_limit_time_levelup",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_limit_time_levelup(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_limit_time_levelup",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_limit_time_levelup(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant limit_time_fightval (22).
        /// </summary>
        public static bool has_limit_time_fightval(System.IntPtr obj) { return _has_limit_time_fightval(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_limit_time_fightval",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_limit_time_fightval(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_limit_time_fightval",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_limit_time_fightval(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant limit_time_gift (23).
        /// </summary>
        public static bool has_limit_time_gift(System.IntPtr obj) { return _has_limit_time_gift(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_limit_time_gift",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_limit_time_gift(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_limit_time_gift",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_limit_time_gift(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant money_tree (24).
        /// </summary>
        public static bool has_money_tree(System.IntPtr obj) { return _has_money_tree(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_money_tree",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_money_tree(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_money_tree",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_money_tree(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant provender (25).
        /// </summary>
        public static bool has_provender(System.IntPtr obj) { return _has_provender(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_provender",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_provender(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_provender",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_provender(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant group_tree (26).
        /// </summary>
        public static bool has_group_tree(System.IntPtr obj) { return _has_group_tree(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_group_tree",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_group_tree(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_group_tree",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_group_tree(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant group_dungeon (27).
        /// </summary>
        public static bool has_group_dungeon(System.IntPtr obj) { return _has_group_dungeon(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_group_dungeon",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_group_dungeon(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_group_dungeon",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_group_dungeon(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant group_territory (28).
        /// </summary>
        public static bool has_group_territory(System.IntPtr obj) { return _has_group_territory(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_group_territory",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_group_territory(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_group_territory",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_group_territory(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant limit_time_levelrank (29), which sits apart from the other
        /// limit_time values.
        /// </summary>
        public static bool has_limit_time_levelrank(System.IntPtr obj) { return _has_limit_time_levelrank(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_limit_time_levelrank",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_limit_time_levelrank(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_limit_time_levelrank",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_limit_time_levelrank(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant lucklybag (30); the spelling must match both the constant and
        /// the native export name exactly.
        /// </summary>
        public static bool has_lucklybag(System.IntPtr obj) { return _has_lucklybag(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_lucklybag",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_lucklybag(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_lucklybag",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_lucklybag(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant cost_amount (31).
        /// </summary>
        public static bool has_cost_amount(System.IntPtr obj) { return _has_cost_amount(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_cost_amount",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_cost_amount(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_cost_amount",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_cost_amount(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant pay_amount (32).
        /// </summary>
        public static bool has_pay_amount(System.IntPtr obj) { return _has_pay_amount(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_pay_amount",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_pay_amount(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_pay_amount",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_pay_amount(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant first_pay (33).
        /// </summary>
        public static bool has_first_pay(System.IntPtr obj) { return _has_first_pay(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_first_pay",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_first_pay(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_first_pay",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_first_pay(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant soul_levelup (34).
        /// </summary>
        public static bool has_soul_levelup(System.IntPtr obj) { return _has_soul_levelup(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_soul_levelup",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_soul_levelup(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_soul_levelup",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_soul_levelup(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant online_gift (35).
        /// </summary>
        public static bool has_online_gift(System.IntPtr obj) { return _has_online_gift(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_online_gift",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_online_gift(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_online_gift",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_online_gift(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant tl_pay_amount (36).
        /// </summary>
        public static bool has_tl_pay_amount(System.IntPtr obj) { return _has_tl_pay_amount(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_tl_pay_amount",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_tl_pay_amount(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_tl_pay_amount",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_tl_pay_amount(System.IntPtr obj);
        /// <summary>
        /// Pairs with the constant tl_vip_lvup (37), the highest value, and like every has_ wrapper
        /// it maps only a native 1 to true.
        /// </summary>
        public static bool has_tl_vip_lvup(System.IntPtr obj) { return _has_tl_vip_lvup(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_has_tl_vip_lvup",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_tl_vip_lvup(System.IntPtr obj);
        
        /// <summary>
        /// As with every nested getter, the returned IntPtr is not checked against IntPtr.Zero on
        /// the managed side before it reaches the caller.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_C2SActivity_get_tl_vip_lvup",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_tl_vip_lvup(System.IntPtr obj);
    }
}
