/*
 * Binds a native message built around an action code and many optional fields, through the
 * libproto C API. Every member is static and takes the IntPtr handle from Create; scalar fields
 * use typed get and set imports, while the private has_ imports feed bool wrappers that require an
 * exact 1. Strings travel differently in each direction. Setters marshal a .NET string as an
 * LPWStr wide string, while getters receive a pointer and a byte length, copy those bytes into a
 * managed array and decode them as UTF-8. The online flag is marshaled by hand as 0 or 1, and
 * digests is a repeated list reached through size, add and get.
 */
using System.Text;
using System.Runtime.InteropServices;


public partial class Proto {
    public partial class Relation  {
        /// <summary>
        /// The action field is a plain Int32 in the native API, so callers cast: set_action(obj,
        /// (int)Action.Invite) sends 4, and (Action)get_action(obj) turns 4 back into Invite.
        /// Casting a value outside 1 to 12, such as 13, does not throw in C#; it yields an unnamed
        /// Action value, so check it with Enum.IsDefined where that matters.
        /// </summary>
        public enum Action {
            Add = 1,
            Delete = 2,
            Reject = 3,
            Invite = 4,
            PeerDelete = 5,
            FamiliarityChange = 6,
            Info = 7,
            PeerOnlineChange = 8,
            Manifesto = 9,
            Agree = 10,
            DigestList = 11,
            BacameFriend = 12,
        }

