/*
 * Binds a native message object, reached only through an IntPtr handle, to static C# calls
 * imported from libproto with the Cdecl convention. A caller gets a handle from Create, fills or
 * reads fields with the set_, get_ and has_ calls, moves bytes in and out with Parse and
 * Serialize, and ends with Free. Every call takes that same handle, which is the only state they
 * share. Integer and enum fields cross the boundary as plain 32-bit values, while each string
 * getter copies a counted byte run out of native memory and decodes it as UTF-8.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
    public partial class Log {
        /// <summary>
        /// Holds no instance state: all members are static and act on whatever native handle is
        /// passed in, so two calls see the same data only when they are given the same IntPtr.
        /// </summary>
        public class GM {
            /// <summary>
            /// Values start at 1, so default(Type), which is 0, has no named member. Because the
            /// enum is backed by int, set_type and get_type pass it as a 32-bit integer, and
            /// get_type can yield a number outside 1 to 8 without any error, since C# enums accept
            /// any int.
            /// </summary>
            public enum Type {
                    Forbid = 1, 
                    Kick = 2, 
                    ResetStoreHouse = 3,
                    Teleport = 4,
                    DisableChat = 5,
                    Announce = 6,
                    Transfer = 7,
                    Compensate = 8,
                    }
                    
            /// <summary>
            /// Returns a handle to a new native object. The garbage collector does not track it, so
            /// it stays allocated until the caller hands it to Free, and every other call in this
            /// class needs it.
            /// </summary>
            [DllImport("libproto", EntryPoint = "create_Proto_Log_GM", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();

            /// <summary>
            /// Pair each Create with one call here. The IntPtr value itself is left unchanged, so
            /// the caller has to stop using it afterwards.
            /// </summary>
            [DllImport("libproto", EntryPoint = "free_Proto_Log_GM", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);

            /// <summary>
            /// Works in place on the given handle and returns no new handle, so Free is still owed
            /// for it.
            /// </summary>
            [DllImport("libproto", EntryPoint = "clear_Proto_Log_GM", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);

            /// <summary>
            /// Parameter order is destination first: obj is the target and from is the source, and
            /// both are handles of this message type.
            /// </summary>
            [DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_GM", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);

            /// <summary>
            /// buf is raw unmanaged memory, not a managed array, so the caller must supply a pinned
            /// or natively allocated block of at least size bytes. The int result comes straight
            /// from the native side and is not checked here.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_GM_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);

            /// <summary>
            /// Same buffer rules as Parse, with buf receiving output and size giving its capacity.
            /// The returned int is passed back unchanged for the caller to interpret.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_GM_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

            /// <summary>
            /// Each raw has_ import is kept private and wrapped by a public bool method further
            /// down, so callers never see the native int.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_GM_has_type", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_type(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_set_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_type(IntPtr obj, Type val);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_get_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern Type get_type(IntPtr obj);

            /// <summary>
            /// True only when the native result is exactly 1; any other value, including other
            /// nonzero ones, reads as false. The same test is used by every has_ wrapper in this
            /// class.
            /// </summary>
            public static bool has_type(IntPtr obj) { return _has_type(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_has_serverid", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_serverid(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_set_serverid", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_serverid(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_get_serverid", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_serverid(IntPtr obj);

            public static bool has_serverid(IntPtr obj) { return _has_serverid(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_has_account", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_account(IntPtr obj);

            /// <summary>
            /// The string is marshaled as a null-terminated wide-character string that is valid
            /// only for the duration of the call.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_GM_set_account", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_account(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);

            /// <summary>
            /// Returns a pointer to the string bytes and writes their count through len. The
            /// pointer is not a managed string, so get_account below turns it into one.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_GM_get_account", CallingConvention = CallingConvention.Cdecl)]
            private static extern IntPtr _get_account(IntPtr obj, ref int len);
            /// <summary>
            /// Fetches the byte pointer and length together, copies exactly that many bytes into a
            /// managed array, and decodes them, so the result does not depend on a terminating
            /// zero.
            /// </summary>
            public static  string get_account(IntPtr obj) {
                   int strLen = 0;
                   IntPtr strBuffer = _get_account(obj, ref strLen);
                   // The array is sized from the length the native call reported, so the copy
                   // below reads exactly that count of bytes from the pointer.
                   Byte[] strbBuffer = new Byte[strLen];
                   Marshal.Copy(strBuffer,strbBuffer, 0, strLen);
                   // Decoded as UTF-8, so byte count and character count can differ: 6 bytes
                   // holding two 3-byte characters give a 2-character string, while 5 ASCII bytes
                   // give 5 characters.
                   return System.Text.Encoding.UTF8.GetString(strbBuffer);
            }

            public static bool has_account(IntPtr obj) { return _has_account(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_has_rolename", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_rolename(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_set_rolename", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_rolename(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_get_rolename", CallingConvention = CallingConvention.Cdecl)]
            private static extern IntPtr _get_rolename(IntPtr obj, ref int len);
            /// <summary>
            /// Same pointer, length, copy and UTF-8 decode steps as get_account, applied to
            /// rolename.
            /// </summary>
            public static  string get_rolename(IntPtr obj) {
                   int strLen = 0;
                   IntPtr strBuffer = _get_rolename(obj, ref strLen);
                   Byte[] strbBuffer = new Byte[strLen];
                   Marshal.Copy(strBuffer,strbBuffer, 0, strLen);
                   return System.Text.Encoding.UTF8.GetString(strbBuffer);
            }

            public static bool has_rolename(IntPtr obj) { return _has_rolename(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_has_rolesn", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_rolesn(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_set_rolesn", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_rolesn(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_get_rolesn", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_rolesn(IntPtr obj);

            public static bool has_rolesn(IntPtr obj) { return _has_rolesn(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_has_amount", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_amount(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_set_amount", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_amount(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_get_amount", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_amount(IntPtr obj);

            public static bool has_amount(IntPtr obj) { return _has_amount(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_has_announce", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_announce(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_set_announce", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_announce(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_get_announce", CallingConvention = CallingConvention.Cdecl)]
            private static extern IntPtr _get_announce(IntPtr obj, ref int len);
            /// <summary>
            /// Follows the get_account pattern for announce, so strLen counts bytes, which exceed
            /// the character count whenever the text holds non-ASCII characters.
            /// </summary>
            public static  string get_announce(IntPtr obj) {
                   int strLen = 0;
                   IntPtr strBuffer = _get_announce(obj, ref strLen);
                   Byte[] strbBuffer = new Byte[strLen];
                   Marshal.Copy(strBuffer,strbBuffer, 0, strLen);
                   return System.Text.Encoding.UTF8.GetString(strbBuffer);
            }

            public static bool has_announce(IntPtr obj) { return _has_announce(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_has_banned", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_banned(IntPtr obj);

            /// <summary>
            /// banned is an int field, not a bool like the success flag in GMCmd, so any 32-bit
            /// value goes through unchanged.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_GM_set_banned", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_banned(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_get_banned", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_banned(IntPtr obj);

            public static bool has_banned(IntPtr obj) { return _has_banned(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_has_duration", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_duration(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_set_duration", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_duration(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_get_duration", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_duration(IntPtr obj);

            public static bool has_duration(IntPtr obj) { return _has_duration(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_has_mapid", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_mapid(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_set_mapid", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_mapid(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_get_mapid", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_mapid(IntPtr obj);

            public static bool has_mapid(IntPtr obj) { return _has_mapid(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_has_x", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_x(IntPtr obj);

            /// <summary>
            /// x and y each have their own setter and presence check, so a caller that needs a full
            /// position should test both has_x and has_y.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_GM_set_x", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_x(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_get_x", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_x(IntPtr obj);

            public static bool has_x(IntPtr obj) { return _has_x(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_has_y", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_y(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_set_y", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_y(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_get_y", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_y(IntPtr obj);

            public static bool has_y(IntPtr obj) { return _has_y(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_has_gs_uuid", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_gs_uuid(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_set_gs_uuid", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_gs_uuid(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_get_gs_uuid", CallingConvention = CallingConvention.Cdecl)]
            private static extern IntPtr _get_gs_uuid(IntPtr obj, ref int len);
            /// <summary>
            /// Same copy-and-decode steps as get_account. gs_uuid and gs_uuid_to below are separate
            /// fields, each fetched with its own native call.
            /// </summary>
            public static  string get_gs_uuid(IntPtr obj) {
                   int strLen = 0;
                   IntPtr strBuffer = _get_gs_uuid(obj, ref strLen);
                   Byte[] strbBuffer = new Byte[strLen];
                   Marshal.Copy(strBuffer,strbBuffer, 0, strLen);
                   return System.Text.Encoding.UTF8.GetString(strbBuffer);
            }

            public static bool has_gs_uuid(IntPtr obj) { return _has_gs_uuid(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_has_gs_uuid_to", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_gs_uuid_to(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_set_gs_uuid_to", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_gs_uuid_to(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_get_gs_uuid_to", CallingConvention = CallingConvention.Cdecl)]
            private static extern IntPtr _get_gs_uuid_to(IntPtr obj, ref int len);
            public static  string get_gs_uuid_to(IntPtr obj) {
                   int strLen = 0;
                   IntPtr strBuffer = _get_gs_uuid_to(obj, ref strLen);
                   Byte[] strbBuffer = new Byte[strLen];
                   Marshal.Copy(strBuffer,strbBuffer, 0, strLen);
                   return System.Text.Encoding.UTF8.GetString(strbBuffer);
            }

            public static bool has_gs_uuid_to(IntPtr obj) { return _has_gs_uuid_to(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_has_account_to", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_account_to(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_set_account_to", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_account_to(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_get_account_to", CallingConvention = CallingConvention.Cdecl)]
            private static extern IntPtr _get_account_to(IntPtr obj, ref int len);
            /// <summary>
            /// Same steps as get_account, but reads the separate account_to field.
            /// </summary>
            public static  string get_account_to(IntPtr obj) {
                   int strLen = 0;
                   IntPtr strBuffer = _get_account_to(obj, ref strLen);
                   Byte[] strbBuffer = new Byte[strLen];
                   Marshal.Copy(strBuffer,strbBuffer, 0, strLen);
                   return System.Text.Encoding.UTF8.GetString(strbBuffer);
            }

            public static bool has_account_to(IntPtr obj) { return _has_account_to(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_has_item_ref", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_item_ref(IntPtr obj);

            /// <summary>
            /// item_ref and item_cnt are independent int fields; setting one does nothing to the
            /// other on the managed side.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_GM_set_item_ref", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_item_ref(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_get_item_ref", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_item_ref(IntPtr obj);

            public static bool has_item_ref(IntPtr obj) { return _has_item_ref(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_has_item_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_item_cnt(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_set_item_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_item_cnt(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_get_item_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_item_cnt(IntPtr obj);

            public static bool has_item_cnt(IntPtr obj) { return _has_item_cnt(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_has_money", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_money(IntPtr obj);

            /// <summary>
            /// money here is an int, so amounts beyond 2,147,483,647 cannot be passed through this
            /// setter.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_GM_set_money", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_money(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_Log_GM_get_money", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_money(IntPtr obj);

            /// <summary>
            /// Last field of GM. Like every has_ wrapper, it compares the native int with 1.
            /// </summary>
            public static bool has_money(IntPtr obj) { return _has_money(obj) == 1; }
    
        }
    }
}
