/*
 * Binds four flat statistics records under LogAnalyze to C functions exported by the native
 * libproto library through P/Invoke, so managed code never holds the record data itself. Each
 * nested class is a set of static entry points around one native object handle: Create yields an
 * IntPtr, the field functions and Parse/Serialize take that IntPtr as their first argument, and
 * Free is bound to the matching release export. Every field is a 32-bit int exposed as a
 * has/set/get trio, with has converted from the native int to a bool. No handle lifetime is
 * tracked on the managed side, so the caller owns the order Create, use, Free.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
	public partial class LogAnalyze
	{
		/// <summary>
		/// Static-only binding for a weekly record of three int counters; an instance of this class
		/// would carry no state, since all data sits behind the native handle.
		/// </summary>
		public class BasePerWeek
		{
 
			#region proto_func
			
			/// <summary>
			/// The runtime resolves the library name "libproto" by adding platform prefixes and
			/// suffixes. Cdecl has to match how the native export was built, because a mismatch
			/// breaks argument cleanup on 32-bit x86. The returned IntPtr is the handle the other
			/// members of this class take.
			/// </summary>
			[DllImport("libproto", EntryPoint = "create_Proto_LogAnalyze_BasePerWeek", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			
			/// <summary>
			/// No record of handles is kept here, so after this call the caller has to drop its
			/// copy of the IntPtr and not pass it to any other member.
			/// </summary>
			[DllImport("libproto", EntryPoint = "free_Proto_LogAnalyze_BasePerWeek", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	Free(IntPtr obj);
			
			/// <summary>
			/// Bound to the clear export; it works on an existing handle rather than returning a
			/// new one, so the caller keeps using the same IntPtr afterwards.
			/// </summary>
			[DllImport("libproto", EntryPoint = "clear_Proto_LogAnalyze_BasePerWeek", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	Clear(IntPtr obj);
			
			/// <summary>
			/// Destination comes first and source second, as the parameter names obj and from show.
			/// Both should be handles of this record type, since the export name is specific to it.
			/// </summary>
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_LogAnalyze_BasePerWeek", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	CopyFrom(IntPtr obj, IntPtr from);
			
			
			/// <summary>
			/// The buffer is a raw pointer plus a byte count, so a managed byte array has to be
			/// pinned or copied into unmanaged memory and stay valid for the whole call. The int
			/// result comes straight from native code and is not interpreted here.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_BasePerWeek_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int	Parse(IntPtr obj, IntPtr buf, int size);
			/// <summary>
			/// Same raw pointer and size contract as Parse, with size as the byte count of the
			/// caller's buffer. The int result is passed through unchanged, so the caller decides
			/// how to read it.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_BasePerWeek_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int	Serialize(IntPtr obj, IntPtr buf, int size);
			
			#endregion
			
			#region field_ope_func
			
			/// <summary>
			/// The raw presence export stays private so that callers go through the bool wrapper on
			/// the next line.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_BasePerWeek_has_lose_account_cnt", CallingConvention = CallingConvention.Cdecl)]
			private static extern int	_has_lose_account_cnt(IntPtr obj);
			/// <summary>
			/// Only a native return of exactly 1 yields true. For example, 1 gives true, 0 gives
			/// false, and any other value such as 2 or -1 also gives false.
			/// </summary>
			public static bool has_lose_account_cnt(IntPtr obj) { return _has_lose_account_cnt(obj) == 1; }
			/// <summary>
			/// Values are 32-bit signed ints on both sides, so a count above 2147483647 cannot be
			/// stored through this binding.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_BasePerWeek_set_lose_account_cnt", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	set_lose_account_cnt(IntPtr obj, int val);
    		/// <summary>
    		/// Returns whatever int the native object holds without consulting has_lose_account_cnt
    		/// first, so check has first when an absent field must be told apart from a stored
    		/// value.
    		/// </summary>
    		[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_BasePerWeek_get_lose_account_cnt", CallingConvention = CallingConvention.Cdecl)]
			public static extern int	get_lose_account_cnt(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_BasePerWeek_has_average_online_account_cnt", CallingConvention = CallingConvention.Cdecl)]
			private static extern int	_has_average_online_account_cnt(IntPtr obj);
			public static bool has_average_online_account_cnt(IntPtr obj) { return _has_average_online_account_cnt(obj) == 1; }
			/// <summary>
			/// Same int contract as the other setters; an average computed as a double must be
			/// converted to int by the caller, and a C# cast truncates, so 12.9 becomes 12.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_BasePerWeek_set_average_online_account_cnt", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	set_average_online_account_cnt(IntPtr obj, int val);
    		[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_BasePerWeek_get_average_online_account_cnt", CallingConvention = CallingConvention.Cdecl)]
			public static extern int	get_average_online_account_cnt(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_BasePerWeek_has_average_active_online_minutes", CallingConvention = CallingConvention.Cdecl)]
			private static extern int	_has_average_active_online_minutes(IntPtr obj);
			public static bool has_average_active_online_minutes(IntPtr obj) { return _has_average_active_online_minutes(obj) == 1; }
			/// <summary>
			/// Minutes are passed as a whole int, so fractional minutes are lost before the value
			/// ever reaches native code.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_BasePerWeek_set_average_active_online_minutes", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	set_average_active_online_minutes(IntPtr obj, int val);
    		[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_BasePerWeek_get_average_active_online_minutes", CallingConvention = CallingConvention.Cdecl)]
			public static extern int	get_average_active_online_minutes(IntPtr obj);
			
			#endregion
			
		}
		
		/// <summary>
		/// Static binding for a gold statistics record with four int fields. It follows the same
		/// Create, use, Free handle pattern and has/set/get trios as BasePerWeek.
		/// </summary>
		public class GoldStatData
		{
 
			#region proto_func
			
			/// <summary>
			/// Gives a handle for this record type only. Handles from the other record classes are
			/// not interchangeable with these functions, because each export name carries its type.
			/// </summary>
			[DllImport("libproto", EntryPoint = "create_Proto_LogAnalyze_GoldStatData", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			
			[DllImport("libproto", EntryPoint = "free_Proto_LogAnalyze_GoldStatData", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	Free(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "clear_Proto_LogAnalyze_GoldStatData", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	Clear(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_LogAnalyze_GoldStatData", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	CopyFrom(IntPtr obj, IntPtr from);
			
			
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GoldStatData_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int	Parse(IntPtr obj, IntPtr buf, int size);
			/// <summary>
			/// Same pointer, size and pass-through result contract as the other Serialize bindings.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GoldStatData_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int	Serialize(IntPtr obj, IntPtr buf, int size);
			
			#endregion
			
			#region field_ope_func
			
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GoldStatData_has_total_gold_consumption", CallingConvention = CallingConvention.Cdecl)]
			private static extern int	_has_total_gold_consumption(IntPtr obj);
			/// <summary>
			/// As with every has wrapper here, only a native 1 counts as present.
			/// </summary>
			public static bool has_total_gold_consumption(IntPtr obj) { return _has_total_gold_consumption(obj) == 1; }
			/// <summary>
			/// A total summed in long must be narrowed to int by the caller. An unchecked cast
			/// wraps, so 2147483648 becomes -2147483648.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GoldStatData_set_total_gold_consumption", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	set_total_gold_consumption(IntPtr obj, int val);
    		[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GoldStatData_get_total_gold_consumption", CallingConvention = CallingConvention.Cdecl)]
			public static extern int	get_total_gold_consumption(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GoldStatData_has_total_gold_pay", CallingConvention = CallingConvention.Cdecl)]
			private static extern int	_has_total_gold_pay(IntPtr obj);
			public static bool has_total_gold_pay(IntPtr obj) { return _has_total_gold_pay(obj) == 1; }
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GoldStatData_set_total_gold_pay", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	set_total_gold_pay(IntPtr obj, int val);
    		[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GoldStatData_get_total_gold_pay", CallingConvention = CallingConvention.Cdecl)]
			public static extern int	get_total_gold_pay(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GoldStatData_has_total_gold_pay_account", CallingConvention = CallingConvention.Cdecl)]
			private static extern int	_has_total_gold_pay_account(IntPtr obj);
			public static bool has_total_gold_pay_account(IntPtr obj) { return _has_total_gold_pay_account(obj) == 1; }
			/// <summary>
			/// Takes a plain int like the other gold fields; this binding applies no range check.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GoldStatData_set_total_gold_pay_account", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	set_total_gold_pay_account(IntPtr obj, int val);
    		[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GoldStatData_get_total_gold_pay_account", CallingConvention = CallingConvention.Cdecl)]
			public static extern int	get_total_gold_pay_account(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GoldStatData_has_cur_gold_amount_per_day", CallingConvention = CallingConvention.Cdecl)]
			private static extern int	_has_cur_gold_amount_per_day(IntPtr obj);
			public static bool has_cur_gold_amount_per_day(IntPtr obj) { return _has_cur_gold_amount_per_day(obj) == 1; }
			/// <summary>
			/// The value goes to the native object unchanged; any per-day grouping is left to the
			/// caller.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GoldStatData_set_cur_gold_amount_per_day", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	set_cur_gold_amount_per_day(IntPtr obj, int val);
    		[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GoldStatData_get_cur_gold_amount_per_day", CallingConvention = CallingConvention.Cdecl)]
			public static extern int	get_cur_gold_amount_per_day(IntPtr obj);
			
			#endregion
			
		}
		
		/// <summary>
		/// Static binding for a group statistics record with three int fields, using the same
		/// handle pattern as the other records in this class.
		/// </summary>
		public class GroupStatData
		{
 
			#region proto_func
			
			[DllImport("libproto", EntryPoint = "create_Proto_LogAnalyze_GroupStatData", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			
			[DllImport("libproto", EntryPoint = "free_Proto_LogAnalyze_GroupStatData", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	Free(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "clear_Proto_LogAnalyze_GroupStatData", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	Clear(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_LogAnalyze_GroupStatData", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	CopyFrom(IntPtr obj, IntPtr from);
			
			
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GroupStatData_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int	Parse(IntPtr obj, IntPtr buf, int size);
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GroupStatData_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int	Serialize(IntPtr obj, IntPtr buf, int size);
			
			#endregion
			
			#region field_ope_func
			
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GroupStatData_has_group_amount", CallingConvention = CallingConvention.Cdecl)]
			private static extern int	_has_group_amount(IntPtr obj);
			public static bool has_group_amount(IntPtr obj) { return _has_group_amount(obj) == 1; }
			/// <summary>
			/// Any int is accepted here, including negative values; the managed side applies no
			/// range check.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GroupStatData_set_group_amount", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	set_group_amount(IntPtr obj, int val);
    		[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GroupStatData_get_group_amount", CallingConvention = CallingConvention.Cdecl)]
			public static extern int	get_group_amount(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GroupStatData_has_max_group_level", CallingConvention = CallingConvention.Cdecl)]
			private static extern int	_has_max_group_level(IntPtr obj);
			public static bool has_max_group_level(IntPtr obj) { return _has_max_group_level(obj) == 1; }
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GroupStatData_set_max_group_level", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	set_max_group_level(IntPtr obj, int val);
    		[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GroupStatData_get_max_group_level", CallingConvention = CallingConvention.Cdecl)]
			public static extern int	get_max_group_level(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GroupStatData_has_average_group_level", CallingConvention = CallingConvention.Cdecl)]
			private static extern int	_has_average_group_level(IntPtr obj);
			public static bool has_average_group_level(IntPtr obj) { return _has_average_group_level(obj) == 1; }
			/// <summary>
			/// The average level is also an int, so a fractional average has to be rounded or
			/// truncated before this call. A C# cast of 4.7 to int gives 4.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GroupStatData_set_average_group_level", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	set_average_group_level(IntPtr obj, int val);
    		[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_GroupStatData_get_average_group_level", CallingConvention = CallingConvention.Cdecl)]
			public static extern int	get_average_group_level(IntPtr obj);
			
			#endregion
			
		}
		
		/// <summary>
		/// Static binding for a two-field record that pairs a type value with a count, following
		/// the same handle pattern.
		/// </summary>
		public class TaskCntByType
		{
 
			#region proto_func
			
			[DllImport("libproto", EntryPoint = "create_Proto_LogAnalyze_TaskCntByType", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			
			[DllImport("libproto", EntryPoint = "free_Proto_LogAnalyze_TaskCntByType", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	Free(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "clear_Proto_LogAnalyze_TaskCntByType", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	Clear(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_LogAnalyze_TaskCntByType", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	CopyFrom(IntPtr obj, IntPtr from);
			
			
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_TaskCntByType_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int	Parse(IntPtr obj, IntPtr buf, int size);
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_TaskCntByType_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int	Serialize(IntPtr obj, IntPtr buf, int size);
			
			#endregion
			
			#region field_ope_func
			
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_TaskCntByType_has_type", CallingConvention = CallingConvention.Cdecl)]
			private static extern int	_has_type(IntPtr obj);
			public static bool has_type(IntPtr obj) { return _has_type(obj) == 1; }
			/// <summary>
			/// type is a plain int here, not an enum, so any int value is accepted on the managed
			/// side.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_TaskCntByType_set_type", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	set_type(IntPtr obj, int val);
    		[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_TaskCntByType_get_type", CallingConvention = CallingConvention.Cdecl)]
			public static extern int	get_type(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_TaskCntByType_has_cnt", CallingConvention = CallingConvention.Cdecl)]
			private static extern int	_has_cnt(IntPtr obj);
			public static bool has_cnt(IntPtr obj) { return _has_cnt(obj) == 1; }
			/// <summary>
			/// Stores the count as a 32-bit int, so the same limit of 2147483647 applies as for the
			/// other counters.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_TaskCntByType_set_cnt", CallingConvention = CallingConvention.Cdecl)]
			public static extern void	set_cnt(IntPtr obj, int val);
    		/// <summary>
    		/// Returns the stored int without checking has_cnt, so check has_cnt first when an
    		/// absent count must be told apart from a stored zero.
    		/// </summary>
    		[DllImport("libproto", EntryPoint = "Proto_LogAnalyze_TaskCntByType_get_cnt", CallingConvention = CallingConvention.Cdecl)]
			public static extern int	get_cnt(IntPtr obj);
			
			#endregion
			
		}
		
	}
}
