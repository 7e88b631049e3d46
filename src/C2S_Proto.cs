/*
 * Declares static P/Invoke bindings into the native library libproto for message types grouped
 * under Proto.C2SSkill and Proto.C2SStars. No class holds fields. Each message lives on the native
 * side and is reached through an IntPtr handle that Create returns and every other call takes as
 * its first argument. A typical write path is Create, then set_ or add_ calls, then Serialize into
 * a caller buffer. A typical read path is Create, then Parse from a buffer, then has_ and get_
 * reads. Either way, Free is called on that same handle at the end. The managed wrappers only
 * convert native int flags to and from bool.
 */
using System;
using System.Runtime.InteropServices;
public partial class Proto {
public partial class C2SSkill {
	/// <summary>
	/// Binds the LearnSkill message: lifecycle and buffer calls plus one int field, skill, with
	/// has, set and get accessors. Every member is static, so the caller must pass the same handle
	/// into each call. Nothing ties a handle to its type, so the compiler does not catch a handle
	/// made by another class's Create.
	/// </summary>
	public class LearnSkill {
		/// <summary>
		/// Cdecl must match the native export, because a mismatched convention leaves the stack
		/// unbalanced on return. The runtime resolves libproto by name at the first call. It throws
		/// DllNotFoundException or EntryPointNotFoundException if the library cannot be loaded or
		/// the symbol is not exported.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "create_Proto_C2SSkill_LearnSkill", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		/// <summary>
		/// Releases the native object behind obj. Each handle from Create should reach Free once
		/// and not be used afterwards, since nothing on the managed side tracks the handle or sets
		/// it to zero.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "free_Proto_C2SSkill_LearnSkill", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		/// <summary>
		/// Acts on an existing handle rather than returning a new one, so the handle stays the
		/// caller's to Free afterwards.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "clear_Proto_C2SSkill_LearnSkill", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		/// <summary>
		/// Argument order is destination first: obj receives the contents of from. Both must be
		/// live handles of this same message type.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SSkill_LearnSkill", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		/// <summary>
		/// The caller provides buf pointing to size bytes of encoded data. The native int result is
		/// passed back unchanged, so any success check is left to the caller.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_LearnSkill_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		/// <summary>
		/// Writes into caller-owned memory at buf, whose capacity is given by size. This method
		/// neither allocates nor checks the buffer, and it returns the native int as is.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_LearnSkill_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
		/// <summary>
		/// The native presence test returns an int. It stays private so callers see only the bool
		/// wrapper below.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_LearnSkill_has_skill", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_skill(IntPtr obj);
		/// <summary>
		/// Only an exact 1 maps to true. A native result of 1 gives true, while 0 or any other
		/// value such as 2 or -1 gives false, because the test is == 1 rather than != 0.
		/// </summary>
		public static bool has_skill(IntPtr obj)
		{
			return _has_skill(obj) == 1;
		}
		/// <summary>
		/// int is marshaled as a 32-bit value, so the field carries the full Int32 range in both
		/// directions.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_LearnSkill_set_skill", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_skill(IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_LearnSkill_get_skill", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_skill(IntPtr obj);
	}
	/// <summary>
	/// Unlike LearnSkill, this message exposes skill as a nested message: get_skill returns a
	/// pointer, not an int, and no setter is declared for it. It also carries an int index and a
	/// bool success.
	/// </summary>
	public class SkillInfo {
		[DllImport ("libproto", EntryPoint = "create_Proto_C2SSkill_SkillInfo", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport ("libproto", EntryPoint = "free_Proto_C2SSkill_SkillInfo", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "clear_Proto_C2SSkill_SkillInfo", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SSkill_SkillInfo", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_SkillInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_SkillInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_SkillInfo_has_skill", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_skill(IntPtr obj);
		public static bool has_skill(IntPtr obj)
		{
			return _has_skill(obj) == 1;
		}
		/// <summary>
		/// Returns a pointer to the nested skill message rather than a plain value. Nothing in the
		/// signature says what type the pointer addresses, so callers must pair it with the right
		/// accessor class themselves.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_SkillInfo_get_skill", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_skill(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_SkillInfo_has_index", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_index(IntPtr obj);
		public static bool has_index(IntPtr obj)
		{
			return _has_index(obj) == 1;
		}
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_SkillInfo_set_index", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_index(IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_SkillInfo_get_index", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_index(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_SkillInfo_has_success", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_success(IntPtr obj);
		public static bool has_success(IntPtr obj)
		{
			return _has_success(obj) == 1;
		}
		/// <summary>
		/// The native setter takes an int flag; the public wrapper below maps the bool onto it.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_SkillInfo_set_success", CallingConvention = CallingConvention.Cdecl)]
		private static extern void _set_success(IntPtr obj, int val);
		/// <summary>
		/// true is sent as 1 and false as 0, matching the == 1 test in get_success. A true written
		/// here therefore reads back as true, as long as the native side stores the 1 as given.
		/// </summary>
		public static void set_success(IntPtr obj, bool val)
		{
			_set_success(obj, val ? 1 : 0);
		}
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_SkillInfo_get_success", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _get_success(IntPtr obj);
		/// <summary>
		/// As with the has_ wrappers, any native result other than exactly 1 reads as false,
		/// including nonzero values such as 2.
		/// </summary>
		public static bool get_success(IntPtr obj)
		{
			return _get_success(obj) == 1;
		}
	}
	/// <summary>
	/// UpgrateSkill has the same shape as LearnSkill, with one optional int field, skill. Each
	/// class calls its own entry points, so a LearnSkill handle must not be passed here even though
	/// the signatures match.
	/// </summary>
	public class UpgrateSkill {
		[DllImport ("libproto", EntryPoint = "create_Proto_C2SSkill_UpgrateSkill", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport ("libproto", EntryPoint = "free_Proto_C2SSkill_UpgrateSkill", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "clear_Proto_C2SSkill_UpgrateSkill", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SSkill_UpgrateSkill", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_UpgrateSkill_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_UpgrateSkill_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_UpgrateSkill_has_skill", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_skill(IntPtr obj);
		public static bool has_skill(IntPtr obj)
		{
			return _has_skill(obj) == 1;
		}
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_UpgrateSkill_set_skill", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_skill(IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_UpgrateSkill_get_skill", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_skill(IntPtr obj);
	}
	/// <summary>
	/// UseSkill carries two int fields, index and target_sn, and two float fields, x and y. Each
	/// field has its own has_ test, so presence is checked separately from the value that get_
	/// returns.
	/// </summary>
	public class UseSkill {
		[DllImport ("libproto", EntryPoint = "create_Proto_C2SSkill_UseSkill", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport ("libproto", EntryPoint = "free_Proto_C2SSkill_UseSkill", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "clear_Proto_C2SSkill_UseSkill", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SSkill_UseSkill", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_UseSkill_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_UseSkill_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_UseSkill_has_index", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_index(IntPtr obj);
		public static bool has_index(IntPtr obj)
		{
			return _has_index(obj) == 1;
		}
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_UseSkill_set_index", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_index(IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_UseSkill_get_index", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_index(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_UseSkill_has_target_sn", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_target_sn(IntPtr obj);
		public static bool has_target_sn(IntPtr obj)
		{
			return _has_target_sn(obj) == 1;
		}
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_UseSkill_set_target_sn", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_target_sn(IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_UseSkill_get_target_sn", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_target_sn(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_UseSkill_has_x", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_x(IntPtr obj);
		public static bool has_x(IntPtr obj)
		{
			return _has_x(obj) == 1;
		}
		/// <summary>
		/// float is marshaled as a 32-bit single, so a double must be narrowed before the call and
		/// loses precision. For example, 0.1 arrives as 0.100000001490116119384765625.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_UseSkill_set_x", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_x(IntPtr obj, float val);
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_UseSkill_get_x", CallingConvention = CallingConvention.Cdecl)]
		public static extern float get_x(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_UseSkill_has_y", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_y(IntPtr obj);
		public static bool has_y(IntPtr obj)
		{
			return _has_y(obj) == 1;
		}
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_UseSkill_set_y", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_y(IntPtr obj, float val);
		[DllImport ("libproto", EntryPoint = "Proto_C2SSkill_UseSkill_get_y", CallingConvention = CallingConvention.Cdecl)]
		public static extern float get_y(IntPtr obj);
	}
}
/// <summary>
/// C2SStars is itself a message with an int subid and two nested messages, soul_request and
/// soul_result. Its getters for the nested messages return pointers rather than values, and it
/// declares classes for two further message types.
/// </summary>
public class C2SStars {
	[DllImport ("libproto", EntryPoint = "create_Proto_C2SStars", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr Create();
	[DllImport ("libproto", EntryPoint = "free_Proto_C2SStars", CallingConvention = CallingConvention.Cdecl)]
	public static extern void Free(IntPtr obj);
	[DllImport ("libproto", EntryPoint = "clear_Proto_C2SStars", CallingConvention = CallingConvention.Cdecl)]
	public static extern void Clear(IntPtr obj);
	[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SStars", CallingConvention = CallingConvention.Cdecl)]
	public static extern void CopyFrom(IntPtr obj, IntPtr from);
	[DllImport ("libproto", EntryPoint = "Proto_C2SStars_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
	public static extern int Parse(IntPtr obj, IntPtr buf, int size);
	[DllImport ("libproto", EntryPoint = "Proto_C2SStars_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
	public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
	/// <summary>
	/// subid follows the same optional int pattern as the fields inside the C2SSkill messages.
	/// </summary>
	[DllImport ("libproto", EntryPoint = "Proto_C2SStars_has_subid", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_subid(IntPtr obj);
	public static bool has_subid(IntPtr obj)
	{
		return _has_subid(obj) == 1;
	}
	[DllImport ("libproto", EntryPoint = "Proto_C2SStars_set_subid", CallingConvention = CallingConvention.Cdecl)]
	public static extern void set_subid(IntPtr obj, int val);
	[DllImport ("libproto", EntryPoint = "Proto_C2SStars_get_subid", CallingConvention = CallingConvention.Cdecl)]
	public static extern int get_subid(IntPtr obj);

	/// <summary>
	/// As a C# const, the value is copied into every calling assembly at build time, so changing it
	/// here requires rebuilding those callers.
	/// </summary>
	public const int soul_request = 2;
	[DllImport ("libproto", EntryPoint = "Proto_C2SStars_has_soul_request", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_soul_request(IntPtr obj);
	public static bool has_soul_request(IntPtr obj)
	{
		return _has_soul_request(obj) == 1;
	}
	/// <summary>
	/// No setter is declared, so through these bindings the nested message is reachable only as a
	/// pointer read from obj.
	/// </summary>
	[DllImport ("libproto", EntryPoint = "Proto_C2SStars_get_soul_request", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_soul_request(IntPtr obj);

	/// <summary>
	/// Like soul_request above, this const is compiled into its callers, so edits here only reach
	/// them after a rebuild.
	/// </summary>
	public const int soul_result = 3;
	[DllImport ("libproto", EntryPoint = "Proto_C2SStars_has_soul_result", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_soul_result(IntPtr obj);
	public static bool has_soul_result(IntPtr obj)
	{
		return _has_soul_result(obj) == 1;
	}
	/// <summary>
	/// Also returns a pointer rather than a value, and no setter is declared for it.
	/// </summary>
	[DllImport ("libproto", EntryPoint = "Proto_C2SStars_get_soul_result", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_soul_result(IntPtr obj);
	/// <summary>
	/// StarsSoulUpRequest pairs a single int star_pos with a repeated int field, item_pos. The list
	/// uses count, append and indexed-read calls instead of has and set.
	/// </summary>
	public class StarsSoulUpRequest {
		[DllImport ("libproto", EntryPoint = "create_Proto_C2SStars_StarsSoulUpRequest", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport ("libproto", EntryPoint = "free_Proto_C2SStars_StarsSoulUpRequest", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "clear_Proto_C2SStars_StarsSoulUpRequest", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SStars_StarsSoulUpRequest", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport ("libproto", EntryPoint = "Proto_C2SStars_StarsSoulUpRequest_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport ("libproto", EntryPoint = "Proto_C2SStars_StarsSoulUpRequest_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
		[DllImport ("libproto", EntryPoint = "Proto_C2SStars_StarsSoulUpRequest_has_star_pos", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_star_pos(IntPtr obj);
		public static bool has_star_pos(IntPtr obj)
		{
			return _has_star_pos(obj) == 1;
		}
		[DllImport ("libproto", EntryPoint = "Proto_C2SStars_StarsSoulUpRequest_set_star_pos", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_star_pos(IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_C2SStars_StarsSoulUpRequest_get_star_pos", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_star_pos(IntPtr obj);
		/// <summary>
		/// The C# name item_pos_size differs from the native symbol size_item_pos, and only the
		/// EntryPoint string links them. Renaming the method is therefore harmless, but editing the
		/// string breaks the call at first use.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_C2SStars_StarsSoulUpRequest_size_item_pos", CallingConvention = CallingConvention.Cdecl)]
		public static extern int item_pos_size(IntPtr obj);
		/// <summary>
		/// Appends one value to the end of the list. No insert, remove or indexed set is declared,
		/// so from C# the list only grows through this call.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_C2SStars_StarsSoulUpRequest_add_item_pos", CallingConvention = CallingConvention.Cdecl)]
		public static extern void add_item_pos(IntPtr obj, int val);
		/// <summary>
		/// index goes straight to native code with no managed bounds check. Keep it between 0 and
		/// item_pos_size(obj) - 1; for example, with three items the valid indices are 0, 1 and 2.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_C2SStars_StarsSoulUpRequest_get_item_pos", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_item_pos(IntPtr obj, int index);
	}
	/// <summary>
	/// StarsSoulUpResult holds four optional int fields: star_pos, exp, level and crit. Each uses
	/// the same has, set and get pattern as the request's star_pos.
	/// </summary>
	public class StarsSoulUpResult {
		[DllImport ("libproto", EntryPoint = "create_Proto_C2SStars_StarsSoulUpResult", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport ("libproto", EntryPoint = "free_Proto_C2SStars_StarsSoulUpResult", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "clear_Proto_C2SStars_StarsSoulUpResult", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SStars_StarsSoulUpResult", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport ("libproto", EntryPoint = "Proto_C2SStars_StarsSoulUpResult_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport ("libproto", EntryPoint = "Proto_C2SStars_StarsSoulUpResult_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
		[DllImport ("libproto", EntryPoint = "Proto_C2SStars_StarsSoulUpResult_has_star_pos", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_star_pos(IntPtr obj);
		public static bool has_star_pos(IntPtr obj)
		{
			return _has_star_pos(obj) == 1;
		}
		[DllImport ("libproto", EntryPoint = "Proto_C2SStars_StarsSoulUpResult_set_star_pos", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_star_pos(IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_C2SStars_StarsSoulUpResult_get_star_pos", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_star_pos(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_C2SStars_StarsSoulUpResult_has_exp", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_exp(IntPtr obj);
		public static bool has_exp(IntPtr obj)
		{
			return _has_exp(obj) == 1;
		}
		[DllImport ("libproto", EntryPoint = "Proto_C2SStars_StarsSoulUpResult_set_exp", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_exp(IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_C2SStars_StarsSoulUpResult_get_exp", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_exp(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_C2SStars_StarsSoulUpResult_has_level", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_level(IntPtr obj);
		public static bool has_level(IntPtr obj)
		{
			return _has_level(obj) == 1;
		}
		[DllImport ("libproto", EntryPoint = "Proto_C2SStars_StarsSoulUpResult_set_level", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_level(IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_C2SStars_StarsSoulUpResult_get_level", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_level(IntPtr obj);
		/// <summary>
		/// crit is an int here, not a bool, so it uses plain int accessors rather than a 1/0
		/// wrapper like SkillInfo's success.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_C2SStars_StarsSoulUpResult_has_crit", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_crit(IntPtr obj);
		public static bool has_crit(IntPtr obj)
		{
			return _has_crit(obj) == 1;
		}
		[DllImport ("libproto", EntryPoint = "Proto_C2SStars_StarsSoulUpResult_set_crit", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_crit(IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_C2SStars_StarsSoulUpResult_get_crit", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_crit(IntPtr obj);
	}
}
}
