/*
 * Binds a native message with two int fields, level and exp, held behind the IntPtr handle that
 * Create returns, and every other call takes that handle as obj. Values pass through the libproto
 * setters and getters unchanged. Only the presence checks get a managed wrapper, which turns the
 * native int result into a bool.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
    public class GroupTree
    {
        [DllImport("libproto", EntryPoint = "create_Proto_GroupTree", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Create();

        [DllImport("libproto", EntryPoint = "free_Proto_GroupTree", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);

        [DllImport("libproto", EntryPoint = "clear_Proto_GroupTree", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);

        [DllImport("libproto", EntryPoint = "copyfrom_Proto_GroupTree", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);

        /// <summary>
        /// Parse reads from and Serialize writes to an unmanaged buffer of size bytes that the
        /// caller supplies. Their int result is passed back without interpretation.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_GroupTree_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);

        [DllImport("libproto", EntryPoint = "Proto_GroupTree_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);


        [DllImport("libproto", EntryPoint = "Proto_GroupTree_has_level", CallingConvention = CallingConvention.Cdecl)]
        static extern int _has_level(IntPtr obj);

        /// <summary>
        /// No managed check: any int, negative included, goes to native code as is.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_GroupTree_set_level", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_level(IntPtr obj, int val);

        [DllImport("libproto", EntryPoint = "Proto_GroupTree_get_level", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_level(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_GroupTree_has_exp", CallingConvention = CallingConvention.Cdecl)]
        static extern int _has_exp(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_GroupTree_set_exp", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_exp(IntPtr obj, int val);

        [DllImport("libproto", EntryPoint = "Proto_GroupTree_get_exp", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_exp(IntPtr obj);


        /// <summary>
        /// True only when the native call yields exactly 1, so any other integer, including
        /// negatives, reads as false. has_exp follows the same rule.
        /// </summary>
        public static bool has_level(IntPtr obj)
        {
            return _has_level(obj) == 1;
        }

        public static bool has_exp(IntPtr obj)
        {
            return _has_exp(obj) == 1;
        }
    }
}
