/*
 * Wraps the native BattlefieldPlayerInfo message in the same handle-based way: a handle from
 * Create is passed to every call, the integer fields sn, pvp_count, score and camp go straight
 * through to native setters and getters, and name is a string field. Presence of each field is
 * reported by a has_ call that turns the native int into a bool. The handle is not owned by any
 * managed object, so the caller must call Free once and stop using the handle afterwards.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public partial class Proto
{
	public class BattlefieldPlayerInfo
	{
        // message BattlefieldPlayerInfo

        // native function
        [DllImport("libproto", EntryPoint = "create_Proto_BattlefieldPlayerInfo", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();
        /// <summary>
        /// Nothing here nulls or tracks the handle, so after Free the caller must discard its own
        /// IntPtr copy.
        /// </summary>
        [DllImport("libproto", EntryPoint = "free_Proto_BattlefieldPlayerInfo", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);
        [DllImport("libproto", EntryPoint = "clear_Proto_BattlefieldPlayerInfo", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_BattlefieldPlayerInfo", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
        /// <summary>
        /// Parse reads size bytes starting at buf into the object; the int result is passed back
        /// unchanged, so callers must interpret it themselves.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_BattlefieldPlayerInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
        [DllImport("libproto", EntryPoint = "Proto_BattlefieldPlayerInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

        // field sn
        [DllImport("libproto", EntryPoint = "Proto_BattlefieldPlayerInfo_has_sn", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_sn(System.IntPtr obj);
        public static bool has_sn(System.IntPtr obj)
        {
            // True only when the native call returns exactly 1.
            return _has_sn(obj) == 1;
        }
        [DllImport("libproto", EntryPoint = "Proto_BattlefieldPlayerInfo_set_sn", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_sn(System.IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_BattlefieldPlayerInfo_get_sn", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_sn(System.IntPtr obj);
        // field pvp_count
        [DllImport("libproto", EntryPoint = "Proto_BattlefieldPlayerInfo_has_pvp_count", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_pvp_count(System.IntPtr obj);
        public static bool has_pvp_count(System.IntPtr obj)
        {
            return _has_pvp_count(obj) == 1;
        }
        [DllImport("libproto", EntryPoint = "Proto_BattlefieldPlayerInfo_set_pvp_count", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_pvp_count(System.IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_BattlefieldPlayerInfo_get_pvp_count", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_pvp_count(System.IntPtr obj);
        // field score
        [DllImport("libproto", EntryPoint = "Proto_BattlefieldPlayerInfo_has_score", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_score(System.IntPtr obj);
        public static bool has_score(System.IntPtr obj)
        {
            return _has_score(obj) == 1;
        }
        [DllImport("libproto", EntryPoint = "Proto_BattlefieldPlayerInfo_set_score", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_score(System.IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_BattlefieldPlayerInfo_get_score", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_score(System.IntPtr obj);
        // field camp
        [DllImport("libproto", EntryPoint = "Proto_BattlefieldPlayerInfo_has_camp", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_camp(System.IntPtr obj);
        public static bool has_camp(System.IntPtr obj)
        {
            return _has_camp(obj) == 1;
        }
        [DllImport("libproto", EntryPoint = "Proto_BattlefieldPlayerInfo_set_camp", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_camp(System.IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_BattlefieldPlayerInfo_get_camp", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_camp(System.IntPtr obj);
        // field name
        [DllImport("libproto", EntryPoint = "Proto_BattlefieldPlayerInfo_has_name", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_name(System.IntPtr obj);
        public static bool has_name(System.IntPtr obj)
        {
            return _has_name(obj) == 1;
        }
        /// <summary>
        /// The LPWStr attribute makes the marshaller pass str as a null-terminated wide-character
        /// string for the duration of the call.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_BattlefieldPlayerInfo_set_name", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_name(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
        [DllImport("libproto", EntryPoint = "Proto_BattlefieldPlayerInfo_get_name", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr _get_name(System.IntPtr obj, ref int len);
        /// <summary>
        /// Copies the native bytes into managed memory before decoding, so the returned string does
        /// not depend on the native buffer after the call; the pointer itself is never freed here.
        /// </summary>
        public static string get_name(System.IntPtr obj)
        {
            // Starts at 0 and is overwritten by the native call through ref with the length that
            // the next lines use as a byte count.
            int n = 0;
            System.IntPtr str = _get_name(obj, ref n);
            // With n equal to 0 the array is empty, Marshal.Copy copies nothing and the result is
            // an empty string; with n = 5, five bytes are copied and decoded as UTF-8.
            byte[] data = new byte[n];
            Marshal.Copy(str, data, 0, n);
            return System.Text.Encoding.UTF8.GetString(data);
        }
    };
};
