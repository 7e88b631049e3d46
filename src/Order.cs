/*
 * Binds the native Order message in libproto to static extern functions on the partial Proto
 * class. It includes an OrderStatus enum, integer fields, the 64-bit id, two string values and a
 * repeated tokens list. Strings go out through LPWStr marshalling and come back through wrappers
 * that copy a length-counted byte block out of native memory and decode it as UTF-8 with
 * System.Text. As with the other bindings, the handle from Create is the obj of every call, and no
 * state is held in managed code.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
public partial class Proto
{
public class Order
{
    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="create_Proto_Order")]
    public static extern IntPtr Create();
    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="free_Proto_Order")]
    public static extern void Free(IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="clear_Proto_Order")]
    public static extern void Clear(IntPtr obj);
    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="copyfrom_Proto_Order")]
    public static extern void CopyFrom(IntPtr obj, IntPtr from);
    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Order_parse_from_buf")]
    public static extern int Parse(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Order_serialize_to_buf")]
    public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

    /// <summary>
    /// Values are sent and received as the enum's underlying int, so default(OrderStatus) is start
    /// (0). A native status outside 0 to 3 still arrives as an OrderStatus with no named member.
    /// </summary>
    public enum OrderStatus
    {
        start = 0,
        failed = 1,
        success = 2,
        over = 3,
    }

	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_has_id")]
    private static extern int _has_id(IntPtr obj);
    public static bool has_id(IntPtr obj) {
        return _has_id(obj) == 1;
    }

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_set_id")]
    public static extern void set_id(IntPtr obj, Int64 val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_get_id")]
    public static extern Int64 get_id(IntPtr obj);


	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_has_account")]
    private static extern int _has_account(IntPtr obj);
    public static bool has_account(IntPtr obj) {
        return _has_account(obj) == 1;
    }

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_set_account")]
    public static extern void set_account(IntPtr obj, [MarshalAs (UnmanagedType.LPWStr)] string str);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_Order_get_account")]
    private static extern IntPtr _get_account(IntPtr obj, ref int len);
    /// <summary>
    /// len starts at 0, and the native call writes the byte count through ref while returning a
    /// pointer to the bytes. The wrapper copies exactly len bytes into a new array, so the returned
    /// string no longer depends on native memory. Example: a len of 6 could hold two 3-byte UTF-8
    /// characters, giving a 2-character string.
    /// </summary>
    public static string get_account(IntPtr obj) {
        int len = 0;
        IntPtr ret = _get_account(obj, ref len);
        byte[] buf = new byte[len];
        Marshal.Copy(ret, buf, 0, len);
        return Encoding.UTF8.GetString(buf);
    }


	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_has_player_sn")]
    private static extern int _has_player_sn(IntPtr obj);
    public static bool has_player_sn(IntPtr obj) {
        return _has_player_sn(obj) == 1;
    }

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_set_player_sn")]
    public static extern void set_player_sn(IntPtr obj, Int32 val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_get_player_sn")]
    public static extern Int32 get_player_sn(IntPtr obj);


	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_has_amount")]
    private static extern int _has_amount(IntPtr obj);
    /// <summary>
    /// amount is a signed 32-bit value, and the binding does not reject negatives.
    /// </summary>
    public static bool has_amount(IntPtr obj) {
        return _has_amount(obj) == 1;
    }

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_set_amount")]
    public static extern void set_amount(IntPtr obj, Int32 val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_get_amount")]
    public static extern Int32 get_amount(IntPtr obj);


	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_has_status")]
    private static extern int _has_status(IntPtr obj);
    public static bool has_status(IntPtr obj) {
        return _has_status(obj) == 1;
    }

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_set_status")]
    public static extern void set_status(IntPtr obj, OrderStatus val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_get_status")]
    public static extern OrderStatus get_status(IntPtr obj);


	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_has_server_id")]
    private static extern int _has_server_id(IntPtr obj);
    public static bool has_server_id(IntPtr obj) {
        return _has_server_id(obj) == 1;
    }

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_set_server_id")]
    public static extern void set_server_id(IntPtr obj, Int32 val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_get_server_id")]
    public static extern Int32 get_server_id(IntPtr obj);


	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_has_billing_id")]
    private static extern int _has_billing_id(IntPtr obj);
    public static bool has_billing_id(IntPtr obj) {
        return _has_billing_id(obj) == 1;
    }

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_set_billing_id")]
    public static extern void set_billing_id(IntPtr obj, [MarshalAs (UnmanagedType.LPWStr)] string str);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_Order_get_billing_id")]
    private static extern IntPtr _get_billing_id(IntPtr obj, ref int len);
    /// <summary>
    /// Follows the same copy-and-decode steps as get_account; the byte length, not the character
    /// count, sizes the buffer.
    /// </summary>
    public static string get_billing_id(IntPtr obj) {
        int len = 0;
        IntPtr ret = _get_billing_id(obj, ref len);
        byte[] buf = new byte[len];
        Marshal.Copy(ret, buf, 0, len);
        return Encoding.UTF8.GetString(buf);
    }


	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_has_pay_way")]
    private static extern int _has_pay_way(IntPtr obj);
    public static bool has_pay_way(IntPtr obj) {
        return _has_pay_way(obj) == 1;
    }

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_set_pay_way")]
    public static extern void set_pay_way(IntPtr obj, Int32 val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_get_pay_way")]
    public static extern Int32 get_pay_way(IntPtr obj);


	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_has_channel")]
    private static extern int _has_channel(IntPtr obj);
    public static bool has_channel(IntPtr obj) {
        return _has_channel(obj) == 1;
    }

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_set_channel")]
    public static extern void set_channel(IntPtr obj, Int32 val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_get_channel")]
    public static extern Int32 get_channel(IntPtr obj);

	/// <summary>
	/// tokens is a repeated string list: tokens_size gives the count, and get_tokens reads one
	/// entry by an index that goes to native code without a managed bounds check.
	/// </summary>
	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_size_tokens")]
	public static extern int tokens_size(IntPtr obj);

	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Order_add_tokens")]
	public static extern void add_tokens(IntPtr obj, [MarshalAs (UnmanagedType.LPWStr)] string str);

	[DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_Order_get_tokens")]
    private static extern IntPtr _get_tokens(IntPtr obj, ref int len, int index);
    /// <summary>
    /// index is forwarded after len, matching the parameter order of the private extern. The byte
    /// count for that one entry then sizes the copy.
    /// </summary>
    public static string get_tokens(IntPtr obj, int index) {
        int len = 0;
        IntPtr ret = _get_tokens(obj, ref len, index);
        byte[] buf = new byte[len];
        Marshal.Copy(ret, buf, 0, len);
        return Encoding.UTF8.GetString(buf);
    }
};
}