        [DllImport ("libproto", EntryPoint="create_Proto_Relation", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();

        [DllImport ("libproto", EntryPoint="free_Proto_Relation", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);
        
        [DllImport ("libproto", EntryPoint="clear_Proto_Relation", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);
        
        [DllImport ("libproto", EntryPoint="copyfrom_Proto_Relation", CallingConvention=CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
        
        
        /// <summary>
        /// buf and size describe unmanaged memory that the caller owns; nothing here checks that
        /// size fits that memory, and the int result is returned unchanged.
        /// </summary>
        [DllImport ("libproto", EntryPoint="Proto_Relation_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

        [DllImport ("libproto", EntryPoint="Proto_Relation_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);


        [DllImport ("libproto", EntryPoint="Proto_Relation_has_action", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_action(System.IntPtr obj);

        /// <summary>
        /// Takes a plain Int32 rather than Action, so any integer can be stored, not only the
        /// twelve named actions.
        /// </summary>
        [DllImport ("libproto", EntryPoint="Proto_Relation_set_action", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_action (System.IntPtr obj, System.Int32 val);

        [DllImport ("libproto", EntryPoint="Proto_Relation_get_action", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.Int32 get_action (System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_Relation_has_errorcode", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_errorcode(System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_Relation_set_errorcode", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_errorcode (System.IntPtr obj, System.Int32 val);

        [DllImport ("libproto", EntryPoint="Proto_Relation_get_errorcode", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.Int32 get_errorcode (System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_Relation_has_sn", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_sn(System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_Relation_set_sn", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_sn (System.IntPtr obj, System.Int32 val);

        [DllImport ("libproto", EntryPoint="Proto_Relation_get_sn", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.Int32 get_sn (System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_Relation_has_rs", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_rs(System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_Relation_set_rs", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_rs (System.IntPtr obj, System.Int32 val);

        [DllImport ("libproto", EntryPoint="Proto_Relation_get_rs", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.Int32 get_rs (System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_Relation_has_itemidx", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_itemidx(System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_Relation_set_itemidx", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_itemidx (System.IntPtr obj, System.Int32 val);

        [DllImport ("libproto", EntryPoint="Proto_Relation_get_itemidx", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.Int32 get_itemidx (System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_Relation_has_name", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_name(System.IntPtr obj);

        /// <summary>
        /// Marshals the string as a null-terminated UTF-16 wide string, as UnmanagedType.LPWStr
        /// specifies; the marshaler's temporary copy lasts only for the call.
        /// </summary>
        [DllImport ("libproto", EntryPoint="Proto_Relation_set_name", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_name (System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);

        /// <summary>
        /// Returns a pointer to the text and writes its length in bytes through len; get_name reads
        /// exactly that many bytes from the pointer.
        /// </summary>
        [DllImport ("libproto", EntryPoint="Proto_Relation_get_name", CallingConvention=CallingConvention.Cdecl)]
        private static extern System.IntPtr _get_name (System.IntPtr obj, ref int len);

        [DllImport ("libproto", EntryPoint="Proto_Relation_has_enemy_time", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_enemy_time(System.IntPtr obj);

        /// <summary>
        /// enemy_time is the only unsigned field here. A value above int.MaxValue, such as
        /// 3000000000, round-trips as UInt32 but becomes -1294967296 if cast to int in an unchecked
        /// context.
        /// </summary>
        [DllImport ("libproto", EntryPoint="Proto_Relation_set_enemy_time", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_enemy_time (System.IntPtr obj, System.UInt32 val);

        [DllImport ("libproto", EntryPoint="Proto_Relation_get_enemy_time", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.UInt32 get_enemy_time (System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_Relation_has_familiarity", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_familiarity(System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_Relation_set_familiarity", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_familiarity (System.IntPtr obj, System.Int32 val);

        [DllImport ("libproto", EntryPoint="Proto_Relation_get_familiarity", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.Int32 get_familiarity (System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_Relation_has_vip_level", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_vip_level(System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_Relation_set_vip_level", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_vip_level (System.IntPtr obj, System.Int32 val);

        [DllImport ("libproto", EntryPoint="Proto_Relation_get_vip_level", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.Int32 get_vip_level (System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_Relation_has_your_familiarity", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_your_familiarity(System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_Relation_set_your_familiarity", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_your_familiarity (System.IntPtr obj, System.Int32 val);

        [DllImport ("libproto", EntryPoint="Proto_Relation_get_your_familiarity", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.Int32 get_your_familiarity (System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_Relation_has_online", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_online(System.IntPtr obj);

        /// <summary>
        /// Private because the native side takes an int; set_online and get_online below expose it
        /// as a bool.
        /// </summary>
        [DllImport ("libproto", EntryPoint="Proto_Relation_set_online", CallingConvention=CallingConvention.Cdecl)]
        private static extern void _set_online (System.IntPtr obj, int val);

        [DllImport ("libproto", EntryPoint="Proto_Relation_get_online", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _get_online (System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_Relation_has_mem", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_mem(System.IntPtr obj);

        /// <summary>
        /// Returns the raw IntPtr with no marshaling or copy, so callers treat it as a handle
        /// rather than a value.
        /// </summary>
        [DllImport ("libproto", EntryPoint="Proto_Relation_get_mem", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_mem (System.IntPtr obj);
        [DllImport ("libproto", EntryPoint="Proto_Relation_has_manifesto", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_manifesto(System.IntPtr obj);

        /// <summary>
        /// Marshaled as LPWStr in the same way as set_name.
        /// </summary>
        [DllImport ("libproto", EntryPoint="Proto_Relation_set_manifesto", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_manifesto (System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);

        [DllImport ("libproto", EntryPoint="Proto_Relation_get_manifesto", CallingConvention=CallingConvention.Cdecl)]
        private static extern System.IntPtr _get_manifesto (System.IntPtr obj, ref int len);

        /// <summary>
        /// digests follows the size, add and get pattern: add returns a pointer to a new element,
        /// and get takes an index that the managed side does not range-check.
        /// </summary>
        [DllImport ("libproto", EntryPoint="Proto_Relation_size_digests", CallingConvention=CallingConvention.Cdecl)]
        public static extern int digests_size(System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_Relation_add_digests", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr add_digests(System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_Relation_get_digests", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_digests(System.IntPtr obj, int index);


           
        /// <summary>
        /// Exact comparison with 1: any other native result, including other nonzero values, reads
        /// as absent. The remaining has_ wrappers follow the same rule.
        /// </summary>
        public static bool has_action(System.IntPtr obj) {
            return Proto.Relation._has_action(obj) == 1;
        }

        public static bool has_errorcode(System.IntPtr obj) {
            return Proto.Relation._has_errorcode(obj) == 1;
        }

        public static bool has_sn(System.IntPtr obj) {
            return Proto.Relation._has_sn(obj) == 1;
        }

        public static bool has_rs(System.IntPtr obj) {
            return Proto.Relation._has_rs(obj) == 1;
        }

        public static bool has_itemidx(System.IntPtr obj) {
            return Proto.Relation._has_itemidx(obj) == 1;
        }

        public static bool has_name(System.IntPtr obj) {
            return Proto.Relation._has_name(obj) == 1;
        }

        /// <summary>
        /// Starts len at 0 and lets the import overwrite it through ref, then sizes the array from
        /// that value. If len stays 0, the array is empty, Marshal.Copy copies nothing and the
        /// result is an empty string; a negative len makes new byte[len] throw OverflowException
        /// before any copy. The native pointer is only read; no release call is made on it here.
        /// </summary>
        public static System.String get_name(System.IntPtr obj) {
            int len = 0;
            System.IntPtr buffer = Proto.Relation._get_name(obj, ref len);
            byte[] bytes = new byte[len];
            Marshal.Copy(buffer, bytes, 0, len);
            // Decodes the bytes as UTF-8: for a len of 5 holding h, e, l, l, o the result is
            // "hello", while a character such as é takes two of the len bytes.
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        public static bool has_enemy_time(System.IntPtr obj) {
            return Proto.Relation._has_enemy_time(obj) == 1;
        }

        public static bool has_familiarity(System.IntPtr obj) {
            return Proto.Relation._has_familiarity(obj) == 1;
        }

        public static bool has_vip_level(System.IntPtr obj) {
            return Proto.Relation._has_vip_level(obj) == 1;
        }

        public static bool has_your_familiarity(System.IntPtr obj) {
            return Proto.Relation._has_your_familiarity(obj) == 1;
        }

        public static bool has_online(System.IntPtr obj) {
            return Proto.Relation._has_online(obj) == 1;
        }
        /// <summary>
        /// Maps true to 1 and false to 0 for the int import.
        /// </summary>
        public static void set_online (System.IntPtr obj, bool val) {
            _set_online (obj, val ? 1 : 0);
        }

        /// <summary>
        /// Only 1 means true, so a native value of 2 reads as false, the same rule the has_
        /// wrappers use.
        /// </summary>
        public static bool get_online (System.IntPtr obj) {
            return _get_online (obj) == 1;
        }

        public static bool has_mem(System.IntPtr obj) {
            return Proto.Relation._has_mem(obj) == 1;
        }

        public static bool has_manifesto(System.IntPtr obj) {
            return Proto.Relation._has_manifesto(obj) == 1;
        }

        /// <summary>
        /// Follows the same copy-and-decode steps as get_name, reading exactly len bytes from the
        /// pointer that _get_manifesto returns and decoding them as UTF-8; a len of 0 gives an
        /// empty string.
        /// </summary>
        public static System.String get_manifesto(System.IntPtr obj) {
            int len = 0;
            System.IntPtr buffer = Proto.Relation._get_manifesto(obj, ref len);
            byte[] bytes = new byte[len];
            Marshal.Copy(buffer, bytes, 0, len);
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
    }
}
