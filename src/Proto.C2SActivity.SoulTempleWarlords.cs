public partial class Proto {
    public partial class C2SActivity {
        public partial class SoulTemple {
            /// <summary>
            /// SoulTempleInfo binds a native message that has a string name and an int item_id. It
            /// is static only and keeps no managed state, so the caller holds the IntPtr handle and
            /// passes it to every call. Every handle is a plain IntPtr, so a handle from another
            /// class here compiles and marshals without any check.
            /// </summary>
            public class SoulTempleInfo {
                /// <summary>
                /// Create returns the native handle that every other member of SoulTempleInfo takes
                /// as obj. The "libproto" library is loaded on the first call to any extern here.
                /// If the library or the named entry point cannot be found, the runtime throws
                /// DllNotFoundException or EntryPointNotFoundException at that call. Cdecl has to
                /// match how the native side exports the function; on 32-bit x86 a mismatch leaves
                /// the stack unbalanced.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_SoulTemple_SoulTempleInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern System.IntPtr Create();

                /// <summary>
                /// Free takes the handle that Create returned. Nothing on the managed side records
                /// whether a handle was already freed, so pairing each Create with exactly one Free
                /// is left to the caller.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_SoulTemple_SoulTempleInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern void Free(System.IntPtr obj);

                /// <summary>
                /// Clear works on the handle in place and returns nothing. The IntPtr is passed by
                /// value, so the caller's variable keeps the same address after the call.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_SoulTemple_SoulTempleInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern void Clear(System.IntPtr obj);

                /// <summary>
                /// CopyFrom takes two raw handles, obj first and from second. Both have the same
                /// IntPtr type, so swapping them still compiles and runs without any warning.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_SoulTemple_SoulTempleInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

                /// <summary>
                /// Parse gets buf as a raw address and size as its length in bytes. A managed
                /// byte[] has to be pinned, or copied into unmanaged memory such as
                /// Marshal.AllocHGlobal, before its address is passed, because an IntPtr is handed
                /// over as is. The int result comes back unchanged and is not checked here.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_SoulTempleInfo_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

                /// <summary>
                /// Serialize uses the same buffer convention as Parse. The caller supplies writable
                /// unmanaged memory of size bytes and gets back the raw int result.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_SoulTempleInfo_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

                /// <summary>
                /// This is the raw presence flag. Callers go through the public has_name, which
                /// turns the int into a bool.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_SoulTempleInfo_has_name", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                private static extern int _has_name(System.IntPtr obj);

                /// <summary>
                /// LPWStr marshals the managed string as a null-terminated UTF-16 copy that lasts
                /// only for this call. A null string reaches the native side as a null pointer.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_SoulTempleInfo_set_name", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern void set_name(System.IntPtr obj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string str);

                /// <summary>
                /// The native side returns a pointer to the name bytes and writes their count into
                /// len. It is private and used only by get_name, which copies and decodes the
                /// bytes.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_SoulTempleInfo_get_name", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                private static extern System.IntPtr _get_name(System.IntPtr obj, ref int len);

                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_SoulTempleInfo_has_item_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                private static extern int _has_item_id(System.IntPtr obj);

                /// <summary>
                /// item_id is a plain int passed by value, so no conversion happens on either side.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_SoulTempleInfo_set_item_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern void set_item_id(System.IntPtr obj, int val);

                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_SoulTempleInfo_get_item_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int get_item_id(System.IntPtr obj);

                /// <summary>
                /// has_name is true only when the native flag is exactly 1. Any other value, such
                /// as 0, 2 or -1, gives false.
                /// </summary>
                public static bool has_name(System.IntPtr obj) {
                    return _has_name(obj) == 1;
                }
                
                /// <summary>
                /// get_name builds the string in two steps: it asks the native side for a pointer
                /// and a byte length, then copies that many bytes into a managed array and decodes
                /// them. Because the bytes are copied before decoding, the returned string does not
                /// depend on strPtr after the method returns.
                /// </summary>
                public static string get_name(System.IntPtr obj) {
                    // len starts at 0. If the native call leaves it unchanged, the array is empty,
                    // the copy moves nothing, and the method returns an empty string.
                    int len = 0;
                    System.IntPtr strPtr = _get_name(obj, ref len);
                    // A negative len makes this allocation throw OverflowException before any copy
                    // is tried.
                    byte[] strByte = new byte[len];
                    // This copies exactly len bytes and does not search for a terminator, so zero
                    // bytes inside the name are kept. For example, len = 3 copies bytes 0, 1 and 2
                    // from strPtr.
                    System.Runtime.InteropServices.Marshal.Copy(strPtr, strByte, 0, len);
                    // The bytes are decoded as UTF-8. For example, len = 2 with bytes 0x48 0x69
                    // yields "Hi", and the three bytes 0xE2 0x82 0xAC with len = 3 yield the
                    // single character "€". Invalid sequences come out as the U+FFFD replacement
                    // character.
                    return System.Text.Encoding.UTF8.GetString(strByte);
                }

                /// <summary>
                /// has_item_id follows the same rule as has_name: it is true only for a native
                /// result of exactly 1.
                /// </summary>
                public static bool has_item_id(System.IntPtr obj) {
                    return _has_item_id(obj) == 1;
                }
            }

            /// <summary>
            /// SoulTempleLog binds a native message whose only field shown is the repeated list
            /// act_log. The list is reached through a count, an append and an indexed read, and
            /// each entry is exchanged as an IntPtr handle, never as a value.
            /// </summary>
            public class SoulTempleLog {
                /// <summary>
                /// Create returns the SoulTempleLog handle that the act_log functions below take as
                /// obj.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_SoulTemple_SoulTempleLog", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern System.IntPtr Create();

                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_SoulTemple_SoulTempleLog", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern void Free(System.IntPtr obj);

                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_SoulTemple_SoulTempleLog", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern void Clear(System.IntPtr obj);

                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_SoulTemple_SoulTempleLog", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_SoulTempleLog_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_SoulTempleLog_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

                /// <summary>
                /// act_log_size returns the number of entries as an int. It is the value to check
                /// an index against before calling get_act_log.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_SoulTempleLog_size_act_log", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int act_log_size(System.IntPtr obj);

                /// <summary>
                /// add_act_log returns an IntPtr handle rather than an index. Callers work with the
                /// appended entry through that handle, using the entry type's own functions.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_SoulTempleLog_add_act_log", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern System.IntPtr add_act_log(System.IntPtr obj);

                /// <summary>
                /// The index is passed to the native side as is, with no bounds check on the
                /// managed side.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_SoulTempleLog_get_act_log", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern System.IntPtr get_act_log(System.IntPtr obj, int index);
            }

            /// <summary>
            /// TimeInfo binds a native message with two int fields, index and next_time. Each field
            /// has a has, set and get function, and the values are passed by value with no unit
            /// conversion here.
            /// </summary>
            public class TimeInfo {
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_SoulTemple_TimeInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern System.IntPtr Create();

                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_SoulTemple_TimeInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern void Free(System.IntPtr obj);

                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_SoulTemple_TimeInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern void Clear(System.IntPtr obj);

                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_SoulTemple_TimeInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_TimeInfo_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_TimeInfo_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

                /// <summary>
                /// This is the raw presence flag for index; has_index turns it into a bool.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_TimeInfo_has_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                private static extern int _has_index(System.IntPtr obj);

                /// <summary>
                /// set_index passes the int by value.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_TimeInfo_set_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern void set_index(System.IntPtr obj, int val);

                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_TimeInfo_get_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int get_index(System.IntPtr obj);

                /// <summary>
                /// This is the raw presence flag for next_time; has_next_time turns it into a bool.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_TimeInfo_has_next_time", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                private static extern int _has_next_time(System.IntPtr obj);

                /// <summary>
                /// set_next_time passes a plain int, and its unit is not interpreted or converted
                /// here.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_TimeInfo_set_next_time", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern void set_next_time(System.IntPtr obj, int val);

                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_TimeInfo_get_next_time", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int get_next_time(System.IntPtr obj);

                /// <summary>
                /// has_index is true only when the native flag is exactly 1.
                /// </summary>
                public static bool has_index(System.IntPtr obj) {
                    return _has_index(obj) == 1;
                }

                /// <summary>
                /// has_next_time is true only when the native flag is exactly 1; any other value
                /// gives false.
                /// </summary>
                public static bool has_next_time(System.IntPtr obj) {
                    return _has_next_time(obj) == 1;
                }
            }
        }

        /// <summary>
        /// TLPayAmount binds a native message with an int subid and two fields, get_award and
        /// flag_info, that are returned as IntPtr handles. Only subid is set or read as a value;
        /// the other two are reached through the handles their getters return.
        /// </summary>
        public class TLPayAmount {
            /// <summary>
            /// The two constants carry the names of the handle-valued fields and hold 2 and 3.
            /// subid has no constant, and no code in this class reads these values.
            /// </summary>
            public const int get_award = 2;
            public const int flag_info = 3;

            /// <summary>
            /// Create returns the TLPayAmount handle that every member below takes as obj.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_TLPayAmount", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_TLPayAmount", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_TLPayAmount", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_TLPayAmount", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLPayAmount_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLPayAmount_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

            /// <summary>
            /// This is the raw presence flag for subid, the only field with both a set and a get
            /// here.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLPayAmount_has_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_subid(System.IntPtr obj);

            /// <summary>
            /// set_subid passes the int by value.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLPayAmount_set_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_subid(System.IntPtr obj, int val);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLPayAmount_get_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_subid(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLPayAmount_has_get_award", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_get_award(System.IntPtr obj);

            /// <summary>
            /// get_get_award returns a handle rather than a copied value. Changes made through that
            /// handle go to the native object, not to a managed copy.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLPayAmount_get_get_award", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr get_get_award(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLPayAmount_has_flag_info", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_flag_info(System.IntPtr obj);

            /// <summary>
            /// get_flag_info also returns a handle, and it is used in the same way as the one from
            /// get_get_award.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLPayAmount_get_flag_info", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr get_flag_info(System.IntPtr obj);

            /// <summary>
            /// has_subid is true only for a native result of exactly 1.
            /// </summary>
            public static bool has_subid(System.IntPtr obj) {
                return _has_subid(obj) == 1;
            }

            /// <summary>
            /// has_get_award reports presence separately from get_get_award. It is true only for
            /// exactly 1.
            /// </summary>
            public static bool has_get_award(System.IntPtr obj) {
                return _has_get_award(obj) == 1;
            }

            /// <summary>
            /// has_flag_info is true only for exactly 1.
            /// </summary>
            public static bool has_flag_info(System.IntPtr obj) {
                return _has_flag_info(obj) == 1;
            }
        }

        /// <summary>
        /// TLVipLvUpAward has the same shape as TLPayAmount, member for member, but binds its own
        /// native entry points. Since all handles are IntPtr, nothing on the managed side stops a
        /// handle from one class being passed to the other's functions.
        /// </summary>
        public class TLVipLvUpAward {
            /// <summary>
            /// These constants repeat the values 2 and 3 from TLPayAmount, named after this class's
            /// two handle-valued fields.
            /// </summary>
            public const int get_award = 2;
            public const int flag_info = 3;

            /// <summary>
            /// Create returns the TLVipLvUpAward handle that every member below takes as obj.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_TLVipLvUpAward", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_TLVipLvUpAward", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_TLVipLvUpAward", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_TLVipLvUpAward", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLVipLvUpAward_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLVipLvUpAward_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

            /// <summary>
            /// This is the raw presence flag for subid; has_subid turns it into a bool.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLVipLvUpAward_has_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_subid(System.IntPtr obj);

            /// <summary>
            /// set_subid passes the int by value.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLVipLvUpAward_set_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_subid(System.IntPtr obj, int val);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLVipLvUpAward_get_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_subid(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLVipLvUpAward_has_get_award", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_get_award(System.IntPtr obj);

            /// <summary>
            /// get_get_award returns a handle into the native object, not a copied value.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLVipLvUpAward_get_get_award", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr get_get_award(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLVipLvUpAward_has_flag_info", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_flag_info(System.IntPtr obj);

            /// <summary>
            /// get_flag_info also returns a handle, not a value.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLVipLvUpAward_get_flag_info", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr get_flag_info(System.IntPtr obj);

            /// <summary>
            /// has_subid is true only for exactly 1.
            /// </summary>
            public static bool has_subid(System.IntPtr obj) {
                return _has_subid(obj) == 1;
            }

            /// <summary>
            /// has_get_award is true only for exactly 1.
            /// </summary>
            public static bool has_get_award(System.IntPtr obj) {
                return _has_get_award(obj) == 1;
            }

            /// <summary>
            /// has_flag_info is true only for exactly 1; 0 or any other value gives false.
            /// </summary>
            public static bool has_flag_info(System.IntPtr obj) {
                return _has_flag_info(obj) == 1;
            }
        }

        public partial class Warlords {
            /// <summary>
            /// The eleven constants run from 2 to 12 in a row, one for each handle-valued field and
            /// in the same order as the accessors below. subid is the only field without a constant
            /// and the only one with a setter.
            /// </summary>
            public const int open_act_req = 2;
            public const int open_act_resp = 3;
            public const int enter_req = 4;
            public const int enter_resp = 5;
            public const int query_rank_req = 6;
            public const int query_rank_resp = 7;
            /// <summary>
            /// total_score, player_rank, myscore, combo_count and monster_id sit in this numbering
            /// beside the request and response fields. Their getters also return IntPtr handles,
            /// not numbers.
            /// </summary>
            public const int total_score = 8;
            public const int player_rank = 9;
            public const int myscore = 10;
            public const int combo_count = 11;
            public const int monster_id = 12;

            /// <summary>
            /// Create returns the Warlords handle that every member below takes as obj.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_Warlords", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_Warlords", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_Warlords", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_Warlords", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

            /// <summary>
            /// Parse takes an unmanaged buffer address and its length, like the other Parse
            /// functions. The int result is returned without checking.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

            /// <summary>
            /// Serialize follows the same caller-supplied-buffer convention and returns the raw
            /// int.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_has_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_subid(System.IntPtr obj);

            /// <summary>
            /// set_subid is the only setter in Warlords, and it passes a plain int.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_set_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_subid(System.IntPtr obj, int val);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_get_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_subid(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_has_open_act_req", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_open_act_req(System.IntPtr obj);

            /// <summary>
            /// Each request and response has its own has and get pair, so presence is checked per
            /// field and not once for the whole message.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_get_open_act_req", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr get_open_act_req(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_has_open_act_resp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_open_act_resp(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_get_open_act_resp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr get_open_act_resp(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_has_enter_req", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_enter_req(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_get_enter_req", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr get_enter_req(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_has_enter_resp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_enter_resp(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_get_enter_resp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr get_enter_resp(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_has_query_rank_req", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_query_rank_req(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_get_query_rank_req", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr get_query_rank_req(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_has_query_rank_resp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_query_rank_resp(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_get_query_rank_resp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr get_query_rank_resp(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_has_total_score", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_total_score(System.IntPtr obj);

            /// <summary>
            /// get_total_score returns an IntPtr. Treating it as the score itself would give a
            /// pointer value, not a number.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_get_total_score", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr get_total_score(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_has_player_rank", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_player_rank(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_get_player_rank", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr get_player_rank(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_has_myscore", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_myscore(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_get_myscore", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr get_myscore(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_has_combo_count", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_combo_count(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_get_combo_count", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr get_combo_count(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_has_monster_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_monster_id(System.IntPtr obj);

            /// <summary>
            /// get_monster_id returns a handle too, despite the "id" in its name.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_get_monster_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr get_monster_id(System.IntPtr obj);

            /// <summary>
            /// has_subid is true only when the native flag is exactly 1.
            /// </summary>
            public static bool has_subid(System.IntPtr obj) {
                return _has_subid(obj) == 1;
            }

            /// <summary>
            /// has_open_act_req applies the same exactly-1 rule. Checking it before calling
            /// get_open_act_req tells whether the field is present at all.
            /// </summary>
            public static bool has_open_act_req(System.IntPtr obj) {
                return _has_open_act_req(obj) == 1;
            }

            public static bool has_open_act_resp(System.IntPtr obj) {
                return _has_open_act_resp(obj) == 1;
            }

            public static bool has_enter_req(System.IntPtr obj) {
                return _has_enter_req(obj) == 1;
            }

            /// <summary>
            /// has_enter_resp is true only for exactly 1.
            /// </summary>
            public static bool has_enter_resp(System.IntPtr obj) {
                return _has_enter_resp(obj) == 1;
            }

            public static bool has_query_rank_req(System.IntPtr obj) {
                return _has_query_rank_req(obj) == 1;
            }

            public static bool has_query_rank_resp(System.IntPtr obj) {
                return _has_query_rank_resp(obj) == 1;
            }

            /// <summary>
            /// has_total_score is true only for exactly 1; a result of 2 or -1 reads as absent.
            /// </summary>
            public static bool has_total_score(System.IntPtr obj) {
                return _has_total_score(obj) == 1;
            }

            public static bool has_player_rank(System.IntPtr obj) {
                return _has_player_rank(obj) == 1;
            }

            public static bool has_myscore(System.IntPtr obj) {
                return _has_myscore(obj) == 1;
            }

            public static bool has_combo_count(System.IntPtr obj) {
                return _has_combo_count(obj) == 1;
            }

            /// <summary>
            /// has_monster_id is true only for exactly 1, matching every other has wrapper in this
            /// document.
            /// </summary>
            public static bool has_monster_id(System.IntPtr obj) {
                return _has_monster_id(obj) == 1;
            }
        }
   }
}
