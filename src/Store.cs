/*
 * Binds a C# surface to the native libproto library for a Store message and its nested Amount,
 * StoreBuy and StoreOne messages, each held as an opaque IntPtr that the native side allocates. A
 * caller gets a handle from Create, fills or reads it through the static set_/get_/has_ functions,
 * turns it into bytes or back with Serialize and Parse, and finally hands it to Free. No managed
 * object owns the handle, so pairing every Create with exactly one Free is the caller's job.
 * Presence flags, the bool fields hot and vip, and the string fields name and comment go through
 * private externs wrapped by small managed methods that convert native ints and raw bytes into
 * bool and string.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

public partial class Proto
{
	public partial class Store
	{
		/// <summary>
		/// Named integer constants 2 to 6, one for each Store field that is reached through an
		/// IntPtr getter below; subid has no constant. No code in this class reads them.
		/// </summary>
		public const int sync_amount = 2;
		public const int store_update = 3;
		public const int sync_count = 4;
		public const int store_buy = 5;
		public const int time_for_panicbuying = 6;
		/// <summary>
		/// Allocates a native Store and returns its handle, which every other function in this
		/// class takes as obj. EntryPoint must match the exported C symbol exactly and Cdecl must
		/// match how the library was built; a wrong name fails at first call with
		/// EntryPointNotFoundException, a wrong convention unbalances the stack.
		/// </summary>
		[DllImport("libproto", EntryPoint = "create_Proto_Store", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr Create();
		/// <summary>
		/// Releases the native Store behind obj. The IntPtr value is not cleared by this call, so
		/// the caller must not pass it to any other function here afterwards.
		/// </summary>
		[DllImport("libproto", EntryPoint = "free_Proto_Store", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_Store", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(System.IntPtr obj);
		/// <summary>
		/// Both arguments are native handles and must come from this same Store type; IntPtr
		/// carries no type, so a handle from Amount or StoreOne would compile without complaint.
		/// </summary>
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_Store", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
		/// <summary>
		/// buf is passed as a raw address with its byte length in size, and nothing pins memory
		/// here, so a managed byte[] has to be pinned (fixed or GCHandle) for the whole call. The
		/// int result is returned unchanged and not checked in this class.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Store_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
		/// <summary>
		/// Writes into a caller-supplied buffer of size bytes; the same pinning rule as Parse
		/// applies, and the returned int is passed straight through.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Store_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
		/// <summary>
		/// Raw native presence flag; it is private so callers go through has_subid, which turns the
		/// int into a bool.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Store_has_subid", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_subid(System.IntPtr obj);
		/// <summary>
		/// subid is a plain int field, so unlike the five nested fields below it has both a setter
		/// and a value getter.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Store_set_subid", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_subid(System.IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_Store_get_subid", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_subid(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Store_has_sync_amount", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_sync_amount(System.IntPtr obj);
		/// <summary>
		/// Returns a pointer rather than a value, so the result is itself a native handle usable as
		/// obj elsewhere. Store declares no setter for this field, and nothing in this class frees
		/// the returned pointer.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Store_get_sync_amount", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr get_sync_amount(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Store_has_store_update", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_store_update(System.IntPtr obj);
		/// <summary>
		/// Same pointer-returning pattern as get_sync_amount, with no matching setter.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Store_get_store_update", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr get_store_update(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Store_has_sync_count", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_sync_count(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Store_get_sync_count", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr get_sync_count(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Store_has_store_buy", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_store_buy(System.IntPtr obj);
		/// <summary>
		/// Same pointer-returning pattern as the other nested-field getters above.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Store_get_store_buy", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr get_store_buy(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Store_has_time_for_panicbuying", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_time_for_panicbuying(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Store_get_time_for_panicbuying", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr get_time_for_panicbuying(System.IntPtr obj);

		/// <summary>
		/// Only an exact native 1 counts as present; 0, 2 and -1 all yield false.
		/// </summary>
		public static bool has_subid(System.IntPtr obj){return _has_subid(obj) == 1;}
		/// <summary>
		/// Same exact-1 test as has_subid, applied to each of the pointer-backed fields in turn.
		/// </summary>
		public static bool has_sync_amount(System.IntPtr obj){return _has_sync_amount(obj) == 1;}
		public static bool has_store_update(System.IntPtr obj){return _has_store_update(obj) == 1;}
		public static bool has_sync_count(System.IntPtr obj){return _has_sync_count(obj) == 1;}
		public static bool has_store_buy(System.IntPtr obj){return _has_store_buy(obj) == 1;}
		public static bool has_time_for_panicbuying(System.IntPtr obj){return _has_time_for_panicbuying(obj) == 1;}
		/// <summary>
		/// Amount wraps a native message with one int field, using its own Create, Free, Clear,
		/// CopyFrom, Parse and Serialize exports. Its handles are plain IntPtr like Store's, so
		/// mixing a Store handle into these functions is not caught by the compiler.
		/// </summary>
		public class Amount
		{
			[DllImport("libproto", EntryPoint = "create_Proto_Store_Amount", CallingConvention = CallingConvention.Cdecl)]
			public static extern System.IntPtr Create();
			[DllImport("libproto", EntryPoint = "free_Proto_Store_Amount", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "clear_Proto_Store_Amount", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Store_Amount", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
			/// <summary>
			/// Same contract as Store.Parse: buf must be native or pinned memory of at least size
			/// bytes for the duration of the call.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Store_Amount_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
			[DllImport("libproto", EntryPoint = "Proto_Store_Amount_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
			[DllImport("libproto", EntryPoint = "Proto_Store_Amount_has_amount", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_amount(System.IntPtr obj);
			/// <summary>
			/// amount is a plain int, so it is set and read directly without a managed wrapper.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Store_Amount_set_amount", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_amount(System.IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Store_Amount_get_amount", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_amount(System.IntPtr obj);

			/// <summary>
			/// Converts the native flag with the same exact-1 test used in Store.
			/// </summary>
			public static bool has_amount(System.IntPtr obj){return _has_amount(obj) == 1;}
		}

		/// <summary>
		/// StoreBuy wraps a native message with two int fields, store_id and count, and follows the
		/// same handle lifecycle as Store and Amount.
		/// </summary>
		public class StoreBuy
		{
			[DllImport("libproto", EntryPoint = "create_Proto_Store_StoreBuy", CallingConvention = CallingConvention.Cdecl)]
			public static extern System.IntPtr Create();
			[DllImport("libproto", EntryPoint = "free_Proto_Store_StoreBuy", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "clear_Proto_Store_StoreBuy", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Store_StoreBuy", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
			/// <summary>
			/// The buffer and return-value rules are the same as for Store.Parse.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreBuy_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreBuy_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreBuy_has_store_id", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_store_id(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreBuy_set_store_id", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_store_id(System.IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreBuy_get_store_id", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_store_id(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreBuy_has_count", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_count(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreBuy_set_count", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_count(System.IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreBuy_get_count", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_count(System.IntPtr obj);

			/// <summary>
			/// Both presence checks return true only for a native 1.
			/// </summary>
			public static bool has_store_id(System.IntPtr obj){return _has_store_id(obj) == 1;}
			public static bool has_count(System.IntPtr obj){return _has_count(obj) == 1;}
		}

		/// <summary>
		/// StoreOne holds int, bool, string and uint fields. Ints and uints bind straight to their
		/// externs, while bools and strings pass through managed wrappers further down because the
		/// native side exchanges ints and raw bytes for them.
		/// </summary>
		public class StoreOne
		{
			[DllImport("libproto", EntryPoint = "create_Proto_Store_StoreOne", CallingConvention = CallingConvention.Cdecl)]
			public static extern System.IntPtr Create();
			[DllImport("libproto", EntryPoint = "free_Proto_Store_StoreOne", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "clear_Proto_Store_StoreOne", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Store_StoreOne", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_has_id", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_id(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_set_id", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_id(System.IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_get_id", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_id(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_has_name", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_name(System.IntPtr obj);
			/// <summary>
			/// The string is marshalled as a null-terminated UTF-16 (LPWStr) buffer that exists
			/// only for this call; a null string is passed as a null pointer.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_set_name", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_name(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
			/// <summary>
			/// Private because it returns a raw pointer plus a byte count through len; get_name
			/// below copies and decodes those bytes into a managed string.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_get_name", CallingConvention = CallingConvention.Cdecl)]
			private static extern System.IntPtr _get_name(System.IntPtr obj, ref int len);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_has_item_id", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_item_id(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_set_item_id", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_item_id(System.IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_get_item_id", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_item_id(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_has_item_cnt", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_item_cnt(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_set_item_cnt", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_item_cnt(System.IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_get_item_cnt", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_item_cnt(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_has_hot", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_hot(System.IntPtr obj);
			/// <summary>
			/// Private because hot is exposed as bool; set_hot and get_hot below map it to and from
			/// the native int.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_set_hot", CallingConvention = CallingConvention.Cdecl)]
			private static extern void _set_hot(System.IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_get_hot", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _get_hot(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_has_vip", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_vip(System.IntPtr obj);
			/// <summary>
			/// Private for the same reason as _set_hot: vip is exposed as bool through set_vip and
			/// get_vip.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_set_vip", CallingConvention = CallingConvention.Cdecl)]
			private static extern void _set_vip(System.IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_get_vip", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _get_vip(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_has_main_type", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_main_type(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_set_main_type", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_main_type(System.IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_get_main_type", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_main_type(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_has_sub_type", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_sub_type(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_set_sub_type", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_sub_type(System.IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_get_sub_type", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_sub_type(System.IntPtr obj);
			/// <summary>
			/// price and price_vip are two independent int fields, each with its own presence flag,
			/// setter and getter.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_has_price", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_price(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_set_price", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_price(System.IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_get_price", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_price(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_has_price_vip", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_price_vip(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_set_price_vip", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_price_vip(System.IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_get_price_vip", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_price_vip(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_has_comment", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_comment(System.IntPtr obj);
			/// <summary>
			/// Marshalled as LPWStr just like set_name: a temporary null-terminated UTF-16 buffer,
			/// or a null pointer for a null string.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_set_comment", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_comment(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
			/// <summary>
			/// Private counterpart of get_comment, returning the bytes' address and writing their
			/// count into len.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_get_comment", CallingConvention = CallingConvention.Cdecl)]
			private static extern System.IntPtr _get_comment(System.IntPtr obj, ref int len);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_has_sort", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_sort(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_set_sort", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_sort(System.IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_get_sort", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_sort(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_has_limited_count", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_limited_count(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_set_limited_count", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_limited_count(System.IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_get_limited_count", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_limited_count(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_has_begin_time", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_begin_time(System.IntPtr obj);
			/// <summary>
			/// The three time fields use uint, so values from 2147483648 up to 4294967295 stay
			/// positive instead of wrapping negative as they would in an int.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_set_begin_time", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_begin_time(System.IntPtr obj, uint val);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_get_begin_time", CallingConvention = CallingConvention.Cdecl)]
			public static extern uint get_begin_time(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_has_end_time", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_end_time(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_set_end_time", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_end_time(System.IntPtr obj, uint val);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_get_end_time", CallingConvention = CallingConvention.Cdecl)]
			public static extern uint get_end_time(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_has_show_time", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_show_time(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_set_show_time", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_show_time(System.IntPtr obj, uint val);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_get_show_time", CallingConvention = CallingConvention.Cdecl)]
			public static extern uint get_show_time(System.IntPtr obj);
			/// <summary>
			/// limited_current and limited_count are separate native fields; nothing in this class
			/// relates one to the other.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_has_limited_current", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_limited_current(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_set_limited_current", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_limited_current(System.IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_get_limited_current", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_limited_current(System.IntPtr obj);
			/// <summary>
			/// cost_type is a plain int with the usual has/set/get trio.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_has_cost_type", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_cost_type(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_set_cost_type", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_cost_type(System.IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Store_StoreOne_get_cost_type", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_cost_type(System.IntPtr obj);

			public static bool has_id(System.IntPtr obj){return _has_id(obj) == 1;}
			public static bool has_name(System.IntPtr obj){return _has_name(obj) == 1;}
			/// <summary>
			/// Starts len at 0 and lets the native call overwrite it with the byte count, then
			/// copies exactly len bytes from p into a new array and decodes them as UTF-8, so no
			/// terminating zero is needed. Example: len 5 copies 5 bytes and decodes them; len 0
			/// with a non-null p yields an empty string; a negative len makes new byte[len] throw
			/// OverflowException before any copy. The returned string is a managed copy and does
			/// not refer to native memory.
			/// </summary>
			public static string get_name(System.IntPtr obj){int len = 0; System.IntPtr p = _get_name(obj, ref len);byte[] stringbuf = new byte[len];Marshal.Copy(p, stringbuf, 0, len);return Encoding.UTF8.GetString(stringbuf);}
			public static bool has_item_id(System.IntPtr obj){return _has_item_id(obj) == 1;}
			public static bool has_item_cnt(System.IntPtr obj){return _has_item_cnt(obj) == 1;}
			/// <summary>
			/// Presence of hot is separate from its value: get_hot alone cannot show whether the
			/// field was ever set.
			/// </summary>
			public static bool has_hot(System.IntPtr obj){return _has_hot(obj) == 1;}
			/// <summary>
			/// Maps true to 1 and false to 0 before the native call.
			/// </summary>
			public static void set_hot(System.IntPtr obj, bool val){_set_hot(obj, val == true ? 1:0);}
			/// <summary>
			/// Only a native 1 reads as true; any other stored value, such as 2, comes back as
			/// false.
			/// </summary>
			public static bool get_hot(System.IntPtr obj){return _get_hot(obj) == 1;}
			public static bool has_vip(System.IntPtr obj){return _has_vip(obj) == 1;}
			/// <summary>
			/// Same 1/0 mapping as set_hot, applied to vip.
			/// </summary>
			public static void set_vip(System.IntPtr obj, bool val){_set_vip(obj, val == true ? 1:0);}
			/// <summary>
			/// Same exact-1 test as get_hot.
			/// </summary>
			public static bool get_vip(System.IntPtr obj){return _get_vip(obj) == 1;}
			public static bool has_main_type(System.IntPtr obj){return _has_main_type(obj) == 1;}
			public static bool has_sub_type(System.IntPtr obj){return _has_sub_type(obj) == 1;}
			public static bool has_price(System.IntPtr obj){return _has_price(obj) == 1;}
			public static bool has_price_vip(System.IntPtr obj){return _has_price_vip(obj) == 1;}
			public static bool has_comment(System.IntPtr obj){return _has_comment(obj) == 1;}
			/// <summary>
			/// Same copy-and-decode steps as get_name: len bytes are copied out of native memory
			/// and decoded as UTF-8, with a negative len throwing OverflowException.
			/// </summary>
			public static string get_comment(System.IntPtr obj){int len = 0; System.IntPtr p = _get_comment(obj, ref len);byte[] stringbuf = new byte[len];Marshal.Copy(p, stringbuf, 0, len);return Encoding.UTF8.GetString(stringbuf);}
			public static bool has_sort(System.IntPtr obj){return _has_sort(obj) == 1;}
			public static bool has_limited_count(System.IntPtr obj){return _has_limited_count(obj) == 1;}
			/// <summary>
			/// Presence checks for the uint time fields use the same exact-1 test as the int
			/// fields.
			/// </summary>
			public static bool has_begin_time(System.IntPtr obj){return _has_begin_time(obj) == 1;}
			public static bool has_end_time(System.IntPtr obj){return _has_end_time(obj) == 1;}
			public static bool has_show_time(System.IntPtr obj){return _has_show_time(obj) == 1;}
			public static bool has_limited_current(System.IntPtr obj){return _has_limited_current(obj) == 1;}
			/// <summary>
			/// Last presence check; like every has_ method in this file, it reports true only when
			/// the native flag equals 1.
			/// </summary>
			public static bool has_cost_type(System.IntPtr obj){return _has_cost_type(obj) == 1;}
		}
	}
}
