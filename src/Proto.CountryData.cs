/*
 * Declares P/Invoke bindings from the nested classes of the partial class Proto to the native
 * library libproto. The four message types are CountryData, CountryInfo, CountryInfoBase and
 * DBCreatePlayer. The message data lives in native memory, and managed code holds only IntPtr
 * handles. Every class has the same lifecycle entry points: Create, Free, Clear, CopyFrom, Parse
 * and Serialize. Every field accessor takes the handle as its first argument, so a handle from
 * Create (or one returned by another accessor) must exist before any field call. Small managed
 * wrappers turn native int flags into bool and native UTF-8 byte buffers into strings, and nested
 * message fields hand back further handles instead of values.
 */
using System.Runtime.InteropServices;
using System.Text;
using System;

public partial class Proto
{
	/// <summary>
	/// Static-only binding for the CountryData message: no instance state is kept, and the IntPtr
	/// passed as obj is the whole identity of the object. Repeated fields use a size/add/get trio,
	/// scalar and string fields use has/set/get, and the nested message field exposes only has/get.
	/// </summary>
	public class CountryData {
	/// <summary>
	/// Every entry point in this file is declared Cdecl; a calling-convention mismatch with the
	/// native export would corrupt the stack on x86. The returned handle is what every other member
	/// of this class expects as obj.
	/// </summary>
	[DllImport ("libproto", EntryPoint = "create_Proto_CountryData", CallingConvention = CallingConvention.Cdecl)]
		public extern static IntPtr Create();
	/// <summary>
	/// Nothing in these classes calls Free, so releasing a handle obtained from Create is left
	/// entirely to calling code.
	/// </summary>
	[DllImport ("libproto", EntryPoint = "free_Proto_CountryData", CallingConvention = CallingConvention.Cdecl)]
		public extern static void Free(IntPtr obj);
	[DllImport ("libproto", EntryPoint = "clear_Proto_CountryData", CallingConvention = CallingConvention.Cdecl)]
		public extern static void Clear(IntPtr obj);
	/// <summary>
	/// Both arguments go to an entry point specific to CountryData, so each must be a handle of
	/// that message type and not, for example, a CountryInfo handle.
	/// </summary>
	[DllImport ("libproto", EntryPoint = "copyfrom_Proto_CountryData", CallingConvention = CallingConvention.Cdecl)]
		public extern static void CopyFrom(IntPtr obj, IntPtr from);
	/// <summary>
	/// buf is a raw pointer, so bytes held in a managed array must be pinned or copied to unmanaged
	/// memory for the whole call, with size giving their count. The int result is returned as is
	/// and never interpreted on the managed side.
	/// </summary>
	[DllImport ("libproto", EntryPoint = "Proto_CountryData_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public extern static int Parse(IntPtr obj, IntPtr buf, int size);
	/// <summary>
	/// The caller supplies buf and its capacity size. The returned int comes back untouched, so any
	/// check of how many bytes were written or whether the buffer was too small happens in calling
	/// code.
	/// </summary>
	[DllImport ("libproto", EntryPoint = "Proto_CountryData_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public extern static int Serialize(IntPtr obj, IntPtr buf, int size);

			//array op_list
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_size_op_list", CallingConvention = CallingConvention.Cdecl)]
			public static extern int op_list_size (IntPtr obj);
			/// <summary>
			/// Returns a handle rather than a value, so the new list entry is filled in through
			/// that pointer with the element type's own accessors.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_add_op_list", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr add_op_list (IntPtr obj);
			/// <summary>
			/// index is passed through without a bounds check here, so keeping it within the count
			/// reported by op_list_size is the caller's job.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_get_op_list", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_op_list (IntPtr obj, int index);

			//array vote_info
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_size_vote_info", CallingConvention = CallingConvention.Cdecl)]
			public static extern int vote_info_size (IntPtr obj);
			/// <summary>
			/// Same trio as op_list; the returned IntPtr refers to the new vote_info entry.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_add_vote_info", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr add_vote_info (IntPtr obj);
			/// <summary>
			/// No managed bounds check; compare index against vote_info_size first.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_get_vote_info", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_vote_info (IntPtr obj, int index);

			//int32 level  / optional  / readwrite
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_has_level", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_level (IntPtr obj);

			/// <summary>
			/// The test is strict equality with 1, so a native result of 0, 2 or -1 all read as
			/// false.
			/// </summary>
			public static bool has_level (IntPtr obj)
			{
				return _has_level(obj) == 1;
			}

			/// <summary>
			/// int32 fields pass straight through with no managed conversion, unlike the bool
			/// fields further down, which have int wrappers.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_set_level", CallingConvention = CallingConvention.Cdecl)]
			public extern static void set_level (IntPtr obj, int val);
			/// <summary>
			/// The returned int carries no presence flag; has_level is the separate call that
			/// reports whether the field is set.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_get_level", CallingConvention = CallingConvention.Cdecl)]
			public extern static int get_level (IntPtr obj);

			//int32 exp  / optional  / readwrite
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_has_exp", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_exp (IntPtr obj);

			public static bool has_exp (IntPtr obj)
			{
				return _has_exp(obj) == 1;
			}

			[DllImport ("libproto", EntryPoint = "Proto_CountryData_set_exp", CallingConvention = CallingConvention.Cdecl)]
			public extern static void set_exp (IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_get_exp", CallingConvention = CallingConvention.Cdecl)]
			public extern static int get_exp (IntPtr obj);

			//int32 money  / optional  / readwrite
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_has_money", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_money (IntPtr obj);

			public static bool has_money (IntPtr obj)
			{
				return _has_money(obj) == 1;
			}

			[DllImport ("libproto", EntryPoint = "Proto_CountryData_set_money", CallingConvention = CallingConvention.Cdecl)]
			public extern static void set_money (IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_get_money", CallingConvention = CallingConvention.Cdecl)]
			public extern static int get_money (IntPtr obj);

			//int32 disable_chat_count  / optional  / readwrite
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_has_disable_chat_count", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_disable_chat_count (IntPtr obj);

			public static bool has_disable_chat_count (IntPtr obj)
			{
				return _has_disable_chat_count(obj) == 1;
			}

			[DllImport ("libproto", EntryPoint = "Proto_CountryData_set_disable_chat_count", CallingConvention = CallingConvention.Cdecl)]
			public extern static void set_disable_chat_count (IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_get_disable_chat_count", CallingConvention = CallingConvention.Cdecl)]
			public extern static int get_disable_chat_count (IntPtr obj);

			//int32 summon_player_count  / optional  / readwrite
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_has_summon_player_count", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_summon_player_count (IntPtr obj);

			public static bool has_summon_player_count (IntPtr obj)
			{
				return _has_summon_player_count(obj) == 1;
			}

			[DllImport ("libproto", EntryPoint = "Proto_CountryData_set_summon_player_count", CallingConvention = CallingConvention.Cdecl)]
			public extern static void set_summon_player_count (IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_get_summon_player_count", CallingConvention = CallingConvention.Cdecl)]
			public extern static int get_summon_player_count (IntPtr obj);

			//string notice  / optional  / readwrite
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_has_notice", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_notice (IntPtr obj);

			public static bool has_notice (IntPtr obj)
			{
				return _has_notice(obj) == 1;
			}

			/// <summary>
			/// LPWStr marshals the managed string as a null-terminated UTF-16 buffer that exists
			/// only for the duration of the call; a null string is passed as a null pointer.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_set_notice", CallingConvention = CallingConvention.Cdecl)]
			public extern static void set_notice (IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]
																			string str);
			/// <summary>
			/// Kept private because it returns a raw pointer plus a byte count written back through
			/// len, and get_notice turns that pair into a managed string.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_get_notice", CallingConvention = CallingConvention.Cdecl)]
			private extern static IntPtr _get_notice (IntPtr obj, ref int len);

			/// <summary>
			/// Reads the string field by asking the native side for a pointer and a byte length,
			/// copying exactly that many bytes into a managed array, and decoding them as UTF-8.
			/// The result is a new managed string and holds no reference to native memory.
			/// </summary>
			public static string get_notice (IntPtr obj)
			{
				// A ref argument needs a definitely assigned variable, and starting at 0 means
				// that if the native side leaves len alone, the copy has zero bytes to move.
				int len = 0;
				IntPtr p = _get_notice (obj, ref len);
				// The array size comes only from len; a negative len makes this allocation throw
				// OverflowException before any copy happens.
				byte[] a = new byte[len];
				// Copies from the native pointer into managed memory; p itself is neither kept nor
				// released here.
				Marshal.Copy (p, a, 0, len);
				// Decodes the copied bytes as UTF-8, so a stored text of five one-byte characters,
				// len 5, gives a 5-character string, while a two-byte UTF-8 sequence becomes a
				// single char. Invalid byte sequences become U+FFFD instead of throwing.
				return System.Text.Encoding.UTF8.GetString (a);
			}

			//int32 today_expense  / optional  / readwrite
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_has_today_expense", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_today_expense (IntPtr obj);

			public static bool has_today_expense (IntPtr obj)
			{
				return _has_today_expense(obj) == 1;
			}

			[DllImport ("libproto", EntryPoint = "Proto_CountryData_set_today_expense", CallingConvention = CallingConvention.Cdecl)]
			public extern static void set_today_expense (IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_get_today_expense", CallingConvention = CallingConvention.Cdecl)]
			public extern static int get_today_expense (IntPtr obj);

			//int32 today_income  / optional  / readwrite
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_has_today_income", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_today_income (IntPtr obj);

			public static bool has_today_income (IntPtr obj)
			{
				return _has_today_income(obj) == 1;
			}

			[DllImport ("libproto", EntryPoint = "Proto_CountryData_set_today_income", CallingConvention = CallingConvention.Cdecl)]
			public extern static void set_today_income (IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_get_today_income", CallingConvention = CallingConvention.Cdecl)]
			public extern static int get_today_income (IntPtr obj);

			//array king_log
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_size_king_log", CallingConvention = CallingConvention.Cdecl)]
			public static extern int king_log_size (IntPtr obj);
			/// <summary>
			/// Repeated field with the same size/add/get shape as op_list.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_add_king_log", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr add_king_log (IntPtr obj);
			/// <summary>
			/// index goes to native code unchecked; keep it below king_log_size.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_get_king_log", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_king_log (IntPtr obj, int index);

			//array money_log
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_size_money_log", CallingConvention = CallingConvention.Cdecl)]
			public static extern int money_log_size (IntPtr obj);
			/// <summary>
			/// Repeated field with the same size/add/get shape as op_list.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_add_money_log", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr add_money_log (IntPtr obj);
			/// <summary>
			/// index goes to native code unchecked; keep it below money_log_size.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_get_money_log", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_money_log (IntPtr obj, int index);

			//message PublicQuestInfo public_quest  / optional  / readonly
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_has_public_quest", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_public_quest (IntPtr obj);

			public static bool has_public_quest (IntPtr obj)
			{
				return _has_public_quest(obj) == 1;
			}

			/// <summary>
			/// The nested message has no setter; its contents are read or changed through the
			/// returned handle with the PublicQuestInfo type's accessors.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_get_public_quest", CallingConvention = CallingConvention.Cdecl)]
			public extern static IntPtr get_public_quest (IntPtr obj);

			//bool apply_war  / optional  / readwrite
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_has_apply_war", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_apply_war (IntPtr obj);

			public static bool has_apply_war (IntPtr obj)
			{
				return _has_apply_war(obj) == 1;
			}

			/// <summary>
			/// The raw setter and getter take and return int and are private, so callers can only
			/// go through the bool wrappers below.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_set_apply_war", CallingConvention = CallingConvention.Cdecl)]
			private extern static void _set_apply_war (IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_get_apply_war", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _get_apply_war (IntPtr obj);


			/// <summary>
			/// Maps true to 1 and false to 0, so only these two values are ever sent to the native
			/// setter.
			/// </summary>
			public static void set_apply_war (IntPtr obj, bool val)
			{
				_set_apply_war(obj, val ? 1 : 0);
			}


			/// <summary>
			/// Only a native 1 reads as true; any other value, 2 included, reads as false, the same
			/// rule the has_ wrappers use.
			/// </summary>
			public static bool get_apply_war (IntPtr obj)
			{
				return _get_apply_war(obj) == 1;
			}


			//int32 win_count  / optional  / readwrite
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_has_win_count", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_win_count (IntPtr obj);

			/// <summary>
			/// Same strict ==1 presence test as the other has_ wrappers.
			/// </summary>
			public static bool has_win_count (IntPtr obj)
			{
				return _has_win_count(obj) == 1;
			}

			[DllImport ("libproto", EntryPoint = "Proto_CountryData_set_win_count", CallingConvention = CallingConvention.Cdecl)]
			public extern static void set_win_count (IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_get_win_count", CallingConvention = CallingConvention.Cdecl)]
			public extern static int get_win_count (IntPtr obj);

			//int32 fail_count  / optional  / readwrite
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_has_fail_count", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_fail_count (IntPtr obj);

			/// <summary>
			/// Same strict ==1 presence test as the other has_ wrappers.
			/// </summary>
			public static bool has_fail_count (IntPtr obj)
			{
				return _has_fail_count(obj) == 1;
			}

			[DllImport ("libproto", EntryPoint = "Proto_CountryData_set_fail_count", CallingConvention = CallingConvention.Cdecl)]
			public extern static void set_fail_count (IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_CountryData_get_fail_count", CallingConvention = CallingConvention.Cdecl)]
			public extern static int get_fail_count (IntPtr obj);



	}

	/// <summary>
	/// Static binding for the CountryInfo message: one scalar field plus three nested message
	/// fields. The nested fields are read-only here and are reached by handle.
	/// </summary>
	public class CountryInfo {
	[DllImport ("libproto", EntryPoint = "create_Proto_CountryInfo", CallingConvention = CallingConvention.Cdecl)]
		public extern static IntPtr Create();
	[DllImport ("libproto", EntryPoint = "free_Proto_CountryInfo", CallingConvention = CallingConvention.Cdecl)]
		public extern static void Free(IntPtr obj);
	[DllImport ("libproto", EntryPoint = "clear_Proto_CountryInfo", CallingConvention = CallingConvention.Cdecl)]
		public extern static void Clear(IntPtr obj);
	[DllImport ("libproto", EntryPoint = "copyfrom_Proto_CountryInfo", CallingConvention = CallingConvention.Cdecl)]
		public extern static void CopyFrom(IntPtr obj, IntPtr from);
	[DllImport ("libproto", EntryPoint = "Proto_CountryInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public extern static int Parse(IntPtr obj, IntPtr buf, int size);
	[DllImport ("libproto", EntryPoint = "Proto_CountryInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public extern static int Serialize(IntPtr obj, IntPtr buf, int size);

			//int32 country_id  / optional  / readwrite
			[DllImport ("libproto", EntryPoint = "Proto_CountryInfo_has_country_id", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_country_id (IntPtr obj);

			/// <summary>
			/// Presence check specific to CountryInfo; CountryInfoBase has its own separate
			/// country_id entry points.
			/// </summary>
			public static bool has_country_id (IntPtr obj)
			{
				return _has_country_id(obj) == 1;
			}

			[DllImport ("libproto", EntryPoint = "Proto_CountryInfo_set_country_id", CallingConvention = CallingConvention.Cdecl)]
			public extern static void set_country_id (IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_CountryInfo_get_country_id", CallingConvention = CallingConvention.Cdecl)]
			public extern static int get_country_id (IntPtr obj);

			//message CountryInfoBase baseinfo  / optional  / readonly
			[DllImport ("libproto", EntryPoint = "Proto_CountryInfo_has_baseinfo", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_baseinfo (IntPtr obj);

			public static bool has_baseinfo (IntPtr obj)
			{
				return _has_baseinfo(obj) == 1;
			}

			/// <summary>
			/// Per the field type noted above, the returned pointer is a CountryInfoBase handle, so
			/// it is used with that class's accessors such as get_vote_active.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_CountryInfo_get_baseinfo", CallingConvention = CallingConvention.Cdecl)]
			public extern static IntPtr get_baseinfo (IntPtr obj);

			//message CountryOfficerInfo officers  / optional  / readonly
			[DllImport ("libproto", EntryPoint = "Proto_CountryInfo_has_officers", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_officers (IntPtr obj);

			public static bool has_officers (IntPtr obj)
			{
				return _has_officers(obj) == 1;
			}

			/// <summary>
			/// Returns a handle to the nested officers message; with no setter, changes go through
			/// that handle.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_CountryInfo_get_officers", CallingConvention = CallingConvention.Cdecl)]
			public extern static IntPtr get_officers (IntPtr obj);

			//message CountryCandidateInfo candidates  / optional  / readonly
			[DllImport ("libproto", EntryPoint = "Proto_CountryInfo_has_candidates", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_candidates (IntPtr obj);

			public static bool has_candidates (IntPtr obj)
			{
				return _has_candidates(obj) == 1;
			}

			/// <summary>
			/// Returns a handle to the nested candidates message; with no setter, changes go
			/// through that handle.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_CountryInfo_get_candidates", CallingConvention = CallingConvention.Cdecl)]
			public extern static IntPtr get_candidates (IntPtr obj);



	}

	/// <summary>
	/// Static binding for the CountryInfoBase message: an int32 field and a bool field, with the
	/// bool handled through private int entry points.
	/// </summary>
	public class CountryInfoBase {
	[DllImport ("libproto", EntryPoint = "create_Proto_CountryInfoBase", CallingConvention = CallingConvention.Cdecl)]
		public extern static IntPtr Create();
	[DllImport ("libproto", EntryPoint = "free_Proto_CountryInfoBase", CallingConvention = CallingConvention.Cdecl)]
		public extern static void Free(IntPtr obj);
	[DllImport ("libproto", EntryPoint = "clear_Proto_CountryInfoBase", CallingConvention = CallingConvention.Cdecl)]
		public extern static void Clear(IntPtr obj);
	[DllImport ("libproto", EntryPoint = "copyfrom_Proto_CountryInfoBase", CallingConvention = CallingConvention.Cdecl)]
		public extern static void CopyFrom(IntPtr obj, IntPtr from);
	[DllImport ("libproto", EntryPoint = "Proto_CountryInfoBase_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public extern static int Parse(IntPtr obj, IntPtr buf, int size);
	[DllImport ("libproto", EntryPoint = "Proto_CountryInfoBase_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public extern static int Serialize(IntPtr obj, IntPtr buf, int size);

			//int32 country_id  / optional  / readwrite
			[DllImport ("libproto", EntryPoint = "Proto_CountryInfoBase_has_country_id", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_country_id (IntPtr obj);

			public static bool has_country_id (IntPtr obj)
			{
				return _has_country_id(obj) == 1;
			}

			[DllImport ("libproto", EntryPoint = "Proto_CountryInfoBase_set_country_id", CallingConvention = CallingConvention.Cdecl)]
			public extern static void set_country_id (IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_CountryInfoBase_get_country_id", CallingConvention = CallingConvention.Cdecl)]
			public extern static int get_country_id (IntPtr obj);

			//bool vote_active  / optional  / readwrite
			[DllImport ("libproto", EntryPoint = "Proto_CountryInfoBase_has_vote_active", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_vote_active (IntPtr obj);

			public static bool has_vote_active (IntPtr obj)
			{
				return _has_vote_active(obj) == 1;
			}

			[DllImport ("libproto", EntryPoint = "Proto_CountryInfoBase_set_vote_active", CallingConvention = CallingConvention.Cdecl)]
			private extern static void _set_vote_active (IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_CountryInfoBase_get_vote_active", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _get_vote_active (IntPtr obj);


			/// <summary>
			/// Converts the bool to 1 or 0 before the native call, mirroring set_apply_war in
			/// CountryData.
			/// </summary>
			public static void set_vote_active (IntPtr obj, bool val)
			{
				_set_vote_active(obj, val ? 1 : 0);
			}


			/// <summary>
			/// Only a native 1 becomes true; any other value reads as false.
			/// </summary>
			public static bool get_vote_active (IntPtr obj)
			{
				return _get_vote_active(obj) == 1;
			}



	}

	/// <summary>
	/// Static binding for the DBCreatePlayer message: an int32 field, two string fields and two
	/// nested message fields reached by handle.
	/// </summary>
	public class DBCreatePlayer {
	[DllImport ("libproto", EntryPoint = "create_Proto_DBCreatePlayer", CallingConvention = CallingConvention.Cdecl)]
		public extern static IntPtr Create();
	[DllImport ("libproto", EntryPoint = "free_Proto_DBCreatePlayer", CallingConvention = CallingConvention.Cdecl)]
		public extern static void Free(IntPtr obj);
	[DllImport ("libproto", EntryPoint = "clear_Proto_DBCreatePlayer", CallingConvention = CallingConvention.Cdecl)]
		public extern static void Clear(IntPtr obj);
	[DllImport ("libproto", EntryPoint = "copyfrom_Proto_DBCreatePlayer", CallingConvention = CallingConvention.Cdecl)]
		public extern static void CopyFrom(IntPtr obj, IntPtr from);
	[DllImport ("libproto", EntryPoint = "Proto_DBCreatePlayer_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public extern static int Parse(IntPtr obj, IntPtr buf, int size);
	[DllImport ("libproto", EntryPoint = "Proto_DBCreatePlayer_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public extern static int Serialize(IntPtr obj, IntPtr buf, int size);

			//int32 netid  / optional  / readwrite
			[DllImport ("libproto", EntryPoint = "Proto_DBCreatePlayer_has_netid", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_netid (IntPtr obj);

			/// <summary>
			/// Strict ==1 test, like every has_ wrapper in this file.
			/// </summary>
			public static bool has_netid (IntPtr obj)
			{
				return _has_netid(obj) == 1;
			}

			[DllImport ("libproto", EntryPoint = "Proto_DBCreatePlayer_set_netid", CallingConvention = CallingConvention.Cdecl)]
			public extern static void set_netid (IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_DBCreatePlayer_get_netid", CallingConvention = CallingConvention.Cdecl)]
			public extern static int get_netid (IntPtr obj);

			//string name  / optional  / readwrite
			[DllImport ("libproto", EntryPoint = "Proto_DBCreatePlayer_has_name", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_name (IntPtr obj);

			public static bool has_name (IntPtr obj)
			{
				return _has_name(obj) == 1;
			}

			/// <summary>
			/// The string is marshalled as null-terminated UTF-16 only for this call; null becomes
			/// a null pointer.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_DBCreatePlayer_set_name", CallingConvention = CallingConvention.Cdecl)]
			public extern static void set_name (IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]
																			string str);
			[DllImport ("libproto", EntryPoint = "Proto_DBCreatePlayer_get_name", CallingConvention = CallingConvention.Cdecl)]
			private extern static IntPtr _get_name (IntPtr obj, ref int len);

			/// <summary>
			/// Same pointer-plus-length read as get_notice: it copies len bytes and decodes them as
			/// UTF-8, and a negative len throws at the array allocation.
			/// </summary>
			public static string get_name (IntPtr obj)
			{
				int len = 0;
				IntPtr p = _get_name (obj, ref len);
				byte[] a = new byte[len];
				Marshal.Copy (p, a, 0, len);
				return System.Text.Encoding.UTF8.GetString (a);
			}

			//string account  / optional  / readwrite
			[DllImport ("libproto", EntryPoint = "Proto_DBCreatePlayer_has_account", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_account (IntPtr obj);

			public static bool has_account (IntPtr obj)
			{
				return _has_account(obj) == 1;
			}

			/// <summary>
			/// Same UTF-16 call-time marshalling as set_name.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_DBCreatePlayer_set_account", CallingConvention = CallingConvention.Cdecl)]
			public extern static void set_account (IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]
																			string str);
			[DllImport ("libproto", EntryPoint = "Proto_DBCreatePlayer_get_account", CallingConvention = CallingConvention.Cdecl)]
			private extern static IntPtr _get_account (IntPtr obj, ref int len);

			/// <summary>
			/// Same pointer-plus-length read as get_name, using the account entry point.
			/// </summary>
			public static string get_account (IntPtr obj)
			{
				int len = 0;
				IntPtr p = _get_account (obj, ref len);
				byte[] a = new byte[len];
				Marshal.Copy (p, a, 0, len);
				return System.Text.Encoding.UTF8.GetString (a);
			}

			//message DBPlayerBase base_data  / optional  / readonly
			[DllImport ("libproto", EntryPoint = "Proto_DBCreatePlayer_has_base_data", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_base_data (IntPtr obj);

			public static bool has_base_data (IntPtr obj)
			{
				return _has_base_data(obj) == 1;
			}

			/// <summary>
			/// Per the field type noted above, the handle refers to a DBPlayerBase message, which
			/// has no setter here and is changed through the returned pointer.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_DBCreatePlayer_get_base_data", CallingConvention = CallingConvention.Cdecl)]
			public extern static IntPtr get_base_data (IntPtr obj);

			//message EquipBinary equip  / optional  / readonly
			[DllImport ("libproto", EntryPoint = "Proto_DBCreatePlayer_has_equip", CallingConvention = CallingConvention.Cdecl)]
			private extern static int _has_equip (IntPtr obj);

			public static bool has_equip (IntPtr obj)
			{
				return _has_equip(obj) == 1;
			}

			/// <summary>
			/// Returns a handle to the nested EquipBinary message; as a read-only field it has no
			/// setter.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_DBCreatePlayer_get_equip", CallingConvention = CallingConvention.Cdecl)]
			public extern static IntPtr get_equip (IntPtr obj);



	}

}
