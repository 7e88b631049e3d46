/*
 * Declares the managed side of a native libproto message as static P/Invoke entry points inside
 * the partial Proto class. No managed state is kept, and every call takes the native handle
 * obtained from Create. Callers build or parse a message through these functions. They read the
 * action, doublerate and error integers, the nested data handle and the indexed items list, then
 * pass the handle to Serialize to write it out.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
public partial class Proto
{
public class OfflineExp
{
    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="create_Proto_OfflineExp")]
    public static extern IntPtr Create();
    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="free_Proto_OfflineExp")]
    public static extern void Free(IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="clear_Proto_OfflineExp")]
    public static extern void Clear(IntPtr obj);
    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="copyfrom_Proto_OfflineExp")]
    public static extern void CopyFrom(IntPtr obj, IntPtr from);
    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OfflineExp_parse_from_buf")]
    public static extern int Parse(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OfflineExp_serialize_to_buf")]
    public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

    /// <summary>
    /// Numbering starts at 1, so a default Action value of 0 matches no member. set_action and
    /// get_action use Int32, so callers cast; for example, (int)Action.Exchange sends 2.
    /// </summary>
    public enum Action
    {
        Data = 1,
        Exchange = 2,
    }

	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineExp_has_action")]
    private static extern int _has_action(IntPtr obj);
    /// <summary>
    /// Only a native result of exactly 1 counts as present; 0 or any other value gives false.
    /// </summary>
    public static bool has_action(IntPtr obj) {
        return _has_action(obj) == 1;
    }

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineExp_set_action")]
    public static extern void set_action(IntPtr obj, Int32 val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineExp_get_action")]
    public static extern Int32 get_action(IntPtr obj);


	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineExp_has_doublerate")]
    private static extern int _has_doublerate(IntPtr obj);
    public static bool has_doublerate(IntPtr obj) {
        return _has_doublerate(obj) == 1;
    }

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineExp_set_doublerate")]
    public static extern void set_doublerate(IntPtr obj, Int32 val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineExp_get_doublerate")]
    public static extern Int32 get_doublerate(IntPtr obj);


	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineExp_has_error")]
    private static extern int _has_error(IntPtr obj);
    public static bool has_error(IntPtr obj) {
        return _has_error(obj) == 1;
    }

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineExp_set_error")]
    public static extern void set_error(IntPtr obj, Int32 val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineExp_get_error")]
    public static extern Int32 get_error(IntPtr obj);


	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineExp_has_data")]
    private static extern int _has_data(IntPtr obj);
    public static bool has_data(IntPtr obj) {
        return _has_data(obj) == 1;
    }

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineExp_get_data")]
    public static extern IntPtr get_data(IntPtr obj);

	/// <summary>
	/// items is a repeated field: items_size gives the count, add_items returns a pointer, and
	/// get_items takes an index that goes straight to native code with no managed bounds check.
	/// </summary>
	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineExp_size_items")]
	public static extern int items_size(IntPtr obj);
	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineExp_add_items")]
	public static extern IntPtr add_items(IntPtr obj);
	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_OfflineExp_get_items")]
	public static extern IntPtr get_items(IntPtr obj, int index);
};
}
