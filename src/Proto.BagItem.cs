/*
 * Exposes a native BagItem message from the libproto library as static calls on a raw handle.
 * Create returns the handle, the setters and getters for the integer fields index and count read
 * and write it, Parse and Serialize move it to and from a byte buffer, and Free releases it. No
 * state is kept in managed code, so every call needs a handle from Create that has not yet been
 * passed to Free.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public partial class Proto
{
	/// <summary>
	/// Declared inside the partial class Proto, so each message type defined in the other files
	/// becomes a nested class of the same Proto.
	/// </summary>
	public class BagItem
	{
        // message BagItem
        // native function
        [DllImport("libproto", EntryPoint = "create_Proto_BagItem", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();
        [DllImport("libproto", EntryPoint = "free_Proto_BagItem", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);
        [DllImport("libproto", EntryPoint = "clear_Proto_BagItem", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_BagItem", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
        [DllImport("libproto", EntryPoint = "Proto_BagItem_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
        [DllImport("libproto", EntryPoint = "Proto_BagItem_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

        // field index
        [DllImport("libproto", EntryPoint = "Proto_BagItem_has_index", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_index(System.IntPtr obj);
        public static bool has_index(System.IntPtr obj)
        {
            // Only a native result of exactly 1 counts as set; 0 or any other value, such as -1,
            // gives false.
            return _has_index(obj) == 1;
        }
        [DllImport("libproto", EntryPoint = "Proto_BagItem_set_index", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_index(System.IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_BagItem_get_index", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_index(System.IntPtr obj);
        // field count
        [DllImport("libproto", EntryPoint = "Proto_BagItem_has_count", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_count(System.IntPtr obj);
        public static bool has_count(System.IntPtr obj)
        {
            return _has_count(obj) == 1;
        }
        [DllImport("libproto", EntryPoint = "Proto_BagItem_set_count", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_count(System.IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_BagItem_get_count", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_count(System.IntPtr obj);
    };
};
