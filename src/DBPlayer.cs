/*
 * Wraps a native player record held by the libproto library as static P/Invoke calls, all keyed by
 * the IntPtr handle that Create returns. Plain fields such as sn, apprid, netid, groupsn and
 * amount have has_, set_ and get_ calls. The name and account strings are written as UTF-16 and
 * read back as a byte count plus a UTF-8 decode. Larger parts such as base, equip, item and skill
 * are exposed only as has_ checks and IntPtr getters for nested records. Parse and Serialize move
 * the whole record through caller-supplied unmanaged buffers. The class keeps no managed state.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;

public partial class Proto {
    public class DBPlayer {
        /// <summary>
        /// Returns a fresh handle. It is the only source of the obj argument every other method
        /// here needs, and the class stores no copy of it.
        /// </summary>
        [DllImport("libproto", EntryPoint = "create_Proto_DBPlayer", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Create();
        /// <summary>
        /// Releases the record behind the handle through native code. The caller's IntPtr is not
        /// changed, so it still holds the same address afterwards.
        /// </summary>
        [DllImport("libproto", EntryPoint = "free_Proto_DBPlayer", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);
        /// <summary>
        /// Works on the record in place, so the handle stays valid for further set_ or Parse calls
        /// on the same IntPtr.
        /// </summary>
        [DllImport("libproto", EntryPoint = "clear_Proto_DBPlayer", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);
        /// <summary>
        /// Both handles must refer to player records; they are forwarded unchanged, with the handle
        /// named from second.
        /// </summary>
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_DBPlayer", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);
        /// <summary>
        /// buf is an IntPtr, so incoming bytes must first sit in unmanaged or pinned memory of at
        /// least size bytes. The int result is returned as native code produced it.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        /// <summary>
        /// The caller supplies the destination buffer and its size. This wrapper allocates nothing
        /// and passes the native int result back for the caller to inspect.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_has_sn", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_sn(IntPtr obj);
        /// <summary>
        /// Returns true only when the native call returns exactly 1; any other value, including 2
        /// or -1, gives false.
        /// </summary>
        public static bool has_sn(IntPtr obj) {
            return _has_sn(obj) == 1;
        }
        /// <summary>
        /// sn is read and written as a signed 32-bit int. get_sn does not check has_sn, so presence
        /// must be tested separately when it matters.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_set_sn", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_sn(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_get_sn", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_sn(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_has_name", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_name(IntPtr obj);
        public static bool has_name(IntPtr obj) {
            return _has_name(obj) == 1;
        }
        /// <summary>
        /// The string is marshalled as a null-terminated UTF-16 buffer (LPWStr) for the native
        /// call.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_set_name", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
        /// <summary>
        /// Gives back a pointer to the name bytes and stores their count in len. get_name does not
        /// free the pointer.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_get_name", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _get_name(IntPtr obj, ref int len);
        /// <summary>
        /// len starts at 0 and is overwritten by the native call. That many bytes are copied into a
        /// managed array and decoded as UTF-8, so a len of 3 over the bytes of abc returns abc. No
        /// terminator is searched for, so the result ends exactly at len bytes.
        /// </summary>
        public static string get_name(IntPtr obj) {
            int len = 0;
            IntPtr ptr = _get_name(obj, ref len);
            var buf = new byte[len];
            System.Runtime.InteropServices.Marshal.Copy(ptr, buf, 0, len);
            return System.Text.Encoding.UTF8.GetString(buf);
        }
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_has_account", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_account(IntPtr obj);
        public static bool has_account(IntPtr obj) {
            return _has_account(obj) == 1;
        }
        /// <summary>
        /// Like set_name, this passes the account as a UTF-16 (LPWStr) string.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_set_account", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_account(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_get_account", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _get_account(IntPtr obj, ref int len);
        /// <summary>
        /// Uses the same steps as get_name: fetch the pointer and byte count, copy len bytes,
        /// decode them as UTF-8. The copy is needed because the decoder works on a managed array,
        /// not on the native pointer.
        /// </summary>
        public static string get_account(IntPtr obj) {
            int len = 0;
            IntPtr ptr = _get_account(obj, ref len);
            var buf = new byte[len];
            System.Runtime.InteropServices.Marshal.Copy(ptr, buf, 0, len);
            return System.Text.Encoding.UTF8.GetString(buf);
        }
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_has_apprid", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_apprid(IntPtr obj);
        public static bool has_apprid(IntPtr obj) {
            return _has_apprid(obj) == 1;
        }
        /// <summary>
        /// apprid is passed through as a plain int with no range check on either side of the call.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_set_apprid", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_apprid(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_get_apprid", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_apprid(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_has_netid", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_netid(IntPtr obj);
        public static bool has_netid(IntPtr obj) {
            return _has_netid(obj) == 1;
        }
        /// <summary>
        /// netid, like the other int fields, is forwarded unchanged in both directions.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_set_netid", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_netid(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_get_netid", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_netid(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_has_groupsn", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_groupsn(IntPtr obj);
        public static bool has_groupsn(IntPtr obj) {
            return _has_groupsn(obj) == 1;
        }
        /// <summary>
        /// groupsn is a signed int here, while DBGroup itself exposes no sn field in its wrappers.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_set_groupsn", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_groupsn(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_get_groupsn", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_groupsn(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_has_amount", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_amount(IntPtr obj);
        public static bool has_amount(IntPtr obj) {
            return _has_amount(obj) == 1;
        }
        /// <summary>
        /// amount is a signed 32-bit int; any value outside that range cannot be expressed through
        /// these calls.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_set_amount", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_amount(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_get_amount", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_amount(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_has_base", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_base(IntPtr obj);
        public static bool has_base(IntPtr obj) {
            return _has_base(obj) == 1;
        }
        /// <summary>
        /// Returns a pointer to the nested base record instead of a value. This class has no setter
        /// for base, so this IntPtr is the only access beyond has_base.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_get_base", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_base(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_has_equip", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_equip(IntPtr obj);
        public static bool has_equip(IntPtr obj) {
            return _has_equip(obj) == 1;
        }
        /// <summary>
        /// equip is exposed the same way as base: a presence check plus an IntPtr to the nested
        /// record.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_get_equip", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_equip(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_has_item", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_item(IntPtr obj);
        public static bool has_item(IntPtr obj) {
            return _has_item(obj) == 1;
        }
        /// <summary>
        /// item, like equip, is reachable only through this IntPtr.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_get_item", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_item(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_has_storehouse", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_storehouse(IntPtr obj);
        public static bool has_storehouse(IntPtr obj) {
            return _has_storehouse(obj) == 1;
        }
        /// <summary>
        /// storehouse is returned as a raw IntPtr with no setter in this class.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_get_storehouse", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_storehouse(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_has_skill", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_skill(IntPtr obj);
        public static bool has_skill(IntPtr obj) {
            return _has_skill(obj) == 1;
        }
        /// <summary>
        /// skill follows the nested-record pattern: presence through has_skill, contents through
        /// this pointer.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_get_skill", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_skill(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_has_buff", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_buff(IntPtr obj);
        public static bool has_buff(IntPtr obj) {
            return _has_buff(obj) == 1;
        }
        /// <summary>
        /// buff is returned as an IntPtr, like the other nested records.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_get_buff", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_buff(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_has_quest", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_quest(IntPtr obj);
        public static bool has_quest(IntPtr obj) {
            return _has_quest(obj) == 1;
        }
        /// <summary>
        /// quest is exposed only as a pointer to its nested record.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_get_quest", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_quest(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_has_stars", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_stars(IntPtr obj);
        public static bool has_stars(IntPtr obj) {
            return _has_stars(obj) == 1;
        }
        /// <summary>
        /// stars uses the same pointer-returning pattern as quest and buff.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_get_stars", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_stars(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_has_soul", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_soul(IntPtr obj);
        public static bool has_soul(IntPtr obj) {
            return _has_soul(obj) == 1;
        }
        /// <summary>
        /// soul has no scalar getter here; callers get an IntPtr to the nested record.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_get_soul", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_soul(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_has_ext", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_ext(IntPtr obj);
        public static bool has_ext(IntPtr obj) {
            return _has_ext(obj) == 1;
        }
        /// <summary>
        /// ext is returned as a raw pointer, and its layout is not described by this class.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_get_ext", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_ext(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_has_relation", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_relation(IntPtr obj);
        public static bool has_relation(IntPtr obj) {
            return _has_relation(obj) == 1;
        }
        /// <summary>
        /// relation is reachable only through this IntPtr and has_relation.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_get_relation", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_relation(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_has_horse", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_horse(IntPtr obj);
        public static bool has_horse(IntPtr obj) {
            return _has_horse(obj) == 1;
        }
        /// <summary>
        /// horse follows the same nested-record pattern as relation.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_get_horse", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_horse(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_has_create_time", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_create_time(IntPtr obj);
        public static bool has_create_time(IntPtr obj) {
            return _has_create_time(obj) == 1;
        }
        /// <summary>
        /// create_time is a signed int here, unlike the UInt32 used for DBGroup's create_time, so
        /// values above Int32.MaxValue read back as negative.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_set_create_time", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_create_time(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_DBPlayer_get_create_time", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_create_time(IntPtr obj);
    }
}
