/*
 * Exposes messages held by the native "libproto" library to C# as static methods grouped by
 * message type: GroupQuest, GroupRequestInfo, GroupSync and the nested GroupSync.ActFlagEvent. No
 * message data lives in C#; each message exists in native memory and is reached only through an
 * IntPtr handle, so a caller gets a handle from Create and passes it to every setter, getter,
 * Parse, Serialize, CopyFrom or Clear call until it hands it to Free. The public has_ methods wrap
 * private imports and turn their int result into a bool. String getters copy a native byte range,
 * whose length comes back through a ref argument, into a managed UTF-8 string. GroupSync's
 * repeated fields are reached through count, append and index imports that return handles to the
 * element messages.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

public partial class Proto {
	/// <summary>
	/// Holds only static extern imports and bool wrappers, with no instance fields, so all message
	/// state sits in the native object behind the handle passed to each call.
	/// </summary>
	public class GroupQuest {
		/// <summary>
		/// Returns a fresh native handle; this class keeps no record of it and has no finalizer, so
		/// Free is the only release path shown and must be called once per handle from Create.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "create_Proto_GroupQuest", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr Create();
		[DllImport ("libproto", EntryPoint = "free_Proto_GroupQuest", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "clear_Proto_GroupQuest", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(System.IntPtr obj);
		/// <summary>
		/// The first argument is the destination and the second the source; both are raw pointers,
		/// so nothing on this side checks that they are handles of the same message type.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "copyfrom_Proto_GroupQuest", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
		/// <summary>
		/// buf must point to size readable bytes of unmanaged memory, for example from
		/// Marshal.AllocHGlobal or a pinned byte array; the native int result is handed back
		/// unchanged for the caller to interpret.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_GroupQuest_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
		/// <summary>
		/// Uses the same buffer contract as Parse, with buf as the writable output area of size
		/// bytes; the int result is likewise passed through untouched.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_GroupQuest_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
		/// <summary>
		/// Kept private because the native presence check answers with an int; the public has_quest
		/// below converts it to bool.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_GroupQuest_has_quest", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_quest(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupQuest_set_quest", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_quest(System.IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_GroupQuest_get_quest", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.Int32 get_quest(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupQuest_has_time", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_time(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupQuest_set_time", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_time(System.IntPtr obj, uint val);
		[DllImport ("libproto", EntryPoint = "Proto_GroupQuest_get_time", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.UInt32 get_time(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupQuest_has_accept_cnt", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_accept_cnt(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupQuest_set_accept_cnt", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_accept_cnt(System.IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_GroupQuest_get_accept_cnt", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.Int32 get_accept_cnt(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupQuest_has_public_cnt", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_public_cnt(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupQuest_set_public_cnt", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_public_cnt(System.IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_GroupQuest_get_public_cnt", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.Int32 get_public_cnt(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupQuest_has_end_time", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_end_time(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupQuest_set_end_time", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_end_time(System.IntPtr obj, uint val);
		[DllImport ("libproto", EntryPoint = "Proto_GroupQuest_get_end_time", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.UInt32 get_end_time(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupQuest_has_total_accept_cnt", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_total_accept_cnt(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupQuest_set_total_accept_cnt", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_total_accept_cnt(System.IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_GroupQuest_get_total_accept_cnt", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.Int32 get_total_accept_cnt(System.IntPtr obj);

		/// <summary>
		/// Only an exact result of 1 counts as present; 0 gives false, and so would any other value
		/// such as 2 or -1.
		/// </summary>
		public static bool has_quest(System.IntPtr obj) {
			return _has_quest(obj) == 1;
		}
		public static bool has_time(System.IntPtr obj) {
			return _has_time(obj) == 1;
		}
		public static bool has_accept_cnt(System.IntPtr obj) {
			return _has_accept_cnt(obj) == 1;
		}
		public static bool has_public_cnt(System.IntPtr obj) {
			return _has_public_cnt(obj) == 1;
		}
		public static bool has_end_time(System.IntPtr obj) {
			return _has_end_time(obj) == 1;
		}
		public static bool has_total_accept_cnt(System.IntPtr obj) {
			return _has_total_accept_cnt(obj) == 1;
		}
	}

	/// <summary>
	/// Follows the same handle, import and bool-wrapper pattern as GroupQuest, with one string
	/// field whose getter needs the extra copy step below.
	/// </summary>
	public class GroupRequestInfo {
		[DllImport ("libproto", EntryPoint = "create_Proto_GroupRequestInfo", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr Create();
		[DllImport ("libproto", EntryPoint = "free_Proto_GroupRequestInfo", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "clear_Proto_GroupRequestInfo", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "copyfrom_Proto_GroupRequestInfo", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_has_sn", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_sn(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_set_sn", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_sn(System.IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_get_sn", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.Int32 get_sn(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_has_level", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_level(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_set_level", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_level(System.IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_get_level", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.Int32 get_level(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_has_name", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_name(System.IntPtr obj);
		/// <summary>
		/// The managed string is marshalled as a null-terminated UTF-16 buffer (LPWStr) that exists
		/// only for the duration of this call.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_set_name", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_name(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		/// <summary>
		/// Private because the native side returns a raw pointer and reports the byte count through
		/// len; get_name turns that pair into a managed string.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_get_name", CallingConvention = CallingConvention.Cdecl)]
		private static extern System.IntPtr _get_name(System.IntPtr obj, ref int len);
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_has_occapution", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_occapution(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_set_occapution", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_occapution(System.IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_get_occapution", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.Int32 get_occapution(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_has_fight_value", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_fight_value(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_set_fight_value", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_fight_value(System.IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_get_fight_value", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.Int32 get_fight_value(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_has_vip_level", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_vip_level(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_set_vip_level", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_vip_level(System.IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_get_vip_level", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.Int32 get_vip_level(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_has_request_time", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_request_time(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_set_request_time", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_request_time(System.IntPtr obj, uint val);
		[DllImport ("libproto", EntryPoint = "Proto_GroupRequestInfo_get_request_time", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.UInt32 get_request_time(System.IntPtr obj);

		public static bool has_sn(System.IntPtr obj) {
			return _has_sn(obj) == 1;
		}
		public static bool has_level(System.IntPtr obj) {
			return _has_level(obj) == 1;
		}
		public static bool has_name(System.IntPtr obj) {
			return _has_name(obj) == 1;
		}
		/// <summary>
		/// Reads the name in three steps: ask the native side for a pointer and byte length, copy
		/// that many bytes into a managed array, then decode them.
		/// </summary>
		public static string get_name(System.IntPtr obj) {
			// The starting 0 is only a placeholder, since the ref argument is written by the
			// native call before size is used.
			int size = 0;
			IntPtr ptr = _get_name(obj, ref size);
			// A negative size reported by the native call would make this allocation throw
			// OverflowException; a size of 0 gives an empty array.
			byte[] bytes = new byte[size];
			// Copying into managed memory at once means the returned string no longer depends on
			// the native buffer after this method returns.
			Marshal.Copy(ptr, bytes, 0, size);
			// Bytes are decoded as UTF-8, so the length is in bytes, not characters: a size of 3
			// holding "abc" returns three characters, while a size of 2 holding the UTF-8 form of
			// "é" returns one.
			return System.Text.Encoding.UTF8.GetString(bytes);
		}
		public static bool has_occapution(System.IntPtr obj) {
			return _has_occapution(obj) == 1;
		}
		public static bool has_fight_value(System.IntPtr obj) {
			return _has_fight_value(obj) == 1;
		}
		public static bool has_vip_level(System.IntPtr obj) {
			return _has_vip_level(obj) == 1;
		}
		public static bool has_request_time(System.IntPtr obj) {
			return _has_request_time(obj) == 1;
		}
	}

	public partial class GroupSync {
		/// <summary>
		/// Adds three repeated fields to the usual handle pattern, each reached through a count
		/// import, an append import and an index import, alongside the scalar and string fields.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "create_Proto_GroupSync", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr Create();
		[DllImport ("libproto", EntryPoint = "free_Proto_GroupSync", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "clear_Proto_GroupSync", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "copyfrom_Proto_GroupSync", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
		[DllImport ("libproto", EntryPoint = "Proto_GroupSync_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
		[DllImport ("libproto", EntryPoint = "Proto_GroupSync_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
		/// <summary>
		/// Gives the number of member_event entries, which callers use to bound the index passed to
		/// get_member_event; that index is forwarded with no range check on this side.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_GroupSync_size_member_event", CallingConvention = CallingConvention.Cdecl)]
		public static extern int member_event_size(System.IntPtr obj);
		/// <summary>
		/// Returns a handle to the appended element rather than taking a value, so the caller fills
		/// the new entry through that element's own setters.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_GroupSync_add_member_event", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr add_member_event(System.IntPtr obj);
		/// <summary>
		/// The returned handle points at an element stored inside the GroupSync object, and this
		/// class offers no separate Free for list elements.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_GroupSync_get_member_event", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr get_member_event(System.IntPtr obj, int index);
		/// <summary>
		/// The repeated field here is itself named add_member, which is why its append import reads
		/// add_add_member and its count import add_member_size.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_GroupSync_size_add_member", CallingConvention = CallingConvention.Cdecl)]
		public static extern int add_member_size(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupSync_add_add_member", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr add_add_member(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupSync_get_add_member", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr get_add_member(System.IntPtr obj, int index);
		[DllImport ("libproto", EntryPoint = "Proto_GroupSync_has_group_notice", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_group_notice(System.IntPtr obj);
		/// <summary>
		/// As with set_name, the string crosses as a null-terminated UTF-16 buffer that lives only
		/// for this call.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_GroupSync_set_group_notice", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_group_notice(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		/// <summary>
		/// Private for the same reason as _get_name: it yields a pointer plus a byte count through
		/// len, and get_group_notice wraps it.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_GroupSync_get_group_notice", CallingConvention = CallingConvention.Cdecl)]
		private static extern System.IntPtr _get_group_notice(System.IntPtr obj, ref int len);
		[DllImport ("libproto", EntryPoint = "Proto_GroupSync_has_group_level", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_group_level(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupSync_set_group_level", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_group_level(System.IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_GroupSync_get_group_level", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.Int32 get_group_level(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupSync_has_group_money", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_group_money(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupSync_set_group_money", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_group_money(System.IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_GroupSync_get_group_money", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.Int32 get_group_money(System.IntPtr obj);
		/// <summary>
		/// flag_event uses the same count, append and index triple as the other two lists, with the
		/// index again passed through unchecked.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_GroupSync_size_flag_event", CallingConvention = CallingConvention.Cdecl)]
		public static extern int flag_event_size(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupSync_add_flag_event", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr add_flag_event(System.IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_GroupSync_get_flag_event", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr get_flag_event(System.IntPtr obj, int index);

		public static bool has_group_notice(System.IntPtr obj) {
			return _has_group_notice(obj) == 1;
		}
		/// <summary>
		/// Repeats the copy-and-decode steps of GroupRequestInfo.get_name for the notice text, with
		/// the same UTF-8 byte-length rule and the same exception on a negative size.
		/// </summary>
		public static string get_group_notice(System.IntPtr obj) {
			int size = 0;
			IntPtr ptr = _get_group_notice(obj, ref size);
			byte[] bytes = new byte[size];
			Marshal.Copy(ptr, bytes, 0, size);
			return System.Text.Encoding.UTF8.GetString(bytes);
		}
		public static bool has_group_level(System.IntPtr obj) {
			return _has_group_level(obj) == 1;
		}
		public static bool has_group_money(System.IntPtr obj) {
			return _has_group_money(obj) == 1;
		}
		/// <summary>
		/// Nested inside GroupSync, so its static methods are reached as
		/// Proto.GroupSync.ActFlagEvent; the flag field is shown to C# as bool while the native
		/// import trades in int.
		/// </summary>
		public class ActFlagEvent {
			[DllImport ("libproto", EntryPoint = "create_Proto_GroupSync_ActFlagEvent", CallingConvention = CallingConvention.Cdecl)]
			public static extern System.IntPtr Create();
			[DllImport ("libproto", EntryPoint = "free_Proto_GroupSync_ActFlagEvent", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(System.IntPtr obj);
			[DllImport ("libproto", EntryPoint = "clear_Proto_GroupSync_ActFlagEvent", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(System.IntPtr obj);
			[DllImport ("libproto", EntryPoint = "copyfrom_Proto_GroupSync_ActFlagEvent", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
			[DllImport ("libproto", EntryPoint = "Proto_GroupSync_ActFlagEvent_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
			[DllImport ("libproto", EntryPoint = "Proto_GroupSync_ActFlagEvent_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
			[DllImport ("libproto", EntryPoint = "Proto_GroupSync_ActFlagEvent_has_act_id", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_act_id(System.IntPtr obj);
			[DllImport ("libproto", EntryPoint = "Proto_GroupSync_ActFlagEvent_set_act_id", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_act_id(System.IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_GroupSync_ActFlagEvent_get_act_id", CallingConvention = CallingConvention.Cdecl)]
			public static extern System.Int32 get_act_id(System.IntPtr obj);
			[DllImport ("libproto", EntryPoint = "Proto_GroupSync_ActFlagEvent_has_flag", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_flag(System.IntPtr obj);
			[DllImport ("libproto", EntryPoint = "Proto_GroupSync_ActFlagEvent_set_flag", CallingConvention = CallingConvention.Cdecl)]
			private static extern void _set_flag(System.IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_GroupSync_ActFlagEvent_get_flag", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _get_flag(System.IntPtr obj);

			public static bool has_act_id(System.IntPtr obj) {
				return _has_act_id(obj) == 1;
			}
			public static bool has_flag(System.IntPtr obj) {
				return _has_flag(obj) == 1;
			}
			/// <summary>
			/// Maps true to 1 and false to 0, the same values get_flag and has_flag test for.
			/// </summary>
			public static void set_flag(System.IntPtr obj, bool val) {
				_set_flag(obj, (val ? 1 : 0));
			}
			/// <summary>
			/// Mirrors the has_ checks: only a stored value of exactly 1 reads back as true, and
			/// any other int reads as false.
			/// </summary>
			public static bool get_flag(System.IntPtr obj) {
				return _get_flag(obj) == 1;
			}
		}
	}
}
