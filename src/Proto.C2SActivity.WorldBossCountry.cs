/*
 * Binds managed code to a native message library, libproto, for four message types nested under
 * Proto: a world-boss remaining-time message, a country actor record, a candidate list, and a
 * country message that carries a sub-identifier plus many optional sub-messages. Each message
 * lives in native memory and is reached only through an IntPtr handle, and none of the C# classes
 * holds a field, so every call takes that handle explicitly. A handle comes from Create and is
 * released with Free. Setters, getters, Clear, CopyFrom, Parse and Serialize all work on a handle
 * obtained in between. Native presence checks return ints that small wrappers turn into bools, and
 * the single string getter copies native bytes into a managed string.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;

public partial class Proto
{
	public partial class C2SActivity {
		public partial class WorldBoss {
			/// <summary>
			/// Holds no state: the constructor is empty and every member is static, so new
			/// RemainTime() allocates no native message and yields nothing usable as a handle; only
			/// Create does.
			/// </summary>
			public class RemainTime {
				/// <summary>
				/// Each binding names its native symbol through EntryPoint and uses the Cdecl
				/// convention, so the C# method name can change freely but the EntryPoint string
				/// must match the library export. Binding happens on first call: a missing library
				/// raises DllNotFoundException and a missing symbol raises
				/// EntryPointNotFoundException at that point, not at load.
				/// </summary>
				[DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_WorldBoss_RemainTime", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr Create ();
	
				/// <summary>
				/// Free takes the handle by value and cannot clear the caller's IntPtr, so the
				/// caller must stop using the variable afterwards; nothing here prevents passing it
				/// to another call.
				/// </summary>
				[DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_WorldBoss_RemainTime", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Free (IntPtr obj);
	
				/// <summary>
				/// Clear returns nothing and creates no new handle, so it acts on the object behind
				/// the handle passed in, which the caller still owns and must still Free.
				/// </summary>
				[DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_WorldBoss_RemainTime", CallingConvention = CallingConvention.Cdecl)]
				public static extern void Clear (IntPtr obj);
	
				/// <summary>
				/// Both arguments are existing handles; this call neither creates nor frees either
				/// one, so both still need their own Free.
				/// </summary>
				[DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_WorldBoss_RemainTime", CallingConvention = CallingConvention.Cdecl)]
				public static extern void CopyFrom (IntPtr obj, IntPtr from);
	
				/// <summary>
				/// The buffer is an unmanaged pointer plus a byte count, so a managed byte[] must
				/// first be pinned or copied into unmanaged memory (for example with
				/// Marshal.AllocHGlobal and Marshal.Copy) before it is passed. The int result is
				/// handed back unchanged, with no managed interpretation.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_RemainTime_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Parse (IntPtr obj, IntPtr buf, int size);
	
				/// <summary>
				/// The caller supplies and owns the output buffer and its size in bytes; the int
				/// result is returned without any managed check.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_RemainTime_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int Serialize (IntPtr obj, IntPtr buf, int size);
	
				/// <summary>
				/// Kept private so callers see the bool wrapper has_time instead of the raw int.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_RemainTime_has_time", CallingConvention = CallingConvention.Cdecl)]
				private static extern int _has_time (IntPtr obj);
	
				/// <summary>
				/// The value crosses as a 32-bit int; no range check is made on the managed side.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_RemainTime_set_time", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_time (IntPtr obj, int val);
	
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_RemainTime_get_time", CallingConvention = CallingConvention.Cdecl)]
				public static extern int get_time (IntPtr obj);
	
				public RemainTime() {}
	
				/// <summary>
				/// Only an exact 1 counts as present: a native result of 1 gives true, while 0, 2
				/// or -1 all give false.
				/// </summary>
				public static bool has_time(IntPtr obj) {
					return _has_time(obj) == 1;
				}
			}
	
		}
	}
	public partial class C2SCountry {
		/// <summary>
		/// Six scalar fields, each reached through a private raw presence check, a public setter
		/// and a public getter; name is the only string field and the only one whose getter is
		/// written in managed code.
		/// </summary>
		public class Actor {
			[DllImport("libproto", EntryPoint = "create_Proto_C2SCountry_Actor", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create ();
	
			[DllImport("libproto", EntryPoint = "free_Proto_C2SCountry_Actor", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free (IntPtr obj);
	
			[DllImport("libproto", EntryPoint = "clear_Proto_C2SCountry_Actor", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear (IntPtr obj);
	
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SCountry_Actor", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom (IntPtr obj, IntPtr from);
	
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_Actor_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse (IntPtr obj, IntPtr buf, int size);
	
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_Actor_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize (IntPtr obj, IntPtr buf, int size);
	
			/// <summary>
			/// Private raw presence check behind has_name; the other _has_ externs in this class
			/// follow the same pattern.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_Actor_has_name", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_name (IntPtr obj);
	
			/// <summary>
			/// The MarshalAs attribute makes the marshaller pass a null-terminated wide-character
			/// copy of the string that is valid only for the duration of the call; a null string is
			/// passed as a null pointer.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_Actor_set_name", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_name (IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
	
			/// <summary>
			/// Returns a pointer to the name's bytes and writes their count into len through the
			/// ref parameter; it is private because the raw pointer and length are only turned into
			/// a string by get_name.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_Actor_get_name", CallingConvention = CallingConvention.Cdecl)]
			private static extern IntPtr _get_name (IntPtr obj, ref int len);
	
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_Actor_has_fightval", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_fightval (IntPtr obj);
	
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_Actor_set_fightval", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_fightval (IntPtr obj, int val);
	
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_Actor_get_fightval", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_fightval (IntPtr obj);
	
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_Actor_has_score", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_score (IntPtr obj);
	
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_Actor_set_score", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_score (IntPtr obj, int val);
	
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_Actor_get_score", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_score (IntPtr obj);
	
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_Actor_has_occupation", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_occupation (IntPtr obj);
	
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_Actor_set_occupation", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_occupation (IntPtr obj, int val);
	
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_Actor_get_occupation", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_occupation (IntPtr obj);
	
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_Actor_has_type", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_type (IntPtr obj);
	
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_Actor_set_type", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_type (IntPtr obj, int val);
	
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_Actor_get_type", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_type (IntPtr obj);
	
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_Actor_has_level", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_level (IntPtr obj);
	
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_Actor_set_level", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_level (IntPtr obj, int val);
	
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_Actor_get_level", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_level (IntPtr obj);
	
			/// <summary>
			/// Empty constructor: instances carry nothing, and all work goes through the static
			/// members with a handle.
			/// </summary>
			public Actor() {}
	
			/// <summary>
			/// Exact comparison with 1, as in every presence wrapper in this document.
			/// </summary>
			public static bool has_name(IntPtr obj) {
				return _has_name(obj) == 1;
			}
	
			/// <summary>
			/// Gets the name by asking native code for a byte pointer and a length, copying that
			/// many bytes into a managed array, and decoding them as UTF-8. The returned string is
			/// a fresh managed object, so it stays valid after the handle is cleared or freed.
			/// </summary>
			public static string get_name(IntPtr obj)
			{
					// len starts at 0; if the native call leaves it at 0, the array is empty,
					// Marshal.Copy copies nothing and the method returns an empty string.
					int len=0;
					IntPtr raw_data = _get_name(obj, ref len);
					// The array is sized in bytes, not characters: a name of two characters that
					// each take three bytes in UTF-8 comes back with len 6 and decodes to a string
					// of Length 2.
					byte[] raw_data_bak = new byte[len];
					// Copies exactly len bytes starting at raw_data; the copy is what lets the
					// decoder work purely on managed memory.
					Marshal.Copy(raw_data, raw_data_bak, 0, len);
					// Encoding.UTF8 by default replaces invalid byte sequences with U+FFFD rather
					// than throwing, so malformed bytes yield replacement characters instead of an
					// exception.
					return Encoding.UTF8.GetString(raw_data_bak);
			}
	
			/// <summary>
			/// Same exact-1 test as has_name, applied to fightval; the wrappers for score,
			/// occupation, type and level below repeat it.
			/// </summary>
			public static bool has_fightval(IntPtr obj) {
				return _has_fightval(obj) == 1;
			}
	
			public static bool has_score(IntPtr obj) {
				return _has_score(obj) == 1;
			}
	
			public static bool has_occupation(IntPtr obj) {
				return _has_occupation(obj) == 1;
			}
	
			public static bool has_type(IntPtr obj) {
				return _has_type(obj) == 1;
			}
	
			public static bool has_level(IntPtr obj) {
				return _has_level(obj) == 1;
			}
	
		}
	
		/// <summary>
		/// Wraps a message whose only accessors cover one repeated field, cands. Elements are
		/// counted, appended and fetched by index, each element reached through its own IntPtr.
		/// </summary>
		public class CandidateLst {
			[DllImport("libproto", EntryPoint = "create_Proto_C2SCountry_CandidateLst", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create ();
	
			[DllImport("libproto", EntryPoint = "free_Proto_C2SCountry_CandidateLst", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free (IntPtr obj);
	
			[DllImport("libproto", EntryPoint = "clear_Proto_C2SCountry_CandidateLst", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear (IntPtr obj);
	
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SCountry_CandidateLst", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom (IntPtr obj, IntPtr from);
	
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_CandidateLst_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse (IntPtr obj, IntPtr buf, int size);
	
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_CandidateLst_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize (IntPtr obj, IntPtr buf, int size);
	
			/// <summary>
			/// Returns the element count as an int straight from native code.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_CandidateLst_size_cands", CallingConvention = CallingConvention.Cdecl)]
			public static extern int cands_size(IntPtr obj);
	
			/// <summary>
			/// Takes no element value and returns an IntPtr, so the new entry's contents are
			/// written afterwards through that returned handle.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_CandidateLst_add_cands", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr add_cands(IntPtr obj);
	
			/// <summary>
			/// index is passed straight to native code with no managed check against cands_size, so
			/// any bounds handling depends entirely on the native side.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SCountry_CandidateLst_get_cands", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_cands(IntPtr obj, int index);
	
			/// <summary>
			/// Empty constructor; like the other wrappers, this class is used only through its
			/// static members.
			/// </summary>
			public CandidateLst() {}
	
		}
		/// <summary>
		/// These constants share names with the sub-message accessors of this class, for example
		/// vote_req = 2 alongside get_vote_req, and their values run from 2 to 23 with no gaps.
		/// </summary>
		public const int vote_req = 2;
		public const int vote_resp = 3;
		public const int player_vote_req = 4;
		public const int player_vote_resp = 5;
		public const int voters_req = 6;
		public const int voters_resp = 7;
		public const int king_find_voter_req = 8;
		public const int king_find_voter_resp = 9;
		public const int set_op_req = 10;
		public const int set_op_resp = 11;
		public const int remove_op_req = 12;
		public const int remove_op_resp = 13;
		/// <summary>
		/// op_changed has no req or resp suffix, so it breaks the alternating pattern that began at
		/// vote_req = 2. From here on, parity no longer marks direction: set_notice_req is 15, an
		/// odd number, while vote_req was even.
		/// </summary>
		public const int op_changed = 14;
		public const int set_notice_req = 15;
		public const int set_notice_resp = 16;
		/// <summary>
		/// disable_chat_req (17), get_pay_req (18) and begin_war_req (19) have no matching resp
		/// constant here, so the next pair starts at get_ops_req = 20, an even number again.
		/// </summary>
		public const int disable_chat_req = 17;
		public const int get_pay_req = 18;
		public const int begin_war_req = 19;
		public const int get_ops_req = 20;
		public const int get_ops_resp = 21;
		public const int get_all_ops_req = 22;
		public const int get_all_ops_resp = 23;
		/// <summary>
		/// The outer country message has the same Create, Free, Clear, CopyFrom, Parse and
		/// Serialize lifecycle as the nested classes, bound to its own entry points.
		/// </summary>
		[DllImport("libproto", EntryPoint = "create_Proto_C2SCountry", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create ();

		[DllImport("libproto", EntryPoint = "free_Proto_C2SCountry", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free (IntPtr obj);

		[DllImport("libproto", EntryPoint = "clear_Proto_C2SCountry", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear (IntPtr obj);

		[DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SCountry", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom (IntPtr obj, IntPtr from);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse (IntPtr obj, IntPtr buf, int size);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize (IntPtr obj, IntPtr buf, int size);

		/// <summary>
		/// subid is the only scalar field on this message; it has a presence check, a setter and a
		/// getter, unlike the sub-messages below.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_subid", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_subid (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_set_subid", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_subid (IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_subid", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_subid (IntPtr obj);

		/// <summary>
		/// Each sub-message is exposed as a private raw presence check plus a public getter
		/// returning an IntPtr handle to the nested object. No setter is declared for the
		/// sub-messages in this class.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_vote_req", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_vote_req (IntPtr obj);

		/// <summary>
		/// The returned IntPtr is a handle into the outer message's native object; its contents are
		/// read with the nested message's own accessors.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_vote_req", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_vote_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_vote_resp", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_vote_resp (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_vote_resp", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_vote_resp (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_player_vote_req", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_player_vote_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_player_vote_req", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_player_vote_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_player_vote_resp", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_player_vote_resp (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_player_vote_resp", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_player_vote_resp (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_voters_req", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_voters_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_voters_req", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_voters_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_voters_resp", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_voters_resp (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_voters_resp", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_voters_resp (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_king_find_voter_req", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_king_find_voter_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_king_find_voter_req", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_king_find_voter_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_king_find_voter_resp", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_king_find_voter_resp (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_king_find_voter_resp", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_king_find_voter_resp (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_set_op_req", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_set_op_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_set_op_req", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_set_op_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_set_op_resp", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_set_op_resp (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_set_op_resp", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_set_op_resp (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_remove_op_req", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_remove_op_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_remove_op_req", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_remove_op_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_remove_op_resp", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_remove_op_resp (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_remove_op_resp", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_remove_op_resp (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_op_changed", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_op_changed (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_op_changed", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_op_changed (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_set_notice_req", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_set_notice_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_set_notice_req", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_set_notice_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_set_notice_resp", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_set_notice_resp (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_set_notice_resp", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_set_notice_resp (IntPtr obj);

		/// <summary>
		/// disable_chat_req, get_pay_req and begin_war_req follow the same check-and-getter pattern
		/// even though they have no response counterpart.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_disable_chat_req", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_disable_chat_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_disable_chat_req", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_disable_chat_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_get_pay_req", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_get_pay_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_get_pay_req", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_get_pay_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_begin_war_req", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_begin_war_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_begin_war_req", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_begin_war_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_get_ops_req", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_get_ops_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_get_ops_req", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_get_ops_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_get_ops_resp", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_get_ops_resp (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_get_ops_resp", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_get_ops_resp (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_get_all_ops_req", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_get_all_ops_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_get_all_ops_req", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_get_all_ops_req (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_has_get_all_ops_resp", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_get_all_ops_resp (IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SCountry_get_get_all_ops_resp", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_get_all_ops_resp (IntPtr obj);

		/// <summary>
		/// Empty constructor; all access to the country message goes through the static members
		/// with a handle from Create.
		/// </summary>
		public C2SCountry() {}

		/// <summary>
		/// True only when the native check returns exactly 1, so a caller can tell an unset subid
		/// from one explicitly set to 0.
		/// </summary>
		public static bool has_subid(IntPtr obj) {
			return _has_subid(obj) == 1;
		}

		/// <summary>
		/// From here to the end, each wrapper converts one sub-message's raw presence int with the
		/// same exact-1 rule; any other native result, including 2 or -1, reads as absent.
		/// </summary>
		public static bool has_vote_req(IntPtr obj) {
			return _has_vote_req(obj) == 1;
		}

		public static bool has_vote_resp(IntPtr obj) {
			return _has_vote_resp(obj) == 1;
		}

		public static bool has_player_vote_req(IntPtr obj) {
			return _has_player_vote_req(obj) == 1;
		}

		public static bool has_player_vote_resp(IntPtr obj) {
			return _has_player_vote_resp(obj) == 1;
		}

		public static bool has_voters_req(IntPtr obj) {
			return _has_voters_req(obj) == 1;
		}

		public static bool has_voters_resp(IntPtr obj) {
			return _has_voters_resp(obj) == 1;
		}

		/// <summary>
		/// Same exact-1 conversion, applied to the king_find_voter request.
		/// </summary>
		public static bool has_king_find_voter_req(IntPtr obj) {
			return _has_king_find_voter_req(obj) == 1;
		}

		public static bool has_king_find_voter_resp(IntPtr obj) {
			return _has_king_find_voter_resp(obj) == 1;
		}

		public static bool has_set_op_req(IntPtr obj) {
			return _has_set_op_req(obj) == 1;
		}

		public static bool has_set_op_resp(IntPtr obj) {
			return _has_set_op_resp(obj) == 1;
		}

		public static bool has_remove_op_req(IntPtr obj) {
			return _has_remove_op_req(obj) == 1;
		}

		public static bool has_remove_op_resp(IntPtr obj) {
			return _has_remove_op_resp(obj) == 1;
		}

		/// <summary>
		/// op_changed's presence check works like the request and response checks, despite having
		/// no req or resp suffix.
		/// </summary>
		public static bool has_op_changed(IntPtr obj) {
			return _has_op_changed(obj) == 1;
		}

		public static bool has_set_notice_req(IntPtr obj) {
			return _has_set_notice_req(obj) == 1;
		}

		public static bool has_set_notice_resp(IntPtr obj) {
			return _has_set_notice_resp(obj) == 1;
		}

		/// <summary>
		/// Same exact-1 conversion for disable_chat_req, which has no response check in this class.
		/// </summary>
		public static bool has_disable_chat_req(IntPtr obj) {
			return _has_disable_chat_req(obj) == 1;
		}

		public static bool has_get_pay_req(IntPtr obj) {
			return _has_get_pay_req(obj) == 1;
		}

		public static bool has_begin_war_req(IntPtr obj) {
			return _has_begin_war_req(obj) == 1;
		}

		public static bool has_get_ops_req(IntPtr obj) {
			return _has_get_ops_req(obj) == 1;
		}

		public static bool has_get_ops_resp(IntPtr obj) {
			return _has_get_ops_resp(obj) == 1;
		}

		public static bool has_get_all_ops_req(IntPtr obj) {
			return _has_get_all_ops_req(obj) == 1;
		}

		/// <summary>
		/// Last presence wrapper; like the others, it adds no null-handle check before calling
		/// native code.
		/// </summary>
		public static bool has_get_all_ops_resp(IntPtr obj) {
			return _has_get_all_ops_resp(obj) == 1;
		}

	}
}
