public partial class Proto {
    public partial class VoteInfo {
        public class VoteActor {
            /// <summary>
            /// Create returns an opaque native handle as a plain IntPtr. Nothing here wraps it in a
            /// SafeHandle or finalizer, so the garbage collector never releases it. Pair each
            /// Create with one Free, and pass the handle as the first argument to every other
            /// method in this class.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_VoteInfo_VoteActor", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();

            /// <summary>
            /// Free takes a handle from Create. The managed IntPtr keeps its old value afterwards,
            /// so the caller must stop using it: no other method in this class can tell a freed
            /// handle from a live one.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_VoteInfo_VoteActor", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);

            /// <summary>
            /// Clear takes the same handle as the accessors below and returns nothing. The handle
            /// is still passed by value, so the caller keeps responsibility for freeing it later.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_VoteInfo_VoteActor", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);

            /// <summary>
            /// The argument order is destination first, source second, matching the parameter names
            /// obj and from. Both must be live handles of this same message class, since the
            /// signature accepts any IntPtr.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_VoteInfo_VoteActor", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

            /// <summary>
            /// buf must point to at least size readable bytes that cannot move during the call. A
            /// managed byte[] therefore has to be pinned (fixed, or GCHandle.Alloc with Pinned) or
            /// copied into Marshal.AllocHGlobal memory first. The native int result is returned
            /// unchanged.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

            /// <summary>
            /// buf must point to size writable bytes under the same pinning rule as Parse. The int
            /// result is handed back as is, with no managed check on how many bytes were written.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

            /// <summary>
            /// Each has_ extern is kept private and returns a raw int. Only the bool wrapper
            /// further down is public, so every caller sees the same comparison against 1.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_has_psn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            static extern int _has_psn(System.IntPtr obj);
            /// <summary>
            /// psn travels as a 32-bit int in both directions. The setter and getter are direct
            /// externs with no managed conversion.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_set_psn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_psn(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_get_psn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_psn(System.IntPtr obj);
            /// <summary>
            /// True only when the native call returns exactly 1. A return of 0, 2 or -1 all give
            /// false, so any non-1 status reads as "not set".
            /// </summary>
            public static bool has_psn(System.IntPtr obj) { return _has_psn(obj) == 1; }

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_has_name", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            static extern int _has_name(System.IntPtr obj);
            /// <summary>
            /// The string is marshalled as a null-terminated UTF-16 wide string (LPWStr). A null C#
            /// reference reaches native code as a null pointer, not as an empty string.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_set_name", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_name(System.IntPtr obj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string str);
            /// <summary>
            /// Returns a pointer to the name bytes and writes their count into len through the ref
            /// argument. The public get_name below is the only caller and turns this pair into a
            /// managed string.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_get_name", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            static extern System.IntPtr _get_name(System.IntPtr obj, ref int len);
            public static bool has_name(System.IntPtr obj) { return _has_name(obj) == 1; }
            /// <summary>
            /// Builds the result in three steps: ask native code for a pointer and byte length,
            /// copy exactly that many bytes into a managed array, then decode them as UTF-8.
            /// Because the length is explicit, no terminating zero is searched for, and an embedded
            /// zero byte becomes a '\0' character. Example: a reported length of 3 with bytes 0x61
            /// 0x62 0x63 yields "abc". Two bytes 0xC3 0xA9 yield the single character "é".
            /// </summary>
            public static string get_name(System.IntPtr obj) {
                // ref requires len to be definitely assigned before the call. The starting 0 is
                // what remains if the native side never writes to it.
                int len = 0;
                System.IntPtr cstrptr = _get_name(obj, ref len);
                // A length of 0 gives an empty array, and the method then returns "". A negative
                // length makes new byte[] throw OverflowException before any native memory is
                // read.
                byte[] bytes = new byte[len];
                // Marshal.Copy reads len bytes starting at cstrptr into the managed array. From
                // here on the returned string depends only on managed memory, so a later Clear or
                // Free of obj does not affect it.
                System.Runtime.InteropServices.Marshal.Copy(cstrptr, bytes, 0, len);
                // Encoding.UTF8 replaces invalid byte sequences with U+FFFD rather than throwing.
                // Malformed native data therefore still produces a string.
                return System.Text.Encoding.UTF8.GetString(bytes);
            }

