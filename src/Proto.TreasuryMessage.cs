/*
 * Binds the native TreasuryMessage object in libproto to static C# calls: Create returns an opaque
 * handle, and every other call passes that handle to the matching native export until Free
 * releases it. Parse and Serialize move the message to and from a caller-owned byte buffer of the
 * given size, and return the native result code. ProtoPool maps id 67 to this class and finds
 * Create, Parse, Serialize, Clear and Free by name as public static methods, so renaming or hiding
 * any of them stops the pool from using it.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

// The TreasuryMessage envelope itself; its Details part and Type enum are in Proto.Treasury.Vip.cs.
public partial class Proto
{
    public partial class TreasuryMessage
    {
        [DllImport("libproto", EntryPoint="create_Proto_TreasuryMessage", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint="free_Proto_TreasuryMessage", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint="clear_Proto_TreasuryMessage", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint="copyfrom_Proto_TreasuryMessage", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
        /// <summary>
        /// ProtoPool treats only a return of 1 as a successful parse and frees the object
        /// otherwise.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        /// <summary>
        /// ProtoPool returns this result to its own callers unchanged.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_has_type", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_type(IntPtr obj);
        /// <summary>
        /// Only a native 1 reads as true; any other value, including another non-zero one, reads as
        /// false.
        /// </summary>
        public static bool has_type(IntPtr obj) { return _has_type(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_set_type", CallingConvention=CallingConvention.Cdecl)] public static extern void set_type(IntPtr obj, Type val);
        [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_get_type", CallingConvention=CallingConvention.Cdecl)] public static extern Type get_type(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_has_details", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_details(IntPtr obj);
        public static bool has_details(IntPtr obj) { return _has_details(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_get_details", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_details(IntPtr obj);
    }
}
