/*
 * Declares P/Invoke bindings into the libproto library for a FixScheduled message and its nested
 * Fix message, with each object handled only as an IntPtr. Create returns the handle that the
 * other methods take as obj. Parse and Serialize move the message to and from a caller-supplied
 * byte buffer, and Free takes the handle back. FixScheduled holds two repeated fields, schedule
 * and activity, each reached through a size/add/get trio. Fix holds int fields, each with a
 * has/set/get trio whose has_ wrapper turns the raw int into a bool.
 */
using System;
using System.Runtime.InteropServices;
public partial class Proto {
/// <summary>
/// Holds only static members; the empty constructor exists, but an instance carries no message,
/// which lives entirely behind the IntPtr handle.
/// </summary>
public class FixScheduled {
public FixScheduled(){}
	/// <summary>
	/// The EntryPoint string, not the C# method name, selects the exported symbol, so renaming the
	/// method is harmless but changing the string makes the first call throw
	/// EntryPointNotFoundException; a libproto that cannot be loaded surfaces as
	/// DllNotFoundException at that same first call.
	/// </summary>
	[DllImport("libproto", EntryPoint = "create_Proto_FixScheduled", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr Create();
	/// <summary>
	/// Because the handle is a bare IntPtr with no SafeHandle or finalizer, nothing on the managed
	/// side releases it automatically; release depends on an explicit call such as this.
	/// </summary>
	[DllImport("libproto", EntryPoint = "free_Proto_FixScheduled", CallingConvention = CallingConvention.Cdecl)]
	public static extern void Free(IntPtr obj);
	[DllImport("libproto", EntryPoint = "clear_Proto_FixScheduled", CallingConvention = CallingConvention.Cdecl)]
	public static extern void Clear(IntPtr obj);
	/// <summary>
	/// Both arguments are untyped IntPtr, so the compiler cannot stop a Fix handle being passed
	/// where a FixScheduled handle is expected.
	/// </summary>
	[DllImport("libproto", EntryPoint = "copyfrom_Proto_FixScheduled", CallingConvention = CallingConvention.Cdecl)]
	public static extern void CopyFrom(IntPtr obj, IntPtr from);
	/// <summary>
	/// buf is passed as a raw address and size as a byte count, so the bytes must stay at that
	/// address for the call, for example memory from Marshal.AllocHGlobal or a pinned array; the
	/// int result is returned unchanged.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
	public static extern int Parse(IntPtr obj, IntPtr buf, int size);
	/// <summary>
	/// Same buffer rule as Parse; size tells the callee how many bytes it may write at buf, and the
	/// int result is returned unchanged for the caller to interpret.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
	public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
	/// <summary>
	/// The C# name puts the field first while the exported symbol puts size first; only the
	/// EntryPoint string has to match the library.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_size_schedule", CallingConvention = CallingConvention.Cdecl)]
	public static extern int schedule_size(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_add_schedule", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr add_schedule(IntPtr obj);
	/// <summary>
	/// No bounds check happens on this side: index goes straight to the library, so callers keep it
	/// within 0 to schedule_size(obj) - 1, e.g. 0, 1 or 2 when the size is 3.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_get_schedule", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_schedule(IntPtr obj, int index);
	/// <summary>
	/// activity follows the same size/add/get pattern as schedule, with its own exported symbols
	/// and its own index range.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_size_activity", CallingConvention = CallingConvention.Cdecl)]
	public static extern int activity_size(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_add_activity", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr add_activity(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_get_activity", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_activity(IntPtr obj, int index);
/// <summary>
/// Fix is nested inside FixScheduled and its exported symbols carry the Proto_FixScheduled_Fix_
/// prefix, so its handles come from its own Create and go to its own Free, not FixScheduled's.
/// </summary>
public class Fix {
public Fix(){}
	[DllImport("libproto", EntryPoint = "create_Proto_FixScheduled_Fix", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr Create();
	[DllImport("libproto", EntryPoint = "free_Proto_FixScheduled_Fix", CallingConvention = CallingConvention.Cdecl)]
	public static extern void Free(IntPtr obj);
	[DllImport("libproto", EntryPoint = "clear_Proto_FixScheduled_Fix", CallingConvention = CallingConvention.Cdecl)]
	public static extern void Clear(IntPtr obj);
	[DllImport("libproto", EntryPoint = "copyfrom_Proto_FixScheduled_Fix", CallingConvention = CallingConvention.Cdecl)]
	public static extern void CopyFrom(IntPtr obj, IntPtr from);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
	public static extern int Parse(IntPtr obj, IntPtr buf, int size);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
	public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
	/// <summary>
	/// Kept private so callers only see the bool from has_id; the raw int never leaves the class.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_has_id", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_id(IntPtr obj);
	public static bool has_id(IntPtr obj) {
		return _has_id(obj) == 1;
	}
	/// <summary>
	/// The int is passed through as given, with no range check on this side.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_set_id", CallingConvention = CallingConvention.Cdecl)]
	public static extern void set_id(IntPtr obj, int val);
	/// <summary>
	/// Returns a plain int whether or not the field was set, so has_id is the way shown here to
	/// tell an unset id from a set one.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_get_id", CallingConvention = CallingConvention.Cdecl)]
	public static extern int get_id(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_has_begin_month", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_begin_month(IntPtr obj);
	public static bool has_begin_month(IntPtr obj) {
		return _has_begin_month(obj) == 1;
	}
	/// <summary>
	/// Accepts any int; nothing here restricts the value to a calendar range, so 0 or 13 reach the
	/// library unchanged.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_set_begin_month", CallingConvention = CallingConvention.Cdecl)]
	public static extern void set_begin_month(IntPtr obj, int val);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_get_begin_month", CallingConvention = CallingConvention.Cdecl)]
	public static extern int get_begin_month(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_has_begin_day", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_begin_day(IntPtr obj);
	public static bool has_begin_day(IntPtr obj) {
		return _has_begin_day(obj) == 1;
	}
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_set_begin_day", CallingConvention = CallingConvention.Cdecl)]
	public static extern void set_begin_day(IntPtr obj, int val);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_get_begin_day", CallingConvention = CallingConvention.Cdecl)]
	public static extern int get_begin_day(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_has_begin_weekday", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_begin_weekday(IntPtr obj);
	public static bool has_begin_weekday(IntPtr obj) {
		return _has_begin_weekday(obj) == 1;
	}
	/// <summary>
	/// weekday is a bare int too; nothing in this class fixes which number stands for which day.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_set_begin_weekday", CallingConvention = CallingConvention.Cdecl)]
	public static extern void set_begin_weekday(IntPtr obj, int val);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_get_begin_weekday", CallingConvention = CallingConvention.Cdecl)]
	public static extern int get_begin_weekday(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_has_begin_hour", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_begin_hour(IntPtr obj);
	public static bool has_begin_hour(IntPtr obj) {
		return _has_begin_hour(obj) == 1;
	}
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_set_begin_hour", CallingConvention = CallingConvention.Cdecl)]
	public static extern void set_begin_hour(IntPtr obj, int val);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_get_begin_hour", CallingConvention = CallingConvention.Cdecl)]
	public static extern int get_begin_hour(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_has_begin_minute", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_begin_minute(IntPtr obj);
	public static bool has_begin_minute(IntPtr obj) {
		return _has_begin_minute(obj) == 1;
	}
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_set_begin_minute", CallingConvention = CallingConvention.Cdecl)]
	public static extern void set_begin_minute(IntPtr obj, int val);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_get_begin_minute", CallingConvention = CallingConvention.Cdecl)]
	public static extern int get_begin_minute(IntPtr obj);
	/// <summary>
	/// The end_ fields mirror the begin_ fields one for one, month, day, weekday, hour and minute,
	/// each with its own has/set/get trio.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_has_end_month", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_end_month(IntPtr obj);
	public static bool has_end_month(IntPtr obj) {
		return _has_end_month(obj) == 1;
	}
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_set_end_month", CallingConvention = CallingConvention.Cdecl)]
	public static extern void set_end_month(IntPtr obj, int val);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_get_end_month", CallingConvention = CallingConvention.Cdecl)]
	public static extern int get_end_month(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_has_end_day", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_end_day(IntPtr obj);
	public static bool has_end_day(IntPtr obj) {
		return _has_end_day(obj) == 1;
	}
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_set_end_day", CallingConvention = CallingConvention.Cdecl)]
	public static extern void set_end_day(IntPtr obj, int val);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_get_end_day", CallingConvention = CallingConvention.Cdecl)]
	public static extern int get_end_day(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_has_end_weekday", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_end_weekday(IntPtr obj);
	public static bool has_end_weekday(IntPtr obj) {
		return _has_end_weekday(obj) == 1;
	}
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_set_end_weekday", CallingConvention = CallingConvention.Cdecl)]
	public static extern void set_end_weekday(IntPtr obj, int val);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_get_end_weekday", CallingConvention = CallingConvention.Cdecl)]
	public static extern int get_end_weekday(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_has_end_hour", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_end_hour(IntPtr obj);
	public static bool has_end_hour(IntPtr obj) {
		return _has_end_hour(obj) == 1;
	}
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_set_end_hour", CallingConvention = CallingConvention.Cdecl)]
	public static extern void set_end_hour(IntPtr obj, int val);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_get_end_hour", CallingConvention = CallingConvention.Cdecl)]
	public static extern int get_end_hour(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_has_end_minute", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_end_minute(IntPtr obj);
	public static bool has_end_minute(IntPtr obj) {
		return _has_end_minute(obj) == 1;
	}
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_set_end_minute", CallingConvention = CallingConvention.Cdecl)]
	public static extern void set_end_minute(IntPtr obj, int val);
	/// <summary>
	/// Like every getter here, this reads the raw int; check has_end_minute first when an unset
	/// minute must be told apart from a set one.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_FixScheduled_Fix_get_end_minute", CallingConvention = CallingConvention.Cdecl)]
	public static extern int get_end_minute(IntPtr obj);
}
}
}