            /// <summary>
            /// fightval follows the same int pattern as psn: a private raw has_, direct set_/get_
            /// externs, and a public bool wrapper that compares with 1.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_has_fightval", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            static extern int _has_fightval(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_set_fightval", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_fightval(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_get_fightval", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_fightval(System.IntPtr obj);
            /// <summary>
            /// Same rule as has_psn: only a native return of exactly 1 means true.
            /// </summary>
            public static bool has_fightval(System.IntPtr obj) { return _has_fightval(obj) == 1; }

            /// <summary>
            /// score is another 32-bit int field. Values outside int range cannot be passed through
            /// set_score.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_has_score", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            static extern int _has_score(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_set_score", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_score(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_get_score", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_score(System.IntPtr obj);
            public static bool has_score(System.IntPtr obj) { return _has_score(obj) == 1; }

            /// <summary>
            /// occupation is exposed only as an int. No enumeration or range check exists on the
            /// managed side, so any int reaches native code unchanged.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_has_occupation", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            static extern int _has_occupation(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_set_occupation", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_occupation(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_get_occupation", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_occupation(System.IntPtr obj);
            public static bool has_occupation(System.IntPtr obj) { return _has_occupation(obj) == 1; }

            /// <summary>
            /// type is a plain int accessor trio. It is unrelated to System.Type; the name only
            /// matches the native entry point suffix.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_has_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            static extern int _has_type(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_set_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_type(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_get_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_type(System.IntPtr obj);
            public static bool has_type(System.IntPtr obj) { return _has_type(obj) == 1; }

            /// <summary>
            /// level follows the same int pattern as the other scalar fields of this class.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_has_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            static extern int _has_level(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_set_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_level(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_VoteInfo_VoteActor_get_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_level(System.IntPtr obj);
            public static bool has_level(System.IntPtr obj) { return _has_level(obj) == 1; }

        }
    }
    public partial class World {
        /// <summary>
        /// These are compile-time constants. C# copies their values into every assembly that reads
        /// them, so changing one requires rebuilding those callers too. Each name matches a
        /// sub-message accessor pair declared below.
        /// </summary>
        public const int add_done = 2;
        public const int show_player = 3;
        public const int map_state = 4;
        public const int dungeon_failed = 5;
        public const int dungeon_finished = 6;
        public const int exit_dungeon = 7;
        public const int dungeon_result = 8;
        public const int dungeon_turn_card = 9;
        public const int turn_card_result = 10;
        public const int open_reward_box = 11;
        public const int reward_box_result = 12;
        /// <summary>
        /// The values jump from 12 to 20 here. Each constant is written out independently, not
        /// derived from the one before it.
        /// </summary>
        public const int monster_listing = 20;
        public const int start_arena = 21;

        /// <summary>
        /// World uses the same lifecycle as VoteActor: Create returns an unmanaged IntPtr handle
        /// that must be released once with Free. Every static method below takes that handle as its
        /// first argument.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_World", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_World", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);

        /// <summary>
        /// Clear takes a live World handle and returns nothing. It does not release the handle,
        /// which still needs Free.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_World", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);

        /// <summary>
        /// Destination first, source second. Both are untyped IntPtr values, so passing a handle of
        /// another message class is not caught at compile time.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_World", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

        /// <summary>
        /// buf must reference size pinned, readable bytes for the length of the call. The native
        /// int result is returned unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

        /// <summary>
        /// buf must reference size pinned, writable bytes. The int result is passed through
        /// unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

