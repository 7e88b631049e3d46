/*
 * Binds the Index message's native functions in libproto to static C# methods that all take an
 * opaque IntPtr handle obtained from Create. Callers create a handle, read or write its single
 * index field, parse or serialize through buffers they supply, and finally hand the handle to
 * Free.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
    public class Index {
        [DllImport("libproto", EntryPoint = "create_Proto_Index", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint = "free_Proto_Index", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint = "clear_Proto_Index", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_Index", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);
        /// <summary>
        /// Both buffer calls take a raw pointer and its byte length, and return the native int
        /// result unchanged for the caller to check.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Index_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint = "Proto_Index_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint = "Proto_Index_has_index", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_index(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_Index_set_index", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_index(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_Index_get_index", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_index(IntPtr obj);

/// <summary>
/// Any native result other than exactly 1, including 2 or -1, reads as false.
/// </summary>
public static bool has_index(IntPtr obj) {
            return _has_index(obj) == 1;
        }
    }
}
