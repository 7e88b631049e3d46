/*
 * Declares the managed entry points into the native libproto library for a list-like message. A
 * handle comes from Create, is passed as the first argument to every other call, and is given back
 * to Free. Elements are appended with add_buff or read by index with get_buff, and buff_size gives
 * the count that should bound that index.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

using ReflectObj = System.IntPtr;

public partial class Proto
{
    /// <summary>
    /// Holds only static extern declarations and no instance state, so the native object lives
    /// entirely behind the IntPtr handle that each caller carries.
    /// </summary>
    public class BuffArray
    {
        [DllImport("libproto", EntryPoint="create_Proto_BuffArray",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();

        [DllImport("libproto", EntryPoint="free_Proto_BuffArray",CallingConvention=CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);

        [DllImport("libproto", EntryPoint="clear_Proto_BuffArray",CallingConvention=CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);

        [DllImport("libproto", EntryPoint="copyfrom_Proto_BuffArray",CallingConvention=CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

        [DllImport("libproto", EntryPoint="Proto_BuffArray_parse_from_buf",CallingConvention=CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

        [DllImport("libproto", EntryPoint="Proto_BuffArray_serialize_to_buf",CallingConvention=CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
        
        [DllImport("libproto", EntryPoint="Proto_BuffArray_size_buff",CallingConvention=CallingConvention.Cdecl)]
        public static extern int buff_size(System.IntPtr obj);
        
        [DllImport("libproto", EntryPoint="Proto_BuffArray_add_buff",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr add_buff(System.IntPtr obj);
        
        /// <summary>
        /// The index goes to native code with no bounds check on the managed side, so keep it below
        /// the value buff_size returns.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_BuffArray_get_buff",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_buff(System.IntPtr obj, int index);
    }
}
