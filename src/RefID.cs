/*
 * Binds a native message with a single optional 32-bit integer field, refid, through the libproto
 * C API. A caller creates a handle, sets or reads refid, tests whether it is present with
 * has_refid, and releases the handle with Free. Parse and Serialize exchange the message with an
 * unmanaged buffer that the caller owns.
 */
using System.Runtime.InteropServices;


public partial class Proto {
    public class RefID  {
        [DllImport ("libproto", EntryPoint="create_Proto_RefID", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();

        [DllImport ("libproto", EntryPoint="free_Proto_RefID", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);
        
        [DllImport ("libproto", EntryPoint="clear_Proto_RefID", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);
        
        [DllImport ("libproto", EntryPoint="copyfrom_Proto_RefID", CallingConvention=CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
        
        
        [DllImport ("libproto", EntryPoint="Proto_RefID_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

        [DllImport ("libproto", EntryPoint="Proto_RefID_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);


        /// <summary>
        /// Private; callers go through has_refid below, which turns the result into a bool.
        /// </summary>
        [DllImport ("libproto", EntryPoint="Proto_RefID_has_refid", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_refid(System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_RefID_set_refid", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_refid (System.IntPtr obj, System.Int32 val);

        [DllImport ("libproto", EntryPoint="Proto_RefID_get_refid", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.Int32 get_refid (System.IntPtr obj);


           
        /// <summary>
        /// Converts the native int to a bool by exact comparison with 1, so if the native side
        /// reports any other value, refid reads as unset.
        /// </summary>
        public static bool has_refid(System.IntPtr obj) {
            return Proto.RefID._has_refid(obj) == 1;
        }
    }
}
