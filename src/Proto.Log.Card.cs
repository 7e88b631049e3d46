/*
 * Binds a native record holding a numeric player_sn and two text fields, card and card_type, via
 * static P/Invoke functions that all take the handle produced by Create. Text goes in through the
 * setters as a marshaled string. It comes back through managed getters that copy a
 * pointer-and-length byte run and decode it as UTF-8.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

public partial class Proto {
	public partial class Log {

//inner message decode encode
public class Card {
	[DllImport("libproto", EntryPoint = "create_Proto_Log_Card", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr Create();
	[DllImport("libproto", EntryPoint = "free_Proto_Log_Card", CallingConvention = CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
	[DllImport("libproto", EntryPoint = "clear_Proto_Log_Card", CallingConvention = CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
	[DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_Card", CallingConvention = CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
	/// <summary>
	/// buf must reference size bytes of unmanaged memory; only the pointer crosses the boundary, so
	/// a managed array must be pinned or copied first.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_Log_Card_parse_from_buf", CallingConvention = CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
	[DllImport("libproto", EntryPoint = "Proto_Log_Card_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

	[DllImport("libproto", EntryPoint = "Proto_Log_Card_has_player_sn", CallingConvention = CallingConvention.Cdecl)] static extern int _has_player_sn(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_Card_set_player_sn", CallingConvention = CallingConvention.Cdecl)] public static extern void set_player_sn(IntPtr obj, Int32 val);
	[DllImport("libproto", EntryPoint = "Proto_Log_Card_get_player_sn", CallingConvention = CallingConvention.Cdecl)] public static extern Int32 get_player_sn(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_Card_has_card", CallingConvention = CallingConvention.Cdecl)] static extern int _has_card(IntPtr obj);
	/// <summary>
	/// Marshaled as a null-terminated UTF-16 string for the duration of the call; no length is
	/// sent.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_Log_Card_set_card", CallingConvention = CallingConvention.Cdecl)] public static extern void set_card(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
	/// <summary>
	/// Hands back a text pointer and writes the byte count to len; used only by get_card.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_Log_Card_get_card", CallingConvention = CallingConvention.Cdecl)] static extern IntPtr _get_card(IntPtr obj, ref int len);
	[DllImport("libproto", EntryPoint = "Proto_Log_Card_has_card_type", CallingConvention = CallingConvention.Cdecl)] static extern int _has_card_type(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_Card_set_card_type", CallingConvention = CallingConvention.Cdecl)] public static extern void set_card_type(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
	[DllImport("libproto", EntryPoint = "Proto_Log_Card_get_card_type", CallingConvention = CallingConvention.Cdecl)] static extern IntPtr _get_card_type(IntPtr obj, ref int len);

	public Card() {
	}

	public static bool has_player_sn(IntPtr obj) { return _has_player_sn(obj) == 1; }
	public static bool has_card(IntPtr obj) { return _has_card(obj) == 1; }
	/// <summary>
	/// Copies exactly len bytes, so the result does not depend on a terminator. For example, len 3
	/// holding a single three-byte UTF-8 sequence becomes a one-character string.
	/// </summary>
	public static string get_card(IntPtr obj) { 
		int len = 0;
		IntPtr p = _get_card(obj, ref len);
		byte[] lIntBuf = new byte[len];
		Marshal.Copy(p, lIntBuf, 0, len);
		return System.Text.Encoding.UTF8.GetString(lIntBuf);
	}
	
	public static bool has_card_type(IntPtr obj) { return _has_card_type(obj) == 1; }
	/// <summary>
	/// Same pointer-and-length UTF-8 decode as get_card, applied to card_type.
	/// </summary>
	public static string get_card_type(IntPtr obj) { 
		int len = 0;
		IntPtr p = _get_card_type(obj, ref len);
		byte[] lIntBuf = new byte[len];
		Marshal.Copy(p, lIntBuf, 0, len);
		return System.Text.Encoding.UTF8.GetString(lIntBuf);
	}
} // end of Card 

} // end of Log

}; // end of Proto
