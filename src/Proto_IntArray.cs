/*
 * Binds the native IntArray message, a handle-based repeated int field, with the same create,
 * free, clear, copy, parse and serialize entry points as the other message bindings. Values are
 * read by count and position rather than handed over as a managed array.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
    public class IntArray {
        [DllImport("libproto", EntryPoint = "create_Proto_IntArray", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint = "free_Proto_IntArray", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint = "clear_Proto_IntArray", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_IntArray", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);
        [DllImport("libproto", EntryPoint = "Proto_IntArray_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint = "Proto_IntArray_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        /// <summary>
        /// The C# name swaps the native word order, so the native size_value becomes value_size.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_IntArray_size_value", CallingConvention = CallingConvention.Cdecl)]
        public static extern int value_size(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_IntArray_add_value", CallingConvention = CallingConvention.Cdecl)]
        public static extern void add_value(IntPtr obj, int val);
        /// <summary>
        /// The index reaches native code with no managed range check, so the caller keeps it below
        /// the count from value_size.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_IntArray_get_value", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_value(IntPtr obj, int index);
    }
}
