/*
 * Declares P/Invoke bindings into the native libproto library for a set of group messages, nested
 * under Proto.Group. Each nested class is a static facade: Create yields an opaque IntPtr handle,
 * and every other call takes that handle as its first argument, so no managed state is kept and
 * the caller manages each handle's lifetime through to Free. Fields follow a has/set/get pattern,
 * where thin managed wrappers turn native int flags into bool by comparing to 1 and decode
 * returned strings from a byte pointer plus length as UTF-8. Repeated fields use
 * size/add/get-by-index calls, and Parse/Serialize move a message to or from a caller-supplied
 * unmanaged buffer.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;


public partial class Proto
{

	#region ===================== Nest Class: Group =====================
	public partial class Group
	{
		#region ===================== Nest Class: GroupRequestInfoList =====================
		/// <summary>
		/// Binding for a message holding a repeated request_info field; it has no scalar fields,
		/// only the list calls below plus the lifecycle and buffer calls that every class here
		/// shares.
		/// </summary>
		public class GroupRequestInfoList
		{
			/// <summary>
			/// Returns an opaque native handle that every other call in this class takes as obj.
			/// Nothing on the managed side records which type a handle was created for, so passing
			/// a handle from one class into another class's calls is not caught here.
			/// </summary>
			[DllImport("libproto", EntryPoint = "create_Proto_Group_GroupRequestInfoList", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			
			/// <summary>
			/// The handle is not nulled or tracked here; whatever Free does natively, the caller's
			/// IntPtr copy keeps its old value afterward.
			/// </summary>
			[DllImport("libproto", EntryPoint = "free_Proto_Group_GroupRequestInfoList", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);

			/// <summary>
			/// Clear takes the same handle and returns nothing, so its effect on the message is
			/// visible only through later has_/get_ calls.
			/// </summary>
			[DllImport("libproto", EntryPoint = "clear_Proto_Group_GroupRequestInfoList", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);

			/// <summary>
			/// Argument order is destination first, source second; since both are IntPtr, swapping
			/// them still compiles and would copy in the wrong direction.
			/// </summary>
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Group_GroupRequestInfoList", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);

			/// <summary>
			/// buf must point to unmanaged or pinned memory of at least size bytes, because the
			/// IntPtr is passed through untouched; the int result comes back from native code
			/// unchanged, with no managed interpretation.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Group_GroupRequestInfoList_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);

			/// <summary>
			/// Same buffer contract as Parse: the caller provides the memory and its size, and the
			/// managed side does no allocation or bounds checking.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Group_GroupRequestInfoList_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

			/// <summary>
			/// The managed name reverses the word order of the native entry point; it returns the
			/// element count exactly as the native call reports it.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Group_GroupRequestInfoList_size_request_info", CallingConvention = CallingConvention.Cdecl)]
			public static extern int request_info_size(IntPtr obj);

			/// <summary>
			/// Returns a handle to a newly added element rather than taking one, so the new element
			/// is filled through that returned IntPtr.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Group_GroupRequestInfoList_add_request_info", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr add_request_info(IntPtr obj);

			/// <summary>
			/// index is passed straight through with no managed range check, so keeping it within
			/// the count from request_info_size is up to the caller.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Group_GroupRequestInfoList_get_request_info", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_request_info(IntPtr obj, int index);

		}

		#endregion


		#region ===================== Nest Class: GroupRequestReulst =====================
		/// <summary>
		/// Binding for a message with an int sn field and a bool result_flag field; the class name
		/// is used exactly as the native entry points spell it.
		/// </summary>
		public class GroupRequestReulst
		{
			[DllImport("libproto", EntryPoint = "create_Proto_Group_GroupRequestReulst", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			
			[DllImport("libproto", EntryPoint = "free_Proto_Group_GroupRequestReulst", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);

			[DllImport("libproto", EntryPoint = "clear_Proto_Group_GroupRequestReulst", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);

			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Group_GroupRequestReulst", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);

			[DllImport("libproto", EntryPoint = "Proto_Group_GroupRequestReulst_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);

			[DllImport("libproto", EntryPoint = "Proto_Group_GroupRequestReulst_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

			/// <summary>
			/// Kept private so callers go through has_sn, which exposes the native int as a bool.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Group_GroupRequestReulst_has_sn", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_sn(IntPtr obj);
			public static bool has_sn(IntPtr obj)
			{
				// Only an exact 1 reads as true; 0, 2 or -1 all read as false, so any native value
				// other than 1 is reported as not present.
				return _has_sn(obj) == 1;
			}

			/// <summary>
			/// sn crosses as a plain 32-bit int with no managed wrapper, unlike result_flag below.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Group_GroupRequestReulst_set_sn", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_sn(IntPtr obj, int val);

			[DllImport("libproto", EntryPoint = "Proto_Group_GroupRequestReulst_get_sn", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_sn(IntPtr obj);

			[DllImport("libproto", EntryPoint = "Proto_Group_GroupRequestReulst_has_result_flag", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_result_flag(IntPtr obj);
			public static bool has_result_flag(IntPtr obj)
			{
				return _has_result_flag(obj) == 1;
			}

			/// <summary>
			/// result_flag is exchanged as an int rather than as a marshaled bool, which sidesteps
			/// the default bool marshaling width entirely.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Group_GroupRequestReulst_set_result_flag", CallingConvention = CallingConvention.Cdecl)]
			private static extern void _set_result_flag(IntPtr obj, int val);
			public static void set_result_flag(IntPtr obj, bool val)
			{
				// Encodes true as 1 and false as 0, the same values the flag getters test for.
				_set_result_flag(obj, val ? 1 : 0);
			}

			[DllImport("libproto", EntryPoint = "Proto_Group_GroupRequestReulst_get_result_flag", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _get_result_flag(IntPtr obj);
			public static bool get_result_flag(IntPtr obj)
			{
				// Returns true only for a native 1. The managed getter does not consult
				// has_result_flag, so a caller who must tell an unset flag from false has to call
				// has_result_flag first.
				return _get_result_flag(obj) == 1;
			}

		}

		#endregion


		#region ===================== Nest Class: GroupSyncRequestInfo =====================
		/// <summary>
		/// Binding for a message with a bool join_flag, an int join_count and a string join_name.
		/// </summary>
		public class GroupSyncRequestInfo
		{
			[DllImport("libproto", EntryPoint = "create_Proto_Group_GroupSyncRequestInfo", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			
			[DllImport("libproto", EntryPoint = "free_Proto_Group_GroupSyncRequestInfo", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);

			[DllImport("libproto", EntryPoint = "clear_Proto_Group_GroupSyncRequestInfo", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);

			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Group_GroupSyncRequestInfo", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);

			[DllImport("libproto", EntryPoint = "Proto_Group_GroupSyncRequestInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);

			[DllImport("libproto", EntryPoint = "Proto_Group_GroupSyncRequestInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

			[DllImport("libproto", EntryPoint = "Proto_Group_GroupSyncRequestInfo_has_join_flag", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_join_flag(IntPtr obj);
			public static bool has_join_flag(IntPtr obj)
			{
				return _has_join_flag(obj) == 1;
			}

			[DllImport("libproto", EntryPoint = "Proto_Group_GroupSyncRequestInfo_set_join_flag", CallingConvention = CallingConvention.Cdecl)]
			private static extern void _set_join_flag(IntPtr obj, int val);
			/// <summary>
			/// join_flag uses the same 1/0 encoding as result_flag, so true is stored as 1.
			/// </summary>
			public static void set_join_flag(IntPtr obj, bool val)
			{
				_set_join_flag(obj, val ? 1 : 0);
			}

			[DllImport("libproto", EntryPoint = "Proto_Group_GroupSyncRequestInfo_get_join_flag", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _get_join_flag(IntPtr obj);
			public static bool get_join_flag(IntPtr obj)
			{
				return _get_join_flag(obj) == 1;
			}

			[DllImport("libproto", EntryPoint = "Proto_Group_GroupSyncRequestInfo_has_join_count", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_join_count(IntPtr obj);
			public static bool has_join_count(IntPtr obj)
			{
				return _has_join_count(obj) == 1;
			}

			/// <summary>
			/// join_count is a plain int passed through unchanged; get_join_count returns only an
			/// int with no presence signal, so has_join_count is the way to learn whether it was
			/// set.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Group_GroupSyncRequestInfo_set_join_count", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_join_count(IntPtr obj, int val);

			[DllImport("libproto", EntryPoint = "Proto_Group_GroupSyncRequestInfo_get_join_count", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_join_count(IntPtr obj);

			[DllImport("libproto", EntryPoint = "Proto_Group_GroupSyncRequestInfo_has_join_name", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_join_name(IntPtr obj);
			public static bool has_join_name(IntPtr obj)
			{
				return _has_join_name(obj) == 1;
			}

			/// <summary>
			/// The string is marshaled as a null-terminated UTF-16 (LPWStr) buffer that lives only
			/// for the duration of the call.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Group_GroupSyncRequestInfo_set_join_name", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_join_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);

			[DllImport("libproto", EntryPoint = "Proto_Group_GroupSyncRequestInfo_get_join_name", CallingConvention = CallingConvention.Cdecl)]
			private static extern IntPtr _get_join_name(IntPtr obj, ref int len);
			/// <summary>
			/// Reads the string back from a native pointer plus byte length: length starts at 0,
			/// the native call writes the byte count through the ref parameter, and the bytes are
			/// copied into a managed array before decoding.
			/// </summary>
			public static string get_join_name(IntPtr obj)
			{
				int length = 0;
				IntPtr ptr = _get_join_name(obj, ref length);				
				// The array is sized in bytes, not characters; for example "café" arrives as
				// length 5, since c, a and f take one byte each and é takes two, and decodes to a
				// 4-character string.
				byte[] buf = new byte[length];				
				// The copy happens before returning, so the returned managed string does not
				// depend on the native pointer staying valid afterward.
				Marshal.Copy(ptr, buf, 0, length);				
				// Decodes as UTF-8, whereas set_join_name passes its argument as UTF-16; the two
				// directions use different encodings at the managed boundary.
				return System.Text.Encoding.UTF8.GetString(buf);
			}
		}

		#endregion


		#region ===================== Nest Class: GroupWeal =====================
		/// <summary>
		/// Binding for a message with a single bool field, is_weal, using the same int-as-bool
		/// wrappers as the other flag fields.
		/// </summary>
		public class GroupWeal
		{
			[DllImport("libproto", EntryPoint = "create_Proto_Group_GroupWeal", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			
			[DllImport("libproto", EntryPoint = "free_Proto_Group_GroupWeal", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);

			[DllImport("libproto", EntryPoint = "clear_Proto_Group_GroupWeal", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);

			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Group_GroupWeal", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);

			[DllImport("libproto", EntryPoint = "Proto_Group_GroupWeal_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);

			[DllImport("libproto", EntryPoint = "Proto_Group_GroupWeal_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

			[DllImport("libproto", EntryPoint = "Proto_Group_GroupWeal_has_is_weal", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_is_weal(IntPtr obj);
			/// <summary>
			/// As with the other has_ wrappers, any native value besides 1 is reported as false.
			/// </summary>
			public static bool has_is_weal(IntPtr obj)
			{
				return _has_is_weal(obj) == 1;
			}

			[DllImport("libproto", EntryPoint = "Proto_Group_GroupWeal_set_is_weal", CallingConvention = CallingConvention.Cdecl)]
			private static extern void _set_is_weal(IntPtr obj, int val);
			public static void set_is_weal(IntPtr obj, bool val)
			{
				_set_is_weal(obj, val ? 1 : 0);
			}

			[DllImport("libproto", EntryPoint = "Proto_Group_GroupWeal_get_is_weal", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _get_is_weal(IntPtr obj);
			public static bool get_is_weal(IntPtr obj)
			{
				return _get_is_weal(obj) == 1;
			}

		}

		#endregion


		#region ===================== Nest Class: Join =====================
		/// <summary>
		/// Binding for a message carrying a single int field, group_sn.
		/// </summary>
		public class Join
		{
			[DllImport("libproto", EntryPoint = "create_Proto_Group_Join", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			
			[DllImport("libproto", EntryPoint = "free_Proto_Group_Join", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);

			[DllImport("libproto", EntryPoint = "clear_Proto_Group_Join", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);

			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Group_Join", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);

			[DllImport("libproto", EntryPoint = "Proto_Group_Join_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);

			[DllImport("libproto", EntryPoint = "Proto_Group_Join_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

			[DllImport("libproto", EntryPoint = "Proto_Group_Join_has_group_sn", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_group_sn(IntPtr obj);
			public static bool has_group_sn(IntPtr obj)
			{
				return _has_group_sn(obj) == 1;
			}

			/// <summary>
			/// Setting and getting pass the int unchanged; has_group_sn is the only managed wrapper
			/// in this class.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Group_Join_set_group_sn", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_group_sn(IntPtr obj, int val);

			[DllImport("libproto", EntryPoint = "Proto_Group_Join_get_group_sn", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_group_sn(IntPtr obj);

		}

		#endregion


		#region ===================== Nest Class: QueryGroupInfo =====================
		/// <summary>
		/// Binding for a message with three string fields (name, leader_name, notice), two int
		/// fields (level, member_count) and two uint fields (create_time, fight_value).
		/// </summary>
		public class QueryGroupInfo
		{
			[DllImport("libproto", EntryPoint = "create_Proto_Group_QueryGroupInfo", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			
			[DllImport("libproto", EntryPoint = "free_Proto_Group_QueryGroupInfo", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);

			[DllImport("libproto", EntryPoint = "clear_Proto_Group_QueryGroupInfo", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);

			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Group_QueryGroupInfo", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);

			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);

			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_has_name", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_name(IntPtr obj);
			public static bool has_name(IntPtr obj)
			{
				return _has_name(obj) == 1;
			}

			/// <summary>
			/// Like the other string setters, set_name sends its argument as UTF-16 through LPWStr.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_set_name", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);

			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_get_name", CallingConvention = CallingConvention.Cdecl)]
			private static extern IntPtr _get_name(IntPtr obj, ref int len);
			/// <summary>
			/// Same copy-then-decode path as get_join_name; each string getter allocates a fresh
			/// byte array and a fresh string on every call.
			/// </summary>
			public static string get_name(IntPtr obj)
			{
				int length = 0;
				IntPtr ptr = _get_name(obj, ref length);				
				byte[] buf = new byte[length];				
				Marshal.Copy(ptr, buf, 0, length);				
				return System.Text.Encoding.UTF8.GetString(buf);
			}

			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_has_leader_name", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_leader_name(IntPtr obj);
			public static bool has_leader_name(IntPtr obj)
			{
				return _has_leader_name(obj) == 1;
			}

			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_set_leader_name", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_leader_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);

			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_get_leader_name", CallingConvention = CallingConvention.Cdecl)]
			private static extern IntPtr _get_leader_name(IntPtr obj, ref int len);
			public static string get_leader_name(IntPtr obj)
			{
				int length = 0;
				IntPtr ptr = _get_leader_name(obj, ref length);				
				byte[] buf = new byte[length];				
				Marshal.Copy(ptr, buf, 0, length);				
				return System.Text.Encoding.UTF8.GetString(buf);
			}

			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_has_level", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_level(IntPtr obj);
			public static bool has_level(IntPtr obj)
			{
				return _has_level(obj) == 1;
			}

			/// <summary>
			/// level and member_count are signed ints, unlike create_time and fight_value below,
			/// which are unsigned.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_set_level", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_level(IntPtr obj, int val);

			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_get_level", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_level(IntPtr obj);

			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_has_member_count", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_member_count(IntPtr obj);
			public static bool has_member_count(IntPtr obj)
			{
				return _has_member_count(obj) == 1;
			}

			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_set_member_count", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_member_count(IntPtr obj, int val);

			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_get_member_count", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_member_count(IntPtr obj);

			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_has_create_time", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_create_time(IntPtr obj);
			public static bool has_create_time(IntPtr obj)
			{
				return _has_create_time(obj) == 1;
			}

			/// <summary>
			/// create_time is a uint, so values above int.MaxValue, such as 3000000000, round-trip
			/// without turning negative.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_set_create_time", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_create_time(IntPtr obj, uint val);

			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_get_create_time", CallingConvention = CallingConvention.Cdecl)]
			public static extern uint get_create_time(IntPtr obj);

			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_has_notice", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_notice(IntPtr obj);
			public static bool has_notice(IntPtr obj)
			{
				return _has_notice(obj) == 1;
			}

			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_set_notice", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_notice(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);

			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_get_notice", CallingConvention = CallingConvention.Cdecl)]
			private static extern IntPtr _get_notice(IntPtr obj, ref int len);
			/// <summary>
			/// This notice belongs to QueryGroupInfo and is read through its own entry point,
			/// separate from SetNotice's notice field.
			/// </summary>
			public static string get_notice(IntPtr obj)
			{
				int length = 0;
				IntPtr ptr = _get_notice(obj, ref length);				
				byte[] buf = new byte[length];				
				Marshal.Copy(ptr, buf, 0, length);				
				return System.Text.Encoding.UTF8.GetString(buf);
			}

			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_has_fight_value", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_fight_value(IntPtr obj);
			public static bool has_fight_value(IntPtr obj)
			{
				return _has_fight_value(obj) == 1;
			}

			/// <summary>
			/// fight_value is also uint; assigning it to an int needs an explicit cast, which in an
			/// unchecked context wraps 3000000000 to -1294967296.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_set_fight_value", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_fight_value(IntPtr obj, uint val);

			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupInfo_get_fight_value", CallingConvention = CallingConvention.Cdecl)]
			public static extern uint get_fight_value(IntPtr obj);

		}

		#endregion


		#region ===================== Nest Class: QueryGroupList =====================
		/// <summary>
		/// Binding for a message with a repeated group_list field, accessed with the same
		/// count/add/get-by-index calls as GroupRequestInfoList.
		/// </summary>
		public class QueryGroupList
		{
			[DllImport("libproto", EntryPoint = "create_Proto_Group_QueryGroupList", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			
			[DllImport("libproto", EntryPoint = "free_Proto_Group_QueryGroupList", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);

			[DllImport("libproto", EntryPoint = "clear_Proto_Group_QueryGroupList", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);

			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Group_QueryGroupList", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);

			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupList_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);

			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupList_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupList_size_group_list", CallingConvention = CallingConvention.Cdecl)]
			public static extern int group_list_size(IntPtr obj);

			/// <summary>
			/// Returns the new element's handle; reading an existing element goes through
			/// get_group_list with an index instead.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupList_add_group_list", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr add_group_list(IntPtr obj);

			/// <summary>
			/// The index is not range-checked on the managed side; the count from group_list_size
			/// is the bound the caller has to respect.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Group_QueryGroupList_get_group_list", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_group_list(IntPtr obj, int index);

		}

		#endregion


		#region ===================== Nest Class: SetNotice =====================
		public partial class SetNotice
		{
			/// <summary>
			/// Binding for a message with a string notice field; set_notice is public, while
			/// _has_notice and _get_notice are private externs callable only from inside the class.
			/// </summary>
			[DllImport("libproto", EntryPoint = "create_Proto_Group_SetNotice", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			
			[DllImport("libproto", EntryPoint = "free_Proto_Group_SetNotice", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);

			[DllImport("libproto", EntryPoint = "clear_Proto_Group_SetNotice", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);

			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Group_SetNotice", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);

			[DllImport("libproto", EntryPoint = "Proto_Group_SetNotice_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);

			[DllImport("libproto", EntryPoint = "Proto_Group_SetNotice_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

			/// <summary>
			/// Returns the raw native int, not a bool; the has_ wrappers elsewhere in this document
			/// treat only 1 as true.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Group_SetNotice_has_notice", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_notice(IntPtr obj);

			[DllImport("libproto", EntryPoint = "Proto_Group_SetNotice_set_notice", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_notice(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);

			/// <summary>
			/// Returns a pointer and writes a byte length through len, the same shape the other
			/// string getters copy from and decode as UTF-8.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Group_SetNotice_get_notice", CallingConvention = CallingConvention.Cdecl)]
			private static extern IntPtr _get_notice(IntPtr obj, ref int len);

		}

		#endregion

	}

	#endregion
	
}
