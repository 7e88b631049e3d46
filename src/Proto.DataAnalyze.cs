/*
 * Declares P/Invoke bindings that let managed code drive message objects living in the native
 * library libproto. Each object is reached only through an opaque IntPtr handle. Every class
 * exposes the same lifecycle: Create returns a handle, Clear, CopyFrom, Parse and Serialize act on
 * it, and Free releases it. A handle must therefore come from Create before any other call and
 * must not be used after Free. Scalar fields follow a has/set/get pattern, where a private native
 * presence check returns an int that a managed wrapper turns into a bool. The classes hold no
 * state of their own, so all data stays on the native side.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

public partial class Proto {
	public partial class DataAnalyze{
		/// <summary>
		/// Static bindings for one native message with five 32-bit integer fields. The class has no
		/// instances or fields, so callers pass the handle from Create to every method. Callers
		/// must also pair each Create with Free themselves, because no finalizer or SafeHandle here
		/// releases the object.
		/// </summary>
		public class Equip {
			/// <summary>
			/// Returns a handle to a new native object. The managed side keeps only the pointer
			/// value, so copying the IntPtr makes a second reference to the same object, not a new
			/// object.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "create_Proto_DataAnalyze_Equip", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			/// <summary>
			/// Releases the native object, after which the handle and every copy of it are invalid.
			/// Passing such a handle to any method here, including a second Free, hands native code
			/// a pointer to released memory.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "free_Proto_DataAnalyze_Equip", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);
			/// <summary>
			/// Resets the object in place while keeping the handle valid, so it can be reused for
			/// another Parse without a new Create and Free pair.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "clear_Proto_DataAnalyze_Equip", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);
			/// <summary>
			/// Argument order is destination first, source second: obj receives the contents of
			/// from. Both handles must be live objects of this same message type.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "copyfrom_Proto_DataAnalyze_Equip", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);
			/// <summary>
			/// Reads size bytes starting at buf into obj. buf must point to unmanaged or pinned
			/// memory holding at least size bytes, since the IntPtr carries no length of its own.
			/// The int result comes back unchanged from native code, so callers inspect it to learn
			/// how the call went.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Equip_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			/// <summary>
			/// Writes obj into a buffer that the caller allocates and owns, whose capacity is given
			/// by size. The int result is returned exactly as the native code produced it.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Equip_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj ,IntPtr buf, int size);

			/// <summary>
			/// Private because it returns the raw int; callers go through has_white below, which
			/// reduces it to a bool.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Equip_has_white", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_white(IntPtr obj);
			/// <summary>
			/// The int is passed as a plain 32-bit value with no range check on the managed side,
			/// so any int, including negatives, reaches native code.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Equip_set_white", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_white(IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Equip_get_white", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_white(IntPtr obj);
			/// <summary>
			/// True only when the native result equals exactly 1. A result of 0 gives false, and so
			/// would any other value such as 2 or -1. The green, blue, purple and yellow fields
			/// below repeat this same has/set/get shape.
			/// </summary>
			public static bool has_white(IntPtr obj) { return _has_white(obj) == 1; }

			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Equip_has_green", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_green(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Equip_set_green", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_green(IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Equip_get_green", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_green(IntPtr obj);
			public static bool has_green(IntPtr obj) { return _has_green(obj) == 1; }

			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Equip_has_blue", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_blue(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Equip_set_blue", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_blue(IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Equip_get_blue", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_blue(IntPtr obj);
			public static bool has_blue(IntPtr obj) { return _has_blue(obj) == 1; }

			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Equip_has_purple", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_purple(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Equip_set_purple", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_purple(IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Equip_get_purple", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_purple(IntPtr obj);
			public static bool has_purple(IntPtr obj) { return _has_purple(obj) == 1; }

			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Equip_has_yellow", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_yellow(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Equip_set_yellow", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_yellow(IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Equip_get_yellow", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_yellow(IntPtr obj);
			public static bool has_yellow(IntPtr obj) { return _has_yellow(obj) == 1; }

		}

		/// <summary>
		/// Binds a second native message with the same Create, Free, Clear, CopyFrom, Parse and
		/// Serialize lifecycle as Equip, here with three 32-bit integer fields accessed through the
		/// has/set/get triple.
		/// </summary>
		public class Money {
			[DllImport ("libproto", EntryPoint = "create_Proto_DataAnalyze_Money", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			[DllImport ("libproto", EntryPoint = "free_Proto_DataAnalyze_Money", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "clear_Proto_DataAnalyze_Money", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "copyfrom_Proto_DataAnalyze_Money", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);
			/// <summary>
			/// Every binding is bound by its EntryPoint string, so renaming the C# method is
			/// harmless. The EntryPoint text, however, must match the export name in libproto
			/// exactly, or the first call throws EntryPointNotFoundException.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Money_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Money_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj ,IntPtr buf, int size);

			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Money_has_min_money", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_min_money(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Money_set_min_money", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_min_money(IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Money_get_min_money", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_min_money(IntPtr obj);
			/// <summary>
			/// Because get_min_money returns a plain int either way, calling has_min_money first is
			/// the only way in this binding to tell whether the field holds a stored value.
			/// </summary>
			public static bool has_min_money(IntPtr obj) { return _has_min_money(obj) == 1; }

			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Money_has_max_money", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_max_money(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Money_set_max_money", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_max_money(IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Money_get_max_money", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_max_money(IntPtr obj);
			/// <summary>
			/// Same exact-1 rule as every other has_ wrapper; min_money and max_money have separate
			/// presence checks, so each can be present without the other.
			/// </summary>
			public static bool has_max_money(IntPtr obj) { return _has_max_money(obj) == 1; }

			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Money_has_count", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_count(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Money_set_count", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_count(IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Money_get_count", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_count(IntPtr obj);
			/// <summary>
			/// The field count has its own presence check like the others; calling this before
			/// get_count separates an explicitly stored value from an unset one.
			/// </summary>
			public static bool has_count(IntPtr obj) { return _has_count(obj) == 1; }

		}

		/// <summary>
		/// Binds a native message whose three fields are 64-bit: setters take long and getters
		/// return long. Values past Int32.MaxValue, such as 3000000000, therefore cross the
		/// boundary intact, while casting a result to int on the managed side would wrap it.
		/// </summary>
		public class MoneyTotal {
			[DllImport ("libproto", EntryPoint = "create_Proto_DataAnalyze_MoneyTotal", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			[DllImport ("libproto", EntryPoint = "free_Proto_DataAnalyze_MoneyTotal", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "clear_Proto_DataAnalyze_MoneyTotal", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "copyfrom_Proto_DataAnalyze_MoneyTotal", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_MoneyTotal_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_MoneyTotal_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj ,IntPtr buf, int size);

			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_MoneyTotal_has_money_bag", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_money_bag(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_MoneyTotal_set_money_bag", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_money_bag(IntPtr obj, long val);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_MoneyTotal_get_money_bag", CallingConvention = CallingConvention.Cdecl)]
			public static extern long get_money_bag(IntPtr obj);
			/// <summary>
			/// The presence flag stays a 32-bit int compared with 1, even though the field itself
			/// is 64-bit.
			/// </summary>
			public static bool has_money_bag(IntPtr obj) { return _has_money_bag(obj) == 1; }

			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_MoneyTotal_has_money_store", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_money_store(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_MoneyTotal_set_money_store", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_money_store(IntPtr obj, long val);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_MoneyTotal_get_money_store", CallingConvention = CallingConvention.Cdecl)]
			public static extern long get_money_store(IntPtr obj);
			/// <summary>
			/// Same pattern for money_store: one native call for the flag, and a separate
			/// get_money_store call for the long value.
			/// </summary>
			public static bool has_money_store(IntPtr obj) { return _has_money_store(obj) == 1; }

			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_MoneyTotal_has_money_mail", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_money_mail(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_MoneyTotal_set_money_mail", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_money_mail(IntPtr obj, long val);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_MoneyTotal_get_money_mail", CallingConvention = CallingConvention.Cdecl)]
			public static extern long get_money_mail(IntPtr obj);
			/// <summary>
			/// Last field of this message; each of the three long fields is checked, set and read
			/// independently of the others.
			/// </summary>
			public static bool has_money_mail(IntPtr obj) { return _has_money_mail(obj) == 1; }

		}

		/// <summary>
		/// Binds a native message with four 32-bit integer fields, using the same lifecycle and the
		/// same has/set/get triple per field as Equip.
		/// </summary>
		public class Occupation {
			[DllImport ("libproto", EntryPoint = "create_Proto_DataAnalyze_Occupation", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			[DllImport ("libproto", EntryPoint = "free_Proto_DataAnalyze_Occupation", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "clear_Proto_DataAnalyze_Occupation", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "copyfrom_Proto_DataAnalyze_Occupation", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Occupation_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Occupation_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj ,IntPtr buf, int size);

			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Occupation_has_warrior", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_warrior(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Occupation_set_warrior", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_warrior(IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Occupation_get_warrior", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_warrior(IntPtr obj);
			/// <summary>
			/// Returns true only for a native result of exactly 1, the same rule as every has_
			/// wrapper in this file.
			/// </summary>
			public static bool has_warrior(IntPtr obj) { return _has_warrior(obj) == 1; }

			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Occupation_has_cavalier", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_cavalier(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Occupation_set_cavalier", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_cavalier(IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Occupation_get_cavalier", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_cavalier(IntPtr obj);
			public static bool has_cavalier(IntPtr obj) { return _has_cavalier(obj) == 1; }

			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Occupation_has_mage", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_mage(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Occupation_set_mage", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_mage(IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Occupation_get_mage", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_mage(IntPtr obj);
			public static bool has_mage(IntPtr obj) { return _has_mage(obj) == 1; }

			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Occupation_has_warlock", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_warlock(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Occupation_set_warlock", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_warlock(IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Occupation_get_warlock", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_warlock(IntPtr obj);
			/// <summary>
			/// Final field of this message; like the other three, reading it costs two native calls
			/// when presence is checked first.
			/// </summary>
			public static bool has_warlock(IntPtr obj) { return _has_warlock(obj) == 1; }

		}

		/// <summary>
		/// Binds a native message with two 32-bit integer fields, vip_level and vip_count,
		/// following the shared handle lifecycle.
		/// </summary>
		public class Vip {
			[DllImport ("libproto", EntryPoint = "create_Proto_DataAnalyze_Vip", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			[DllImport ("libproto", EntryPoint = "free_Proto_DataAnalyze_Vip", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "clear_Proto_DataAnalyze_Vip", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "copyfrom_Proto_DataAnalyze_Vip", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Vip_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Vip_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj ,IntPtr buf, int size);

			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Vip_has_vip_level", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_vip_level(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Vip_set_vip_level", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_vip_level(IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Vip_get_vip_level", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_vip_level(IntPtr obj);
			/// <summary>
			/// Converts the native int to a bool by testing for exactly 1.
			/// </summary>
			public static bool has_vip_level(IntPtr obj) { return _has_vip_level(obj) == 1; }

			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Vip_has_vip_count", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_vip_count(IntPtr obj);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Vip_set_vip_count", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_vip_count(IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_DataAnalyze_Vip_get_vip_count", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_vip_count(IntPtr obj);
			/// <summary>
			/// Same exact-1 rule for vip_count, which is checked independently of vip_level.
			/// </summary>
			public static bool has_vip_count(IntPtr obj) { return _has_vip_count(obj) == 1; }

		}
	}

	/// <summary>
	/// Binds a native message whose field shown here is a repeated string. Elements are appended
	/// one at a time with add_analyze_time_list, counted with analyze_time_list_size, and read back
	/// by index through get_analyze_time_list.
	/// </summary>
	public class DataAnalyzeList {
		[DllImport ("libproto", EntryPoint = "create_Proto_DataAnalyzeList", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport ("libproto", EntryPoint = "free_Proto_DataAnalyzeList", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "clear_Proto_DataAnalyzeList", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "copyfrom_Proto_DataAnalyzeList", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport ("libproto", EntryPoint = "Proto_DataAnalyzeList_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport ("libproto", EntryPoint = "Proto_DataAnalyzeList_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj ,IntPtr buf, int size);

		/// <summary>
		/// Callers use this count to bound the index passed to get_analyze_time_list, which does no
		/// range check on the managed side.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_DataAnalyzeList_size_analyze_time_list", CallingConvention = CallingConvention.Cdecl)]
		public static extern int analyze_time_list_size(IntPtr obj);
		/// <summary>
		/// Per the LPWStr attribute, the string is marshaled as a pointer to null-terminated UTF-16
		/// text that lives only for the duration of the call. A null string is passed as a null
		/// pointer.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_DataAnalyzeList_add_analyze_time_list", CallingConvention = CallingConvention.Cdecl)]
		public static extern void add_analyze_time_list(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
		/// <summary>
		/// Returns a pointer to the element's bytes and reports their length through the ref
		/// parameter, so the wrapper below needs both values to read the text.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_DataAnalyzeList_get_analyze_time_list", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr _get_analyze_time_list(IntPtr obj, ref int len, int index);
		/// <summary>
		/// Turns one stored element into a managed string by copying len bytes out of native memory
		/// and decoding them as UTF-8. The result is a managed string, so it does not depend on the
		/// native object staying alive afterwards.
		/// </summary>
		public static string get_analyze_time_list(IntPtr obj, int index)
		{
			// Starts at 0 and is overwritten by the native call through ref.
			int len = 0;
			IntPtr bufptr = _get_analyze_time_list(obj, ref len, index);
			// Sized from the length the native call reported. If that length is 0, the array is
			// empty, Marshal.Copy copies nothing and the method returns an empty string; a
			// negative length makes this allocation throw OverflowException.
			byte[] buf = new byte[len];
			// Copies the bytes into managed memory, so decoding works on a managed array rather
			// than reading through bufptr, which points into native memory.
			Marshal.Copy(bufptr, buf, 0, len);
			// Decodes the bytes as UTF-8. For example, the three bytes of ASCII text "abc" give
			// the string "abc", while a multi-byte character cut off by len comes out as the
			// Unicode replacement character.
			return System.Text.Encoding.UTF8.GetString (buf);
		}

	}

	/// <summary>
	/// Binds a native message that sits directly under Proto, beside DataAnalyzeList and outside
	/// DataAnalyze, with three 32-bit integer fields and the same lifecycle as the other classes.
	/// </summary>
	public class Deploy {
		[DllImport ("libproto", EntryPoint = "create_Proto_Deploy", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport ("libproto", EntryPoint = "free_Proto_Deploy", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "clear_Proto_Deploy", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "copyfrom_Proto_Deploy", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		/// <summary>
		/// Takes the same raw pointer and length arguments as the other Parse bindings. A managed
		/// byte array must be pinned, for example with GCHandle or a fixed statement, before its
		/// address is passed as buf.
		/// </summary>
		[DllImport ("libproto", EntryPoint = "Proto_Deploy_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport ("libproto", EntryPoint = "Proto_Deploy_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj ,IntPtr buf, int size);

		[DllImport ("libproto", EntryPoint = "Proto_Deploy_has_pos", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_pos(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_Deploy_set_pos", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_pos(IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_Deploy_get_pos", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_pos(IntPtr obj);
		/// <summary>
		/// True only when the native presence check returns exactly 1.
		/// </summary>
		public static bool has_pos(IntPtr obj) { return _has_pos(obj) == 1; }

		[DllImport ("libproto", EntryPoint = "Proto_Deploy_has_level", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_level(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_Deploy_set_level", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_level(IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_Deploy_get_level", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_level(IntPtr obj);
		/// <summary>
		/// Same presence rule for level; pos, level and spirit each carry their own flag.
		/// </summary>
		public static bool has_level(IntPtr obj) { return _has_level(obj) == 1; }

		[DllImport ("libproto", EntryPoint = "Proto_Deploy_has_spirit", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_spirit(IntPtr obj);
		[DllImport ("libproto", EntryPoint = "Proto_Deploy_set_spirit", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_spirit(IntPtr obj, int val);
		[DllImport ("libproto", EntryPoint = "Proto_Deploy_get_spirit", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_spirit(IntPtr obj);
		/// <summary>
		/// Like every has_ wrapper, this makes one native call per check, so code reading many
		/// fields pays one P/Invoke transition for each has_ and each get_ call.
		/// </summary>
		public static bool has_spirit(IntPtr obj) { return _has_spirit(obj) == 1; }

	}

}
