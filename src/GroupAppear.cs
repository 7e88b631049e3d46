/*
 * Wraps a native group appearance message from libproto as static P/Invoke members keyed by an
 * IntPtr handle, with fields for a serial number, a name, a title and a position. A handle comes
 * from Create and is filled by the setters or Parse. Its fields are read back through the has/get
 * pairs, and Serialize turns it into bytes before Free releases it. The two string getters share
 * one pattern: they fetch a native pointer and byte length, copy that range, and decode it as
 * UTF-8.
 */
using UnityEngine; 
using System;
using System.Text;
using System.Runtime.InteropServices;


public partial class Proto
{
    public partial class GroupAppear
    {
        /// <summary>
        /// The handle from Create is a plain IntPtr the garbage collector ignores, so releasing it
        /// is left to Free; Clear and CopyFrom act on an existing handle without replacing it.
        /// </summary>
        [DllImport("libproto", EntryPoint="create_Proto_GroupAppear", CallingConvention=CallingConvention.Cdecl)]
        public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint="free_Proto_GroupAppear", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint="clear_Proto_GroupAppear", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint="copyfrom_Proto_GroupAppear", CallingConvention=CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);
        /// <summary>
        /// Parse reads from and Serialize writes to raw unmanaged memory given as buf with size, so
        /// managed arrays must be pinned or marshalled first; each returns the native int
        /// unchanged.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_GroupAppear_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_GroupAppear_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_GroupAppear_has_group_sn", CallingConvention=CallingConvention.Cdecl)]
        static extern int _has_group_sn(IntPtr obj); 
        /// <summary>
        /// A native 1 means set; any other value, including negatives, reads as unset.
        /// </summary>
        public static bool has_group_sn(IntPtr obj){
            return (_has_group_sn(obj) == 1);}
        /// <summary>
        /// group_sn and group_position travel as plain 32-bit ints with no managed range check.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_GroupAppear_set_group_sn", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_group_sn(IntPtr obj, int val); 
        [DllImport("libproto", EntryPoint="Proto_GroupAppear_get_group_sn", CallingConvention=CallingConvention.Cdecl)]
        public static extern int get_group_sn(IntPtr obj); 
        
        [DllImport("libproto", EntryPoint="Proto_GroupAppear_has_group_name", CallingConvention=CallingConvention.Cdecl)]
        static extern int _has_group_name(IntPtr obj); 
        public static bool has_group_name(IntPtr obj){
            return (_has_group_name(obj) == 1);}
        /// <summary>
        /// The managed string is marshalled as a null-terminated UTF-16 buffer that exists only
        /// while the call runs.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_GroupAppear_set_group_name", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_group_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str); 
        [DllImport("libproto", EntryPoint="Proto_GroupAppear_get_group_name", CallingConvention=CallingConvention.Cdecl)]
        static extern IntPtr _get_group_name(IntPtr obj, ref int len); 
        public static string get_group_name(IntPtr obj){
            // len is filled by the native getter with a byte count; because it starts at 0, a call
            // that leaves it unchanged yields an empty string.
            int len = 0;
            IntPtr tmp = _get_group_name(obj, ref len);
            byte[] buf = new byte[len];
            // With five bytes of ASCII text, len is 5 and the result has 5 characters, while
            // multi-byte UTF-8 text gives fewer characters than len.
            Marshal.Copy(tmp, buf, 0, len);
            return Encoding.UTF8.GetString(buf);} 
        
        [DllImport("libproto", EntryPoint="Proto_GroupAppear_has_group_title", CallingConvention=CallingConvention.Cdecl)]
        static extern int _has_group_title(IntPtr obj); 
        public static bool has_group_title(IntPtr obj){
            return (_has_group_title(obj) == 1);}
        [DllImport("libproto", EntryPoint="Proto_GroupAppear_set_group_title", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_group_title(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
        [DllImport("libproto", EntryPoint="Proto_GroupAppear_get_group_title", CallingConvention=CallingConvention.Cdecl)]
        static extern IntPtr _get_group_title(IntPtr obj, ref int len); 
        /// <summary>
        /// Follows the same length-then-copy steps as get_group_name, through its own native entry
        /// point.
        /// </summary>
        public static string get_group_title(IntPtr obj){
            int len = 0;
            IntPtr tmp = _get_group_title(obj, ref len);
            byte[] buf = new byte[len];
            Marshal.Copy(tmp, buf, 0, len);
            return Encoding.UTF8.GetString(buf);} 
        
        [DllImport("libproto", EntryPoint="Proto_GroupAppear_has_group_position", CallingConvention=CallingConvention.Cdecl)]
        static extern int _has_group_position(IntPtr obj); 
        public static bool has_group_position(IntPtr obj){
            return (_has_group_position(obj) == 1);}
        [DllImport("libproto", EntryPoint="Proto_GroupAppear_set_group_position", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_group_position(IntPtr obj, int val); 
        [DllImport("libproto", EntryPoint="Proto_GroupAppear_get_group_position", CallingConvention=CallingConvention.Cdecl)]
        public static extern int get_group_position(IntPtr obj); 
        
    }
}