        /// <summary>
        /// subid is the only scalar field of World. The fields after it return IntPtr sub-objects
        /// instead of values.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_has_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        static extern int _has_subid(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_set_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void set_subid(System.IntPtr obj, int val);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_get_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int get_subid(System.IntPtr obj);
        /// <summary>
        /// True only for a native return of exactly 1.
        /// </summary>
        public static bool has_subid(System.IntPtr obj) { return _has_subid(obj) == 1; }

        /// <summary>
        /// Sub-message fields expose only has_ and get_. No setter is bound, so these fields cannot
        /// be assigned from this class.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_has_add_done", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        static extern int _has_add_done(System.IntPtr obj);
        /// <summary>
        /// Returns a raw IntPtr to a nested object with no managed zero check. Call has_add_done
        /// first if the caller needs to know whether the field is reported as set.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_get_add_done", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr get_add_done(System.IntPtr obj);
        /// <summary>
        /// Like every wrapper here, it maps exactly 1 to true and everything else to false.
        /// </summary>
        public static bool has_add_done(System.IntPtr obj) { return _has_add_done(obj) == 1; }

        /// <summary>
        /// show_player follows the add_done pattern: a private has_ extern, a public IntPtr getter,
        /// and a bool wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_has_show_player", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        static extern int _has_show_player(System.IntPtr obj);
        /// <summary>
        /// The returned pointer is handed back unchanged. Nothing in this class records or frees
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_get_show_player", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr get_show_player(System.IntPtr obj);
        public static bool has_show_player(System.IntPtr obj) { return _has_show_player(obj) == 1; }

        /// <summary>
        /// map_state on World is a sub-message accessor returning IntPtr. AddDone.get_map_state
        /// further down is a different member that takes an index and returns an int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_has_map_state", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        static extern int _has_map_state(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_get_map_state", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr get_map_state(System.IntPtr obj);
        public static bool has_map_state(System.IntPtr obj) { return _has_map_state(obj) == 1; }

        /// <summary>
        /// dungeon_failed uses the same has_/get_ pair as the other sub-message fields.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_has_dungeon_failed", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        static extern int _has_dungeon_failed(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_get_dungeon_failed", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr get_dungeon_failed(System.IntPtr obj);
        public static bool has_dungeon_failed(System.IntPtr obj) { return _has_dungeon_failed(obj) == 1; }

        /// <summary>
        /// dungeon_finished follows the same IntPtr getter pattern.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_has_dungeon_finished", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        static extern int _has_dungeon_finished(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_get_dungeon_finished", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr get_dungeon_finished(System.IntPtr obj);
        public static bool has_dungeon_finished(System.IntPtr obj) { return _has_dungeon_finished(obj) == 1; }

        /// <summary>
        /// exit_dungeon has no setter binding, like the other sub-message fields.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_has_exit_dungeon", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        static extern int _has_exit_dungeon(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_get_exit_dungeon", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr get_exit_dungeon(System.IntPtr obj);
        public static bool has_exit_dungeon(System.IntPtr obj) { return _has_exit_dungeon(obj) == 1; }

        /// <summary>
        /// dungeon_result: a has_/get_ pair returning a raw IntPtr.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_has_dungeon_result", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        static extern int _has_dungeon_result(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_get_dungeon_result", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr get_dungeon_result(System.IntPtr obj);
        public static bool has_dungeon_result(System.IntPtr obj) { return _has_dungeon_result(obj) == 1; }

        /// <summary>
        /// dungeon_turn_card follows the same sub-message accessor pattern.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_has_dungeon_turn_card", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        static extern int _has_dungeon_turn_card(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_get_dungeon_turn_card", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr get_dungeon_turn_card(System.IntPtr obj);
        public static bool has_dungeon_turn_card(System.IntPtr obj) { return _has_dungeon_turn_card(obj) == 1; }

