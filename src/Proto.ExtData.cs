/*
 * Declares the managed side of a native message object that lives in libproto. Every member is a
 * static extern P/Invoke stub, and the object is reached only through the IntPtr handle passed as
 * the first argument. A handle comes from Create, can be reset with Clear, overwritten from
 * another handle with CopyFrom, filled from bytes with Parse or written to bytes with Serialize,
 * and is released with Free. Fields come in three shapes: scalar has/set/get triples, repeated
 * size/add/get-by-index triples, and nested objects read as further IntPtr handles. The has_
 * probes and a few set/get pairs have no public modifier, so only code inside Proto.ExtData can
 * call them.
 */
using System.Runtime.InteropServices;
using System;

public partial class Proto
{
	public partial class ExtData
	{
		/// <summary>
		/// Returns the handle that every other member here takes as obj. The runtime resolves the
		/// bare name libproto to the platform's library file. Cdecl must match how the native
		/// symbol was exported, or the stack is left unbalanced on 32-bit x86.
		/// </summary>
		[DllImport("libproto", EntryPoint = "create_Proto_ExtData", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();

		/// <summary>
		/// Counterpart of Create. After this call the IntPtr dangles: any further use of it,
		/// including a second Free, hands freed memory to native code, and nothing on this side
		/// nulls or tracks the handle.
		/// </summary>
		[DllImport("libproto", EntryPoint = "free_Proto_ExtData", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);

		/// <summary>
		/// Takes an existing handle and returns void, so no status from the native call reaches
		/// managed code.
		/// </summary>
		[DllImport("libproto", EntryPoint = "clear_Proto_ExtData", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);

		/// <summary>
		/// The destination comes first and the source second: CopyFrom(a, b) writes into a from b.
		/// Swapping the arguments overwrites the object meant as the source, and both handles must
		/// be live for the call.
		/// </summary>
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_ExtData", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);

		/// <summary>
		/// Reads size bytes starting at buf into obj and returns the native int result unchanged.
		/// Because buf is a raw pointer, a managed byte[] must stay pinned (fixed or GCHandle) or
		/// be copied to unmanaged memory for the whole call, or the GC may move it mid-read.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);

		/// <summary>
		/// Writes obj into a buffer the caller allocates and owns, with capacity size, and returns
		/// the native int result. The buffer must stay pinned or unmanaged while native code
		/// writes. Because size is an int, this path cannot describe a buffer larger than
		/// int.MaxValue bytes.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

		/// <summary>
		/// Presence probes return a plain int rather than bool. This avoids default bool
		/// marshaling, which treats the value as a 4-byte Win32 BOOL, so callers compare the int
		/// themselves.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_total_play_time", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_total_play_time(IntPtr obj);
		/// <summary>
		/// val crosses by value as a 32-bit int. The native parameter must have the same width,
		/// because this declaration is the only thing telling the marshaler how many bytes to pass.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_set_total_play_time", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_total_play_time(IntPtr obj, int val);
		/// <summary>
		/// Nothing here checks presence before reading, so pairing this getter with
		/// _has_total_play_time is left to code inside this class.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_total_play_time", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_total_play_time(IntPtr obj);
		/// <summary>
		/// today_play_time uses the same private-probe, public set/get shape as total_play_time,
		/// with int values.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_today_play_time", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_today_play_time(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_set_today_play_time", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_today_play_time(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_today_play_time", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_today_play_time(IntPtr obj);
		/// <summary>
		/// last_change_day follows the same int triple. Each stub binds separately, so a missing
		/// native symbol fails only when that one member is first called.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_last_change_day", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_last_change_day(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_set_last_change_day", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_last_change_day(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_last_change_day", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_last_change_day(IntPtr obj);
		/// <summary>
		/// The managed name and the native symbol differ in word order: shortcut_size binds to
		/// Proto_ExtData_size_shortcut. Renaming the method is harmless, but editing the EntryPoint
		/// string alone breaks binding at first call with EntryPointNotFoundException, not at
		/// compile time.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_size_shortcut", CallingConvention = CallingConvention.Cdecl)]
		public static extern int shortcut_size(IntPtr obj);

		/// <summary>
		/// Repeated scalar add: the value goes in and nothing comes back, so learning the count
		/// afterwards takes another call to shortcut_size.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_add_shortcut", CallingConvention = CallingConvention.Cdecl)]
		public static extern void add_shortcut(IntPtr obj, int val);

		/// <summary>
		/// index is passed through with no range check on this side. The bound to respect is
		/// whatever shortcut_size reports, and an out-of-range index reaches native code as is.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_shortcut", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_shortcut(IntPtr obj, int index);
		/// <summary>
		/// guide_flag repeats the shortcut shape with int elements: a count, an add that takes a
		/// value, and an indexed get.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_size_guide_flag", CallingConvention = CallingConvention.Cdecl)]
		public static extern int guide_flag_size(IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_ExtData_add_guide_flag", CallingConvention = CallingConvention.Cdecl)]
		public static extern void add_guide_flag(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_guide_flag", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_guide_flag(IntPtr obj, int index);
		/// <summary>
		/// The count for cd, used to bound the index given to get_cd.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_size_cd", CallingConvention = CallingConvention.Cdecl)]
		public static extern int cd_size(IntPtr obj);

		/// <summary>
		/// Unlike add_shortcut, this add takes no value and returns an IntPtr. Elements of this
		/// repeated field are objects, so the caller fills the new element through the returned
		/// pointer rather than passing data in.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_add_cd", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr add_cd(IntPtr obj);

		/// <summary>
		/// Returns a pointer rather than a copy. It did not come from Create, and Free is declared
		/// here only as Create's counterpart.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_cd", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_cd(IntPtr obj, int index);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_disable_chat_time", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_disable_chat_time(IntPtr obj);
		/// <summary>
		/// This field is unsigned 32-bit. Values above int.MaxValue stay positive as uint but turn
		/// negative on an unchecked cast to int: 3000000000u becomes -1294967296.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_set_disable_chat_time", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_disable_chat_time(IntPtr obj, uint val);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_disable_chat_time", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint get_disable_chat_time(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_story_dungeon_data", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_story_dungeon_data(IntPtr obj);
		/// <summary>
		/// story_dungeon_data is a plain int scalar despite its name, set and read by value like
		/// the play-time fields.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_set_story_dungeon_data", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_story_dungeon_data(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_story_dungeon_data", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_story_dungeon_data(IntPtr obj);
		/// <summary>
		/// Nested-object fields keep a private presence probe, like the scalars.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_offline_data", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_offline_data(IntPtr obj);
		/// <summary>
		/// There is no setter for this field, only a get that returns a handle. Its content changes
		/// through the returned pointer, not by passing a value in.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_offline_data", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_offline_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_riding_alone_data", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_riding_alone_data(IntPtr obj);
		/// <summary>
		/// riding_alone_data has the same nested-object shape: a private probe and a public get
		/// returning IntPtr.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_riding_alone_data", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_riding_alone_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_sign_time", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_sign_time(IntPtr obj);
		/// <summary>
		/// sign_time is the only 64-bit scalar declared here. The native side must take a 64-bit
		/// integer, and mixing it with the uint time fields needs an explicit conversion.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_set_sign_time", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_sign_time(IntPtr obj, long val);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_sign_time", CallingConvention = CallingConvention.Cdecl)]
		public static extern long get_sign_time(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_sign_count", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_sign_count(IntPtr obj);
		/// <summary>
		/// sign_count goes back to the 32-bit int shape.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_set_sign_count", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_sign_count(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_sign_count", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_sign_count(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_active_data", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_active_data(IntPtr obj);
		/// <summary>
		/// Returns a handle to the active_data sub-object. The pointer is only meaningful while the
		/// parent obj is live.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_active_data", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_active_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_hp_bottle", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_hp_bottle(IntPtr obj);
		/// <summary>
		/// hp_bottle is a public int set/get pair, with its probe kept private.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_set_hp_bottle", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_hp_bottle(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_hp_bottle", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_hp_bottle(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_online_arena", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_online_arena(IntPtr obj);
		/// <summary>
		/// online_arena and offline_arena are separate nested objects, each with its own probe and
		/// getter, and are never interchangeable handles.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_online_arena", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_online_arena(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_offline_arena", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_offline_arena(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_offline_arena", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_offline_arena(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_mazefindgem_data", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_mazefindgem_data(IntPtr obj);
		/// <summary>
		/// mazefindgem_data follows the nested-object pattern.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_mazefindgem_data", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_mazefindgem_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_title_data", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_title_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_title_data", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_title_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_statistic", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_statistic(IntPtr obj);
		/// <summary>
		/// statistic is read only as a handle; no setter or count exists for it here.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_statistic", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_statistic(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_vip_gift_cnt", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_vip_gift_cnt(IntPtr obj);
		/// <summary>
		/// vip_gift_cnt is a public int scalar pair.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_set_vip_gift_cnt", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_vip_gift_cnt(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_vip_gift_cnt", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_vip_gift_cnt(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_country_common_vote_times", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_country_common_vote_times(IntPtr obj);
		/// <summary>
		/// country_common_vote_times has a public setter, unlike the country_is_get_pay field
		/// declared next to it.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_set_country_common_vote_times", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_country_common_vote_times(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_country_common_vote_times", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_country_common_vote_times(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_country_is_get_pay", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_country_is_get_pay(IntPtr obj);
		/// <summary>
		/// Here both the setter and the getter are private, so code outside Proto.ExtData cannot
		/// reach this field through these declarations at all.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_set_country_is_get_pay", CallingConvention = CallingConvention.Cdecl)]
		static extern void _set_country_is_get_pay(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_country_is_get_pay", CallingConvention = CallingConvention.Cdecl)]
		static extern int _get_country_is_get_pay(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_deploy_data", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_deploy_data(IntPtr obj);
		/// <summary>
		/// deploy_data returns a sub-object handle.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_deploy_data", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_deploy_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_sky_book", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_sky_book(IntPtr obj);
		/// <summary>
		/// sky_book and sky_book_store are distinct nested objects with separate entry points.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_sky_book", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_sky_book(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_sky_book_store", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_sky_book_store(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_sky_book_store", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_sky_book_store(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_question_data", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_question_data(IntPtr obj);
		/// <summary>
		/// question_data is a nested object reached by handle.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_question_data", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_question_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_level_gift_bag", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_level_gift_bag(IntPtr obj);
		/// <summary>
		/// level_gift_bag is a nested object reached by handle.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_level_gift_bag", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_level_gift_bag(IntPtr obj);
		/// <summary>
		/// enter_count is a repeated field of objects; this count bounds the index given to
		/// get_enter_count.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_size_enter_count", CallingConvention = CallingConvention.Cdecl)]
		public static extern int enter_count_size(IntPtr obj);

		/// <summary>
		/// Like add_cd, this add returns a handle to the new element instead of taking a value.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_add_enter_count", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr add_enter_count(IntPtr obj);

		/// <summary>
		/// index goes to native code unchecked; keep it below enter_count_size.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_enter_count", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_enter_count(IntPtr obj, int index);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_group_extdata", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_group_extdata(IntPtr obj);
		/// <summary>
		/// group_extdata, group_pray and group_fete_data are three separate sub-objects, each
		/// fetched by its own getter.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_group_extdata", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_group_extdata(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_group_pray", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_group_pray(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_group_pray", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_group_pray(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_group_fete_data", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_group_fete_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_group_fete_data", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_group_fete_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_soul_temple_data", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_soul_temple_data(IntPtr obj);
		/// <summary>
		/// soul_temple_data is a nested object reached by handle.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_soul_temple_data", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_soul_temple_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_open_server_gift", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_open_server_gift(IntPtr obj);
		/// <summary>
		/// open_server_gift is a nested object reached by handle.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_open_server_gift", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_open_server_gift(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_limit_time_levelup", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_limit_time_levelup(IntPtr obj);
		/// <summary>
		/// limit_time_levelup is a nested object, unlike limit_time_gift below, which is an int
		/// scalar.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_limit_time_levelup", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_limit_time_levelup(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_limit_time_gift", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_limit_time_gift(IntPtr obj);
		/// <summary>
		/// limit_time_gift keeps its set and get private, the same as country_is_get_pay.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_set_limit_time_gift", CallingConvention = CallingConvention.Cdecl)]
		static extern void _set_limit_time_gift(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_limit_time_gift", CallingConvention = CallingConvention.Cdecl)]
		static extern int _get_limit_time_gift(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_provender_data", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_provender_data(IntPtr obj);
		/// <summary>
		/// provender_data is a nested-object handle.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_provender_data", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_provender_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_group_tree_data", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_group_tree_data(IntPtr obj);
		/// <summary>
		/// group_tree_data is a nested-object handle.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_group_tree_data", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_group_tree_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_daily_amount", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_daily_amount(IntPtr obj);
		/// <summary>
		/// daily_amount is a nested-object handle.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_daily_amount", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_daily_amount(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_group_territory", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_group_territory(IntPtr obj);
		/// <summary>
		/// group_territory is a nested-object handle.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_group_territory", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_group_territory(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_compensate_data", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_compensate_data(IntPtr obj);
		/// <summary>
		/// compensate_data is a nested-object handle.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_compensate_data", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_compensate_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_cost_amount_data", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_cost_amount_data(IntPtr obj);
		/// <summary>
		/// cost_amount_data is a nested-object handle.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_cost_amount_data", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_cost_amount_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_first_pay_gift", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_first_pay_gift(IntPtr obj);
		/// <summary>
		/// first_pay_gift is the third scalar whose setter and getter are both private.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_set_first_pay_gift", CallingConvention = CallingConvention.Cdecl)]
		static extern void _set_first_pay_gift(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_first_pay_gift", CallingConvention = CallingConvention.Cdecl)]
		static extern int _get_first_pay_gift(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_pay_amount_data", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_pay_amount_data(IntPtr obj);
		/// <summary>
		/// pay_amount_data is a nested-object handle, separate from tl_pay_amount_data below.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_pay_amount_data", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_pay_amount_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_soul_levelup_data", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_soul_levelup_data(IntPtr obj);
		/// <summary>
		/// soul_levelup_data is a nested-object handle.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_soul_levelup_data", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_soul_levelup_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_online_gift_data", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_online_gift_data(IntPtr obj);
		/// <summary>
		/// online_gift_data is a nested-object handle.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_online_gift_data", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_online_gift_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_last_levelup_time", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_last_levelup_time(IntPtr obj);
		/// <summary>
		/// last_levelup_time is an unsigned 32-bit value like disable_chat_time, so the same sign
		/// change applies on a cast to int.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_set_last_levelup_time", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_last_levelup_time(IntPtr obj, uint val);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_last_levelup_time", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint get_last_levelup_time(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_tl_pay_amount_data", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_tl_pay_amount_data(IntPtr obj);
		/// <summary>
		/// tl_pay_amount_data is a nested-object handle.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_tl_pay_amount_data", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_tl_pay_amount_data(IntPtr obj);
		/// <summary>
		/// The EntryPoint string must match the native export character for character; changing its
		/// spelling here alone makes the first call throw EntryPointNotFoundException.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_tl_vip_lvup_falg", CallingConvention = CallingConvention.Cdecl)]
		static extern int _has_tl_vip_lvup_falg(IntPtr obj);
		/// <summary>
		/// Returns a handle rather than a value, so tl_vip_lvup_falg is a nested object even though
		/// its name reads like a flag.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_tl_vip_lvup_falg", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_tl_vip_lvup_falg(IntPtr obj);
		
	}
}
