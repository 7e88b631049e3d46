/*
 * Declares static P/Invoke bindings into the native libproto library for two record types, so all
 * of their state sits behind an IntPtr handle and none of it lives in managed fields. A caller
 * gets a handle from Create, passes it as the first argument to every other call, and finishes
 * with Free. Parse and Serialize move the object to and from memory the caller supplies. SoulArray
 * pairs an int sequence with a sequence reached through returned handles, while SoulTempleData
 * holds two int sequences.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
public partial class Proto
{
    public class SoulArray
    {
        /// <summary>
        /// Create returns a pointer that the managed side never records, so the caller must later
        /// pass that same value to Free. IntPtr is copied by value, so the caller's variable still
        /// holds the old address after Free returns.
        /// </summary>
        [DllImport("libproto",EntryPoint="create_Proto_SoulArray",CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr Create();
        [DllImport("libproto",EntryPoint="free_Proto_SoulArray",CallingConvention=CallingConvention.Cdecl)]public static extern void Free(IntPtr obj);
        [DllImport("libproto",EntryPoint="clear_Proto_SoulArray",CallingConvention=CallingConvention.Cdecl)]public static extern void Clear(IntPtr obj);
        [DllImport("libproto",EntryPoint="copyfrom_Proto_SoulArray",CallingConvention=CallingConvention.Cdecl)]public static extern void CopyFrom(IntPtr obj,IntPtr from);
        /// <summary>
        /// buf must be an unmanaged address. A managed byte[] has to be pinned, for example with
        /// fixed or GCHandle, or copied into Marshal.AllocHGlobal memory before its pointer is
        /// passed, and size is the length the caller gives for it. The int result reaches the
        /// caller unchanged.
        /// </summary>
        [DllImport("libproto",EntryPoint="Proto_SoulArray_parse_from_buf",CallingConvention=CallingConvention.Cdecl)]public static extern int Parse(IntPtr obj,IntPtr buf,int size);
        [DllImport("libproto",EntryPoint="Proto_SoulArray_serialize_to_buf",CallingConvention=CallingConvention.Cdecl)]public static extern int Serialize(IntPtr obj,IntPtr buf,int size);
        /// <summary>
        /// index_size, add_index and get_index give a count, an append and a read by position, with
        /// no setter or removal. get_index's position gets no managed bounds check against
        /// index_size.
        /// </summary>
        [DllImport("libproto",EntryPoint="Proto_SoulArray_size_index",CallingConvention=CallingConvention.Cdecl)]public static extern int index_size(IntPtr obj);
        [DllImport("libproto",EntryPoint="Proto_SoulArray_add_index",CallingConvention=CallingConvention.Cdecl)]public static extern void add_index(IntPtr obj,int val);
        [DllImport("libproto",EntryPoint="Proto_SoulArray_get_index",CallingConvention=CallingConvention.Cdecl)]public static extern int get_index(IntPtr obj,int index);
        
        [DllImport("libproto",EntryPoint="Proto_SoulArray_size_soul",CallingConvention=CallingConvention.Cdecl)]public static extern int soul_size(IntPtr obj);
        
        /// <summary>
        /// Takes no value and returns an IntPtr, so the caller fills the new entry through that
        /// handle. Nothing on the managed side tracks the handle.
        /// </summary>
        [DllImport("libproto",EntryPoint="Proto_SoulArray_add_soul",CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr add_soul(IntPtr obj);
        
        [DllImport("libproto",EntryPoint="Proto_SoulArray_get_soul",CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr get_soul(IntPtr obj,int index);
    }

    public class SoulTempleData
    {
        [DllImport("libproto",EntryPoint="create_Proto_SoulTempleData",CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr Create();
        [DllImport("libproto",EntryPoint="free_Proto_SoulTempleData",CallingConvention=CallingConvention.Cdecl)]public static extern void Free(IntPtr obj);
        [DllImport("libproto",EntryPoint="clear_Proto_SoulTempleData",CallingConvention=CallingConvention.Cdecl)]public static extern void Clear(IntPtr obj);
        [DllImport("libproto",EntryPoint="copyfrom_Proto_SoulTempleData",CallingConvention=CallingConvention.Cdecl)]public static extern void CopyFrom(IntPtr obj,IntPtr from);
        [DllImport("libproto",EntryPoint="Proto_SoulTempleData_parse_from_buf",CallingConvention=CallingConvention.Cdecl)]public static extern int Parse(IntPtr obj,IntPtr buf,int size);
        [DllImport("libproto",EntryPoint="Proto_SoulTempleData_serialize_to_buf",CallingConvention=CallingConvention.Cdecl)]public static extern int Serialize(IntPtr obj,IntPtr buf,int size);
        [DllImport("libproto",EntryPoint="Proto_SoulTempleData_size_count",CallingConvention=CallingConvention.Cdecl)]public static extern int count_size(IntPtr obj);
        [DllImport("libproto",EntryPoint="Proto_SoulTempleData_add_count",CallingConvention=CallingConvention.Cdecl)]public static extern void add_count(IntPtr obj,int val);
        [DllImport("libproto",EntryPoint="Proto_SoulTempleData_get_count",CallingConvention=CallingConvention.Cdecl)]public static extern int get_count(IntPtr obj,int index);
        [DllImport("libproto",EntryPoint="Proto_SoulTempleData_size_next_time",CallingConvention=CallingConvention.Cdecl)]public static extern int next_time_size(IntPtr obj);
        [DllImport("libproto",EntryPoint="Proto_SoulTempleData_add_next_time",CallingConvention=CallingConvention.Cdecl)]public static extern void add_next_time(IntPtr obj,int val);
        [DllImport("libproto",EntryPoint="Proto_SoulTempleData_get_next_time",CallingConvention=CallingConvention.Cdecl)]public static extern int get_next_time(IntPtr obj,int index);
    }
}
