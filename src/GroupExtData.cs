/*
 * Wraps a native group extension data message from libproto whose fields are a bool flag and an
 * int count, using static P/Invoke members that take an IntPtr handle. The handle comes from
 * Create and goes to Free. In between, the setters, getters, Parse and Serialize read or change
 * the native object. Because the flag crosses the boundary as an int, small wrappers convert it to
 * and from bool.
 */
using UnityEngine; 
using System;
using System.Runtime.InteropServices;


public partial class Proto
{
    public partial class GroupExtData
    {
        /// <summary>
        /// IntPtr handles are invisible to the garbage collector, so releasing the native object is
        /// left to Free.
        /// </summary>
        [DllImport("libproto", EntryPoint="create_Proto_GroupExtData", CallingConvention=CallingConvention.Cdecl)]
        public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint="free_Proto_GroupExtData", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint="clear_Proto_GroupExtData", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint="copyfrom_Proto_GroupExtData", CallingConvention=CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);
        /// <summary>
        /// buf is a raw pointer, so a managed array has to be pinned or copied to unmanaged memory
        /// first; the int result is returned unchanged.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_GroupExtData_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_GroupExtData_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_GroupExtData_has_group_is_weal", CallingConvention=CallingConvention.Cdecl)]
        static extern int _has_group_is_weal(IntPtr obj); 
        public static bool has_group_is_weal(IntPtr obj){
            // Presence uses the same exactly-1 test as the value getter below.
            return (_has_group_is_weal(obj) == 1);}
        [DllImport("libproto", EntryPoint="Proto_GroupExtData_set_group_is_weal", CallingConvention=CallingConvention.Cdecl)]
        static extern void _set_group_is_weal(IntPtr obj, int val); 
        /// <summary>
        /// true is sent as 1 and false as 0, so this wrapper never passes any other value to native
        /// code.
        /// </summary>
        public static void set_group_is_weal(IntPtr obj, bool val){
            _set_group_is_weal(obj, val ? 1 : 0);}
        [DllImport("libproto", EntryPoint="Proto_GroupExtData_get_group_is_weal", CallingConvention=CallingConvention.Cdecl)]
        static extern int _get_group_is_weal(IntPtr obj); 
        public static bool get_group_is_weal(IntPtr obj){
            // The reverse mapping is stricter: only 1 becomes true, so a native 2 or -1 reads as
            // false.
            return (_get_group_is_weal(obj) == 1);}
        
        [DllImport("libproto", EntryPoint="Proto_GroupExtData_has_group_contribution_count", CallingConvention=CallingConvention.Cdecl)]
        static extern int _has_group_contribution_count(IntPtr obj); 
        public static bool has_group_contribution_count(IntPtr obj){
            return (_has_group_contribution_count(obj) == 1);}
        /// <summary>
        /// The count is passed as an int with no managed check, so negative values reach native
        /// code unchanged.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_GroupExtData_set_group_contribution_count", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_group_contribution_count(IntPtr obj, int val); 
        [DllImport("libproto", EntryPoint="Proto_GroupExtData_get_group_contribution_count", CallingConvention=CallingConvention.Cdecl)]
        public static extern int get_group_contribution_count(IntPtr obj); 
        
    }
}
