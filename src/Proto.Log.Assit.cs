/*
 * Wraps a native record with four fields (player_sn, action, category, assitype) through static
 * P/Invoke calls on an opaque handle from Create. Fields are written and read by set_ and get_.
 * Presence is tested through has_ wrappers that turn the native int into a bool. Parse and
 * Serialize move the record to or from an unmanaged buffer of a given size.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
	public partial class Log {

//inner message decode encode
public class Assit {
	/// <summary>
	/// Each call binds to libproto by entry-point name on first use with the cdecl convention,
	/// which must match how the native functions are exported.
	/// </summary>
	[DllImport("libproto", EntryPoint = "create_Proto_Log_Assit", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr Create();
	[DllImport("libproto", EntryPoint = "free_Proto_Log_Assit", CallingConvention = CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
	[DllImport("libproto", EntryPoint = "clear_Proto_Log_Assit", CallingConvention = CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
	[DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_Assit", CallingConvention = CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
	/// <summary>
	/// buf is a raw unmanaged pointer covering size bytes; managed arrays need pinning or copying
	/// before the call.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_Log_Assit_parse_from_buf", CallingConvention = CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
	[DllImport("libproto", EntryPoint = "Proto_Log_Assit_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

	[DllImport("libproto", EntryPoint = "Proto_Log_Assit_has_player_sn", CallingConvention = CallingConvention.Cdecl)] static extern int _has_player_sn(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_Assit_set_player_sn", CallingConvention = CallingConvention.Cdecl)] public static extern void set_player_sn(IntPtr obj, Int32 val);
	[DllImport("libproto", EntryPoint = "Proto_Log_Assit_get_player_sn", CallingConvention = CallingConvention.Cdecl)] public static extern Int32 get_player_sn(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_Assit_has_action", CallingConvention = CallingConvention.Cdecl)] static extern int _has_action(IntPtr obj);
	/// <summary>
	/// Action is passed as its underlying int, so values other than 1 and 2 can be set or come back
	/// from get_action without error.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_Log_Assit_set_action", CallingConvention = CallingConvention.Cdecl)] public static extern void set_action(IntPtr obj, Action val);
	[DllImport("libproto", EntryPoint = "Proto_Log_Assit_get_action", CallingConvention = CallingConvention.Cdecl)] public static extern Action get_action(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_Assit_has_category", CallingConvention = CallingConvention.Cdecl)] static extern int _has_category(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_Assit_set_category", CallingConvention = CallingConvention.Cdecl)] public static extern void set_category(IntPtr obj, Int32 val);
	[DllImport("libproto", EntryPoint = "Proto_Log_Assit_get_category", CallingConvention = CallingConvention.Cdecl)] public static extern Int32 get_category(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_Assit_has_assitype", CallingConvention = CallingConvention.Cdecl)] static extern int _has_assitype(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_Assit_set_assitype", CallingConvention = CallingConvention.Cdecl)] public static extern void set_assitype(IntPtr obj, Int32 val);
	[DllImport("libproto", EntryPoint = "Proto_Log_Assit_get_assitype", CallingConvention = CallingConvention.Cdecl)] public static extern Int32 get_assitype(IntPtr obj);
	public enum Action {
		Open	= 1,
		Click	= 2,
	};

	/// <summary>
	/// Stateless; all members are static, so an instance is not needed to use the record.
	/// </summary>
	public Assit() {
	}

	/// <summary>
	/// True only when the native flag equals exactly 1; any other value, including negatives, reads
	/// as absent.
	/// </summary>
	public static bool has_player_sn(IntPtr obj) { return _has_player_sn(obj) == 1; }
	public static bool has_action(IntPtr obj) { return _has_action(obj) == 1; }
	public static bool has_category(IntPtr obj) { return _has_category(obj) == 1; }
	public static bool has_assitype(IntPtr obj) { return _has_assitype(obj) == 1; }
} // end of Assit 

} // end of Log

}; // end of Proto
