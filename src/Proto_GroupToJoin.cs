/*
 * Binds a native message with four int fields and two text fields, held in native memory behind
 * the IntPtr handle from Create. Numeric fields map straight onto libproto setters and getters.
 * The two text fields need managed code: setters hand a string to native code as a wide string,
 * and getters copy a native byte buffer into a managed array and decode it. Presence checks are
 * private externs wrapped to return bool.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

public partial class Proto
{
    public class GroupToJoin
    {
        [DllImport("libproto", EntryPoint = "create_Proto_GroupToJoin", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Create();

        [DllImport("libproto", EntryPoint = "free_Proto_GroupToJoin", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);

        [DllImport("libproto", EntryPoint = "clear_Proto_GroupToJoin", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);

        [DllImport("libproto", EntryPoint = "copyfrom_Proto_GroupToJoin", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);

        [DllImport("libproto", EntryPoint = "Proto_GroupToJoin_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);

        [DllImport("libproto", EntryPoint = "Proto_GroupToJoin_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);


        [DllImport("libproto", EntryPoint = "Proto_GroupToJoin_has_sn", CallingConvention = CallingConvention.Cdecl)]
        static extern int _has_sn(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_GroupToJoin_set_sn", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_sn(IntPtr obj, int val);

        [DllImport("libproto", EntryPoint = "Proto_GroupToJoin_get_sn", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_sn(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_GroupToJoin_has_name", CallingConvention = CallingConvention.Cdecl)]
        static extern int _has_name(IntPtr obj);

        /// <summary>
        /// MarshalAs LPWStr sends the string as null-terminated UTF-16 for the duration of the call
        /// only, so the native side gets a temporary copy, not the managed string.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_GroupToJoin_set_name", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);

        /// <summary>
        /// Returns a pointer to the text and writes into len the count that get_name uses as a byte
        /// length. It is private because get_name wraps the raw pointer.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_GroupToJoin_get_name", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr _get_name(IntPtr obj, ref int len);


        [DllImport("libproto", EntryPoint = "Proto_GroupToJoin_has_leader", CallingConvention = CallingConvention.Cdecl)]
        static extern int _has_leader(IntPtr obj);

        /// <summary>
        /// Same wide-string marshalling as set_name.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_GroupToJoin_set_leader", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_leader(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);

        [DllImport("libproto", EntryPoint = "Proto_GroupToJoin_get_leader", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr _get_leader(IntPtr obj, ref int len);


        [DllImport("libproto", EntryPoint = "Proto_GroupToJoin_has_level", CallingConvention = CallingConvention.Cdecl)]
        static extern int _has_level(IntPtr obj);

        /// <summary>
        /// This setter and the numeric setters below pass the int unchanged, with no range check on
        /// the managed side.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_GroupToJoin_set_level", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_level(IntPtr obj, int val);

        [DllImport("libproto", EntryPoint = "Proto_GroupToJoin_get_level", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_level(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_GroupToJoin_has_member_count", CallingConvention = CallingConvention.Cdecl)]
        static extern int _has_member_count(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_GroupToJoin_set_member_count", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_member_count(IntPtr obj, int val);

        [DllImport("libproto", EntryPoint = "Proto_GroupToJoin_get_member_count", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_member_count(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_GroupToJoin_has_fight_value", CallingConvention = CallingConvention.Cdecl)]
        static extern int _has_fight_value(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_GroupToJoin_set_fight_value", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_fight_value(IntPtr obj, int val);

        [DllImport("libproto", EntryPoint = "Proto_GroupToJoin_get_fight_value", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_fight_value(IntPtr obj);


        /// <summary>
        /// Each has_ wrapper in this class returns true only when the native call yields exactly 1.
        /// </summary>
        public static bool has_sn(IntPtr obj)
        {
            return _has_sn(obj) == 1;
        }

        public static bool has_name(IntPtr obj)
        {
            return _has_name(obj) == 1;
        }

        /// <summary>
        /// Reads the native text in three steps: the extern reports a pointer and a byte count,
        /// Marshal.Copy moves exactly that many bytes into a fresh array, and UTF-8 decoding builds
        /// the string. Once returned, the result no longer depends on native memory. For example, a
        /// two-character name whose characters each take three UTF-8 bytes comes back with len 6
        /// and decodes to 2 chars.
        /// </summary>
        public static string get_name(IntPtr obj) {
            // len must be initialised because it is passed by ref, and the native call overwrites
            // it.
            int len = 0;
            IntPtr ptr = _get_name(obj, ref len);
            byte[] buffer = new byte[len];
            // Copies len bytes starting at ptr; ptr is read but not freed here.
            Marshal.Copy(ptr, buffer, 0, len);
            return Encoding.UTF8.GetString(buffer);
        }

        public static bool has_leader(IntPtr obj)
        {
            return _has_leader(obj) == 1;
        }

        /// <summary>
        /// Same copy-then-decode steps as get_name, applied to the leader text.
        /// </summary>
        public static string get_leader(IntPtr obj) {
            int len = 0;
            IntPtr ptr = _get_leader(obj, ref len);
            byte[] buffer = new byte[len];
            Marshal.Copy(ptr, buffer, 0, len);
            return Encoding.UTF8.GetString(buffer);
        }

        public static bool has_level(IntPtr obj)
        {
            return _has_level(obj) == 1;
        }

        public static bool has_member_count(IntPtr obj)
        {
            return _has_member_count(obj) == 1;
        }

        public static bool has_fight_value(IntPtr obj)
        {
            return _has_fight_value(obj) == 1;
        }
    }
}
