/*
 * Binds the native ItemArray message, which holds two repeated fields: plain int indices and
 * nested item messages. Ints are added by value, while items are added and read as native pointers
 * that the caller then fills or reads through other message bindings.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
    public class ItemArray {
        [DllImport("libproto", EntryPoint = "create_Proto_ItemArray", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint = "free_Proto_ItemArray", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint = "clear_Proto_ItemArray", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_ItemArray", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);
        [DllImport("libproto", EntryPoint = "Proto_ItemArray_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint = "Proto_ItemArray_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        /// <summary>
        /// index_size and item_size count the two lists separately, so nothing here keeps them the
        /// same length.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_ItemArray_size_index", CallingConvention = CallingConvention.Cdecl)]
        public static extern int index_size(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_ItemArray_add_index", CallingConvention = CallingConvention.Cdecl)]
        public static extern void add_index(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_ItemArray_get_index", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_index(IntPtr obj, int index);
        [DllImport("libproto", EntryPoint = "Proto_ItemArray_size_item", CallingConvention = CallingConvention.Cdecl)]
        public static extern int item_size(IntPtr obj);
        /// <summary>
        /// add_item takes no value; it returns a pointer to the new nested element, so the caller
        /// sets its fields through that pointer rather than building one and copying it in.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_ItemArray_add_item", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr add_item(IntPtr obj);
        /// <summary>
        /// The index goes to native code unchecked and should stay below item_size.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_ItemArray_get_item", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_item(IntPtr obj, int index);
    }
}
