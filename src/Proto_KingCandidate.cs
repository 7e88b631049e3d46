/*
 * Binds the native KingCandidate message, which has a string name, int votes and fightvalue, and a
 * nested supporters message. Scalar fields use the usual has, set and get externs; name needs a
 * managed get_name that copies the native bytes into a string, and supporters is reached only by
 * pointer. System.Text is imported for the UTF-8 decoding in get_name.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

public partial class Proto {
    public class KingCandidate {
        [DllImport("libproto", EntryPoint = "create_Proto_KingCandidate", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint = "free_Proto_KingCandidate", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint = "clear_Proto_KingCandidate", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_KingCandidate", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);
        [DllImport("libproto", EntryPoint = "Proto_KingCandidate_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint = "Proto_KingCandidate_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint = "Proto_KingCandidate_has_name", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_name(IntPtr obj);
        /// <summary>
        /// set_name marshals the string as a null-terminated UTF-16 wide string.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_KingCandidate_set_name", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
        /// <summary>
        /// The private _get_name returns a pointer to the name bytes and writes their count into
        /// len; get_name wraps it.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_KingCandidate_get_name", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _get_name(IntPtr obj, ref int len);
        [DllImport("libproto", EntryPoint = "Proto_KingCandidate_has_votes", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_votes(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_KingCandidate_set_votes", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_votes(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_KingCandidate_get_votes", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_votes(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_KingCandidate_has_fightvalue", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_fightvalue(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_KingCandidate_set_fightvalue", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_fightvalue(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_KingCandidate_get_fightvalue", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_fightvalue(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_KingCandidate_has_supporters", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_supporters(IntPtr obj);
        /// <summary>
        /// supporters has no setter here; its contents are reached only through the pointer
        /// returned by this call.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_KingCandidate_get_supporters", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_supporters(IntPtr obj);

public static bool has_name(IntPtr obj) {
            return _has_name(obj) == 1;
        }

/// <summary>
/// Reads the pointer and length from native code, copies exactly len bytes into a managed array and
/// decodes them as UTF-8, so the returned string does not depend on the native buffer afterwards.
/// For example, len 3 with bytes 0x61 0x62 0x63 yields abc, len 0 with a valid pointer yields an
/// empty string, and a negative len makes the array allocation throw OverflowException.
/// </summary>
public static string get_name(IntPtr obj) {
            int len = 0;
            // The array cannot be sized until this call has filled len, so the call must come
            // first.
            IntPtr ret = _get_name(obj, ref len);
            byte[] buffer = new byte[len];
            Marshal.Copy(ret, buffer, 0, len);
            return Encoding.UTF8.GetString(buffer);
        }

public static bool has_votes(IntPtr obj) {
            return _has_votes(obj) == 1;
        }

public static bool has_fightvalue(IntPtr obj) {
            return _has_fightvalue(obj) == 1;
        }

public static bool has_supporters(IntPtr obj) {
            return _has_supporters(obj) == 1;
        }
    }
}
