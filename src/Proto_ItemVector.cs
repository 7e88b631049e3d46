/*
 * Binds the native ItemVector message, which holds one repeated nested item field and nothing
 * else. Elements are counted with item_size, added with add_item and read by position with
 * get_item, all through native pointers.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
    public class ItemVector {
        [DllImport("libproto", EntryPoint = "create_Proto_ItemVector", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint = "free_Proto_ItemVector", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint = "clear_Proto_ItemVector", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_ItemVector", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);
        [DllImport("libproto", EntryPoint = "Proto_ItemVector_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint = "Proto_ItemVector_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint = "Proto_ItemVector_size_item", CallingConvention = CallingConvention.Cdecl)]
        public static extern int item_size(IntPtr obj);
        /// <summary>
        /// add_item returns the new element's pointer instead of taking one, so the element is
        /// filled in place after the call.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_ItemVector_add_item", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr add_item(IntPtr obj);
        /// <summary>
        /// The index is forwarded unchecked; the result is a raw pointer rather than a managed
        /// copy, and nothing in this class passes it to Free.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_ItemVector_get_item", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_item(IntPtr obj, int index);
    }
}
