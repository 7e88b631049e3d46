/*
 * Exposes three group messages held in native memory to managed code through P/Invoke calls into
 * libproto using the Cdecl calling convention. No state is kept on the managed side: every member
 * is static and takes an IntPtr handle to the native object. For SetTitle and SetType that handle
 * comes from Create, is passed to each accessor, Parse or Serialize, and is then released with
 * Free. Presence checks turn the native int into a bool, and string getters copy a native byte
 * range into managed memory and decode it as UTF-8.
 */
using UnityEngine; 
using System;
using System.Text;
using System.Runtime.InteropServices;


public partial class Proto
{
    public partial class Group
    {
        public partial class SetNotice
        {
            /// <summary>
            /// Only a native result of exactly 1 counts as set, so 0, 2 or -1 all give false.
            /// </summary>
            public static bool has_notice(IntPtr obj){
                return (_has_notice(obj) == 1);}
            public static string get_notice(IntPtr obj){
                // len starts at 0 and is overwritten by the native call with the byte count of the
                // text, which is not its character count.
                int len = 0;
                IntPtr tmp = _get_notice(obj, ref len);
                // If len stays 0 the array is empty, Marshal.Copy copies nothing and the method
                // returns an empty string.
                byte[] buf = new byte[len];
                // Copying into a managed array means the returned string no longer depends on the
                // native buffer after this call.
                Marshal.Copy(tmp, buf, 0, len);
                // Example: a len of 2 holding the UTF-8 bytes of é gives a one-character string,
                // so for non-ASCII text the string length is smaller than len.
                return Encoding.UTF8.GetString(buf);} 
            
        }
        public partial class SetTitle
        {
            /// <summary>
            /// The library is loaded by name on the first call into it; if libproto or this entry
            /// point cannot be found, that call throws DllNotFoundException or
            /// EntryPointNotFoundException.
            /// </summary>
            [DllImport("libproto", EntryPoint="create_Proto_Group_SetTitle", CallingConvention=CallingConvention.Cdecl)]
            public static extern IntPtr Create();
            /// <summary>
            /// The handle from Create is a plain IntPtr that the garbage collector does not track,
            /// so releasing the native object is left to Free.
            /// </summary>
            [DllImport("libproto", EntryPoint="free_Proto_Group_SetTitle", CallingConvention=CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Group_SetTitle", CallingConvention=CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);
            /// <summary>
            /// Neither handle is checked on the managed side, so a zero IntPtr reaches native code
            /// unchanged.
            /// </summary>
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Group_SetTitle", CallingConvention=CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);
            /// <summary>
            /// buf is a raw pointer, so bytes in a managed byte[] have to be pinned or copied to
            /// unmanaged memory before the call; the int result is passed back without
            /// interpretation here.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Group_SetTitle_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Group_SetTitle_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Group_SetTitle_has_title", CallingConvention=CallingConvention.Cdecl)]
            static extern int _has_title(IntPtr obj); 
            public static bool has_title(IntPtr obj){
                return (_has_title(obj) == 1);}
            /// <summary>
            /// The string is marshalled as a null-terminated UTF-16 (LPWStr) buffer that lives only
            /// for the duration of the call; a null string arrives as a null pointer.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Group_SetTitle_set_title", CallingConvention=CallingConvention.Cdecl)]
            public static extern void set_title(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str); 
            [DllImport("libproto", EntryPoint="Proto_Group_SetTitle_get_title", CallingConvention=CallingConvention.Cdecl)]
            static extern IntPtr _get_title(IntPtr obj, ref int len); 
            /// <summary>
            /// Uses the same length-then-copy steps as get_notice, through its own native entry
            /// point.
            /// </summary>
            public static string get_title(IntPtr obj){
                int len = 0;
                IntPtr tmp = _get_title(obj, ref len);
                byte[] buf = new byte[len];
                Marshal.Copy(tmp, buf, 0, len);
                return Encoding.UTF8.GetString(buf);} 
            
            [DllImport("libproto", EntryPoint="Proto_Group_SetTitle_has_player_sn", CallingConvention=CallingConvention.Cdecl)]
            static extern int _has_player_sn(IntPtr obj); 
            public static bool has_player_sn(IntPtr obj){
                return (_has_player_sn(obj) == 1);}
            /// <summary>
            /// The value crosses as a 32-bit int with no range check on this side.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Group_SetTitle_set_player_sn", CallingConvention=CallingConvention.Cdecl)]
            public static extern void set_player_sn(IntPtr obj, int val); 
            [DllImport("libproto", EntryPoint="Proto_Group_SetTitle_get_player_sn", CallingConvention=CallingConvention.Cdecl)]
            public static extern int get_player_sn(IntPtr obj); 
            
        }
        public partial class SetType
        {
            /// <summary>
            /// The compiler cannot stop a SetTitle handle from being passed to these members, since
            /// both classes use plain IntPtr for obj.
            /// </summary>
            [DllImport("libproto", EntryPoint="create_Proto_Group_SetType", CallingConvention=CallingConvention.Cdecl)]
            public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Group_SetType", CallingConvention=CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Group_SetType", CallingConvention=CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Group_SetType", CallingConvention=CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_Group_SetType_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Group_SetType_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Group_SetType_has_type", CallingConvention=CallingConvention.Cdecl)]
            static extern int _has_type(IntPtr obj); 
            public static bool has_type(IntPtr obj){
                return (_has_type(obj) == 1);}
            [DllImport("libproto", EntryPoint="Proto_Group_SetType_set_type", CallingConvention=CallingConvention.Cdecl)]
            public static extern void set_type(IntPtr obj, int val); 
            [DllImport("libproto", EntryPoint="Proto_Group_SetType_get_type", CallingConvention=CallingConvention.Cdecl)]
            public static extern int get_type(IntPtr obj); 
            
            /// <summary>
            /// player_sn has separate native entry points per class, so SetType.has_player_sn must
            /// be given a SetType handle and not a SetTitle one.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Group_SetType_has_player_sn", CallingConvention=CallingConvention.Cdecl)]
            static extern int _has_player_sn(IntPtr obj); 
            public static bool has_player_sn(IntPtr obj){
                return (_has_player_sn(obj) == 1);}
            [DllImport("libproto", EntryPoint="Proto_Group_SetType_set_player_sn", CallingConvention=CallingConvention.Cdecl)]
            public static extern void set_player_sn(IntPtr obj, int val); 
            [DllImport("libproto", EntryPoint="Proto_Group_SetType_get_player_sn", CallingConvention=CallingConvention.Cdecl)]
            public static extern int get_player_sn(IntPtr obj); 
            
        }
        
    }
}
