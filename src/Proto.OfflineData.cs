/*
 * Binds the native Proto.OfflineData message to static libproto functions: lifecycle, buffer parse
 * and serialize, and has/set/get for begin_time, today, used_today and before_today. The top-level
 * OfflineData class reads a handle of this type in ReadFromProto by calling the four getters in
 * that order without the has checks. An absent field is therefore taken as whatever its getter
 * returns.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
public partial class Proto
{
/// <summary>
/// The nested name Proto.OfflineData lets this class coexist with the top-level internal
/// OfflineData; inside that class, Proto.OfflineData resolves here.
/// </summary>
public class OfflineData
{
    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="create_Proto_OfflineData")]
    public static extern IntPtr Create();
    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="free_Proto_OfflineData")]
    public static extern void Free(IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="clear_Proto_OfflineData")]
    public static extern void Clear(IntPtr obj);
    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="copyfrom_Proto_OfflineData")]
    public static extern void CopyFrom(IntPtr obj, IntPtr from);
    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OfflineData_parse_from_buf")]
    public static extern int Parse(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OfflineData_serialize_to_buf")]
    public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineData_has_begin_time")]
    private static extern int _has_begin_time(IntPtr obj);
    public static bool has_begin_time(IntPtr obj) {
        return _has_begin_time(obj) == 1;
    }

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineData_set_begin_time")]
    public static extern void set_begin_time(IntPtr obj, uint val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineData_get_begin_time")]
    public static extern uint get_begin_time(IntPtr obj);


	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineData_has_today")]
    private static extern int _has_today(IntPtr obj);
    public static bool has_today(IntPtr obj) {
        return _has_today(obj) == 1;
    }

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineData_set_today")]
    public static extern void set_today(IntPtr obj, Int32 val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineData_get_today")]
    public static extern Int32 get_today(IntPtr obj);


	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineData_has_used_today")]
    private static extern int _has_used_today(IntPtr obj);
    public static bool has_used_today(IntPtr obj) {
        return _has_used_today(obj) == 1;
    }

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineData_set_used_today")]
    public static extern void set_used_today(IntPtr obj, Int32 val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineData_get_used_today")]
    public static extern Int32 get_used_today(IntPtr obj);


	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineData_has_before_today")]
    private static extern int _has_before_today(IntPtr obj);
    public static bool has_before_today(IntPtr obj) {
        // The field counts as present only when the native result is exactly 1.
        return _has_before_today(obj) == 1;
    }

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineData_set_before_today")]
    public static extern void set_before_today(IntPtr obj, Int32 val);

    /// <summary>
    /// This getter returns a value whether or not the field was set, so callers that need to know
    /// check has_before_today first.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineData_get_before_today")]
    public static extern Int32 get_before_today(IntPtr obj);
};
}
