/*
 * Exposes native message objects from the "libproto" library to C# through static P/Invoke
 * bindings, all using the Cdecl calling convention. The classes hold no state: apart from Create,
 * every member takes a raw IntPtr handle, and all data stays on the native side. A handle comes
 * from Create, is filled through set/add calls or Parse, is read through get calls or Serialize,
 * and is handed back to Free. Single fields follow a has_/set_/get_ pattern, and repeated fields
 * follow a _size/add_/get_-by-index pattern. Nested message fields return further IntPtr handles,
 * and string getters copy native bytes into a managed array before decoding them as UTF-8.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using System.Text;

public partial class Proto
{
	/// <summary>
	/// Static bindings for the native DBPlayerList message. Every call after Create is given the
	/// handle that Create returned.
	/// </summary>
	public class DBPlayerList
	{
		/// <summary>
		/// Allocates a native DBPlayerList and returns its handle. The garbage collector does not
		/// track this pointer, so the handle is only released when it is passed to Free.
		/// </summary>
		[DllImport("libproto", EntryPoint="create_Proto_DBPlayerList", CallingConvention=CallingConvention.Cdecl)]
		public static extern System.IntPtr Create();

		/// <summary>
		/// Releases the handle from Create. The same IntPtr must not be passed to any other member
		/// of this class afterwards.
		/// </summary>
		[DllImport("libproto", EntryPoint="free_Proto_DBPlayerList", CallingConvention=CallingConvention.Cdecl)]
		public static extern void Free(System.IntPtr obj);

		/// <summary>
		/// Works in place on an existing handle, so a caller can reuse one object without another
		/// Create and Free pair.
		/// </summary>
		[DllImport("libproto", EntryPoint="clear_Proto_DBPlayerList", CallingConvention=CallingConvention.Cdecl)]
		public static extern void Clear(System.IntPtr obj);

		/// <summary>
		/// The target comes first and the source second, which is the reverse of the usual (source,
		/// destination) order in copy APIs.
		/// </summary>
		[DllImport("libproto", EntryPoint="copyfrom_Proto_DBPlayerList", CallingConvention=CallingConvention.Cdecl)]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

		/// <summary>
		/// Reads size bytes starting at buf into obj. The native int result is returned unchanged,
		/// and nothing here checks it.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

		/// <summary>
		/// Writes obj into a caller-supplied buffer of size bytes and returns the native int result
		/// unchanged. Buffer allocation and pinning are left to the caller.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

		/// <summary>
		/// Returns an int rather than a bool, and the public has_netid wrapper below converts it.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_has_netid", CallingConvention=CallingConvention.Cdecl)]
		static extern int _has_netid(System.IntPtr obj);
		/// <summary>
		/// Only an exact 1 counts as set. For example, 1 gives true, 0 gives false, and any other
		/// value such as 2 or -1 also gives false.
		/// </summary>
		public static bool has_netid(System.IntPtr obj){
			return _has_netid(obj) == 1;
		}

		/// <summary>
		/// Passes a 32-bit int by value, matching get_netid.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_set_netid", CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_netid(System.IntPtr obj, int val);

		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_get_netid", CallingConvention=CallingConvention.Cdecl)]
		public static extern int get_netid(System.IntPtr obj);

		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_has_account", CallingConvention=CallingConvention.Cdecl)]
		static extern int _has_account(System.IntPtr obj);
		public static bool has_account(System.IntPtr obj){
			return _has_account(obj) == 1;
		}

		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_set_account", CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_account(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);

		/// <summary>
		/// Returns a pointer to the string bytes and reports their count through len.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_get_account", CallingConvention=CallingConvention.Cdecl)]
		static extern System.IntPtr _get_account(System.IntPtr obj, ref int len);
		/// <summary>
		/// Copies the native bytes out before decoding them, so the returned string is a separate
		/// managed copy.
		/// </summary>
		public static string get_account(System.IntPtr obj)
		{
			// Zero is only a starting value; the native call overwrites it with the byte count.
			int len = 0;
			// The length is passed by ref so the native side can return both the pointer and the
			// byte count in one call.
			System.IntPtr toget = _get_account(obj, ref len);
			// The array is sized exactly to the reported length; no extra slot is kept for a
			// terminator.
			byte[] byteArray = new byte[len];
			// Exactly len bytes are read from the native pointer. For example, if len is 3 and the
			// bytes are 0x61 0x62 0x63, those three bytes fill byteArray.
			Marshal.Copy(toget, byteArray, 0, len);
			// Continuing the example, the three bytes decode to "abc". When len is 0 the array is
			// empty and the result is an empty string.
			return UTF8Encoding.UTF8.GetString(byteArray);
	   }

		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_has_time", CallingConvention=CallingConvention.Cdecl)]
		static extern int _has_time(System.IntPtr obj);
		public static bool has_time(System.IntPtr obj){
			return _has_time(obj) == 1;
		}

		/// <summary>
		/// The time field is an unsigned 32-bit value on both set and get, unlike netid, which is
		/// signed.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_set_time", CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_time(System.IntPtr obj, uint val);

		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_get_time", CallingConvention=CallingConvention.Cdecl)]
		public static extern uint get_time(System.IntPtr obj);

		/// <summary>
		/// The export name is Proto_DBPlayerList_size_sn, but the C# name puts size last. The same
		/// renaming is used for every repeated field in this document.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_size_sn", CallingConvention=CallingConvention.Cdecl)]
		public static extern int sn_size(System.IntPtr obj);

		/// <summary>
		/// Each call appends one int, so calling it twice with 7 makes sn_size grow by two.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_add_sn", CallingConvention=CallingConvention.Cdecl)]
		public static extern void add_sn(System.IntPtr obj, int val);

		/// <summary>
		/// Reads one element by position. The index is passed straight to the native side without a
		/// bounds check here.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_get_sn", CallingConvention=CallingConvention.Cdecl)]
		public static extern int get_sn(System.IntPtr obj, int index);

		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_size_name", CallingConvention=CallingConvention.Cdecl)]
		public static extern int name_size(System.IntPtr obj);

		/// <summary>
		/// Appends one string to the repeated name field, marshaled as UTF-16 in the same way as
		/// set_account.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_add_name", CallingConvention=CallingConvention.Cdecl)]
		public static extern void add_name(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_get_name", CallingConvention=CallingConvention.Cdecl)]
		static extern System.IntPtr _get_name(System.IntPtr obj, ref int len, int index);
		/// <summary>
		/// Works like get_account, with the element position passed as an extra argument after the
		/// length reference.
		/// </summary>
		public static string get_name(System.IntPtr obj, int index)
		{
			int len = 0;
			System.IntPtr toget = _get_name(obj, ref len, index);
			byte[] byteArray = new byte[len];
			Marshal.Copy(toget, byteArray, 0, len);
			return UTF8Encoding.UTF8.GetString(byteArray);
	   }

		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_size_base_data", CallingConvention=CallingConvention.Cdecl)]
		public static extern int base_data_size(System.IntPtr obj);

		/// <summary>
		/// Repeated message field: the call takes no value and returns a handle to the newly added
		/// element, which the caller then fills in.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_add_base_data", CallingConvention=CallingConvention.Cdecl)]
		public static extern System.IntPtr add_base_data(System.IntPtr obj);

		/// <summary>
		/// Returns a handle to an element of the list rather than a copied value.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_get_base_data", CallingConvention=CallingConvention.Cdecl)]
		public static extern System.IntPtr get_base_data(System.IntPtr obj, int index);

		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_size_equip", CallingConvention=CallingConvention.Cdecl)]
		public static extern int equip_size(System.IntPtr obj);

		/// <summary>
		/// Same add-returns-handle pattern as base_data, for the repeated equip field.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_add_equip", CallingConvention=CallingConvention.Cdecl)]
		public static extern System.IntPtr add_equip(System.IntPtr obj);

		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_get_equip", CallingConvention=CallingConvention.Cdecl)]
		public static extern System.IntPtr get_equip(System.IntPtr obj, int index);

		/// <summary>
		/// Repeated plain int field. Values are passed in and out directly, not through handles.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_size_active", CallingConvention=CallingConvention.Cdecl)]
		public static extern int active_size(System.IntPtr obj);

		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_add_active", CallingConvention=CallingConvention.Cdecl)]
		public static extern void add_active(System.IntPtr obj, int val);

		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_get_active", CallingConvention=CallingConvention.Cdecl)]
		public static extern int get_active(System.IntPtr obj, int index);

		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_size_savetime", CallingConvention=CallingConvention.Cdecl)]
		public static extern int savetime_size(System.IntPtr obj);

		/// <summary>
		/// savetime holds unsigned 32-bit values, matching the type of the single time field.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_add_savetime", CallingConvention=CallingConvention.Cdecl)]
		public static extern void add_savetime(System.IntPtr obj, uint val);

		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_get_savetime", CallingConvention=CallingConvention.Cdecl)]
		public static extern uint get_savetime(System.IntPtr obj, int index);

		/// <summary>
		/// Presence check for server_id; it is converted to bool with the same exact-1 rule as
		/// has_netid.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_has_server_id", CallingConvention=CallingConvention.Cdecl)]
		static extern int _has_server_id(System.IntPtr obj);
		public static bool has_server_id(System.IntPtr obj){
			return _has_server_id(obj) == 1;
		}

		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_set_server_id", CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_server_id(System.IntPtr obj, int val);

		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_get_server_id", CallingConvention=CallingConvention.Cdecl)]
		public static extern int get_server_id(System.IntPtr obj);

		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_size_tokens", CallingConvention=CallingConvention.Cdecl)]
		public static extern int tokens_size(System.IntPtr obj);

		/// <summary>
		/// Appends one token string, marshaled as UTF-16 in the same way as add_name.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_add_tokens", CallingConvention=CallingConvention.Cdecl)]
		public static extern void add_tokens(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport("libproto", EntryPoint="Proto_DBPlayerList_get_tokens", CallingConvention=CallingConvention.Cdecl)]
		static extern System.IntPtr _get_tokens(System.IntPtr obj, ref int len, int index);
		/// <summary>
		/// Reads one token by index, using the same length-then-copy-then-UTF-8 sequence as
		/// get_name.
		/// </summary>
		public static string get_tokens(System.IntPtr obj, int index)
		{
			int len = 0;
			System.IntPtr toget = _get_tokens(obj, ref len, index);
			byte[] byteArray = new byte[len];
			Marshal.Copy(toget, byteArray, 0, len);
			return UTF8Encoding.UTF8.GetString(byteArray);
	   }

	}

	/// <summary>
	/// Static bindings for the native DBPublicQuest message. It has one single int field and one
	/// repeated message field.
	/// </summary>
	public class DBPublicQuest
	{
		/// <summary>
		/// Same Create/Free lifecycle as DBPlayerList, but this handle is only valid with
		/// DBPublicQuest members.
		/// </summary>
		[DllImport("libproto", EntryPoint="create_Proto_DBPublicQuest", CallingConvention=CallingConvention.Cdecl)]
		public static extern System.IntPtr Create();

		[DllImport("libproto", EntryPoint="free_Proto_DBPublicQuest", CallingConvention=CallingConvention.Cdecl)]
		public static extern void Free(System.IntPtr obj);

		[DllImport("libproto", EntryPoint="clear_Proto_DBPublicQuest", CallingConvention=CallingConvention.Cdecl)]
		public static extern void Clear(System.IntPtr obj);

		[DllImport("libproto", EntryPoint="copyfrom_Proto_DBPublicQuest", CallingConvention=CallingConvention.Cdecl)]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

		[DllImport("libproto", EntryPoint="Proto_DBPublicQuest_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

		[DllImport("libproto", EntryPoint="Proto_DBPublicQuest_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

		/// <summary>
		/// quest_time is a signed int, and its presence follows the exact-1 rule.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DBPublicQuest_has_quest_time", CallingConvention=CallingConvention.Cdecl)]
		static extern int _has_quest_time(System.IntPtr obj);
		public static bool has_quest_time(System.IntPtr obj){
			return _has_quest_time(obj) == 1;
		}

		[DllImport("libproto", EntryPoint="Proto_DBPublicQuest_set_quest_time", CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_quest_time(System.IntPtr obj, int val);

		[DllImport("libproto", EntryPoint="Proto_DBPublicQuest_get_quest_time", CallingConvention=CallingConvention.Cdecl)]
		public static extern int get_quest_time(System.IntPtr obj);

		/// <summary>
		/// Count of quest elements, used together with get_quest.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DBPublicQuest_size_quest", CallingConvention=CallingConvention.Cdecl)]
		public static extern int quest_size(System.IntPtr obj);

		/// <summary>
		/// Adds a quest element and returns its handle so the caller can fill it in.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DBPublicQuest_add_quest", CallingConvention=CallingConvention.Cdecl)]
		public static extern System.IntPtr add_quest(System.IntPtr obj);

		[DllImport("libproto", EntryPoint="Proto_DBPublicQuest_get_quest", CallingConvention=CallingConvention.Cdecl)]
		public static extern System.IntPtr get_quest(System.IntPtr obj, int index);

	}

	public partial class DataAnalyze
	{
		/// <summary>
		/// Bindings for the native DataAnalyze message. This class mixes repeated fields, single
		/// message fields and a 64-bit integer.
		/// </summary>
		[DllImport("libproto", EntryPoint="create_Proto_DataAnalyze", CallingConvention=CallingConvention.Cdecl)]
		public static extern System.IntPtr Create();

		[DllImport("libproto", EntryPoint="free_Proto_DataAnalyze", CallingConvention=CallingConvention.Cdecl)]
		public static extern void Free(System.IntPtr obj);

		[DllImport("libproto", EntryPoint="clear_Proto_DataAnalyze", CallingConvention=CallingConvention.Cdecl)]
		public static extern void Clear(System.IntPtr obj);

		[DllImport("libproto", EntryPoint="copyfrom_Proto_DataAnalyze", CallingConvention=CallingConvention.Cdecl)]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

		/// <summary>
		/// money_analyze is a repeated message field, so its elements are reached through handles
		/// from add_money_analyze and get_money_analyze.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_size_money_analyze", CallingConvention=CallingConvention.Cdecl)]
		public static extern int money_analyze_size(System.IntPtr obj);

		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_add_money_analyze", CallingConvention=CallingConvention.Cdecl)]
		public static extern System.IntPtr add_money_analyze(System.IntPtr obj);

		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_get_money_analyze", CallingConvention=CallingConvention.Cdecl)]
		public static extern System.IntPtr get_money_analyze(System.IntPtr obj, int index);

		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_size_level_analyze", CallingConvention=CallingConvention.Cdecl)]
		public static extern int level_analyze_size(System.IntPtr obj);

		/// <summary>
		/// level_analyze is a repeated plain int field, so values go in and out directly, unlike
		/// the handle-based money_analyze.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_add_level_analyze", CallingConvention=CallingConvention.Cdecl)]
		public static extern void add_level_analyze(System.IntPtr obj, int val);

		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_get_level_analyze", CallingConvention=CallingConvention.Cdecl)]
		public static extern int get_level_analyze(System.IntPtr obj, int index);

		/// <summary>
		/// Presence check for a single message field. It uses the same exact-1 rule as the scalar
		/// has_ wrappers.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_has_occupation_analyze", CallingConvention=CallingConvention.Cdecl)]
		static extern int _has_occupation_analyze(System.IntPtr obj);
		public static bool has_occupation_analyze(System.IntPtr obj){
			return _has_occupation_analyze(obj) == 1;
		}

		/// <summary>
		/// A single message field has no setter here; the caller reads or fills it through the
		/// handle that this getter returns.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_get_occupation_analyze", CallingConvention=CallingConvention.Cdecl)]
		public static extern System.IntPtr get_occupation_analyze(System.IntPtr obj);

		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_has_equip_analyze", CallingConvention=CallingConvention.Cdecl)]
		static extern int _has_equip_analyze(System.IntPtr obj);
		public static bool has_equip_analyze(System.IntPtr obj){
			return _has_equip_analyze(obj) == 1;
		}

		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_get_equip_analyze", CallingConvention=CallingConvention.Cdecl)]
		public static extern System.IntPtr get_equip_analyze(System.IntPtr obj);

		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_has_total_money", CallingConvention=CallingConvention.Cdecl)]
		static extern int _has_total_money(System.IntPtr obj);
		public static bool has_total_money(System.IntPtr obj){
			return _has_total_money(obj) == 1;
		}

		/// <summary>
		/// total_money is passed as long, a 64-bit value, so it is the widest number in this
		/// document.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_set_total_money", CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_total_money(System.IntPtr obj, long val);

		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_get_total_money", CallingConvention=CallingConvention.Cdecl)]
		public static extern long get_total_money(System.IntPtr obj);

		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_has_camp_analyze", CallingConvention=CallingConvention.Cdecl)]
		static extern int _has_camp_analyze(System.IntPtr obj);
		public static bool has_camp_analyze(System.IntPtr obj){
			return _has_camp_analyze(obj) == 1;
		}

		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_get_camp_analyze", CallingConvention=CallingConvention.Cdecl)]
		public static extern System.IntPtr get_camp_analyze(System.IntPtr obj);

		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_has_rank_info", CallingConvention=CallingConvention.Cdecl)]
		static extern int _has_rank_info(System.IntPtr obj);
		public static bool has_rank_info(System.IntPtr obj){
			return _has_rank_info(obj) == 1;
		}

		/// <summary>
		/// Returns a handle to the nested rank_info message. has_rank_info reports whether that
		/// message is present.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_get_rank_info", CallingConvention=CallingConvention.Cdecl)]
		public static extern System.IntPtr get_rank_info(System.IntPtr obj);

		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_size_vip_analyze", CallingConvention=CallingConvention.Cdecl)]
		public static extern int vip_analyze_size(System.IntPtr obj);

		/// <summary>
		/// Appends a vip_analyze element and returns its handle, like add_money_analyze.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_add_vip_analyze", CallingConvention=CallingConvention.Cdecl)]
		public static extern System.IntPtr add_vip_analyze(System.IntPtr obj);

		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_get_vip_analyze", CallingConvention=CallingConvention.Cdecl)]
		public static extern System.IntPtr get_vip_analyze(System.IntPtr obj, int index);

		/// <summary>
		/// money_total is a message field reached through a handle, unlike total_money above, which
		/// is a plain long.
		/// </summary>
		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_has_money_total", CallingConvention=CallingConvention.Cdecl)]
		static extern int _has_money_total(System.IntPtr obj);
		public static bool has_money_total(System.IntPtr obj){
			return _has_money_total(obj) == 1;
		}

		[DllImport("libproto", EntryPoint="Proto_DataAnalyze_get_money_total", CallingConvention=CallingConvention.Cdecl)]
		public static extern System.IntPtr get_money_total(System.IntPtr obj);

		/// <summary>
		/// Nested bindings whose export names all carry the Proto_DataAnalyze_Camp prefix. A Camp
		/// handle comes from its own Create, separate from the outer DataAnalyze handle.
		/// </summary>
		public class Camp
		{
			/// <summary>
			/// Allocates a standalone Camp object, which is released through Camp.Free rather than
			/// DataAnalyze.Free.
			/// </summary>
			[DllImport("libproto", EntryPoint="create_Proto_DataAnalyze_Camp", CallingConvention=CallingConvention.Cdecl)]
			public static extern System.IntPtr Create();

			[DllImport("libproto", EntryPoint="free_Proto_DataAnalyze_Camp", CallingConvention=CallingConvention.Cdecl)]
			public static extern void Free(System.IntPtr obj);

			[DllImport("libproto", EntryPoint="clear_Proto_DataAnalyze_Camp", CallingConvention=CallingConvention.Cdecl)]
			public static extern void Clear(System.IntPtr obj);

			[DllImport("libproto", EntryPoint="copyfrom_Proto_DataAnalyze_Camp", CallingConvention=CallingConvention.Cdecl)]
			public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

			[DllImport("libproto", EntryPoint="Proto_DataAnalyze_Camp_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
			public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

			[DllImport("libproto", EntryPoint="Proto_DataAnalyze_Camp_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
			public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

			/// <summary>
			/// Each of the three int fields in Camp has its own has_/set_/get_ trio with the
			/// exact-1 presence rule.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_DataAnalyze_Camp_has_xinghan", CallingConvention=CallingConvention.Cdecl)]
			static extern int _has_xinghan(System.IntPtr obj);
			public static bool has_xinghan(System.IntPtr obj){
				return _has_xinghan(obj) == 1;
			}

			/// <summary>
			/// Passes a signed 32-bit int by value. The same applies to the other two Camp setters.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_DataAnalyze_Camp_set_xinghan", CallingConvention=CallingConvention.Cdecl)]
			public static extern void set_xinghan(System.IntPtr obj, int val);

			[DllImport("libproto", EntryPoint="Proto_DataAnalyze_Camp_get_xinghan", CallingConvention=CallingConvention.Cdecl)]
			public static extern int get_xinghan(System.IntPtr obj);

			[DllImport("libproto", EntryPoint="Proto_DataAnalyze_Camp_has_xiaoxiong", CallingConvention=CallingConvention.Cdecl)]
			static extern int _has_xiaoxiong(System.IntPtr obj);
			public static bool has_xiaoxiong(System.IntPtr obj){
				return _has_xiaoxiong(obj) == 1;
			}

			[DllImport("libproto", EntryPoint="Proto_DataAnalyze_Camp_set_xiaoxiong", CallingConvention=CallingConvention.Cdecl)]
			public static extern void set_xiaoxiong(System.IntPtr obj, int val);

			[DllImport("libproto", EntryPoint="Proto_DataAnalyze_Camp_get_xiaoxiong", CallingConvention=CallingConvention.Cdecl)]
			public static extern int get_xiaoxiong(System.IntPtr obj);

			[DllImport("libproto", EntryPoint="Proto_DataAnalyze_Camp_has_zhulu", CallingConvention=CallingConvention.Cdecl)]
			static extern int _has_zhulu(System.IntPtr obj);
			public static bool has_zhulu(System.IntPtr obj){
				return _has_zhulu(obj) == 1;
			}

			[DllImport("libproto", EntryPoint="Proto_DataAnalyze_Camp_set_zhulu", CallingConvention=CallingConvention.Cdecl)]
			public static extern void set_zhulu(System.IntPtr obj, int val);

			/// <summary>
			/// This is the last getter in Camp. Like the others, it takes only the Camp handle and
			/// returns a plain int.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_DataAnalyze_Camp_get_zhulu", CallingConvention=CallingConvention.Cdecl)]
			public static extern int get_zhulu(System.IntPtr obj);

		}
	}
}