        /// <summary>
        /// turn_card_result: a has_ check plus an IntPtr getter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_has_turn_card_result", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        static extern int _has_turn_card_result(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_get_turn_card_result", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr get_turn_card_result(System.IntPtr obj);
        public static bool has_turn_card_result(System.IntPtr obj) { return _has_turn_card_result(obj) == 1; }

        /// <summary>
        /// open_reward_box uses the same pattern; its getter returns the native pointer untouched.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_has_open_reward_box", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        static extern int _has_open_reward_box(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_get_open_reward_box", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr get_open_reward_box(System.IntPtr obj);
        public static bool has_open_reward_box(System.IntPtr obj) { return _has_open_reward_box(obj) == 1; }

        /// <summary>
        /// reward_box_result: a has_/get_ pair with no setter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_has_reward_box_result", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        static extern int _has_reward_box_result(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_get_reward_box_result", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr get_reward_box_result(System.IntPtr obj);
        public static bool has_reward_box_result(System.IntPtr obj) { return _has_reward_box_result(obj) == 1; }

        /// <summary>
        /// monster_listing is another IntPtr sub-message accessor.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_has_monster_listing", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        static extern int _has_monster_listing(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_get_monster_listing", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr get_monster_listing(System.IntPtr obj);
        public static bool has_monster_listing(System.IntPtr obj) { return _has_monster_listing(obj) == 1; }

        /// <summary>
        /// start_arena is the last sub-message accessor pair of World.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_has_start_arena", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        static extern int _has_start_arena(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_get_start_arena", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr get_start_arena(System.IntPtr obj);
        public static bool has_start_arena(System.IntPtr obj) { return _has_start_arena(obj) == 1; }

        public partial class AddDone {
            /// <summary>
            /// AddDone is a separate native message type with its own Create/Free pair. A handle
            /// from World.Create must not be passed here, since both are plain IntPtr values and
            /// the compiler cannot tell them apart.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_World_AddDone", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();

            /// <summary>
            /// Releases a handle from AddDone.Create. Each such handle should be freed exactly
            /// once.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_World_AddDone", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);

            /// <summary>
            /// Clear keeps the AddDone handle allocated. Free is still required afterwards.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_World_AddDone", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);

            /// <summary>
            /// obj is the destination and from is the source. Both should be AddDone handles.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_World_AddDone", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

            /// <summary>
            /// buf and size follow the same pinning and length rules as the other Parse bindings.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

            /// <summary>
            /// buf must reference size writable, pinned bytes. The int result is returned
            /// unchanged.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

            /// <summary>
            /// world_ref is a 32-bit int field with the usual has_/set_/get_ trio.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_has_world_ref", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            static extern int _has_world_ref(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_set_world_ref", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_world_ref(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_get_world_ref", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_world_ref(System.IntPtr obj);
            public static bool has_world_ref(System.IntPtr obj) { return _has_world_ref(obj) == 1; }

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_has_x", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            static extern int _has_x(System.IntPtr obj);
            /// <summary>
            /// x is marshalled as a 32-bit float. Passing a double from C# requires an explicit
            /// cast, and the lost precision is not recovered on read.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_set_x", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_x(System.IntPtr obj, float val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_get_x", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern float get_x(System.IntPtr obj);
            public static bool has_x(System.IntPtr obj) { return _has_x(obj) == 1; }

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_has_y", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            static extern int _has_y(System.IntPtr obj);
            /// <summary>
            /// y is a 32-bit float like x, with the same precision limit.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_set_y", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_y(System.IntPtr obj, float val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_get_y", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern float get_y(System.IntPtr obj);
            public static bool has_y(System.IntPtr obj) { return _has_y(obj) == 1; }

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_has_movedata", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            static extern int _has_movedata(System.IntPtr obj);
            /// <summary>
            /// movedata is a plain int with no managed validation before it reaches native code.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_set_movedata", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_movedata(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_get_movedata", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_movedata(System.IntPtr obj);
            public static bool has_movedata(System.IntPtr obj) { return _has_movedata(obj) == 1; }

