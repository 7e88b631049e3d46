/*
 * Exposes message types that live in native memory to C# through P/Invoke calls into the libproto
 * library, each call using the cdecl convention. Managed code never holds the message data itself:
 * Create returns an IntPtr handle, and every other static method takes that handle as its first
 * argument to read or change the native object. A round trip through these methods is Create, then
 * setters or Parse from a byte buffer, then getters or Serialize into a buffer, and finally Free.
 * Presence checks turn an int-returning native call into a bool, and string getters copy a
 * length-counted run of bytes out of native memory and decode it as UTF-8. Provender carries a
 * required subid and a set of optional nested message fields, and AddInfo, Info and InfoArray are
 * record types declared inside it.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
public partial class Proto {
	public partial class C2SActivity {
		public partial class Provender {
			// message id range [2,15]
			public const  int choose_req = 2;
			/// <summary>
			/// Each constant equals the field number in the comment above the matching has_/get_
			/// pair further down. For example, escort_req is 4 and the escort_req field is numbered
			/// 4, so the constants cover every optional Provender field from 2 through 15 with no
			/// gap.
			/// </summary>
			public const  int choose_resp = 3;
			public const  int escort_req = 4;
			public const  int escort_resp = 5;
			public const  int append_req = 6;
			public const  int append_resp = 7;
			public const  int refresh_req = 8;
			public const  int refresh_resp = 9;
			public const  int query_req = 10;
			public const  int query_resp = 11;
			public const  int intercept_req = 12;
			public const  int intercept_resp = 13;
			public const  int immediately_req = 14;
			/// <summary>
			/// prov_complete is the only constant without a _req or _resp suffix, and
			/// immediately_req just before it has no _resp partner, so the values do not alternate
			/// strictly between request and response.
			/// </summary>
			public const  int prov_complete = 15;

			/// <summary>
			/// Create allocates a fresh native Provender and returns its handle. Pair every Create
			/// with a Free, because the garbage collector does not track memory that sits behind an
			/// IntPtr.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "create_Proto_C2SActivity_Provender", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			/// <summary>
			/// Free releases the native object, but the caller's IntPtr still holds the old address
			/// afterwards, so that value must not be passed to any method here again.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "free_Proto_C2SActivity_Provender", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);
			/// <summary>
			/// Clear works on an existing handle and returns nothing, so the same handle stays in
			/// use after the call, unlike Free.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "clear_Proto_C2SActivity_Provender", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);
			/// <summary>
			/// The destination comes first and the source second; swapping the arguments copies in
			/// the opposite direction. Both arguments are Provender handles.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_Provender", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);

			/// <summary>
			/// Parse hands native code a raw address and a byte count, so buf must point to
			/// unmanaged or pinned memory, such as a block from Marshal.AllocHGlobal filled with
			/// Marshal.Copy. Size bytes are read from that address into obj. The int result is
			/// returned as native code produced it and is not interpreted here.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);

			/// <summary>
			/// Serialize writes into the caller's buffer, and size tells native code how many bytes
			/// it may use there. As with Parse, the buffer must be unmanaged or pinned memory, and
			/// the int result is passed back unchanged.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

			// required
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_has_subid", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_subid (IntPtr obj);
			/// <summary>
			/// The native result counts as present only when it is exactly 1, so 0, -1, 2 or any
			/// other value read as false. Every has_ wrapper in this file uses the same test.
			/// </summary>
			public static bool has_subid (IntPtr obj) {
				return _has_subid (obj) == 1;
			}
			/// <summary>
			/// subid is the only Provender field with a setter among these methods. The nested
			/// message fields below expose only has_ and get_.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_set_subid", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_subid (IntPtr obj, int val);

			/// <summary>
			/// get_subid returns the int stored natively, with no managed check of has_subid
			/// beforehand.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_subid", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_subid (IntPtr obj);

			// optional C2SActivity.Provender.ChooseReq choose_req = 2;
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_has_choose_req", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_choose_req (IntPtr obj);
			/// <summary>
			/// Nested message fields follow one pattern: has_ reports presence through the same
			/// equals-1 test, and get_ returns an IntPtr rather than a copied value. Reading the
			/// nested message therefore means further native calls on that pointer.
			/// </summary>
			public static bool has_choose_req (IntPtr obj) {
				return _has_choose_req (obj) == 1;
			}
			/// <summary>
			/// No has_choose_req check happens here, so a caller that needs to know whether the
			/// field was set calls has_choose_req first.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_choose_req", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_choose_req (IntPtr obj);

			// optional C2SActivity.Provender.ChooseResp choose_resp = 3;
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_has_choose_resp", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_choose_resp (IntPtr obj);
			/// <summary>
			/// This uses the same equals-1 presence test as the other fields, applied to field
			/// number 3.
			/// </summary>
			public static bool has_choose_resp (IntPtr obj) {
				return _has_choose_resp (obj) == 1;
			}
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_choose_resp", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_choose_resp (IntPtr obj);

			// optional C2SActivity.Provender.EscortReq escort_req = 4;
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_has_escort_req", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_escort_req (IntPtr obj);
			/// <summary>
			/// Field 4 follows the same has_/get_ pattern.
			/// </summary>
			public static bool has_escort_req (IntPtr obj) {
				return _has_escort_req (obj) == 1;
			}
			/// <summary>
			/// This returns a nested pointer just like get_choose_req. Presence is not checked on
			/// the managed side.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_escort_req", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_escort_req (IntPtr obj);

			// optional C2SActivity.Provender.EscortResp escort_resp = 5;
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_has_escort_resp", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_escort_resp (IntPtr obj);
			public static bool has_escort_resp (IntPtr obj) {
				return _has_escort_resp (obj) == 1;
			}
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_escort_resp", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_escort_resp (IntPtr obj);

			// optional C2SActivity.Provender.AppendReq append_req = 6;
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_has_append_req", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_append_req (IntPtr obj);
			/// <summary>
			/// Field 6 follows the same presence test.
			/// </summary>
			public static bool has_append_req (IntPtr obj) {
				return _has_append_req (obj) == 1;
			}
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_append_req", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_append_req (IntPtr obj);

			// optional C2SActivity.Provender.AppendResp append_resp = 7;
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_has_append_resp", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_append_resp (IntPtr obj);
			public static bool has_append_resp (IntPtr obj) {
				return _has_append_resp (obj) == 1;
			}
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_append_resp", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_append_resp (IntPtr obj);

			// optional C2SActivity.Provender.RefreshReq refresh_req = 8;
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_has_refresh_req", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_refresh_req (IntPtr obj);
			/// <summary>
			/// Field 8 follows the same presence test.
			/// </summary>
			public static bool has_refresh_req (IntPtr obj) {
				return _has_refresh_req (obj) == 1;
			}
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_refresh_req", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_refresh_req (IntPtr obj);

			// optional C2SActivity.Provender.RefreshResp refresh_resp = 9;
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_has_refresh_resp", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_refresh_resp (IntPtr obj);
			public static bool has_refresh_resp (IntPtr obj) {
				return _has_refresh_resp (obj) == 1;
			}
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_refresh_resp", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_refresh_resp (IntPtr obj);

			// optional C2SActivity.Provender.QueryReq query_req = 10;
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_has_query_req", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_query_req (IntPtr obj);
			/// <summary>
			/// Field 10 follows the same presence test.
			/// </summary>
			public static bool has_query_req (IntPtr obj) {
				return _has_query_req (obj) == 1;
			}
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_query_req", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_query_req (IntPtr obj);

			// optional C2SActivity.Provender.QueryResp query_resp = 11;
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_has_query_resp", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_query_resp (IntPtr obj);
			public static bool has_query_resp (IntPtr obj) {
				return _has_query_resp (obj) == 1;
			}
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_query_resp", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_query_resp (IntPtr obj);

			// optional C2SActivity.Provender.InterceptReq intercept_req = 12;
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_has_intercept_req", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_intercept_req (IntPtr obj);
			/// <summary>
			/// Field 12 follows the same presence test.
			/// </summary>
			public static bool has_intercept_req (IntPtr obj) {
				return _has_intercept_req (obj) == 1;
			}
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_intercept_req", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_intercept_req (IntPtr obj);

			// optional C2SActivity.Provender.InterceptResp intercept_resp = 13;
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_has_intercept_resp", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_intercept_resp (IntPtr obj);
			public static bool has_intercept_resp (IntPtr obj) {
				return _has_intercept_resp (obj) == 1;
			}
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_intercept_resp", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_intercept_resp (IntPtr obj);

			// optional C2SActivity.Provender.ImmediatelyReq immediately_req = 14;
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_has_immediately_req", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_immediately_req (IntPtr obj);
			/// <summary>
			/// Field 14 has no response field of its own in this message.
			/// </summary>
			public static bool has_immediately_req (IntPtr obj) {
				return _has_immediately_req (obj) == 1;
			}
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_immediately_req", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_immediately_req (IntPtr obj);

			// optional C2SActivity.Provender.ProvComplete prov_complete = 15;
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_has_prov_complete", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_prov_complete (IntPtr obj);
			/// <summary>
			/// This is the last nested field and matches the prov_complete constant, which has the
			/// value 15.
			/// </summary>
			public static bool has_prov_complete (IntPtr obj) {
				return _has_prov_complete (obj) == 1;
			}
			/// <summary>
			/// Like the other nested getters, this returns a pointer with no managed presence
			/// check.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_prov_complete", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_prov_complete (IntPtr obj);

			/// <summary>
			/// AddInfo has the same Create, Free, Clear, CopyFrom, Parse and Serialize set as
			/// Provender, but bound to its own native entry points. A handle is therefore tied to
			/// the type whose Create produced it. The type holds two optional int32 fields.
			/// </summary>
			public class AddInfo {

				/// <summary>
				/// Each AddInfo handle from Create needs its own matching AddInfo.Free.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "create_Proto_C2SActivity_Provender_AddInfo", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr Create();
				[DllImport ("libproto", EntryPoint = "free_Proto_C2SActivity_Provender_AddInfo", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Free(IntPtr obj);
				[DllImport ("libproto", EntryPoint = "clear_Proto_C2SActivity_Provender_AddInfo", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Clear(IntPtr obj);
				[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_Provender_AddInfo", CallingConvention = CallingConvention.Cdecl)]
				public static extern void CopyFrom(IntPtr obj, IntPtr from);

				/// <summary>
				/// This reads from an unmanaged or pinned buffer of size bytes, the same buffer
				/// rule as Provender.Parse.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_AddInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Parse(IntPtr obj, IntPtr buf, int size);

				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_AddInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

				// optional int32 count = 1;
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_AddInfo_has_count", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_count (IntPtr obj);
				/// <summary>
				/// has_count is true only when the native result is exactly 1, the same rule as
				/// Provender.
				/// </summary>
				public static bool has_count (IntPtr obj) {
					return _has_count (obj) == 1;
				}
				/// <summary>
				/// The int is passed by value, so only the 32-bit value crosses into native code.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_AddInfo_set_count", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_count (IntPtr obj, int val);

				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_AddInfo_get_count", CallingConvention = CallingConvention.Cdecl)]
				public static extern int get_count (IntPtr obj);

				// optional int32 player_sn = 2;
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_AddInfo_has_player_sn", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_player_sn (IntPtr obj);
				/// <summary>
				/// has_player_sn uses the same equals-1 test, and the same field name in Info below
				/// has separate entry points.
				/// </summary>
				public static bool has_player_sn (IntPtr obj) {
					return _has_player_sn (obj) == 1;
				}
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_AddInfo_set_player_sn", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_player_sn (IntPtr obj, int val);

				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_AddInfo_get_player_sn", CallingConvention = CallingConvention.Cdecl)]
				public static extern int get_player_sn (IntPtr obj);
			}
			/// <summary>
			/// Info mixes int32 fields, passed by value, with three string fields. Those strings
			/// are passed in as wide-character strings and read back as UTF-8 bytes through a
			/// length out-parameter.
			/// </summary>
			public class Info {

				/// <summary>
				/// An Info handle is separate from any InfoArray element handle. Create here makes
				/// a standalone object.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "create_Proto_C2SActivity_Provender_Info", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr Create();
				[DllImport ("libproto", EntryPoint = "free_Proto_C2SActivity_Provender_Info", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Free(IntPtr obj);
				[DllImport ("libproto", EntryPoint = "clear_Proto_C2SActivity_Provender_Info", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Clear(IntPtr obj);
				[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_Provender_Info", CallingConvention = CallingConvention.Cdecl)]
				public static extern void CopyFrom(IntPtr obj, IntPtr from);

				/// <summary>
				/// This follows the same buffer rules as the other Parse bindings: an unmanaged or
				/// pinned address plus a byte count.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Parse(IntPtr obj, IntPtr buf, int size);

				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
				// optional int32 player_sn = 1;
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_has_player_sn", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_player_sn (IntPtr obj);
				/// <summary>
				/// has_player_sn uses the equals-1 presence test for field 1.
				/// </summary>
				public static bool has_player_sn (IntPtr obj) {
					return _has_player_sn (obj) == 1;
				}
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_set_player_sn", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_player_sn (IntPtr obj, int val);

				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_get_player_sn", CallingConvention = CallingConvention.Cdecl)]
				public static extern int get_player_sn (IntPtr obj);

				// optional int32 level = 2;
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_has_level", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_level (IntPtr obj);
				/// <summary>
				/// has_level uses the same presence test for field 2.
				/// </summary>
				public static bool has_level (IntPtr obj) {
					return _has_level (obj) == 1;
				}
				/// <summary>
				/// set_level stores a 32-bit value passed by value.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_set_level", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_level (IntPtr obj, int val);

				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_get_level", CallingConvention = CallingConvention.Cdecl)]
				public static extern int get_level (IntPtr obj);

				// optional string player_name = 3;
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_has_player_name", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_player_name (IntPtr obj);
				/// <summary>
				/// has_player_name reports whether the string field is set. It uses the same
				/// equals-1 test as the int fields.
				/// </summary>
				public static bool has_player_name (IntPtr obj) {
					return _has_player_name (obj) == 1;
				}
				/// <summary>
				/// MarshalAs passes the string as a null-terminated wide-character string that is
				/// valid only for the duration of the call. A null string reaches native code as a
				/// null pointer.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_set_player_name", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_player_name (IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);

				/// <summary>
				/// The native getter returns a pointer to the bytes and writes their count through
				/// the ref parameter, so len is meaningful only after the call returns.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_get_player_name", CallingConvention = CallingConvention.Cdecl)]
				static extern IntPtr _get_player_name (IntPtr obj, ref int len);
				/// <summary>
				/// len starts at 0 only because a ref argument must be assigned before the call.
				/// The method then copies exactly len bytes from the returned pointer and decodes
				/// them as UTF-8. len counts bytes, not characters: if the native bytes are the
				/// UTF-8 form of "aéb", len is 4 and the result has three characters.
				/// </summary>
				public static string get_player_name (IntPtr obj) {
					int len = 0;
					IntPtr strPtr = _get_player_name (obj, ref len);
					// The array size comes from len, so a negative len throws OverflowException
					// here, before any copy takes place.
					byte[] strBuf = new byte[len];
					// Copying into a managed array means the returned string does not depend on
					// the native buffer once this method returns.
					Marshal.Copy (strPtr, strBuf, 0, len);
					// Encoding.UTF8 replaces invalid byte sequences with U+FFFD instead of
					// throwing.
					return Encoding.UTF8.GetString (strBuf);
				}

				// optional string group_name = 4;
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_has_group_name", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_group_name (IntPtr obj);
				/// <summary>
				/// has_group_name uses the same equals-1 presence test.
				/// </summary>
				public static bool has_group_name (IntPtr obj) {
					return _has_group_name (obj) == 1;
				}
				/// <summary>
				/// The group_name setter uses the same wide-character marshaling as
				/// set_player_name.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_set_group_name", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_group_name (IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);

				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_get_group_name", CallingConvention = CallingConvention.Cdecl)]
				static extern IntPtr _get_group_name (IntPtr obj, ref int len);
				/// <summary>
				/// get_group_name follows the same steps as get_player_name: read the length
				/// through ref, copy len bytes, then decode as UTF-8.
				/// </summary>
				public static string get_group_name (IntPtr obj) {
					int len = 0;
					IntPtr strPtr = _get_group_name (obj, ref len);
					byte[] strBuf = new byte[len];
					Marshal.Copy (strPtr, strBuf, 0, len);
					return Encoding.UTF8.GetString (strBuf);
				}

				// optional int32 camp = 5;
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_has_camp", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_camp (IntPtr obj);
				/// <summary>
				/// has_camp uses the same presence test for field 5.
				/// </summary>
				public static bool has_camp (IntPtr obj) {
					return _has_camp (obj) == 1;
				}
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_set_camp", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_camp (IntPtr obj, int val);

				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_get_camp", CallingConvention = CallingConvention.Cdecl)]
				public static extern int get_camp (IntPtr obj);

				// optional int32 provender_id = 6;
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_has_provender_id", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_provender_id (IntPtr obj);
				/// <summary>
				/// has_provender_id uses the same presence test for field 6.
				/// </summary>
				public static bool has_provender_id (IntPtr obj) {
					return _has_provender_id (obj) == 1;
				}
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_set_provender_id", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_provender_id (IntPtr obj, int val);

				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_get_provender_id", CallingConvention = CallingConvention.Cdecl)]
				public static extern int get_provender_id (IntPtr obj);

				// optional int32 prov_intercept = 7;
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_has_prov_intercept", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_prov_intercept (IntPtr obj);
				/// <summary>
				/// has_prov_intercept uses the same presence test for field 7.
				/// </summary>
				public static bool has_prov_intercept (IntPtr obj) {
					return _has_prov_intercept (obj) == 1;
				}
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_set_prov_intercept", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_prov_intercept (IntPtr obj, int val);

				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_get_prov_intercept", CallingConvention = CallingConvention.Cdecl)]
				public static extern int get_prov_intercept (IntPtr obj);

				// optional int32 inter_sn = 8;
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_has_inter_sn", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_inter_sn (IntPtr obj);
				/// <summary>
				/// has_inter_sn uses the same presence test for field 8.
				/// </summary>
				public static bool has_inter_sn (IntPtr obj) {
					return _has_inter_sn (obj) == 1;
				}
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_set_inter_sn", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_inter_sn (IntPtr obj, int val);

				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_get_inter_sn", CallingConvention = CallingConvention.Cdecl)]
				public static extern int get_inter_sn (IntPtr obj);

				// optional string inter_name = 9;
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_has_inter_name", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_inter_name (IntPtr obj);
				public static bool has_inter_name (IntPtr obj) {
					return _has_inter_name (obj) == 1;
				}
				/// <summary>
				/// set_inter_name uses wide-character marshaling on the way in, like the other two
				/// string setters in Info.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_set_inter_name", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_inter_name (IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);

				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_get_inter_name", CallingConvention = CallingConvention.Cdecl)]
				static extern IntPtr _get_inter_name (IntPtr obj, ref int len);
				/// <summary>
				/// get_inter_name uses the same byte-count copy and UTF-8 decode as
				/// get_player_name, so its len is also a byte count.
				/// </summary>
				public static string get_inter_name (IntPtr obj) {
					int len = 0;
					IntPtr strPtr = _get_inter_name (obj, ref len);
					byte[] strBuf = new byte[len];
					Marshal.Copy (strPtr, strBuf, 0, len);
					return Encoding.UTF8.GetString (strBuf);
				}

				// optional int32 cd_time = 10;
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_has_cd_time", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_cd_time (IntPtr obj);
				/// <summary>
				/// has_cd_time uses the same presence test for field 10, the last field of Info.
				/// </summary>
				public static bool has_cd_time (IntPtr obj) {
					return _has_cd_time (obj) == 1;
				}
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_set_cd_time", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_cd_time (IntPtr obj, int val);

				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_get_cd_time", CallingConvention = CallingConvention.Cdecl)]
				public static extern int get_cd_time (IntPtr obj);
			}
			/// <summary>
			/// InfoArray wraps a single repeated field of Info elements. Among its methods, that
			/// field offers only a size query, an append and an indexed read; nothing removes or
			/// replaces an element.
			/// </summary>
			public class InfoArray {

				/// <summary>
				/// The InfoArray handle from Create is freed with InfoArray.Free, not with
				/// Info.Free.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "create_Proto_C2SActivity_Provender_InfoArray", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr Create();
				[DllImport ("libproto", EntryPoint = "free_Proto_C2SActivity_Provender_InfoArray", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Free(IntPtr obj);
				[DllImport ("libproto", EntryPoint = "clear_Proto_C2SActivity_Provender_InfoArray", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Clear(IntPtr obj);
				[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_Provender_InfoArray", CallingConvention = CallingConvention.Cdecl)]
				public static extern void CopyFrom(IntPtr obj, IntPtr from);

				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_InfoArray_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Parse(IntPtr obj, IntPtr buf, int size);

				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_InfoArray_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

				// repeated C2SActivity.Provender.Info info = 1;
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_InfoArray_size_info", CallingConvention = CallingConvention.Cdecl)]
				public static extern int info_size (IntPtr obj);
				/// <summary>
				/// add_info takes only the array handle and returns an IntPtr. Because the field
				/// holds Info elements, that pointer is filled through Info's set_ methods.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_InfoArray_add_info", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr add_info (IntPtr obj);
				/// <summary>
				/// index is passed straight to native code with no managed bounds check, so any
				/// check against info_size happens in native code. The handle returned is read with
				/// Info's get_ and has_ methods.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_InfoArray_get_info", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr get_info (IntPtr obj, int index);
			}
		}
	}
}
