/*
 * Binds a group of native libproto message types to C# through static Cdecl P/Invoke calls.
 * OfflineArena holds two integer fields, and its three nested types FightRecord, RankInfo and
 * SaveData each have their own Create, Free, Clear, CopyFrom, Parse and Serialize. Every member
 * works on an IntPtr handle: a handle made by Create is filled through setters or Parse, read
 * through getters or Serialize, and then passed to Free. RankInfo and SaveData expose repeated
 * records through a count, an append and an indexed getter, and SaveData reaches rank_info through
 * a handle its getter returns. Managed wrappers turn the native int flags into bool and the name
 * bytes into strings.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

public partial class Proto
{
	/// <summary>
	/// Only the two integer fields are bound here; each nested class binds its own native entry
	/// points and works with handles from its own Create.
	/// </summary>
	public class OfflineArena
	{
		[DllImport("libproto",EntryPoint="create_Proto_OfflineArena",CallingConvention=CallingConvention.Cdecl)]
		public static extern System.IntPtr Create();

		[DllImport("libproto",EntryPoint="free_Proto_OfflineArena",CallingConvention=CallingConvention.Cdecl)]
		public static extern void Free(System.IntPtr obj);

		[DllImport("libproto",EntryPoint="clear_Proto_OfflineArena",CallingConvention=CallingConvention.Cdecl)]
		public static extern void Clear(System.IntPtr obj);

		[DllImport("libproto",EntryPoint="copyfrom_Proto_OfflineArena",CallingConvention=CallingConvention.Cdecl)]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

		/// <summary>
		/// Parse and Serialize pass only the buffer address and size across the boundary, so buf
		/// must reference unmanaged or pinned memory that stays valid during the call. The int
		/// result is returned unchanged from the native side.
		/// </summary>
		[DllImport("libproto",EntryPoint="Proto_OfflineArena_parse_from_buf",CallingConvention=CallingConvention.Cdecl)]
		public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
		[DllImport("libproto",EntryPoint="Proto_OfflineArena_serialize_to_buf",CallingConvention=CallingConvention.Cdecl)]
		public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

		/// <summary>
		/// The presence checks are private externs wrapped below as bool methods, while the set_
		/// and get_ externs for wining_streak and reward_count are public and pass int values
		/// straight through.
		/// </summary>
		[DllImport("libproto",EntryPoint="Proto_OfflineArena_has_wining_streak",CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_wining_streak(System.IntPtr obj);
		[DllImport("libproto",EntryPoint="Proto_OfflineArena_set_wining_streak",CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_wining_streak(System.IntPtr obj, int val);
		[DllImport("libproto",EntryPoint="Proto_OfflineArena_get_wining_streak",CallingConvention=CallingConvention.Cdecl)]
		public static extern int get_wining_streak(System.IntPtr obj);
		[DllImport("libproto",EntryPoint="Proto_OfflineArena_has_reward_count",CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_reward_count(System.IntPtr obj);
		[DllImport("libproto",EntryPoint="Proto_OfflineArena_set_reward_count",CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_reward_count(System.IntPtr obj, int val);
		[DllImport("libproto",EntryPoint="Proto_OfflineArena_get_reward_count",CallingConvention=CallingConvention.Cdecl)]
		public static extern int get_reward_count(System.IntPtr obj);

		/// <summary>
		/// Empty constructor: an instance carries no handle, so every operation goes through the
		/// static methods with an explicit IntPtr.
		/// </summary>
		public OfflineArena()
		{
		}
        // 是否有变量: wining_streak
        public static bool has_wining_streak(System.IntPtr obj) {
            // True only when the native call returns exactly 1; 0, 2 or -1 all read as false.
            return _has_wining_streak(obj) == 1;
        }
        // 是否有变量: reward_count
        public static bool has_reward_count(System.IntPtr obj) {
            return _has_reward_count(obj) == 1;
        }
		/// <summary>
		/// Mixes a name string, an integer rank_change and two flags, win and active. The flags are
		/// stored natively as int but reachable only through the bool wrappers, because their set
		/// and get externs are private.
		/// </summary>
		public class FightRecord
		{
			[DllImport("libproto",EntryPoint="create_Proto_OfflineArena_FightRecord",CallingConvention=CallingConvention.Cdecl)]
			public static extern System.IntPtr Create();

			[DllImport("libproto",EntryPoint="free_Proto_OfflineArena_FightRecord",CallingConvention=CallingConvention.Cdecl)]
			public static extern void Free(System.IntPtr obj);

			[DllImport("libproto",EntryPoint="clear_Proto_OfflineArena_FightRecord",CallingConvention=CallingConvention.Cdecl)]
			public static extern void Clear(System.IntPtr obj);

			[DllImport("libproto",EntryPoint="copyfrom_Proto_OfflineArena_FightRecord",CallingConvention=CallingConvention.Cdecl)]
			public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

			[DllImport("libproto",EntryPoint="Proto_OfflineArena_FightRecord_parse_from_buf",CallingConvention=CallingConvention.Cdecl)]
			public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_FightRecord_serialize_to_buf",CallingConvention=CallingConvention.Cdecl)]
			public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

			[DllImport("libproto",EntryPoint="Proto_OfflineArena_FightRecord_has_name",CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_name(System.IntPtr obj);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_FightRecord_set_name",CallingConvention=CallingConvention.Cdecl)]
			public static extern void set_name(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_FightRecord_get_name",CallingConvention=CallingConvention.Cdecl)]
			private static extern IntPtr _get_name(System.IntPtr obj, ref int len);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_FightRecord_has_rank_change",CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_rank_change(System.IntPtr obj);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_FightRecord_set_rank_change",CallingConvention=CallingConvention.Cdecl)]
			public static extern void set_rank_change(System.IntPtr obj, int val);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_FightRecord_get_rank_change",CallingConvention=CallingConvention.Cdecl)]
			public static extern int get_rank_change(System.IntPtr obj);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_FightRecord_has_win",CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_win(System.IntPtr obj);
			/// <summary>
			/// Private because set_win below maps a bool onto the int this entry point takes.
			/// </summary>
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_FightRecord_set_win",CallingConvention=CallingConvention.Cdecl)]
			private static extern void _set_win(System.IntPtr obj, int val);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_FightRecord_get_win",CallingConvention=CallingConvention.Cdecl)]
			private static extern int _get_win(System.IntPtr obj);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_FightRecord_has_active",CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_active(System.IntPtr obj);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_FightRecord_set_active",CallingConvention=CallingConvention.Cdecl)]
			private static extern void _set_active(System.IntPtr obj, int val);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_FightRecord_get_active",CallingConvention=CallingConvention.Cdecl)]
			private static extern int _get_active(System.IntPtr obj);
			public FightRecord()
			{
			}
			// 是否有变量: name
			public static bool has_name(System.IntPtr obj) {
				return _has_name(obj) == 1;
			}
			/// <summary>
			/// Builds the name from the pointer and byte count returned natively. len starts at 0
			/// and is overwritten through ref, exactly len bytes are copied into a managed array,
			/// and that array is decoded as UTF-8, so a 5-byte ASCII name gives a 5-character
			/// string.
			/// </summary>
			public static string get_name(System.IntPtr obj) {
				int len = 0;
				IntPtr ptr = _get_name(obj, ref len);
				// The array is sized in bytes, and a negative len throws OverflowException here.
				Byte[] bts = new Byte[len];
				Marshal.Copy(ptr, bts, 0, len);
				return System.Text.Encoding.UTF8.GetString(bts);
			}
            // 是否有变量: rank_change
            public static bool has_rank_change(System.IntPtr obj) {
                return _has_rank_change(obj) == 1;
            }
            // 是否有变量: win
            public static bool has_win(System.IntPtr obj) {
                // Reports whether win is present, which is separate from its value; get_win reads
                // the value itself.
                return _has_win(obj) == 1;
            }
            public static void set_win(System.IntPtr obj, bool val) {
                // true is sent as 1 and false as 0.
                _set_win(obj, val ? 1 : 0);
            }
            public static bool get_win(System.IntPtr obj) {
                // Only a native 1 reads as true, so a stored 2 or -1 comes back false.
                return _get_win(obj) == 1;
            }
            // 是否有变量: active
            public static bool has_active(System.IntPtr obj) {
                return _has_active(obj) == 1;
            }
            public static void set_active(System.IntPtr obj, bool val) {
                // Same 1 and 0 mapping as set_win.
                _set_active(obj, val ? 1 : 0);
            }
            public static bool get_active(System.IntPtr obj) {
                // As with get_win, only an exact 1 gives true.
                return _get_active(obj) == 1;
            }
		}
		/// <summary>
		/// Carries scalar fields, a name and a repeated records field, with the repeated entries
		/// reached one at a time through IntPtr handles.
		/// </summary>
		public class RankInfo
		{
			[DllImport("libproto",EntryPoint="create_Proto_OfflineArena_RankInfo",CallingConvention=CallingConvention.Cdecl)]
			public static extern System.IntPtr Create();

			[DllImport("libproto",EntryPoint="free_Proto_OfflineArena_RankInfo",CallingConvention=CallingConvention.Cdecl)]
			public static extern void Free(System.IntPtr obj);

			[DllImport("libproto",EntryPoint="clear_Proto_OfflineArena_RankInfo",CallingConvention=CallingConvention.Cdecl)]
			public static extern void Clear(System.IntPtr obj);

			[DllImport("libproto",EntryPoint="copyfrom_Proto_OfflineArena_RankInfo",CallingConvention=CallingConvention.Cdecl)]
			public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_parse_from_buf",CallingConvention=CallingConvention.Cdecl)]
			public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_serialize_to_buf",CallingConvention=CallingConvention.Cdecl)]
			public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_has_sn",CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_sn(System.IntPtr obj);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_set_sn",CallingConvention=CallingConvention.Cdecl)]
			public static extern void set_sn(System.IntPtr obj, int val);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_get_sn",CallingConvention=CallingConvention.Cdecl)]
			public static extern int get_sn(System.IntPtr obj);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_has_rank",CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_rank(System.IntPtr obj);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_set_rank",CallingConvention=CallingConvention.Cdecl)]
			public static extern void set_rank(System.IntPtr obj, int val);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_get_rank",CallingConvention=CallingConvention.Cdecl)]
			public static extern int get_rank(System.IntPtr obj);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_has_name",CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_name(System.IntPtr obj);
			/// <summary>
			/// The LPWStr attribute passes the string as a UTF-16 wide string pointer, whereas
			/// get_name below decodes returned bytes as UTF-8.
			/// </summary>
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_set_name",CallingConvention=CallingConvention.Cdecl)]
			public static extern void set_name(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_get_name",CallingConvention=CallingConvention.Cdecl)]
			private static extern IntPtr _get_name(System.IntPtr obj, ref int len);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_has_level",CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_level(System.IntPtr obj);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_set_level",CallingConvention=CallingConvention.Cdecl)]
			public static extern void set_level(System.IntPtr obj, int val);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_get_level",CallingConvention=CallingConvention.Cdecl)]
			public static extern int get_level(System.IntPtr obj);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_has_occupation",CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_occupation(System.IntPtr obj);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_set_occupation",CallingConvention=CallingConvention.Cdecl)]
			public static extern void set_occupation(System.IntPtr obj, int val);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_get_occupation",CallingConvention=CallingConvention.Cdecl)]
			public static extern int get_occupation(System.IntPtr obj);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_has_fight_value",CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_fight_value(System.IntPtr obj);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_set_fight_value",CallingConvention=CallingConvention.Cdecl)]
			public static extern void set_fight_value(System.IntPtr obj, int val);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_get_fight_value",CallingConvention=CallingConvention.Cdecl)]
			public static extern int get_fight_value(System.IntPtr obj);
			/// <summary>
			/// The C# name reverses the words of the native size_records entry point. The count it
			/// returns is what callers use to bound indexes for get_records, from 0 to count minus
			/// one.
			/// </summary>
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_size_records",CallingConvention=CallingConvention.Cdecl)]
			public static extern int records_size(System.IntPtr obj);
			/// <summary>
			/// Takes no element: it returns an IntPtr for the appended entry, and the caller sets
			/// fields through that pointer instead of building an entry with Create and passing it
			/// in.
			/// </summary>
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_add_records",CallingConvention=CallingConvention.Cdecl)]
			public static extern System.IntPtr add_records(System.IntPtr obj);
			/// <summary>
			/// Returns the raw IntPtr for the entry at index. The C# side does no range check, so
			/// index should be kept within the count from records_size.
			/// </summary>
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_RankInfo_get_records",CallingConvention=CallingConvention.Cdecl)]
			public static extern System.IntPtr get_records(System.IntPtr obj, int index);
			public RankInfo()
			{
			}
            // 是否有变量: sn
            public static bool has_sn(System.IntPtr obj) {
                return _has_sn(obj) == 1;
            }
            // 是否有变量: rank
            public static bool has_rank(System.IntPtr obj) {
                return _has_rank(obj) == 1;
            }
			// 是否有变量: name
			public static bool has_name(System.IntPtr obj) {
				return _has_name(obj) == 1;
			}
			/// <summary>
			/// Decodes the name the same way as FightRecord.get_name: the length arrives in len
			/// through ref, that many bytes are copied out, and they are read as UTF-8.
			/// </summary>
			public static string get_name(System.IntPtr obj) {
				int len = 0;
				IntPtr ptr = _get_name(obj, ref len);
				Byte[] bts = new Byte[len];
				Marshal.Copy(ptr, bts, 0, len);
				return System.Text.Encoding.UTF8.GetString(bts);
			}
            // 是否有变量: level
            public static bool has_level(System.IntPtr obj) {
                return _has_level(obj) == 1;
            }
            // 是否有变量: occupation
            public static bool has_occupation(System.IntPtr obj) {
                return _has_occupation(obj) == 1;
            }
            // 是否有变量: fight_value
            public static bool has_fight_value(System.IntPtr obj) {
                return _has_fight_value(obj) == 1;
            }
		}
		/// <summary>
		/// Groups one rank_info message with a repeated records list, both reached through IntPtr
		/// handles rather than copied into managed objects.
		/// </summary>
		public class SaveData
		{
			[DllImport("libproto",EntryPoint="create_Proto_OfflineArena_SaveData",CallingConvention=CallingConvention.Cdecl)]
			public static extern System.IntPtr Create();

			[DllImport("libproto",EntryPoint="free_Proto_OfflineArena_SaveData",CallingConvention=CallingConvention.Cdecl)]
			public static extern void Free(System.IntPtr obj);

			[DllImport("libproto",EntryPoint="clear_Proto_OfflineArena_SaveData",CallingConvention=CallingConvention.Cdecl)]
			public static extern void Clear(System.IntPtr obj);

			[DllImport("libproto",EntryPoint="copyfrom_Proto_OfflineArena_SaveData",CallingConvention=CallingConvention.Cdecl)]
			public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

			[DllImport("libproto",EntryPoint="Proto_OfflineArena_SaveData_parse_from_buf",CallingConvention=CallingConvention.Cdecl)]
			public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_SaveData_serialize_to_buf",CallingConvention=CallingConvention.Cdecl)]
			public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

			/// <summary>
			/// rank_info has only a presence check and a getter bound here, with no setter, so any
			/// changes go through the handle get_rank_info returns.
			/// </summary>
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_SaveData_has_rank_info",CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_rank_info(System.IntPtr obj);
			/// <summary>
			/// Returns a raw IntPtr handle with no managed conversion, so reading its fields means
			/// passing it on to other static bindings.
			/// </summary>
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_SaveData_get_rank_info",CallingConvention=CallingConvention.Cdecl)]
			public static extern System.IntPtr get_rank_info(System.IntPtr obj);
			/// <summary>
			/// The same count, append and indexed-access trio as RankInfo's records, bound to
			/// SaveData's own entry points; records_size bounds the index passed to get_records.
			/// </summary>
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_SaveData_size_records",CallingConvention=CallingConvention.Cdecl)]
			public static extern int records_size(System.IntPtr obj);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_SaveData_add_records",CallingConvention=CallingConvention.Cdecl)]
			public static extern System.IntPtr add_records(System.IntPtr obj);
			[DllImport("libproto",EntryPoint="Proto_OfflineArena_SaveData_get_records",CallingConvention=CallingConvention.Cdecl)]
			public static extern System.IntPtr get_records(System.IntPtr obj, int index);
			public SaveData()
			{
			}
            // 是否有变量: rank_info
            public static bool has_rank_info(System.IntPtr obj) {
                // Same exact-1 test as the other presence checks, so any other native result means
                // absent.
                return _has_rank_info(obj) == 1;
            }
		}
	}
}
