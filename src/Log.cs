/*
 * Binds a native library, "libproto", through P/Invoke so C# code can build, read, copy and encode
 * several log record types nested under Proto.Log. Each nested class keeps no state of its own:
 * Create hands back an opaque IntPtr handle, and that handle goes as the first argument to every
 * other call of the same class until Free is called on it. Presence checks, and the boolean field,
 * turn the native int into a bool by testing for exactly 1. String fields go out as UTF-16 and
 * come back as a pointer plus a byte count that is copied and decoded as UTF-8. Parse and
 * Serialize move a record to and from a buffer in unmanaged memory.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
	public partial class Log
	{
		/// <summary>
		/// Wraps one native record type whose fields are order_id, player_sn, account, amount,
		/// type, status, billing_id and pay_way. Every member is static, so a caller must keep hold
		/// of the handle from Create and pass it back each time; a handle from another nested class
		/// must not be mixed in, because each entry point names this record type.
		/// </summary>
		public class Order
		{
			/// <summary>
			/// Returns the handle that all the other Order methods expect; nothing here wraps it in
			/// a managed object, so this code never releases it by itself.
			/// </summary>
			[DllImport("libproto", EntryPoint = "create_Proto_Log_Order", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();

			/// <summary>
			/// Free is the only release call in this class; a handle passed here should not be
			/// handed to any other method afterward.
			/// </summary>
			[DllImport("libproto", EntryPoint = "free_Proto_Log_Order", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);

			/// <summary>
			/// Works on a live handle in place and releases nothing, unlike Free.
			/// </summary>
			[DllImport("libproto", EntryPoint = "clear_Proto_Log_Order", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);

			/// <summary>
			/// The first argument receives the values and the second supplies them, which is the
			/// reverse of what a reader might expect from a "from, to" order.
			/// </summary>
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_Order", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);

			/// <summary>
			/// buf must point to size bytes of unmanaged memory, because a managed byte[] cannot be
			/// passed as an IntPtr without pinning or copying it. The int result is returned
			/// unchanged.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Order_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);

			/// <summary>
			/// The caller allocates buf and states its capacity in size; the native side writes
			/// into it, and its int result is passed back without being checked here.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Order_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);



			/// <summary>
			/// The raw native flag stays private so callers only see the bool form below.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Order_has_order_id", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_order_id(IntPtr obj);
			/// <summary>
			/// Only an exact 1 counts as present, so any other value, such as 0, 2 or -1, gives
			/// false.
			/// </summary>
			public static bool has_order_id(IntPtr obj)
			{
				return _has_order_id(obj) == 1;
			}

			/// <summary>
			/// The 64-bit id is passed by value, so a C# long goes through without being narrowed;
			/// the other numeric fields in this file are 32-bit.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Order_set_order_id", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_order_id(IntPtr obj, System.Int64 val);
			[DllImport("libproto", EntryPoint = "Proto_Log_Order_get_order_id", CallingConvention = CallingConvention.Cdecl)]
			public static extern System.Int64 get_order_id(IntPtr obj);

			[DllImport("libproto", EntryPoint = "Proto_Log_Order_has_player_sn", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_player_sn(IntPtr obj);
			public static bool has_player_sn(IntPtr obj)
			{
				return _has_player_sn(obj) == 1;
			}

			[DllImport("libproto", EntryPoint = "Proto_Log_Order_set_player_sn", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_player_sn(IntPtr obj, System.Int32 val);
			[DllImport("libproto", EntryPoint = "Proto_Log_Order_get_player_sn", CallingConvention = CallingConvention.Cdecl)]
			public static extern System.Int32 get_player_sn(IntPtr obj);

			[DllImport("libproto", EntryPoint = "Proto_Log_Order_has_account", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_account(IntPtr obj);
			public static bool has_account(IntPtr obj)
			{
				return _has_account(obj) == 1;
			}

			/// <summary>
			/// The managed string is marshalled as a null-terminated UTF-16 pointer for the length
			/// of the call, whereas get_account below decodes UTF-8 bytes.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Order_set_account", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_account(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
			/// <summary>
			/// Besides the pointer, the native call writes the byte length into len through the ref
			/// parameter.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Order_get_account", CallingConvention = CallingConvention.Cdecl)]
			static extern IntPtr _get_account(IntPtr obj, ref int len);
			/// <summary>
			/// Gets a pointer and a byte count from the native side, copies exactly that many bytes
			/// into a managed array, and decodes them as UTF-8. It does not rely on a terminating
			/// zero. For example, if len comes back as 3 and the bytes are 61 62 63, the result is
			/// "abc". If len is 0, the array is empty, nothing is copied and "" is returned. The
			/// pointer itself is never freed here.
			/// </summary>
			public static string get_account(IntPtr obj)
			{
				// Must be assigned before it is passed by ref; the native call overwrites it with
				// the real length.
				int len = 0;
				IntPtr ptr = _get_account (obj, ref len);
				byte[] buf = new byte[len];
				// Copying the bytes into managed memory before decoding means the returned string
				// no longer depends on the native buffer.
				Marshal.Copy (ptr, buf, 0, len);
				return System.Text.Encoding.UTF8.GetString (buf);
			}

			[DllImport("libproto", EntryPoint = "Proto_Log_Order_has_amount", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_amount(IntPtr obj);
			public static bool has_amount(IntPtr obj)
			{
				return _has_amount(obj) == 1;
			}

			[DllImport("libproto", EntryPoint = "Proto_Log_Order_set_amount", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_amount(IntPtr obj, System.Int32 val);
			[DllImport("libproto", EntryPoint = "Proto_Log_Order_get_amount", CallingConvention = CallingConvention.Cdecl)]
			public static extern System.Int32 get_amount(IntPtr obj);

			[DllImport("libproto", EntryPoint = "Proto_Log_Order_has_type", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_type(IntPtr obj);
			/// <summary>
			/// Uses the same rule as the other presence checks: only a native 1 means the type
			/// field is set.
			/// </summary>
			public static bool has_type(IntPtr obj)
			{
				return _has_type(obj) == 1;
			}

			/// <summary>
			/// The members run from 1 to 3 and none has the value 0, so if get_type returns 0 or
			/// any other unlisted number, C# still yields it as an enum value that has no name.
			/// </summary>
			public enum Type {
				Create = 1,
				Change = 2,
				Modify = 3
			}
			/// <summary>
			/// The enum goes to the native side as its underlying int, so the numbers 1 to 3 are
			/// what cross the boundary.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Order_set_type", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_type(IntPtr obj, Type val);
			[DllImport("libproto", EntryPoint = "Proto_Log_Order_get_type", CallingConvention = CallingConvention.Cdecl)]
			public static extern Type get_type(IntPtr obj);

			[DllImport("libproto", EntryPoint = "Proto_Log_Order_has_status", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_status(IntPtr obj);
			public static bool has_status(IntPtr obj)
			{
				return _has_status(obj) == 1;
			}

			[DllImport("libproto", EntryPoint = "Proto_Log_Order_set_status", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_status(IntPtr obj, Proto.Order.OrderStatus val);
			[DllImport("libproto", EntryPoint = "Proto_Log_Order_get_status", CallingConvention = CallingConvention.Cdecl)]
			public static extern Proto.Order.OrderStatus get_status(IntPtr obj);

			[DllImport("libproto", EntryPoint = "Proto_Log_Order_has_billing_id", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_billing_id(IntPtr obj);
			public static bool has_billing_id(IntPtr obj)
			{
				return _has_billing_id(obj) == 1;
			}

			[DllImport("libproto", EntryPoint = "Proto_Log_Order_set_billing_id", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_billing_id(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
			[DllImport("libproto", EntryPoint = "Proto_Log_Order_get_billing_id", CallingConvention = CallingConvention.Cdecl)]
			static extern IntPtr _get_billing_id(IntPtr obj, ref int len);
			/// <summary>
			/// Same steps as get_account: the native length fixes how many bytes are copied, and
			/// those bytes are decoded as UTF-8.
			/// </summary>
			public static string get_billing_id(IntPtr obj)
			{
				int len = 0;
				IntPtr ptr = _get_billing_id (obj, ref len);
				byte[] buf = new byte[len];
				Marshal.Copy (ptr, buf, 0, len);
				return System.Text.Encoding.UTF8.GetString (buf);
			}

			[DllImport("libproto", EntryPoint = "Proto_Log_Order_has_pay_way", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_pay_way(IntPtr obj);
			public static bool has_pay_way(IntPtr obj)
			{
				return _has_pay_way(obj) == 1;
			}

			/// <summary>
			/// pay_way is a plain 32-bit integer; no enum limits which values are accepted here.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Order_set_pay_way", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_pay_way(IntPtr obj, System.Int32 val);
			[DllImport("libproto", EntryPoint = "Proto_Log_Order_get_pay_way", CallingConvention = CallingConvention.Cdecl)]
			public static extern System.Int32 get_pay_way(IntPtr obj);
		}

		/// <summary>
		/// Wraps the native quest record, with fields type, player_sn and quest_ref. Its lifecycle
		/// and buffer calls follow the same handle rules as Order.
		/// </summary>
		public class Quest
		{
			[DllImport("libproto", EntryPoint = "create_Proto_Log_Quest", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();

			[DllImport("libproto", EntryPoint = "free_Proto_Log_Quest", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);

			[DllImport("libproto", EntryPoint = "clear_Proto_Log_Quest", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);

			/// <summary>
			/// As in Order, the first handle is overwritten with the values of the second.
			/// </summary>
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_Quest", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);

			/// <summary>
			/// Reads size bytes from unmanaged memory at buf into the quest record; the int result
			/// is returned without being checked.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Quest_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);

			[DllImport("libproto", EntryPoint = "Proto_Log_Quest_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);



			[DllImport("libproto", EntryPoint = "Proto_Log_Quest_has_type", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_type(IntPtr obj);
			public static bool has_type(IntPtr obj)
			{
				return _has_type(obj) == 1;
			}

			/// <summary>
			/// This is a separate enum from Order.Type, even though the name is the same; a value
			/// of one cannot be passed where the other is expected without a cast.
			/// </summary>
			public enum Type {
				Accept = 1,
				Submit = 2,
				Cancel = 3
			}
			[DllImport("libproto", EntryPoint = "Proto_Log_Quest_set_type", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_type(IntPtr obj, Type val);
			[DllImport("libproto", EntryPoint = "Proto_Log_Quest_get_type", CallingConvention = CallingConvention.Cdecl)]
			public static extern Type get_type(IntPtr obj);

			[DllImport("libproto", EntryPoint = "Proto_Log_Quest_has_player_sn", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_player_sn(IntPtr obj);
			public static bool has_player_sn(IntPtr obj)
			{
				return _has_player_sn(obj) == 1;
			}

			[DllImport("libproto", EntryPoint = "Proto_Log_Quest_set_player_sn", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_player_sn(IntPtr obj, System.Int32 val);
			[DllImport("libproto", EntryPoint = "Proto_Log_Quest_get_player_sn", CallingConvention = CallingConvention.Cdecl)]
			public static extern System.Int32 get_player_sn(IntPtr obj);

			[DllImport("libproto", EntryPoint = "Proto_Log_Quest_has_quest_ref", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_quest_ref(IntPtr obj);
			/// <summary>
			/// Only a native 1 counts as present.
			/// </summary>
			public static bool has_quest_ref(IntPtr obj)
			{
				return _has_quest_ref(obj) == 1;
			}

			/// <summary>
			/// quest_ref is passed and returned as a plain 32-bit integer.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Quest_set_quest_ref", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_quest_ref(IntPtr obj, System.Int32 val);
			[DllImport("libproto", EntryPoint = "Proto_Log_Quest_get_quest_ref", CallingConvention = CallingConvention.Cdecl)]
			public static extern System.Int32 get_quest_ref(IntPtr obj);
		}

		/// <summary>
		/// Wraps a native register record that carries only an account string. The same Create,
		/// Free and buffer rules apply as in Order.
		/// </summary>
		public class Register
		{
			[DllImport("libproto", EntryPoint = "create_Proto_Log_Register", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();

			[DllImport("libproto", EntryPoint = "free_Proto_Log_Register", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);

			[DllImport("libproto", EntryPoint = "clear_Proto_Log_Register", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);

			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_Register", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);

			[DllImport("libproto", EntryPoint = "Proto_Log_Register_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);

			[DllImport("libproto", EntryPoint = "Proto_Log_Register_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);



			[DllImport("libproto", EntryPoint = "Proto_Log_Register_has_account", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_account(IntPtr obj);
			public static bool has_account(IntPtr obj)
			{
				return _has_account(obj) == 1;
			}

			/// <summary>
			/// The account is sent as UTF-16, while get_account below reads it back as UTF-8 bytes.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Register_set_account", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_account(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
			[DllImport("libproto", EntryPoint = "Proto_Log_Register_get_account", CallingConvention = CallingConvention.Cdecl)]
			static extern IntPtr _get_account(IntPtr obj, ref int len);
			/// <summary>
			/// Same length-driven copy as Order.get_account: for example, len 5 gives a 5-byte
			/// array decoded as UTF-8. A length of 0 gives "".
			/// </summary>
			public static string get_account(IntPtr obj)
			{
				int len = 0;
				IntPtr ptr = _get_account (obj, ref len);
				byte[] buf = new byte[len];
				Marshal.Copy (ptr, buf, 0, len);
				return System.Text.Encoding.UTF8.GetString (buf);
			}
		}

		/// <summary>
		/// Wraps a native record with a player_sn and a success flag; this is the only class here
		/// with a boolean field, which needs int conversions in both directions.
		/// </summary>
		public class SavePlayer
		{
			[DllImport("libproto", EntryPoint = "create_Proto_Log_SavePlayer", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();

			[DllImport("libproto", EntryPoint = "free_Proto_Log_SavePlayer", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);

			[DllImport("libproto", EntryPoint = "clear_Proto_Log_SavePlayer", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);

			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_SavePlayer", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);

			[DllImport("libproto", EntryPoint = "Proto_Log_SavePlayer_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);

			[DllImport("libproto", EntryPoint = "Proto_Log_SavePlayer_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);



			[DllImport("libproto", EntryPoint = "Proto_Log_SavePlayer_has_player_sn", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_player_sn(IntPtr obj);
			public static bool has_player_sn(IntPtr obj)
			{
				return _has_player_sn(obj) == 1;
			}

			[DllImport("libproto", EntryPoint = "Proto_Log_SavePlayer_set_player_sn", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_player_sn(IntPtr obj, System.Int32 val);
			[DllImport("libproto", EntryPoint = "Proto_Log_SavePlayer_get_player_sn", CallingConvention = CallingConvention.Cdecl)]
			public static extern System.Int32 get_player_sn(IntPtr obj);

			[DllImport("libproto", EntryPoint = "Proto_Log_SavePlayer_has_success", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_success(IntPtr obj);
			public static bool has_success(IntPtr obj)
			{
				return _has_success(obj) == 1;
			}

			/// <summary>
			/// The native setter takes an int, so the bool is kept behind a private import.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_SavePlayer_set_success", CallingConvention = CallingConvention.Cdecl)]
			static extern void _set_success(IntPtr obj, int val);
			/// <summary>
			/// Maps true to 1 and false to 0, which matches the "== 1" test in get_success, so a
			/// value written through this wrapper reads back unchanged.
			/// </summary>
			public static void set_success(IntPtr obj, bool val)
			{
				_set_success(obj, val ? 1 : 0);
			}

			[DllImport("libproto", EntryPoint = "Proto_Log_SavePlayer_get_success", CallingConvention = CallingConvention.Cdecl)]
			static extern int _get_success(IntPtr obj);
			/// <summary>
			/// Any native value other than 1 reads as false, even a nonzero value that a C-style
			/// check would treat as true.
			/// </summary>
			public static bool get_success(IntPtr obj)
			{
				return _get_success(obj) == 1;
			}


		}

		/// <summary>
		/// Wraps a native record with the fields sn, camp and name. The same handle rules apply as
		/// in the other classes.
		/// </summary>
		public class SetKing
		{
			[DllImport("libproto", EntryPoint = "create_Proto_Log_SetKing", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();

			[DllImport("libproto", EntryPoint = "free_Proto_Log_SetKing", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);

			[DllImport("libproto", EntryPoint = "clear_Proto_Log_SetKing", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);

			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_SetKing", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);

			[DllImport("libproto", EntryPoint = "Proto_Log_SetKing_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);

			[DllImport("libproto", EntryPoint = "Proto_Log_SetKing_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);



			[DllImport("libproto", EntryPoint = "Proto_Log_SetKing_has_sn", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_sn(IntPtr obj);
			public static bool has_sn(IntPtr obj)
			{
				return _has_sn(obj) == 1;
			}

			[DllImport("libproto", EntryPoint = "Proto_Log_SetKing_set_sn", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_sn(IntPtr obj, System.Int32 val);
			[DllImport("libproto", EntryPoint = "Proto_Log_SetKing_get_sn", CallingConvention = CallingConvention.Cdecl)]
			public static extern System.Int32 get_sn(IntPtr obj);

			[DllImport("libproto", EntryPoint = "Proto_Log_SetKing_has_camp", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_camp(IntPtr obj);
			public static bool has_camp(IntPtr obj)
			{
				return _has_camp(obj) == 1;
			}

			/// <summary>
			/// camp is a plain 32-bit integer with no enum to limit it.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_SetKing_set_camp", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_camp(IntPtr obj, System.Int32 val);
			[DllImport("libproto", EntryPoint = "Proto_Log_SetKing_get_camp", CallingConvention = CallingConvention.Cdecl)]
			public static extern System.Int32 get_camp(IntPtr obj);

			[DllImport("libproto", EntryPoint = "Proto_Log_SetKing_has_name", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_name(IntPtr obj);
			public static bool has_name(IntPtr obj)
			{
				return _has_name(obj) == 1;
			}

			/// <summary>
			/// The name goes across as UTF-16 and is read back below as UTF-8 bytes.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_SetKing_set_name", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
			[DllImport("libproto", EntryPoint = "Proto_Log_SetKing_get_name", CallingConvention = CallingConvention.Cdecl)]
			static extern IntPtr _get_name(IntPtr obj, ref int len);
			/// <summary>
			/// Copies exactly len bytes from the native pointer and decodes them as UTF-8. A length
			/// of 0 gives an empty string.
			/// </summary>
			public static string get_name(IntPtr obj)
			{
				int len = 0;
				IntPtr ptr = _get_name (obj, ref len);
				byte[] buf = new byte[len];
				Marshal.Copy (ptr, buf, 0, len);
				return System.Text.Encoding.UTF8.GetString (buf);
			}
		}

		/// <summary>
		/// Wraps a native record with the fields sn and sign_count, using the same Create, Free,
		/// Parse and Serialize pattern as the classes above.
		/// </summary>
		public class Sign
		{
			[DllImport("libproto", EntryPoint = "create_Proto_Log_Sign", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();

			[DllImport("libproto", EntryPoint = "free_Proto_Log_Sign", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);

			[DllImport("libproto", EntryPoint = "clear_Proto_Log_Sign", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);

			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_Sign", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);

			[DllImport("libproto", EntryPoint = "Proto_Log_Sign_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);

			/// <summary>
			/// The caller provides the unmanaged output buffer and its capacity; the int result
			/// comes back unchanged.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Sign_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);



			[DllImport("libproto", EntryPoint = "Proto_Log_Sign_has_sn", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_sn(IntPtr obj);
			public static bool has_sn(IntPtr obj)
			{
				return _has_sn(obj) == 1;
			}

			[DllImport("libproto", EntryPoint = "Proto_Log_Sign_set_sn", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_sn(IntPtr obj, System.Int32 val);
			[DllImport("libproto", EntryPoint = "Proto_Log_Sign_get_sn", CallingConvention = CallingConvention.Cdecl)]
			public static extern System.Int32 get_sn(IntPtr obj);

			[DllImport("libproto", EntryPoint = "Proto_Log_Sign_has_sign_count", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_sign_count(IntPtr obj);
			/// <summary>
			/// Only a native 1 means sign_count is present.
			/// </summary>
			public static bool has_sign_count(IntPtr obj)
			{
				return _has_sign_count(obj) == 1;
			}

			/// <summary>
			/// sign_count is a plain 32-bit value, and this wrapper does not check its range.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Sign_set_sign_count", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_sign_count(IntPtr obj, System.Int32 val);
			[DllImport("libproto", EntryPoint = "Proto_Log_Sign_get_sign_count", CallingConvention = CallingConvention.Cdecl)]
			public static extern System.Int32 get_sign_count(IntPtr obj);
		}

	}
}
