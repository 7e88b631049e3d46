/*
 * Binds the GameMessage message in libproto to static C# calls over an IntPtr handle, with Create,
 * Free, Clear, CopyFrom, Parse and Serialize around the type, sub_type, code, str and dtails
 * fields. Presence checks are wrapped to turn the raw int into a bool. str is the one field whose
 * getter does its own marshalling: it copies a length-counted byte run out of unmanaged memory and
 * decodes it as UTF-8.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
public partial class Proto {
public partial class GameMessage {
public GameMessage(){}
	[DllImport("libproto", EntryPoint = "create_Proto_GameMessage", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr Create();
	[DllImport("libproto", EntryPoint = "free_Proto_GameMessage", CallingConvention = CallingConvention.Cdecl)]
	public static extern void Free(IntPtr obj);
	[DllImport("libproto", EntryPoint = "clear_Proto_GameMessage", CallingConvention = CallingConvention.Cdecl)]
	public static extern void Clear(IntPtr obj);
	[DllImport("libproto", EntryPoint = "copyfrom_Proto_GameMessage", CallingConvention = CallingConvention.Cdecl)]
	public static extern void CopyFrom(IntPtr obj, IntPtr from);
	[DllImport("libproto", EntryPoint = "Proto_GameMessage_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
	public static extern int Parse(IntPtr obj, IntPtr buf, int size);
	[DllImport("libproto", EntryPoint = "Proto_GameMessage_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
	public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
	[DllImport("libproto", EntryPoint = "Proto_GameMessage_has_type", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_type(IntPtr obj);
	public static bool has_type(IntPtr obj) {
		return _has_type(obj) == 1;
	}
	[DllImport("libproto", EntryPoint = "Proto_GameMessage_set_type", CallingConvention = CallingConvention.Cdecl)]
	public static extern void set_type(IntPtr obj, Type val);
	[DllImport("libproto", EntryPoint = "Proto_GameMessage_get_type", CallingConvention = CallingConvention.Cdecl)]
	public static extern Type get_type(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_GameMessage_has_sub_type", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_sub_type(IntPtr obj);
	public static bool has_sub_type(IntPtr obj) {
		return _has_sub_type(obj) == 1;
	}
	[DllImport("libproto", EntryPoint = "Proto_GameMessage_set_sub_type", CallingConvention = CallingConvention.Cdecl)]
	public static extern void set_sub_type(IntPtr obj, SubType val);
	[DllImport("libproto", EntryPoint = "Proto_GameMessage_get_sub_type", CallingConvention = CallingConvention.Cdecl)]
	public static extern SubType get_sub_type(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_GameMessage_has_code", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_code(IntPtr obj);
	public static bool has_code(IntPtr obj) {
		return _has_code(obj) == 1;
	}
	[DllImport("libproto", EntryPoint = "Proto_GameMessage_set_code", CallingConvention = CallingConvention.Cdecl)]
	public static extern void set_code(IntPtr obj, int val);
	[DllImport("libproto", EntryPoint = "Proto_GameMessage_get_code", CallingConvention = CallingConvention.Cdecl)]
	public static extern int get_code(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_GameMessage_has_str", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_str(IntPtr obj);
	public static bool has_str(IntPtr obj) {
		return _has_str(obj) == 1;
	}
	/// <summary>
	/// The marshaller hands the library a null-terminated UTF-16 copy of str for the duration of
	/// the call, so the caller's string is not touched.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_GameMessage_set_str", CallingConvention = CallingConvention.Cdecl)]
	public static extern void set_str(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
	/// <summary>
	/// len is passed by reference so the library can write the byte count beside the returned
	/// pointer.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_GameMessage_get_str", CallingConvention = CallingConvention.Cdecl)]
	private static extern IntPtr _get_str(IntPtr obj, ref int len);
	public static string get_str(IntPtr obj) {
		// Starts at 0 so the ref argument is definitely assigned before the call; the callee
		// overwrites it.
		int _len = 0;
		IntPtr str = _get_str(obj, ref _len);
		// A negative _len makes this allocation throw OverflowException before any bytes are read.
		byte[] bts = new byte[_len];
		// Copies exactly _len bytes, so the text need not be null-terminated and embedded zero
		// bytes are kept; the managed array owns the data after this line.
		Marshal.Copy(str, bts, 0, _len);
		// Decodes the bytes as UTF-8, e.g. the three bytes 0x68 0x69 0x21 become "hi!"; invalid
		// sequences become the replacement character rather than throwing.
		return Encoding.UTF8.GetString(bts);
	}
	[DllImport("libproto", EntryPoint = "Proto_GameMessage_has_dtails", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_dtails(IntPtr obj);
	public static bool has_dtails(IntPtr obj) {
		return _has_dtails(obj) == 1;
	}
	/// <summary>
	/// Unlike the scalar getters, this returns a handle into the message rather than a value;
	/// has_dtails reports whether the field is set.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_GameMessage_get_dtails", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_dtails(IntPtr obj);
}
}
