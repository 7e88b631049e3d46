/*
 * Wraps a native message holding a single boolean value, converting between C# bool and the int
 * the native functions use. set_value sends 1 or 0, and get_value and has_value both treat only 1
 * as true.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public partial class Proto
{
	public class Boolean
	{
        // message Boolean
        // native function
        [DllImport("libproto", EntryPoint = "create_Proto_Boolean", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();
        [DllImport("libproto", EntryPoint = "free_Proto_Boolean", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);
        [DllImport("libproto", EntryPoint = "clear_Proto_Boolean", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_Boolean", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
        /// <summary>
        /// buf and size describe unmanaged memory; a managed byte array must be pinned or copied to
        /// native memory before it can be passed as an IntPtr.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Boolean_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
        [DllImport("libproto", EntryPoint = "Proto_Boolean_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

        // field value
        [DllImport("libproto", EntryPoint = "Proto_Boolean_has_value", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_value(System.IntPtr obj);
        public static bool has_value(System.IntPtr obj)
        {
            return _has_value(obj) == 1;
        }
        [DllImport("libproto", EntryPoint = "Proto_Boolean_set_value", CallingConvention = CallingConvention.Cdecl)]
        private static extern void _set_value(System.IntPtr obj, int val);
        public static void set_value(System.IntPtr obj, bool val)
        {
            // true maps to 1 and false to 0, matching the value get_value compares against.
            _set_value(obj, val ? 1 : 0);
        }
        [DllImport("libproto", EntryPoint = "Proto_Boolean_get_value", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _get_value(System.IntPtr obj);
        public static bool get_value(System.IntPtr obj)
        {
            // Any native result other than 1 reads as false; a returned 2, for example, gives
            // false rather than true.
            return _get_value(obj) == 1;
        }
  };
};
