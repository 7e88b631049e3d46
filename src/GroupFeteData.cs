/*
 * Exposes a native group fete data message from libproto that holds two int counters, a wish count
 * and a fete count, through static P/Invoke members keyed by an IntPtr handle. A handle from
 * Create is filled by the setters or Parse and read through the has/get pairs or Serialize. It is
 * then released with Free.
 */
using UnityEngine; 
using System;
using System.Runtime.InteropServices;


public partial class Proto
{
    public partial class GroupFeteData
    {
        /// <summary>
        /// The garbage collector does not track this IntPtr, so release is left to Free; Clear and
        /// CopyFrom work on an existing handle.
        /// </summary>
        [DllImport("libproto", EntryPoint="create_Proto_GroupFeteData", CallingConvention=CallingConvention.Cdecl)]
        public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint="free_Proto_GroupFeteData", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint="clear_Proto_GroupFeteData", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint="copyfrom_Proto_GroupFeteData", CallingConvention=CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);
        /// <summary>
        /// buf is a raw pointer, so managed bytes need pinning or copying to unmanaged memory
        /// first; the int result comes back unchanged.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_GroupFeteData_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_GroupFeteData_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_GroupFeteData_has_gfd_wish_count", CallingConvention=CallingConvention.Cdecl)]
        static extern int _has_gfd_wish_count(IntPtr obj); 
        public static bool has_gfd_wish_count(IntPtr obj){
            // Presence is read as exactly 1; any other native int means unset.
            return (_has_gfd_wish_count(obj) == 1);}
        /// <summary>
        /// Counts are plain 32-bit ints, and nothing here checks their range, so negative values
        /// reach native code unchanged.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_GroupFeteData_set_gfd_wish_count", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_gfd_wish_count(IntPtr obj, int val); 
        [DllImport("libproto", EntryPoint="Proto_GroupFeteData_get_gfd_wish_count", CallingConvention=CallingConvention.Cdecl)]
        public static extern int get_gfd_wish_count(IntPtr obj); 
        
        [DllImport("libproto", EntryPoint="Proto_GroupFeteData_has_gfd_fete_count", CallingConvention=CallingConvention.Cdecl)]
        static extern int _has_gfd_fete_count(IntPtr obj); 
        public static bool has_gfd_fete_count(IntPtr obj){
            return (_has_gfd_fete_count(obj) == 1);}
        [DllImport("libproto", EntryPoint="Proto_GroupFeteData_set_gfd_fete_count", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_gfd_fete_count(IntPtr obj, int val); 
        [DllImport("libproto", EntryPoint="Proto_GroupFeteData_get_gfd_fete_count", CallingConvention=CallingConvention.Cdecl)]
        public static extern int get_gfd_fete_count(IntPtr obj); 
        
    }
}
