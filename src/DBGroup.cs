/*
 * Wraps a native group record held by the libproto library as a set of static P/Invoke entry
 * points, each taking the record's IntPtr handle as its first argument. A handle from Create is
 * passed to the scalar setters and getters, the presence checks, the repeated-field calls and the
 * nested-record getters. Parse and Serialize move the record between the handle and a
 * caller-supplied unmanaged buffer. No state is kept on the managed side, so every read and write
 * goes straight to native memory, and every call uses the Cdecl convention.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;

public partial class Proto {
    public class DBGroup {
        /// <summary>
        /// Returns a new native record handle. The class keeps no reference to it, so the caller
        /// holds the IntPtr and decides when to pass it to Free.
        /// </summary>
        [DllImport("libproto", EntryPoint = "create_Proto_DBGroup", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Create();
        /// <summary>
        /// Takes a handle obtained from Create. Nothing here tracks or resets the IntPtr, so any
        /// copy of it the caller still holds keeps its old value after this call.
        /// </summary>
        [DllImport("libproto", EntryPoint = "free_Proto_DBGroup", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);
        /// <summary>
        /// Takes the handle by value, so the caller's IntPtr is the same before and after the call.
        /// </summary>
        [DllImport("libproto", EntryPoint = "clear_Proto_DBGroup", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);
        /// <summary>
        /// Both arguments are native handles of this record type and are forwarded unchanged, with
        /// the handle named from passed second.
        /// </summary>
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_DBGroup", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);
        /// <summary>
        /// buf must point to unmanaged memory holding size bytes, for example from
        /// Marshal.AllocHGlobal or a pinned array; a managed byte[] cannot be passed because the
        /// parameter is an IntPtr. The native int result is returned unchanged and is never turned
        /// into an exception here.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        /// <summary>
        /// Uses the same caller-owned unmanaged buffer convention as Parse. The int result comes
        /// straight from native code, so any status or length it carries has to be checked by the
        /// caller.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_has_level", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_level(IntPtr obj);
        /// <summary>
        /// Turns the native int into a bool by testing for exactly 1. A return of 1 gives true,
        /// while 0, 2 or -1 all give false. Every has_ wrapper in this class uses the same test.
        /// </summary>
        public static bool has_level(IntPtr obj) {
            return _has_level(obj) == 1;
        }
        /// <summary>
        /// The setter and getter pass the int straight through. get_level does not consult
        /// has_level, so a caller that must tell an unset level from a set one should call
        /// has_level first.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_set_level", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_level(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_get_level", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_level(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_has_notice", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_notice(IntPtr obj);
        public static bool has_notice(IntPtr obj) {
            return _has_notice(obj) == 1;
        }
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_set_notice", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_notice(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_get_notice", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _get_notice(IntPtr obj, ref int len);
        /// <summary>
        /// Reads the byte count through the ref parameter, copies exactly that many bytes into a
        /// managed array, and decodes them as UTF-8. For example, len 5 over the bytes of hello
        /// yields hello. No terminator is searched for, so the result ends exactly at len bytes.
        /// </summary>
        public static string get_notice(IntPtr obj) {
            int len = 0;
            IntPtr ptr = _get_notice(obj, ref len);
            var buf = new byte[len];
            System.Runtime.InteropServices.Marshal.Copy(ptr, buf, 0, len);
            return System.Text.Encoding.UTF8.GetString(buf);
        }
        /// <summary>
        /// Repeated online_member entries are reached through three calls: the size call returns
        /// the count, add returns an element handle, and get takes an int index and returns an
        /// element handle.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_size_online_member", CallingConvention = CallingConvention.Cdecl)]
        public static extern int online_member_size(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_add_online_member", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr add_online_member(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_get_online_member", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_online_member(IntPtr obj, int index);
        /// <summary>
        /// offline_member follows the same size, add and get pattern as online_member.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_size_offline_member", CallingConvention = CallingConvention.Cdecl)]
        public static extern int offline_member_size(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_add_offline_member", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr add_offline_member(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_get_offline_member", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_offline_member(IntPtr obj, int index);
        /// <summary>
        /// request_list uses the same size, add and get pattern, so its index is an int like the
        /// member lists.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_size_request_list", CallingConvention = CallingConvention.Cdecl)]
        public static extern int request_list_size(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_add_request_list", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr add_request_list(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_get_request_list", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_request_list(IntPtr obj, int index);
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_has_money", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_money(IntPtr obj);
        public static bool has_money(IntPtr obj) {
            return _has_money(obj) == 1;
        }
        /// <summary>
        /// money is a signed 32-bit int in both directions.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_set_money", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_money(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_get_money", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_money(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_has_camp", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_camp(IntPtr obj);
        public static bool has_camp(IntPtr obj) {
            return _has_camp(obj) == 1;
        }
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_set_camp", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_camp(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_get_camp", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_camp(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_has_create_time", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_create_time(IntPtr obj);
        public static bool has_create_time(IntPtr obj) {
            return _has_create_time(obj) == 1;
        }
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_set_create_time", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_create_time(IntPtr obj, System.UInt32 val);
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_get_create_time", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.UInt32 get_create_time(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_has_ext_data", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_ext_data(IntPtr obj);
        public static bool has_ext_data(IntPtr obj) {
            return _has_ext_data(obj) == 1;
        }
        /// <summary>
        /// There is no setter for ext_data in this class. Beyond has_ext_data, the only access it
        /// gives is this raw IntPtr.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_get_ext_data", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_ext_data(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_has_act_flag", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_act_flag(IntPtr obj);
        public static bool has_act_flag(IntPtr obj) {
            return _has_act_flag(obj) == 1;
        }
        /// <summary>
        /// act_flag is reached the same way as ext_data: has_act_flag for presence and this IntPtr
        /// for the nested record, with no setter here.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_DBGroup_get_act_flag", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_act_flag(IntPtr obj);
    }
}
