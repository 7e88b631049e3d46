/*
 * Binds, through platform invoke, the functions of the native library libproto for the Warlords
 * activity messages, so managed code can build, read and encode them without holding them as
 * managed objects. Each nested class is a set of static externs: Create returns an IntPtr handle,
 * and that handle is passed as obj to every other member until the caller hands it to Free. Field
 * access follows one pattern of has_, set_ and get_ calls, where the has_ wrappers turn the native
 * int into a bool. Parse fills a handle from a caller-supplied buffer and Serialize writes one
 * out. Ranklist reaches its repeated info entries as further handles by index.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {

	/////
	/// package C2SActivity;
	/// //
	public partial class C2SActivity {
		public partial class Warlords {
			/////
			/// 玩家最终选择阵营
			/// //
			public class BattleCamp {
				/// <summary>
				/// Returns a handle to a native object, not a managed one. The garbage collector
				/// does not track an IntPtr, so nothing on the managed side releases it except an
				/// explicit call to Free.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "create_Proto_C2SActivity_Warlords_BattleCamp", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr Create ();
				/// <summary>
				/// The IntPtr is passed by value, so the caller's copy keeps the same address after
				/// this call. The caller must stop using it, because nothing here marks the handle
				/// as dead.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "free_Proto_C2SActivity_Warlords_BattleCamp", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Free (IntPtr obj);
				/// <summary>
				/// Takes the handle without consuming it on the managed side. The same IntPtr is
				/// still the one to pass to Free later.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "clear_Proto_C2SActivity_Warlords_BattleCamp", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Clear (IntPtr obj);
				/// <summary>
				/// Both arguments are plain IntPtr, so the marshaller cannot catch swapped or
				/// mistyped handles. Order is obj first and from second, matched by position to the
				/// native export.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_Warlords_BattleCamp", CallingConvention = CallingConvention.Cdecl)]
				public static extern void CopyFrom (IntPtr obj, IntPtr from);
				/// <summary>
				/// buf is a raw pointer, not a managed array. The caller must supply unmanaged or
				/// pinned memory that stays valid for the call, with size as its byte count. The
				/// int result comes back unchanged from the library.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_BattleCamp_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Parse (IntPtr obj, IntPtr buf, int size);
				/// <summary>
				/// Writes into a caller-owned buffer described by buf and size, so allocation, for
				/// example with Marshal.AllocHGlobal, and release are the caller's job. Read the
				/// int result to learn what the library reports.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_BattleCamp_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Serialize (IntPtr obj, IntPtr buf, int size);
				/// <summary>
				/// Raw presence flag as an int. It is private so callers only see the bool wrapper
				/// below.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_BattleCamp_has_camp", CallingConvention = CallingConvention.Cdecl)]
				private static extern int _has_camp (IntPtr obj);
				/// <summary>
				/// Only an exact 1 counts as present. A return of 0 gives false, and so would 2 or
				/// -1, because the test is == 1 rather than != 0.
				/// </summary>
				public static bool has_camp (IntPtr obj){ return _has_camp (obj) == 1; }
				/// <summary>
				/// Passes the Int32 by value. Nothing on the managed side checks its range, so any
				/// camp number the protocol uses goes through as given.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_BattleCamp_set_camp", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_camp (IntPtr obj, Int32 val);
				/// <summary>
				/// Always returns an Int32, even when has_camp is false, so call has_camp first to
				/// tell an unset field from a stored value.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_BattleCamp_get_camp", CallingConvention = CallingConvention.Cdecl)]
				public static extern Int32 get_camp (IntPtr obj);
			}


			/////
			/// 当前战场信息
			/// //
			public class BattleInfo {
				/// <summary>
				/// Same handle lifecycle as the other classes here: Create once, call the members
				/// below with that handle, then Free it.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "create_Proto_C2SActivity_Warlords_BattleInfo", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr Create ();
				[DllImport ("libproto", EntryPoint = "free_Proto_C2SActivity_Warlords_BattleInfo", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Free (IntPtr obj);
				[DllImport ("libproto", EntryPoint = "clear_Proto_C2SActivity_Warlords_BattleInfo", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Clear (IntPtr obj);
				[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_Warlords_BattleInfo", CallingConvention = CallingConvention.Cdecl)]
				public static extern void CopyFrom (IntPtr obj, IntPtr from);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_BattleInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Parse (IntPtr obj, IntPtr buf, int size);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_BattleInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Serialize (IntPtr obj, IntPtr buf, int size);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_BattleInfo_has_camp", CallingConvention = CallingConvention.Cdecl)]
				private static extern int _has_camp (IntPtr obj);
				/// <summary>
				/// Same exact-1 test as every other has_ wrapper in this file.
				/// </summary>
				public static bool has_camp (IntPtr obj){ return _has_camp (obj) == 1; }
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_BattleInfo_set_camp", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_camp (IntPtr obj, Int32 val);
				/// <summary>
				/// Paired with set_camp above; unlike score and player_count, camp is read and
				/// written as a plain Int32.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_BattleInfo_get_camp", CallingConvention = CallingConvention.Cdecl)]
				public static extern Int32 get_camp (IntPtr obj);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_BattleInfo_has_score", CallingConvention = CallingConvention.Cdecl)]
				private static extern int _has_score (IntPtr obj);
				/// <summary>
				/// Presence check for score, which is only reachable as a pointer.
				/// </summary>
				public static bool has_score (IntPtr obj){ return _has_score (obj) == 1; }
				/// <summary>
				/// Returns an IntPtr rather than an Int32, and this class binds no set_score. The
				/// value is therefore only reachable as a pointer into native data, and what that
				/// pointer addresses is decided by the library.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_BattleInfo_get_score", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr get_score (IntPtr obj);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_BattleInfo_has_player_count", CallingConvention = CallingConvention.Cdecl)]
				private static extern int _has_player_count (IntPtr obj);
				/// <summary>
				/// Presence check for player_count, read the same way as score.
				/// </summary>
				public static bool has_player_count (IntPtr obj){ return _has_player_count (obj) == 1; }
				/// <summary>
				/// Also returned as an IntPtr with no bound setter. Treat the pointer as borrowed:
				/// nothing here frees it, and it should not be passed to a Free of another class.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_BattleInfo_get_player_count", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr get_player_count (IntPtr obj);
			}


			/////
			/// 阵营战分数
			/// //
			public class CampTotalScore {
				/// <summary>
				/// Native message holding two separate Int32 totals, each with its own presence
				/// flag.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "create_Proto_C2SActivity_Warlords_CampTotalScore", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr Create ();
				[DllImport ("libproto", EntryPoint = "free_Proto_C2SActivity_Warlords_CampTotalScore", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Free (IntPtr obj);
				[DllImport ("libproto", EntryPoint = "clear_Proto_C2SActivity_Warlords_CampTotalScore", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Clear (IntPtr obj);
				[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_Warlords_CampTotalScore", CallingConvention = CallingConvention.Cdecl)]
				public static extern void CopyFrom (IntPtr obj, IntPtr from);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_CampTotalScore_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Parse (IntPtr obj, IntPtr buf, int size);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_CampTotalScore_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Serialize (IntPtr obj, IntPtr buf, int size);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_CampTotalScore_has_dongzhuojun", CallingConvention = CallingConvention.Cdecl)]
				private static extern int _has_dongzhuojun (IntPtr obj);
				/// <summary>
				/// Checks dongzhuojun independently of zhuhoujun, so one total can be present while
				/// the other is absent.
				/// </summary>
				public static bool has_dongzhuojun (IntPtr obj){ return _has_dongzhuojun (obj) == 1; }
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_CampTotalScore_set_dongzhuojun", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_dongzhuojun (IntPtr obj, Int32 val);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_CampTotalScore_get_dongzhuojun", CallingConvention = CallingConvention.Cdecl)]
				public static extern Int32 get_dongzhuojun (IntPtr obj);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_CampTotalScore_has_zhuhoujun", CallingConvention = CallingConvention.Cdecl)]
				private static extern int _has_zhuhoujun (IntPtr obj);
				/// <summary>
				/// Presence of zhuhoujun, with the same exact-1 rule.
				/// </summary>
				public static bool has_zhuhoujun (IntPtr obj){ return _has_zhuhoujun (obj) == 1; }
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_CampTotalScore_set_zhuhoujun", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_zhuhoujun (IntPtr obj, Int32 val);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_CampTotalScore_get_zhuhoujun", CallingConvention = CallingConvention.Cdecl)]
				public static extern Int32 get_zhuhoujun (IntPtr obj);
			}


			/// <summary>
			/// Native message with a single Int32 count field, bound in the same create, parse and
			/// accessor pattern as the other single-field classes here.
			/// </summary>
			public class Combo {
				[DllImport ("libproto", EntryPoint = "create_Proto_C2SActivity_Warlords_Combo", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr Create ();
				[DllImport ("libproto", EntryPoint = "free_Proto_C2SActivity_Warlords_Combo", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Free (IntPtr obj);
				[DllImport ("libproto", EntryPoint = "clear_Proto_C2SActivity_Warlords_Combo", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Clear (IntPtr obj);
				[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_Warlords_Combo", CallingConvention = CallingConvention.Cdecl)]
				public static extern void CopyFrom (IntPtr obj, IntPtr from);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_Combo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Parse (IntPtr obj, IntPtr buf, int size);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_Combo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Serialize (IntPtr obj, IntPtr buf, int size);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_Combo_has_count", CallingConvention = CallingConvention.Cdecl)]
				private static extern int _has_count (IntPtr obj);
				/// <summary>
				/// Presence of count. A stored count of 0 and a missing count both read back as 0
				/// from get_count, so only this flag tells them apart.
				/// </summary>
				public static bool has_count (IntPtr obj){ return _has_count (obj) == 1; }
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_Combo_set_count", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_count (IntPtr obj, Int32 val);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_Combo_get_count", CallingConvention = CallingConvention.Cdecl)]
				public static extern Int32 get_count (IntPtr obj);
			}


			/////
			/// 我的战场信息
			/// //
			public class MyScore {
				/// <summary>
				/// Single Int32 score field. The BattleInfo score is instead read as a pointer, so
				/// the two are not interchangeable.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "create_Proto_C2SActivity_Warlords_MyScore", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr Create ();
				[DllImport ("libproto", EntryPoint = "free_Proto_C2SActivity_Warlords_MyScore", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Free (IntPtr obj);
				[DllImport ("libproto", EntryPoint = "clear_Proto_C2SActivity_Warlords_MyScore", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Clear (IntPtr obj);
				[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_Warlords_MyScore", CallingConvention = CallingConvention.Cdecl)]
				public static extern void CopyFrom (IntPtr obj, IntPtr from);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_MyScore_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Parse (IntPtr obj, IntPtr buf, int size);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_MyScore_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Serialize (IntPtr obj, IntPtr buf, int size);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_MyScore_has_score", CallingConvention = CallingConvention.Cdecl)]
				private static extern int _has_score (IntPtr obj);
				/// <summary>
				/// Distinguishes an unset score from one stored as 0, which get_score alone cannot
				/// do.
				/// </summary>
				public static bool has_score (IntPtr obj){ return _has_score (obj) == 1; }
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_MyScore_set_score", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_score (IntPtr obj, Int32 val);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_MyScore_get_score", CallingConvention = CallingConvention.Cdecl)]
				public static extern Int32 get_score (IntPtr obj);
			}


			/////
			/// 我的排名信息
			/// //
			public class PlayerRank {
				/// <summary>
				/// Single Int32 rank field with the same accessor pattern as MyScore.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "create_Proto_C2SActivity_Warlords_PlayerRank", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr Create ();
				[DllImport ("libproto", EntryPoint = "free_Proto_C2SActivity_Warlords_PlayerRank", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Free (IntPtr obj);
				[DllImport ("libproto", EntryPoint = "clear_Proto_C2SActivity_Warlords_PlayerRank", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Clear (IntPtr obj);
				[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_Warlords_PlayerRank", CallingConvention = CallingConvention.Cdecl)]
				public static extern void CopyFrom (IntPtr obj, IntPtr from);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_PlayerRank_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Parse (IntPtr obj, IntPtr buf, int size);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_PlayerRank_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Serialize (IntPtr obj, IntPtr buf, int size);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_PlayerRank_has_rank", CallingConvention = CallingConvention.Cdecl)]
				private static extern int _has_rank (IntPtr obj);
				/// <summary>
				/// Exact-1 presence test for rank.
				/// </summary>
				public static bool has_rank (IntPtr obj){ return _has_rank (obj) == 1; }
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_PlayerRank_set_rank", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_rank (IntPtr obj, Int32 val);
				/// <summary>
				/// Returns an Int32 regardless of presence. Pair it with has_rank before trusting
				/// the value.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_PlayerRank_get_rank", CallingConvention = CallingConvention.Cdecl)]
				public static extern Int32 get_rank (IntPtr obj);
			}


			/////
			/// 战场信息
			/// //
			public class RankInfo {
				/// <summary>
				/// The richest message in this file: an Int32 player_sn, a string player_name, and
				/// Int32 score, rank, camp and battlefield, each with its own presence flag.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "create_Proto_C2SActivity_Warlords_RankInfo", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr Create ();
				[DllImport ("libproto", EntryPoint = "free_Proto_C2SActivity_Warlords_RankInfo", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Free (IntPtr obj);
				[DllImport ("libproto", EntryPoint = "clear_Proto_C2SActivity_Warlords_RankInfo", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Clear (IntPtr obj);
				[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_Warlords_RankInfo", CallingConvention = CallingConvention.Cdecl)]
				public static extern void CopyFrom (IntPtr obj, IntPtr from);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Parse (IntPtr obj, IntPtr buf, int size);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Serialize (IntPtr obj, IntPtr buf, int size);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_has_player_sn", CallingConvention = CallingConvention.Cdecl)]
				private static extern int _has_player_sn (IntPtr obj);
				/// <summary>
				/// Presence of player_sn, checked apart from the other five fields.
				/// </summary>
				public static bool has_player_sn (IntPtr obj){ return _has_player_sn (obj) == 1; }
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_set_player_sn", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_player_sn (IntPtr obj, Int32 val);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_get_player_sn", CallingConvention = CallingConvention.Cdecl)]
				public static extern Int32 get_player_sn (IntPtr obj);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_has_player_name", CallingConvention = CallingConvention.Cdecl)]
				private static extern int _has_player_name (IntPtr obj);
				public static bool has_player_name (IntPtr obj){ return _has_player_name (obj) == 1; }
				/// <summary>
				/// LPWStr makes the marshaller pass str as a null-terminated UTF-16 buffer. The
				/// getter below decodes UTF-8 bytes instead, so the text read back depends on how
				/// the library stores what it receives.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_set_player_name", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_player_name (IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
				/// <summary>
				/// Returns a pointer to the name bytes and reports their count through len. The
				/// pointer is not freed here, so it is read as memory the library still owns.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_get_player_name", CallingConvention = CallingConvention.Cdecl)]
				private static extern IntPtr _get_player_name (IntPtr obj, ref int len);
				/// <summary>
				/// Copies exactly len bytes, so no terminating zero is needed. For example, a len
				/// of 6 holding two three-byte UTF-8 characters yields a two-character string.
				/// </summary>
				public static string get_player_name (IntPtr obj){
					// C# requires a ref argument to be assigned before the call; the native call
					// sets the real length.
					int len = 0;
					IntPtr pint = _get_player_name(obj, ref len);
					// Managed copy sized from len. A negative len would make this allocation throw
					// before any copy happens.
					byte[] arr = new byte[len];
					// Copies out of native memory first, because Encoding works on managed arrays
					// and the native buffer's lifetime belongs to the library.
					Marshal.Copy(pint, arr, 0, len);
					// The default UTF8 encoding replaces invalid byte sequences with replacement
					// characters rather than throwing.
					return System.Text.Encoding.UTF8.GetString(arr);
				}
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_has_score", CallingConvention = CallingConvention.Cdecl)]
				private static extern int _has_score (IntPtr obj);
				/// <summary>
				/// Presence of score in a rank entry, separate from MyScore and BattleInfo.
				/// </summary>
				public static bool has_score (IntPtr obj){ return _has_score (obj) == 1; }
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_set_score", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_score (IntPtr obj, Int32 val);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_get_score", CallingConvention = CallingConvention.Cdecl)]
				public static extern Int32 get_score (IntPtr obj);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_has_rank", CallingConvention = CallingConvention.Cdecl)]
				private static extern int _has_rank (IntPtr obj);
				/// <summary>
				/// Presence of rank, so an unranked entry can be told apart from a rank stored as
				/// 0.
				/// </summary>
				public static bool has_rank (IntPtr obj){ return _has_rank (obj) == 1; }
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_set_rank", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_rank (IntPtr obj, Int32 val);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_get_rank", CallingConvention = CallingConvention.Cdecl)]
				public static extern Int32 get_rank (IntPtr obj);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_has_camp", CallingConvention = CallingConvention.Cdecl)]
				private static extern int _has_camp (IntPtr obj);
				/// <summary>
				/// Presence of camp, read with the same exact-1 rule as BattleCamp and BattleInfo.
				/// </summary>
				public static bool has_camp (IntPtr obj){ return _has_camp (obj) == 1; }
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_set_camp", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_camp (IntPtr obj, Int32 val);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_get_camp", CallingConvention = CallingConvention.Cdecl)]
				public static extern Int32 get_camp (IntPtr obj);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_has_battlefield", CallingConvention = CallingConvention.Cdecl)]
				private static extern int _has_battlefield (IntPtr obj);
				/// <summary>
				/// Presence of battlefield, the last of the six fields.
				/// </summary>
				public static bool has_battlefield (IntPtr obj){ return _has_battlefield (obj) == 1; }
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_set_battlefield", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_battlefield (IntPtr obj, Int32 val);
				/// <summary>
				/// Returns an Int32 regardless of has_battlefield.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_get_battlefield", CallingConvention = CallingConvention.Cdecl)]
				public static extern Int32 get_battlefield (IntPtr obj);
			}


			/////
			/// 排名列表
			/// //
			public class Ranklist {
				/// <summary>
				/// List message whose entries live in native memory and are reached only through
				/// the size, add and get calls below.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "create_Proto_C2SActivity_Warlords_Ranklist", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr Create ();
				[DllImport ("libproto", EntryPoint = "free_Proto_C2SActivity_Warlords_Ranklist", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Free (IntPtr obj);
				[DllImport ("libproto", EntryPoint = "clear_Proto_C2SActivity_Warlords_Ranklist", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Clear (IntPtr obj);
				[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_Warlords_Ranklist", CallingConvention = CallingConvention.Cdecl)]
				public static extern void CopyFrom (IntPtr obj, IntPtr from);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_Ranklist_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Parse (IntPtr obj, IntPtr buf, int size);
				/// <summary>
				/// Encodes the whole list, entries included as far as the library handles them. The
				/// buffer rules are the same as for Parse.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_Ranklist_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Serialize (IntPtr obj, IntPtr buf, int size);
				/// <summary>
				/// The managed name info_size differs from the export size_info; EntryPoint is what
				/// joins them. Use the count to bound the index passed to get_info.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_Ranklist_size_info", CallingConvention = CallingConvention.Cdecl)]
				public static extern int info_size (IntPtr obj); 
				/// <summary>
				/// Takes no entry to insert. It returns an IntPtr, and the caller fills the new
				/// entry through that pointer. This class binds no separate free for entries.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_Ranklist_add_info", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr add_info (IntPtr obj);
				/// <summary>
				/// index is a plain int with no range check on the managed side. Keep it at or
				/// above 0 and below info_size.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Warlords_Ranklist_get_info", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr get_info (IntPtr obj, int index);
			}

		}
	}

}
