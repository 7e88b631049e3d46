/*
 * Exposes the native OnlineArena message from libproto as static extern functions in the partial
 * Proto class. It covers lifecycle (Create, Free, Clear, CopyFrom), buffer parse and serialize,
 * and five Int32 counters, each with a has/set/get trio. No data lives on the managed side: each
 * function forwards the handle it is given, and the pointer returned by Create is what every other
 * call takes as obj.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
public partial class Proto
{
public class OnlineArena
{
    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="create_Proto_OnlineArena")]
    public static extern IntPtr Create();
    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="free_Proto_OnlineArena")]
    public static extern void Free(IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="clear_Proto_OnlineArena")]
    public static extern void Clear(IntPtr obj);
    /// <summary>
    /// CopyFrom takes the destination handle first and the source second, following its parameter
    /// names.
    /// </summary>
    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="copyfrom_Proto_OnlineArena")]
    public static extern void CopyFrom(IntPtr obj, IntPtr from);
    /// <summary>
    /// Parse and Serialize work on an unmanaged buffer given as a pointer plus a byte size. A
    /// managed byte array therefore has to be pinned or copied to native memory before the call,
    /// and the int result is passed back unchanged.
    /// </summary>
    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OnlineArena_parse_from_buf")]
    public static extern int Parse(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OnlineArena_serialize_to_buf")]
    public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OnlineArena_has_win_count")]
    private static extern int _has_win_count(IntPtr obj);
    /// <summary>
    /// The private extern returns an int, and this wrapper turns only the value 1 into true, so the
    /// field is reported absent for 0 and for any other result.
    /// </summary>
    public static bool has_win_count(IntPtr obj) {
        return _has_win_count(obj) == 1;
    }

    /// <summary>
    /// The value is passed as a 32-bit signed integer, and nothing is range-checked on the managed
    /// side.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OnlineArena_set_win_count")]
    public static extern void set_win_count(IntPtr obj, Int32 val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OnlineArena_get_win_count")]
    public static extern Int32 get_win_count(IntPtr obj);


	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OnlineArena_has_fail_count")]
    private static extern int _has_fail_count(IntPtr obj);
    public static bool has_fail_count(IntPtr obj) {
        return _has_fail_count(obj) == 1;
    }

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OnlineArena_set_fail_count")]
    public static extern void set_fail_count(IntPtr obj, Int32 val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OnlineArena_get_fail_count")]
    public static extern Int32 get_fail_count(IntPtr obj);


	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OnlineArena_has_draw_count")]
    private static extern int _has_draw_count(IntPtr obj);
    public static bool has_draw_count(IntPtr obj) {
        return _has_draw_count(obj) == 1;
    }

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OnlineArena_set_draw_count")]
    public static extern void set_draw_count(IntPtr obj, Int32 val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OnlineArena_get_draw_count")]
    public static extern Int32 get_draw_count(IntPtr obj);


	/// <summary>
	/// The streak fields follow the same has/set/get pattern as the counts. The set and get
	/// functions share no state in managed code, so reading a field never set returns whatever the
	/// native getter gives.
	/// </summary>
	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OnlineArena_has_wining_streak")]
    private static extern int _has_wining_streak(IntPtr obj);
    public static bool has_wining_streak(IntPtr obj) {
        return _has_wining_streak(obj) == 1;
    }

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OnlineArena_set_wining_streak")]
    public static extern void set_wining_streak(IntPtr obj, Int32 val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OnlineArena_get_wining_streak")]
    public static extern Int32 get_wining_streak(IntPtr obj);


	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OnlineArena_has_today_wining_streak")]
    private static extern int _has_today_wining_streak(IntPtr obj);
    public static bool has_today_wining_streak(IntPtr obj) {
        return _has_today_wining_streak(obj) == 1;
    }

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OnlineArena_set_today_wining_streak")]
    public static extern void set_today_wining_streak(IntPtr obj, Int32 val);

    /// <summary>
    /// Returns the raw native value with no has_today_wining_streak check, so callers that must
    /// tell zero from absent call the has wrapper first.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OnlineArena_get_today_wining_streak")]
    public static extern Int32 get_today_wining_streak(IntPtr obj);
};
}
