/*
 * Exposes message objects held in the native libproto library to C# as flat static functions, with
 * one nested class per message kind under Proto.Misc. Each class follows the same path. Create
 * returns an opaque IntPtr handle, and that handle is passed as the first argument to every
 * setter, getter, presence test, Parse, Serialize, Clear and CopyFrom. Free releases it. No
 * managed state is kept, since all field values live on the native side. The presence wrappers
 * turn the native int flag into a bool, and the one string reader copies bytes out of native
 * memory before decoding them.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
public partial class Proto
{
    public partial class Misc
    {
        /// <summary>
        /// Ping carries a single unsigned 32-bit server_time field. Its Create and Free pair is the
        /// only lifetime management: these classes have no finalizer or IDisposable, so a handle
        /// that is never passed to Free stays allocated on the native side.
        /// </summary>
        public class Ping
        {
            /// <summary>
            /// Every other Ping binding expects the handle returned here as its obj argument. The
            /// cdecl convention means the caller, not the native function, removes the arguments
            /// after the call, which must match how libproto was built.
            /// </summary>
            [DllImport("libproto", EntryPoint="create_Proto_Misc_Ping", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Misc_Ping", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            /// <summary>
            /// Clear acts on an existing handle, so obj must be a live handle of this message kind,
            /// not one already passed to Free.
            /// </summary>
            [DllImport("libproto", EntryPoint="clear_Proto_Misc_Ping", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            /// <summary>
            /// Both arguments are handles of the same message kind. The destination is obj and the
            /// source is from, as the parameter names and the native name copyfrom indicate.
            /// </summary>
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Misc_Ping", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
			/// <summary>
			/// Parse reads size bytes starting at buf into obj. Because buf is a raw IntPtr, the
			/// marshaller neither pins nor copies anything, so the caller must supply unmanaged or
			/// pinned memory of at least size bytes that stays valid for the whole call. The int
			/// result is passed back unchanged and is not interpreted here.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_Misc_Ping_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			/// <summary>
			/// Serialize writes into buf under the same buffer rules as Parse. Here size is the
			/// capacity offered to the native side, and the int it returns is handed to the caller
			/// as is.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_Misc_Ping_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
			/// <summary>
			/// This binding is private so that callers go through has_server_time, which turns the
			/// int flag into a bool.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_Misc_Ping_has_server_time", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_server_time(IntPtr obj);
			/// <summary>
			/// uint maps to an unsigned 32-bit native value, so the full range from 0 to 4294967295
			/// passes through with no sign change.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_Misc_Ping_set_server_time", CallingConvention=CallingConvention.Cdecl)] public static extern void set_server_time(IntPtr obj, uint val);
			[DllImport("libproto", EntryPoint="Proto_Misc_Ping_get_server_time", CallingConvention=CallingConvention.Cdecl)] public static extern uint get_server_time(IntPtr obj);

			/// <summary>
			/// Only an exact 1 counts as present. A 0 gives false, and so would any other value
			/// such as 2 or -1 if the native side returned it.
			/// </summary>
			public static bool has_server_time(IntPtr obj) { return _has_server_time(obj) == 1; }
        }
        
        /// <summary>
        /// QueryRankInfo pairs an enum field, type, with an int count. Each field has its own
        /// presence flag, so either one may be set without the other.
        /// </summary>
        public class QueryRankInfo
        {
            [DllImport("libproto", EntryPoint="create_Proto_Misc_QueryRankInfo", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Misc_QueryRankInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Misc_QueryRankInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Misc_QueryRankInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
			[DllImport("libproto", EntryPoint="Proto_Misc_QueryRankInfo_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			[DllImport("libproto", EntryPoint="Proto_Misc_QueryRankInfo_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
			[DllImport("libproto", EntryPoint="Proto_Misc_QueryRankInfo_has_type", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_type(IntPtr obj);
			/// <summary>
			/// P/Invoke passes an enum by value as its underlying integer type. The native side
			/// therefore receives the raw number, and any integer cast to RankInfo.Type goes
			/// through, whether or not it is a named member.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_Misc_QueryRankInfo_set_type", CallingConvention=CallingConvention.Cdecl)] public static extern void set_type(IntPtr obj, RankInfo.Type val);
			[DllImport("libproto", EntryPoint="Proto_Misc_QueryRankInfo_get_type", CallingConvention=CallingConvention.Cdecl)] public static extern RankInfo.Type get_type(IntPtr obj);
			[DllImport("libproto", EntryPoint="Proto_Misc_QueryRankInfo_has_count", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_count(IntPtr obj);
			/// <summary>
			/// count is a signed 32-bit int, and negative values reach the native side unchanged
			/// because nothing here checks the range.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_Misc_QueryRankInfo_set_count", CallingConvention=CallingConvention.Cdecl)] public static extern void set_count(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint="Proto_Misc_QueryRankInfo_get_count", CallingConvention=CallingConvention.Cdecl)] public static extern int get_count(IntPtr obj);

			/// <summary>
			/// As with Ping, has_type and has_count return true only when the native flag is
			/// exactly 1.
			/// </summary>
			public static bool has_type(IntPtr obj) { return _has_type(obj) == 1; }
			public static bool has_count(IntPtr obj) { return _has_count(obj) == 1; }
        }
        
        /// <summary>
        /// QueryRankInfoResult holds a RankInfo.Type and a repeated rank_info field, which is
        /// reached through the size, add and indexed get bindings.
        /// </summary>
        public class QueryRankInfoResult
        {
            [DllImport("libproto", EntryPoint="create_Proto_Misc_QueryRankInfoResult", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Misc_QueryRankInfoResult", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Misc_QueryRankInfoResult", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Misc_QueryRankInfoResult", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
			[DllImport("libproto", EntryPoint="Proto_Misc_QueryRankInfoResult_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			[DllImport("libproto", EntryPoint="Proto_Misc_QueryRankInfoResult_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
			[DllImport("libproto", EntryPoint="Proto_Misc_QueryRankInfoResult_has_type", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_type(IntPtr obj);
			[DllImport("libproto", EntryPoint="Proto_Misc_QueryRankInfoResult_set_type", CallingConvention=CallingConvention.Cdecl)] public static extern void set_type(IntPtr obj, RankInfo.Type val);
			[DllImport("libproto", EntryPoint="Proto_Misc_QueryRankInfoResult_get_type", CallingConvention=CallingConvention.Cdecl)] public static extern RankInfo.Type get_type(IntPtr obj);
			/// <summary>
			/// EntryPoint maps the managed name rank_info_size onto the native name ending in
			/// size_rank_info. Its result is the element count that callers should compare an index
			/// against before calling get_rank_info.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_Misc_QueryRankInfoResult_size_rank_info", CallingConvention=CallingConvention.Cdecl)] public static extern int rank_info_size(IntPtr obj);
			/// <summary>
			/// Returns the element pointer produced by the native add call. This class never passes
			/// that pointer to any Free, because it comes from the parent object rather than from
			/// Create.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_Misc_QueryRankInfoResult_add_rank_info", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr add_rank_info(IntPtr obj);
			/// <summary>
			/// The index is forwarded with no bounds check on the managed side. For example, with
			/// rank_info_size returning 3, an index of 3 or -1 still goes straight to native code.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_Misc_QueryRankInfoResult_get_rank_info", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_rank_info(IntPtr obj, int index);

			public static bool has_type(IntPtr obj) { return _has_type(obj) == 1; }
        }
        
        /// <summary>
        /// RankDigestList has the same shape as QueryRankInfoResult, a type plus a repeated
        /// rank_list. It also nests the RankDigest message that holds sn and name.
        /// </summary>
        public class RankDigestList
        {
            [DllImport("libproto", EntryPoint="create_Proto_Misc_RankDigestList", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Misc_RankDigestList", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Misc_RankDigestList", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Misc_RankDigestList", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
			[DllImport("libproto", EntryPoint="Proto_Misc_RankDigestList_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			[DllImport("libproto", EntryPoint="Proto_Misc_RankDigestList_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
			[DllImport("libproto", EntryPoint="Proto_Misc_RankDigestList_has_type", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_type(IntPtr obj);
			[DllImport("libproto", EntryPoint="Proto_Misc_RankDigestList_set_type", CallingConvention=CallingConvention.Cdecl)] public static extern void set_type(IntPtr obj, RankInfo.Type val);
			[DllImport("libproto", EntryPoint="Proto_Misc_RankDigestList_get_type", CallingConvention=CallingConvention.Cdecl)] public static extern RankInfo.Type get_type(IntPtr obj);
			/// <summary>
			/// The managed name rank_list_size is mapped onto the native name ending in
			/// size_rank_list, and its result bounds the indexes a caller should pass to
			/// get_rank_list.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_Misc_RankDigestList_size_rank_list", CallingConvention=CallingConvention.Cdecl)] public static extern int rank_list_size(IntPtr obj);
			/// <summary>
			/// Like add_rank_info, this returns a pointer that comes from the parent handle and is
			/// never freed by this class.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_Misc_RankDigestList_add_rank_list", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr add_rank_list(IntPtr obj);
			/// <summary>
			/// The index goes to native code unchecked, so callers should compare it with
			/// rank_list_size first.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_Misc_RankDigestList_get_rank_list", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_rank_list(IntPtr obj, int index);

			/// <summary>
			/// has_type is true only for a native result of exactly 1.
			/// </summary>
			public static bool has_type(IntPtr obj) { return _has_type(obj) == 1; }
            /// <summary>
            /// The RankDigest entry points carry the parent name, as in
            /// Proto_Misc_RankDigestList_RankDigest_, which mirrors how the C# classes are nested.
            /// </summary>
            public class RankDigest
            {
                [DllImport("libproto", EntryPoint="create_Proto_Misc_RankDigestList_RankDigest", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
                [DllImport("libproto", EntryPoint="free_Proto_Misc_RankDigestList_RankDigest", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
                [DllImport("libproto", EntryPoint="clear_Proto_Misc_RankDigestList_RankDigest", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
                [DllImport("libproto", EntryPoint="copyfrom_Proto_Misc_RankDigestList_RankDigest", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
				[DllImport("libproto", EntryPoint="Proto_Misc_RankDigestList_RankDigest_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
				[DllImport("libproto", EntryPoint="Proto_Misc_RankDigestList_RankDigest_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
				[DllImport("libproto", EntryPoint="Proto_Misc_RankDigestList_RankDigest_has_sn", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_sn(IntPtr obj);
				/// <summary>
				/// sn is a signed 32-bit int passed by value with no range check.
				/// </summary>
				[DllImport("libproto", EntryPoint="Proto_Misc_RankDigestList_RankDigest_set_sn", CallingConvention=CallingConvention.Cdecl)] public static extern void set_sn(IntPtr obj, int val);
				[DllImport("libproto", EntryPoint="Proto_Misc_RankDigestList_RankDigest_get_sn", CallingConvention=CallingConvention.Cdecl)] public static extern int get_sn(IntPtr obj);
				[DllImport("libproto", EntryPoint="Proto_Misc_RankDigestList_RankDigest_has_name", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_name(IntPtr obj);
				/// <summary>
				/// The string is marshalled as a null-terminated UTF-16 wide string, and that
				/// buffer is valid only for the duration of the call.
				/// </summary>
				[DllImport("libproto", EntryPoint="Proto_Misc_RankDigestList_RankDigest_set_name", CallingConvention=CallingConvention.Cdecl)] public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
				/// <summary>
				/// The native call returns a pointer to the stored bytes and writes their count
				/// into len. It is private because get_name wraps it and does the decoding.
				/// </summary>
				[DllImport("libproto", EntryPoint="Proto_Misc_RankDigestList_RankDigest_get_name", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr _get_name(IntPtr obj, ref int len);

				/// <summary>
				/// Both presence wrappers treat only a native 1 as present.
				/// </summary>
				public static bool has_sn(IntPtr obj) { return _has_sn(obj) == 1; }
				public static bool has_name(IntPtr obj) { return _has_name(obj) == 1; }
				/// <summary>
				/// get_name builds its result in two steps so the returned string owns its data. It
				/// copies the bytes into a managed array, then decodes them, and it does not keep
				/// the native pointer.
				/// </summary>
				public static string get_name(IntPtr obj) {
					// len starts at 0 and is overwritten by the native call through the ref
					// parameter.
					int len = 0;
					IntPtr buf = _get_name(obj, ref len);
					// len is a count of bytes, not of characters. A name made of the single
					// character é takes 2 bytes in UTF-8, so len is 2, the array has two bytes and
					// the decoded string has length 1.
					byte[] tmp = new byte[len];
					// Copies exactly len bytes starting at buf, so len must be the value just
					// written by _get_name for this same object.
					Marshal.Copy(buf, tmp, 0, len);
					// Encoding.UTF8 replaces invalid byte sequences with the replacement character
					// instead of throwing, so malformed bytes still yield a string.
					return Encoding.UTF8.GetString(tmp);
				}
			}
        }
        
        /// <summary>
        /// SetCD holds three independent int fields, type, kind and cd, each with its own presence
        /// flag. Unlike the other messages, its type is a plain int rather than RankInfo.Type.
        /// </summary>
        public class SetCD
        {
            [DllImport("libproto", EntryPoint="create_Proto_Misc_SetCD", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Misc_SetCD", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Misc_SetCD", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Misc_SetCD", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetCD_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetCD_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetCD_has_type", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_type(IntPtr obj);
			/// <summary>
			/// Because type is a plain int here, no enum applies, and any 32-bit value is forwarded
			/// as given.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_Misc_SetCD_set_type", CallingConvention=CallingConvention.Cdecl)] public static extern void set_type(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetCD_get_type", CallingConvention=CallingConvention.Cdecl)] public static extern int get_type(IntPtr obj);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetCD_has_kind", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_kind(IntPtr obj);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetCD_set_kind", CallingConvention=CallingConvention.Cdecl)] public static extern void set_kind(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetCD_get_kind", CallingConvention=CallingConvention.Cdecl)] public static extern int get_kind(IntPtr obj);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetCD_has_cd", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_cd(IntPtr obj);
			/// <summary>
			/// cd is a signed int passed by value, and no range check happens on the managed side.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_Misc_SetCD_set_cd", CallingConvention=CallingConvention.Cdecl)] public static extern void set_cd(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetCD_get_cd", CallingConvention=CallingConvention.Cdecl)] public static extern int get_cd(IntPtr obj);

			/// <summary>
			/// Each of these three wrappers returns true only when its native flag is exactly 1.
			/// </summary>
			public static bool has_type(IntPtr obj) { return _has_type(obj) == 1; }
			public static bool has_kind(IntPtr obj) { return _has_kind(obj) == 1; }
			public static bool has_cd(IntPtr obj) { return _has_cd(obj) == 1; }
        }
        
        /// <summary>
        /// SetDeploy holds four int fields, pos, bind_soul, level and spirit. Each can be set and
        /// tested for presence independently of the others.
        /// </summary>
        public class SetDeploy
        {
            [DllImport("libproto", EntryPoint="create_Proto_Misc_SetDeploy", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Misc_SetDeploy", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Misc_SetDeploy", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Misc_SetDeploy", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetDeploy_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetDeploy_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetDeploy_has_pos", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_pos(IntPtr obj);
			/// <summary>
			/// All four setters take a plain int and pass it to native code unchanged, negative
			/// values included.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_Misc_SetDeploy_set_pos", CallingConvention=CallingConvention.Cdecl)] public static extern void set_pos(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetDeploy_get_pos", CallingConvention=CallingConvention.Cdecl)] public static extern int get_pos(IntPtr obj);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetDeploy_has_bind_soul", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_bind_soul(IntPtr obj);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetDeploy_set_bind_soul", CallingConvention=CallingConvention.Cdecl)] public static extern void set_bind_soul(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetDeploy_get_bind_soul", CallingConvention=CallingConvention.Cdecl)] public static extern int get_bind_soul(IntPtr obj);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetDeploy_has_level", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_level(IntPtr obj);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetDeploy_set_level", CallingConvention=CallingConvention.Cdecl)] public static extern void set_level(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetDeploy_get_level", CallingConvention=CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetDeploy_has_spirit", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_spirit(IntPtr obj);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetDeploy_set_spirit", CallingConvention=CallingConvention.Cdecl)] public static extern void set_spirit(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetDeploy_get_spirit", CallingConvention=CallingConvention.Cdecl)] public static extern int get_spirit(IntPtr obj);

			/// <summary>
			/// Each has_ wrapper maps a native 1 to true and every other value to false.
			/// </summary>
			public static bool has_pos(IntPtr obj) { return _has_pos(obj) == 1; }
			public static bool has_bind_soul(IntPtr obj) { return _has_bind_soul(obj) == 1; }
			public static bool has_level(IntPtr obj) { return _has_level(obj) == 1; }
			public static bool has_spirit(IntPtr obj) { return _has_spirit(obj) == 1; }
        }
        
        /// <summary>
        /// SetSoul combines an int index with a nested soul message that is exposed only as a
        /// pointer.
        /// </summary>
        public class SetSoul
        {
            [DllImport("libproto", EntryPoint="create_Proto_Misc_SetSoul", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Misc_SetSoul", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Misc_SetSoul", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Misc_SetSoul", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetSoul_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetSoul_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetSoul_has_index", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_index(IntPtr obj);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetSoul_set_index", CallingConvention=CallingConvention.Cdecl)] public static extern void set_index(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetSoul_get_index", CallingConvention=CallingConvention.Cdecl)] public static extern int get_index(IntPtr obj);
			[DllImport("libproto", EntryPoint="Proto_Misc_SetSoul_has_soul", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_soul(IntPtr obj);
			/// <summary>
			/// There is no set_soul binding, so the soul field is reached only through the IntPtr
			/// returned here. That pointer comes from the parent handle and is not passed to Free
			/// by this class.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_Misc_SetSoul_get_soul", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_soul(IntPtr obj);

			public static bool has_index(IntPtr obj) { return _has_index(obj) == 1; }
			/// <summary>
			/// has_soul reports whether the nested message is present, and a caller can check it
			/// before reading get_soul.
			/// </summary>
			public static bool has_soul(IntPtr obj) { return _has_soul(obj) == 1; }
        }
        
    } // end of class Misc
} // end of class Proto