            /// <summary>
            /// finished is stored natively as an int. All three externs are private, and the bool
            /// wrappers below are its only public surface.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_has_finished", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            static extern int _has_finished(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_set_finished", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            static extern void _set_finished(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_get_finished", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            static extern int _get_finished(System.IntPtr obj);
            public static bool has_finished(System.IntPtr obj) { return _has_finished(obj) == 1; }
            /// <summary>
            /// true is sent as 1 and false as 0, so native code only ever receives those two values
            /// through this method.
            /// </summary>
            public static void set_finished(System.IntPtr obj, bool val) { _set_finished(obj, val ? 1 : 0); }
            /// <summary>
            /// Only a native value of exactly 1 reads back as true. For example, 2 or -1 gives
            /// false, the same rule the has_ wrappers use.
            /// </summary>
            public static bool get_finished(System.IntPtr obj) { return _get_finished(obj) == 1; }

            /// <summary>
            /// Returns the entry count of the repeated map_state field. Read the entries by looping
            /// an index from 0 while it stays below this count; for example, a count of 3 means
            /// indices 0, 1 and 2.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_size_map_state", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int map_state_size(System.IntPtr obj);
            /// <summary>
            /// Each call passes one int entry to the native add_map_state function. There is no
            /// bulk variant, so a list needs one call per element.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_add_map_state", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void add_map_state(System.IntPtr obj, int val);
            /// <summary>
            /// The index is passed unchecked. Keeping it between 0 and map_state_size minus 1 is
            /// the caller's job, because the managed side never compares it with the count.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_get_map_state", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_map_state(System.IntPtr obj, int index);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_has_world_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            static extern int _has_world_sn(System.IntPtr obj);
            /// <summary>
            /// world_sn is marshalled as a 64-bit long, so values beyond the int range, such as
            /// 5000000000, pass through intact.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_set_world_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_world_sn(System.IntPtr obj, long val);
            /// <summary>
            /// Returns the full 64-bit value. Assigning the result to an int needs an explicit
            /// cast, and that cast can truncate.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_get_world_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern long get_world_sn(System.IntPtr obj);
            public static bool has_world_sn(System.IntPtr obj) { return _has_world_sn(obj) == 1; }

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_has_relive_mapref", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            static extern int _has_relive_mapref(System.IntPtr obj);
            /// <summary>
            /// relive_mapref is a 32-bit int, set and read directly.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_set_relive_mapref", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_relive_mapref(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_get_relive_mapref", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_relive_mapref(System.IntPtr obj);
            public static bool has_relive_mapref(System.IntPtr obj) { return _has_relive_mapref(obj) == 1; }

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_has_relive_x", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            static extern int _has_relive_x(System.IntPtr obj);
            /// <summary>
            /// relive_x is an int, unlike the float x above. Writing a float position here requires
            /// an explicit conversion that drops the fraction, so 3.7f becomes 3.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_set_relive_x", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_relive_x(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_get_relive_x", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_relive_x(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_has_relive_y", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            static extern int _has_relive_y(System.IntPtr obj);
            /// <summary>
            /// relive_y is an int like relive_x, with the same truncation when converted from a
            /// float.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_set_relive_y", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_relive_y(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_get_relive_y", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_relive_y(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_has_battlefield_camp_a", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            static extern int _has_battlefield_camp_a(System.IntPtr obj);
            /// <summary>
            /// battlefield_camp_a is passed as a plain int in both directions.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_set_battlefield_camp_a", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_battlefield_camp_a(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_get_battlefield_camp_a", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_battlefield_camp_a(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_has_battlefield_camp_b", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            static extern int _has_battlefield_camp_b(System.IntPtr obj);
            /// <summary>
            /// battlefield_camp_b uses the same int set/get pair as battlefield_camp_a.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_set_battlefield_camp_b", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_battlefield_camp_b(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_AddDone_get_battlefield_camp_b", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_battlefield_camp_b(System.IntPtr obj);

        }
    }
}
