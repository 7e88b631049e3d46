public partial class Proto {
	/// <summary>
	/// Exposes one native message type to C# as a set of static functions that all take the handle
	/// returned by Create as their first argument, obj. No instance state is kept on the managed
	/// side, so the caller has to carry the IntPtr, pair each Create with Free, and stop using a
	/// handle once Free has been called. Optional fields come as has_/set_/get_ groups. Repeated
	/// fields come as size/add/get-by-index groups.
	/// </summary>
	public class GroupInfo {
		/// <summary>
		/// Each entry point is resolved by name in the native library libproto using the Cdecl
		/// calling convention, so each EntryPoint string must match an exported symbol exactly. The
		/// C# method name is free to differ, as with the Proto_GroupInfo_size_online_member export
		/// bound below as online_member_size.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_GroupInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern System.IntPtr Create();
		/// <summary>
		/// Takes the same IntPtr that Create returned. Nothing here clears or marks the caller's
		/// copy of the pointer, so a double Free or a later call on it is not detected on the
		/// managed side.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_GroupInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void Free(System.IntPtr obj);
		/// <summary>
		/// Unlike Free, this keeps the handle itself and only acts on the contents it points to, so
		/// obj remains the argument for later calls.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_GroupInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void Clear(System.IntPtr obj);
		/// <summary>
		/// Both arguments are handles from this same class's Create; going by the parameter names,
		/// obj is the target and from is the source. Passing a GroupMember or GroupPrayData handle
		/// compiles, because every handle is a plain IntPtr.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_GroupInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
		/// <summary>
		/// buf must point to unmanaged or pinned memory holding size bytes, since a raw IntPtr
		/// gives the garbage collector no reason to keep a managed array in place. The int result
		/// is passed back unchanged, and its meaning is set by the native function.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
		/// <summary>
		/// size is the number of bytes the caller has made writable at buf. As with Parse, the
		/// returned int is not inspected here, so any check of success or length is the caller's
		/// job.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
		/// <summary>
		/// Private because it returns a raw int; the public has_sn wrapper further down turns it
		/// into a bool by comparing with 1.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_has_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int _has_sn(System.IntPtr obj);
		/// <summary>
		/// The int is passed by value, so the managed argument is not affected by the call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_set_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void set_sn(System.IntPtr obj, int val);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_get_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int get_sn(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_has_name", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int _has_name(System.IntPtr obj);
		/// <summary>
		/// The string is marshalled as a null-terminated UTF-16 (LPWStr) buffer for the length of
		/// the call. The read path in get_name instead decodes returned bytes as UTF-8, so the two
		/// directions do not use the same managed-side encoding.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_set_name", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void set_name(System.IntPtr obj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string str);
		/// <summary>
		/// Returns a pointer to the text and writes its byte count into len. The wrapper get_name
		/// relies on that count rather than on a terminator to know how much to copy.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_get_name", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.IntPtr _get_name(System.IntPtr obj, ref int len);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_has_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int _has_level(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_set_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void set_level(System.IntPtr obj, int val);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_get_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int get_level(System.IntPtr obj);
		/// <summary>
		/// Follows the same private has_ pattern as _has_sn, and its public bool form is
		/// has_fight_value below.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_has_fight_value", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int _has_fight_value(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_set_fight_value", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void set_fight_value(System.IntPtr obj, int val);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_get_fight_value", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int get_fight_value(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_has_notice", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int _has_notice(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_set_notice", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void set_notice(System.IntPtr obj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string str);
		/// <summary>
		/// Same contract as _get_name: a byte pointer plus a byte count written through len, used
		/// only by get_notice.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_get_notice", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.IntPtr _get_notice(System.IntPtr obj, ref int len);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_has_money", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int _has_money(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_set_money", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void set_money(System.IntPtr obj, int val);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_get_money", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int get_money(System.IntPtr obj);
		/// <summary>
		/// Gives the element count of the online_member list, which bounds the index accepted by
		/// get_online_member.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_size_online_member", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int online_member_size(System.IntPtr obj);
		/// <summary>
		/// Returns an IntPtr for the element it adds to the list; the shown code does not free that
		/// pointer or give it a managed type.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_add_online_member", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern System.IntPtr add_online_member(System.IntPtr obj);
		/// <summary>
		/// No range check happens on the managed side, so index should stay within 0 to
		/// online_member_size(obj) - 1. For example, with a size of 3 the valid indices are 0, 1
		/// and 2.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_get_online_member", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern System.IntPtr get_online_member(System.IntPtr obj, int index);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_size_offline_member", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int offline_member_size(System.IntPtr obj);
		/// <summary>
		/// Mirrors add_online_member for the offline list; counts and indices of the two lists are
		/// separate.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_add_offline_member", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern System.IntPtr add_offline_member(System.IntPtr obj);
		/// <summary>
		/// Valid indices run from 0 to offline_member_size(obj) - 1, and any bounds handling is
		/// left to the native side.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_get_offline_member", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern System.IntPtr get_offline_member(System.IntPtr obj, int index);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_has_passive_join_allowed", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int _has_passive_join_allowed(System.IntPtr obj);
		/// <summary>
		/// Kept private because the native side takes an int. The public set_passive_join_allowed
		/// wrapper converts from bool.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_set_passive_join_allowed", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern void _set_passive_join_allowed(System.IntPtr obj, int val);
		/// <summary>
		/// Private for the same reason; get_passive_join_allowed maps the int back to a bool.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_get_passive_join_allowed", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int _get_passive_join_allowed(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_has_passive_join_min_player_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int _has_passive_join_min_player_level(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_set_passive_join_min_player_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void set_passive_join_min_player_level(System.IntPtr obj, int val);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_get_passive_join_min_player_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int get_passive_join_min_player_level(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_has_act_flag", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int _has_act_flag(System.IntPtr obj);
		/// <summary>
		/// Unlike the other getters, this returns an IntPtr with no managed wrapper, so the caller
		/// receives a native pointer rather than a value.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupInfo_get_act_flag", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern System.IntPtr get_act_flag(System.IntPtr obj);
		/// <summary>
		/// Only a native result of exactly 1 yields true; 0, or any other value such as 2 or -1,
		/// yields false.
		/// </summary>
		public static bool has_sn(System.IntPtr obj) { return _has_sn(obj) == 1; }
		public static bool has_name(System.IntPtr obj) { return _has_name(obj) == 1; }
		/// <summary>
		/// Gets a native pointer and byte length, copies those bytes into a managed array, and
		/// decodes them as UTF-8. Example: if the native side reports len 5 for the bytes of
		/// "Alpha", the result is "Alpha". A reported length of 0 gives an empty array and an empty
		/// string.
		/// </summary>
		public static string get_name(System.IntPtr obj) {
			// Set to 0 before the call because it is passed by ref, and C# requires a ref argument
			// to be definitely assigned; the native call then overwrites it with the real length.
			int size = 0;
			System.IntPtr str = _get_name(obj, ref size);
			// The array is sized to the reported length. A negative size would make this
			// allocation throw OverflowException before anything is copied.
			byte[] array = new byte[size];
			// Copying into a managed array means the returned string does not depend on the native
			// buffer after this call returns.
			System.Runtime.InteropServices.Marshal.Copy(str, array, 0, size);
			// Encoding.UTF8 replaces invalid byte sequences with U+FFFD instead of throwing, so
			// malformed text still yields a string.
			return System.Text.Encoding.UTF8.GetString(array);
		}
		/// <summary>
		/// Same exact-1 test as has_sn, applied to the level field.
		/// </summary>
		public static bool has_level(System.IntPtr obj) { return _has_level(obj) == 1; }
		public static bool has_fight_value(System.IntPtr obj) { return _has_fight_value(obj) == 1; }
		/// <summary>
		/// Reports whether notice is present. get_notice itself does not check this and returns
		/// whatever length and bytes the native side gives.
		/// </summary>
		public static bool has_notice(System.IntPtr obj) { return _has_notice(obj) == 1; }
		/// <summary>
		/// Same copy-then-decode steps as get_name, but through _get_notice. A two-byte reply such
		/// as 0x48 0x69 gives "Hi".
		/// </summary>
		public static string get_notice(System.IntPtr obj) {
			int size = 0;
			System.IntPtr str = _get_notice(obj, ref size);
			byte[] array = new byte[size];
			System.Runtime.InteropServices.Marshal.Copy(str, array, 0, size);
			return System.Text.Encoding.UTF8.GetString(array);
		}
		/// <summary>
		/// Bool form of _has_money, using the same comparison with 1.
		/// </summary>
		public static bool has_money(System.IntPtr obj) { return _has_money(obj) == 1; }
		public static bool has_passive_join_allowed(System.IntPtr obj) { return _has_passive_join_allowed(obj) == 1; }
		/// <summary>
		/// Maps true to 1 and false to 0 before crossing into native code, so only those two ints
		/// are ever sent.
		/// </summary>
		public static void set_passive_join_allowed(System.IntPtr obj, bool val) { _set_passive_join_allowed(obj, val ? 1 : 0); }
		/// <summary>
		/// Reading is stricter than writing: only 1 becomes true. A stored value that is neither 0
		/// nor 1 reads as false.
		/// </summary>
		public static bool get_passive_join_allowed(System.IntPtr obj) { return _get_passive_join_allowed(obj) == 1; }
		/// <summary>
		/// Presence test only; the value itself comes from the public extern
		/// get_passive_join_min_player_level.
		/// </summary>
		public static bool has_passive_join_min_player_level(System.IntPtr obj) { return _has_passive_join_min_player_level(obj) == 1; }
		/// <summary>
		/// Tells whether act_flag is present, while get_act_flag above returns its pointer without
		/// any check.
		/// </summary>
		public static bool has_act_flag(System.IntPtr obj) { return _has_act_flag(obj) == 1; }
	}
	/// <summary>
	/// Uses the same handle-based layout as GroupInfo, but with its own create/free/parse/serialize
	/// exports and per-field functions named after GroupMember. A handle from one class is an
	/// IntPtr like any other, so nothing stops it from reaching the other class's functions.
	/// </summary>
	public class GroupMember {
		/// <summary>
		/// Separate creation export from GroupInfo's, so handles for the two kinds are made and
		/// released through different functions.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_GroupMember", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern System.IntPtr Create();
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_GroupMember", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void Free(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_GroupMember", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void Clear(System.IntPtr obj);
		/// <summary>
		/// As in GroupInfo, obj is the target and from the source, and both are expected to be
		/// GroupMember handles.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_GroupMember", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
		/// <summary>
		/// Same buffer contract as GroupInfo.Parse: a raw pointer plus a byte count, with the int
		/// result passed back unchanged.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_has_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int _has_sn(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_set_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void set_sn(System.IntPtr obj, int val);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_get_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int get_sn(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_has_contribution", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int _has_contribution(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_set_contribution", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void set_contribution(System.IntPtr obj, int val);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_get_contribution", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int get_contribution(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_has_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int _has_type(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_set_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void set_type(System.IntPtr obj, int val);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_get_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int get_type(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_has_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int _has_level(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_set_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void set_level(System.IntPtr obj, int val);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_get_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int get_level(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_has_occupation", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int _has_occupation(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_set_occupation", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void set_occupation(System.IntPtr obj, int val);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_get_occupation", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int get_occupation(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_has_name", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int _has_name(System.IntPtr obj);
		/// <summary>
		/// Strings go out as UTF-16 here as well, while get_name below decodes UTF-8 bytes from the
		/// native side.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_set_name", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void set_name(System.IntPtr obj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string str);
		/// <summary>
		/// Writes the byte length into len and returns a pointer to the bytes; only the get_name
		/// wrapper calls it.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_get_name", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.IntPtr _get_name(System.IntPtr obj, ref int len);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_has_fight_value", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int _has_fight_value(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_set_fight_value", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void set_fight_value(System.IntPtr obj, int val);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_get_fight_value", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int get_fight_value(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_has_contribution_day", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int _has_contribution_day(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_set_contribution_day", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void set_contribution_day(System.IntPtr obj, int val);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_get_contribution_day", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int get_contribution_day(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_has_contribution_total", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int _has_contribution_total(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_set_contribution_total", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void set_contribution_total(System.IntPtr obj, int val);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_get_contribution_total", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int get_contribution_total(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_has_last_logout_time", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int _has_last_logout_time(System.IntPtr obj);
		/// <summary>
		/// The only unsigned field shown, so values from int.MaxValue + 1 up to uint.MaxValue
		/// (4294967295) can be passed without going negative.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_set_last_logout_time", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void set_last_logout_time(System.IntPtr obj, uint val);
		/// <summary>
		/// Returns uint to match the setter; casting the result to int would make values above
		/// 2147483647 negative.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupMember_get_last_logout_time", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern uint get_last_logout_time(System.IntPtr obj);
		/// <summary>
		/// True only for a native result of 1, matching the other has_ wrappers.
		/// </summary>
		public static bool has_sn(System.IntPtr obj) { return _has_sn(obj) == 1; }
		public static bool has_contribution(System.IntPtr obj) { return _has_contribution(obj) == 1; }
		public static bool has_type(System.IntPtr obj) { return _has_type(obj) == 1; }
		public static bool has_level(System.IntPtr obj) { return _has_level(obj) == 1; }
		public static bool has_occupation(System.IntPtr obj) { return _has_occupation(obj) == 1; }
		/// <summary>
		/// Presence test for name, which get_name below does not consult before reading.
		/// </summary>
		public static bool has_name(System.IntPtr obj) { return _has_name(obj) == 1; }
		/// <summary>
		/// Same steps as GroupInfo.get_name, but through GroupMember's export: the length comes
		/// back through size, that many bytes are copied, and the copy is decoded as UTF-8. A
		/// reported size of 0 yields an empty string.
		/// </summary>
		public static string get_name(System.IntPtr obj) {
			int size = 0;
			System.IntPtr str = _get_name(obj, ref size);
			byte[] array = new byte[size];
			// Copies exactly size bytes from the native pointer; no terminator is searched for or
			// expected.
			System.Runtime.InteropServices.Marshal.Copy(str, array, 0, size);
			// The managed string built here no longer depends on native memory once the method
			// returns.
			return System.Text.Encoding.UTF8.GetString(array);
		}
		public static bool has_fight_value(System.IntPtr obj) { return _has_fight_value(obj) == 1; }
		public static bool has_contribution_day(System.IntPtr obj) { return _has_contribution_day(obj) == 1; }
		public static bool has_contribution_total(System.IntPtr obj) { return _has_contribution_total(obj) == 1; }
		/// <summary>
		/// Presence check for the uint field last_logout_time; like every has_ wrapper here, only a
		/// result of 1 counts as present.
		/// </summary>
		public static bool has_last_logout_time(System.IntPtr obj) { return _has_last_logout_time(obj) == 1; }
	}
	/// <summary>
	/// The smallest message here: two optional int fields with no strings or lists, plus the same
	/// create/free/clear/copy/parse/serialize functions as the other classes.
	/// </summary>
	public class GroupPrayData {
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_GroupPrayData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern System.IntPtr Create();
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_GroupPrayData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void Free(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_GroupPrayData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void Clear(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_GroupPrayData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
		/// <summary>
		/// Expects a GroupPrayData handle plus a buffer of size bytes; the result is returned
		/// unchanged.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupPrayData_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupPrayData_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupPrayData_has_enter_count", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int _has_enter_count(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupPrayData_set_enter_count", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void set_enter_count(System.IntPtr obj, int val);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupPrayData_get_enter_count", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int get_enter_count(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupPrayData_has_pray_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern int _has_pray_index(System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupPrayData_set_pray_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void set_pray_index(System.IntPtr obj, int val);
		[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_GroupPrayData_get_pray_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern int get_pray_index(System.IntPtr obj);
		/// <summary>
		/// Only a native value of exactly 1 maps to true; other values map to false.
		/// </summary>
		public static bool has_enter_count(System.IntPtr obj) { return _has_enter_count(obj) == 1; }
		/// <summary>
		/// Same mapping for pray_index, whose value is read with get_pray_index.
		/// </summary>
		public static bool has_pray_index(System.IntPtr obj) { return _has_pray_index(obj) == 1; }
	}
}
