/*
 * Exposes a native client action record (player_sn, an Action code and three integer parameters)
 * through static P/Invoke functions on an opaque handle from Create. Callers set and read fields
 * with set_ and get_, and check presence through bool wrappers around the private native flags.
 * Parse and Serialize move the record between the handle and an unmanaged buffer of a stated size.
 * No managed state exists; the handle is the only link between calls.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
	public partial class Log {

//inner message decode encode
public class ClientAction {
	/// <summary>
	/// Binding is lazy: a missing libproto or export name raises DllNotFoundException or
	/// EntryPointNotFoundException at the first call, not when the class loads.
	/// </summary>
	[DllImport("libproto", EntryPoint = "create_Proto_Log_ClientAction", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr Create();
	[DllImport("libproto", EntryPoint = "free_Proto_Log_ClientAction", CallingConvention = CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
	[DllImport("libproto", EntryPoint = "clear_Proto_Log_ClientAction", CallingConvention = CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
	[DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_ClientAction", CallingConvention = CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
	/// <summary>
	/// size bounds the bytes at buf; the buffer must be unmanaged or pinned, since only its address
	/// is passed.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_Log_ClientAction_parse_from_buf", CallingConvention = CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
	[DllImport("libproto", EntryPoint = "Proto_Log_ClientAction_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

	[DllImport("libproto", EntryPoint = "Proto_Log_ClientAction_has_player_sn", CallingConvention = CallingConvention.Cdecl)] static extern int _has_player_sn(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_ClientAction_set_player_sn", CallingConvention = CallingConvention.Cdecl)] public static extern void set_player_sn(IntPtr obj, Int32 val);
	[DllImport("libproto", EntryPoint = "Proto_Log_ClientAction_get_player_sn", CallingConvention = CallingConvention.Cdecl)] public static extern Int32 get_player_sn(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_ClientAction_has_action", CallingConvention = CallingConvention.Cdecl)] static extern int _has_action(IntPtr obj);
	/// <summary>
	/// The enum travels as its underlying int, so get_action may return a number outside 1 to 3
	/// that still casts to Action.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_Log_ClientAction_set_action", CallingConvention = CallingConvention.Cdecl)] public static extern void set_action(IntPtr obj, Action val);
	[DllImport("libproto", EntryPoint = "Proto_Log_ClientAction_get_action", CallingConvention = CallingConvention.Cdecl)] public static extern Action get_action(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_ClientAction_has_param1", CallingConvention = CallingConvention.Cdecl)] static extern int _has_param1(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_ClientAction_set_param1", CallingConvention = CallingConvention.Cdecl)] public static extern void set_param1(IntPtr obj, Int32 val);
	[DllImport("libproto", EntryPoint = "Proto_Log_ClientAction_get_param1", CallingConvention = CallingConvention.Cdecl)] public static extern Int32 get_param1(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_ClientAction_has_param2", CallingConvention = CallingConvention.Cdecl)] static extern int _has_param2(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_ClientAction_set_param2", CallingConvention = CallingConvention.Cdecl)] public static extern void set_param2(IntPtr obj, Int32 val);
	[DllImport("libproto", EntryPoint = "Proto_Log_ClientAction_get_param2", CallingConvention = CallingConvention.Cdecl)] public static extern Int32 get_param2(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_ClientAction_has_param3", CallingConvention = CallingConvention.Cdecl)] static extern int _has_param3(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_ClientAction_set_param3", CallingConvention = CallingConvention.Cdecl)] public static extern void set_param3(IntPtr obj, Int32 val);
	[DllImport("libproto", EntryPoint = "Proto_Log_ClientAction_get_param3", CallingConvention = CallingConvention.Cdecl)] public static extern Int32 get_param3(IntPtr obj);
	/// <summary>
	/// The numeric values are what cross the boundary, so changing them changes the stored codes.
	/// </summary>
	public enum Action {
		ClickActivity	= 1,
		OpenGame	= 2,
		CloseGame	= 3,
	};

	/// <summary>
	/// Empty; an instance holds nothing, and every member is used statically with a handle.
	/// </summary>
	public ClientAction() {
	}

	public static bool has_player_sn(IntPtr obj) { return _has_player_sn(obj) == 1; }
	public static bool has_action(IntPtr obj) { return _has_action(obj) == 1; }
	/// <summary>
	/// Each wrapper reports presence only for an exact native 1; any other value is false.
	/// </summary>
	public static bool has_param1(IntPtr obj) { return _has_param1(obj) == 1; }
	public static bool has_param2(IntPtr obj) { return _has_param2(obj) == 1; }
	public static bool has_param3(IntPtr obj) { return _has_param3(obj) == 1; }
} // end of ClientAction 

} // end of Log

}; // end of Proto
