/*
 * Binds the Login message of the native libproto library through P/Invoke, using the same handle
 * pattern as the other Proto classes. Create gives an IntPtr, every accessor takes it first, and
 * Free is bound to the matching release export. Besides an int subid with has/set/get, it exposes
 * fourteen nested-message fields. Each of those has only a has check and a get that returns
 * another native pointer. A block of fourteen int constants shares its names with those nested
 * fields.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
	public partial class Login
	{
		/// <summary>
		/// These values run consecutively from 2 to 15, one per nested field below, with matching
		/// names. Being const, they are compiled into calling assemblies, so changing a value also
		/// means rebuilding those callers.
		/// </summary>
		public const int login = 2;
		public const int create = 3;
		public const int list = 4;
		public const int select = 5;
		public const int remove = 6;
		public const int queue = 7;
		public const int login_result = 8;
		public const int create_result = 9;
		public const int remove_result = 10;
		public const int login_key = 11;
		public const int call_lock = 12;
		public const int restore = 13;
		public const int restore_result = 14;
		public const int relogin = 15;
 
		#region proto_func
		
		/// <summary>
		/// The returned handle is what every accessor below takes as obj.
		/// </summary>
		[DllImport("libproto", EntryPoint = "create_Proto_Login", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		
		/// <summary>
		/// No managed tracking of the handle exists, so after this call the IntPtr must not be
		/// passed to any accessor again.
		/// </summary>
		[DllImport("libproto", EntryPoint = "free_Proto_Login", CallingConvention = CallingConvention.Cdecl)]
		public static extern void	Free(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "clear_Proto_Login", CallingConvention = CallingConvention.Cdecl)]
		public static extern void	Clear(IntPtr obj);
		
		/// <summary>
		/// Destination comes first and source second. Both should be Login handles, since the
		/// export is specific to this type.
		/// </summary>
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_Login", CallingConvention = CallingConvention.Cdecl)]
		public static extern void	CopyFrom(IntPtr obj, IntPtr from);
		
		
		/// <summary>
		/// The buffer must be unmanaged or pinned memory, valid for the length given in size. The
		/// int result is passed through without interpretation.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Login_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int	Parse(IntPtr obj, IntPtr buf, int size);
		/// <summary>
		/// Same raw pointer and size contract as Parse, with size as the byte count of the caller's
		/// buffer.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Login_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int	Serialize(IntPtr obj, IntPtr buf, int size);
		
		#endregion
		
		#region field_ope_func
		
		/// <summary>
		/// subid is the only plain int field in this message and the only one bound with a setter.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Login_has_subid", CallingConvention = CallingConvention.Cdecl)]
		private static extern int	_has_subid(IntPtr obj);
		/// <summary>
		/// Only a native return of exactly 1 maps to true; 0, 2 or -1 all give false.
		/// </summary>
		public static bool has_subid(IntPtr obj) { return _has_subid(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_Login_set_subid", CallingConvention = CallingConvention.Cdecl)]
		public static extern void	set_subid(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_Login_get_subid", CallingConvention = CallingConvention.Cdecl)]
		public static extern int	get_subid(IntPtr obj);
		
		/// <summary>
		/// Unlike subid, the nested message fields come with no set binding; only has and get are
		/// exposed for them.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Login_has_login", CallingConvention = CallingConvention.Cdecl)]
		private static extern int	_has_login(IntPtr obj);
		public static bool has_login(IntPtr obj) { return _has_login(obj) == 1; }
		/// <summary>
		/// Returns a raw IntPtr rather than a copy of the data, so reading the nested message takes
		/// further native calls on that pointer.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Login_get_login", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr	get_login(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_Login_has_create", CallingConvention = CallingConvention.Cdecl)]
		private static extern int	_has_create(IntPtr obj);
		public static bool has_create(IntPtr obj) { return _has_create(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_Login_get_create", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr	get_create(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_Login_has_list", CallingConvention = CallingConvention.Cdecl)]
		private static extern int	_has_list(IntPtr obj);
		public static bool has_list(IntPtr obj) { return _has_list(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_Login_get_list", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr	get_list(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_Login_has_select", CallingConvention = CallingConvention.Cdecl)]
		private static extern int	_has_select(IntPtr obj);
		public static bool has_select(IntPtr obj) { return _has_select(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_Login_get_select", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr	get_select(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_Login_has_remove", CallingConvention = CallingConvention.Cdecl)]
		private static extern int	_has_remove(IntPtr obj);
		public static bool has_remove(IntPtr obj) { return _has_remove(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_Login_get_remove", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr	get_remove(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_Login_has_queue", CallingConvention = CallingConvention.Cdecl)]
		private static extern int	_has_queue(IntPtr obj);
		public static bool has_queue(IntPtr obj) { return _has_queue(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_Login_get_queue", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr	get_queue(IntPtr obj);
		
		/// <summary>
		/// The result fields follow the same has/get pattern. Check has_login_result first when an
		/// absent field must be told apart from a present one.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Login_has_login_result", CallingConvention = CallingConvention.Cdecl)]
		private static extern int	_has_login_result(IntPtr obj);
		public static bool has_login_result(IntPtr obj) { return _has_login_result(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_Login_get_login_result", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr	get_login_result(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_Login_has_create_result", CallingConvention = CallingConvention.Cdecl)]
		private static extern int	_has_create_result(IntPtr obj);
		public static bool has_create_result(IntPtr obj) { return _has_create_result(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_Login_get_create_result", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr	get_create_result(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_Login_has_remove_result", CallingConvention = CallingConvention.Cdecl)]
		private static extern int	_has_remove_result(IntPtr obj);
		public static bool has_remove_result(IntPtr obj) { return _has_remove_result(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_Login_get_remove_result", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr	get_remove_result(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_Login_has_login_key", CallingConvention = CallingConvention.Cdecl)]
		private static extern int	_has_login_key(IntPtr obj);
		public static bool has_login_key(IntPtr obj) { return _has_login_key(obj) == 1; }
		/// <summary>
		/// Also returns a native pointer, not a managed value; the key data is reached through that
		/// pointer.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Login_get_login_key", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr	get_login_key(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_Login_has_call_lock", CallingConvention = CallingConvention.Cdecl)]
		private static extern int	_has_call_lock(IntPtr obj);
		public static bool has_call_lock(IntPtr obj) { return _has_call_lock(obj) == 1; }
		/// <summary>
		/// Same has/get-only pattern as the other nested fields; there is no way to assign this
		/// field from the managed side.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Login_get_call_lock", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr	get_call_lock(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_Login_has_restore", CallingConvention = CallingConvention.Cdecl)]
		private static extern int	_has_restore(IntPtr obj);
		public static bool has_restore(IntPtr obj) { return _has_restore(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_Login_get_restore", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr	get_restore(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_Login_has_restore_result", CallingConvention = CallingConvention.Cdecl)]
		private static extern int	_has_restore_result(IntPtr obj);
		public static bool has_restore_result(IntPtr obj) { return _has_restore_result(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_Login_get_restore_result", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr	get_restore_result(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_Login_has_relogin", CallingConvention = CallingConvention.Cdecl)]
		private static extern int	_has_relogin(IntPtr obj);
		public static bool has_relogin(IntPtr obj) { return _has_relogin(obj) == 1; }
		/// <summary>
		/// The last nested field returns a pointer like the rest. Each of the fourteen fields pairs
		/// with the constant of the same name above.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Login_get_relogin", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr	get_relogin(IntPtr obj);
		
		#endregion
		
	}
}
