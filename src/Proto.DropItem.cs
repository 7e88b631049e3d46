/*
 * Declares C# bindings over a native message library loaded as "libproto". Every message is an
 * opaque IntPtr handle, and each class is a set of static functions that take that handle first. A
 * caller gets a handle from Create, reads and writes fields through the get_, set_ and has_ calls,
 * fills the object from bytes with Parse or writes bytes with Serialize, and ends its use with
 * Free. Nested messages are reached by passing a parent handle to a getter that returns a child
 * handle. No field values are held on the managed side; they live behind the handles in native
 * memory.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

public partial class Proto
{
	/// <summary>
	/// Wraps a message with one repeated field of child messages. The element count, adding an
	/// element and looking one up each go through native calls, so the C# code holds no copy of the
	/// list.
	/// </summary>
	public class DeployArray {
		/// <summary>
		/// Returns a new native object handle. Nothing here wraps it in a SafeHandle or finalizer,
		/// so passing it to Free is left entirely to the caller.
		/// </summary>
		[DllImport ("libproto", EntryPoint="create_Proto_DeployArray", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr Create();

		/// <summary>
		/// After Free, the same IntPtr value still sits in managed variables, so callers must not
		/// pass it to any other function once it has been freed.
		/// </summary>
		[DllImport ("libproto", EntryPoint="free_Proto_DeployArray", CallingConvention=CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);

		[DllImport ("libproto", EntryPoint="clear_Proto_DeployArray", CallingConvention=CallingConvention.Cdecl)]
		public static extern void Clear (IntPtr obj);

		/// <summary>
		/// By the parameter names, obj is the destination and from is the source of the copy.
		/// </summary>
		[DllImport ("libproto", EntryPoint="copyfrom_Proto_DeployArray", CallingConvention=CallingConvention.Cdecl)]
		public static extern void CopyFrom (IntPtr obj, IntPtr from);

		/// <summary>
		/// Parse reads size bytes starting at buf into obj. The marshaller passes buf as a raw
		/// address, so it must point at memory that stays fixed for the call, such as a pinned
		/// byte[] or a block from Marshal.AllocHGlobal. The int result is handed back unchanged for
		/// the caller to interpret.
		/// </summary>
		[DllImport ("libproto", EntryPoint="Proto_DeployArray_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Parse (IntPtr obj, IntPtr buf, int size);

		/// <summary>
		/// Serialize writes into a caller-supplied buffer of size bytes, with the same pinning rule
		/// as Parse. The C# side does no length check, so the caller sizes buf before the call and
		/// reads the int result to learn the outcome.
		/// </summary>
		[DllImport ("libproto", EntryPoint="Proto_DeployArray_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Serialize (IntPtr obj, IntPtr buf, int size);

		/// <summary>
		/// The C# side keeps no count of its own, so this call is the only way here to learn how
		/// many elements the list holds before calling get_deploys.
		/// </summary>
		[DllImport ("libproto", EntryPoint="Proto_DeployArray_size_deploys", CallingConvention=CallingConvention.Cdecl)]
		public static extern int deploys_size(IntPtr obj);

		/// <summary>
		/// Adds an element through the native side and returns a handle to it; that handle comes
		/// from the parent object rather than from Create.
		/// </summary>
		[DllImport ("libproto", EntryPoint="Proto_DeployArray_add_deploys", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr add_deploys(IntPtr obj);
		/// <summary>
		/// The index goes to native code as is; the managed side does no bounds test against
		/// deploys_size.
		/// </summary>
		[DllImport ("libproto", EntryPoint="Proto_DeployArray_get_deploys", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr get_deploys(IntPtr obj, int index);
	}
		/// <summary>
		/// Binds a message with an integer subid and three child objects reached through getters.
		/// The three nested classes below bind messages whose names match those getters.
		/// </summary>
		public class DropItem {
			/// <summary>
			/// Native presence checks return int, and the wrapper maps exactly 1 to true. So 0 and
			/// any other value, such as 2 or -1, read as false.
			/// </summary>
			public static bool has_subid(IntPtr obj) { return _has_subid(obj) == 1; }

			public static bool has_drop_item_list(IntPtr obj) { return _has_drop_item_list(obj) == 1; }

			public static bool has_pickup_item(IntPtr obj) { return _has_pickup_item(obj) == 1; }

			public static bool has_pickup_item_result(IntPtr obj) { return _has_pickup_item_result(obj) == 1; }


		[DllImport ("libproto", EntryPoint="create_Proto_DropItem", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr Create();

		[DllImport ("libproto", EntryPoint="free_Proto_DropItem", CallingConvention=CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);

		[DllImport ("libproto", EntryPoint="clear_Proto_DropItem", CallingConvention=CallingConvention.Cdecl)]
		public static extern void Clear (IntPtr obj);

		[DllImport ("libproto", EntryPoint="copyfrom_Proto_DropItem", CallingConvention=CallingConvention.Cdecl)]
		public static extern void CopyFrom (IntPtr obj, IntPtr from);

		[DllImport ("libproto", EntryPoint="Proto_DropItem_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Parse (IntPtr obj, IntPtr buf, int size);

		[DllImport ("libproto", EntryPoint="Proto_DropItem_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Serialize (IntPtr obj, IntPtr buf, int size);
		/// <summary>
		/// The raw presence check is private, so callers go through has_subid and get a bool rather
		/// than the native int.
		/// </summary>
		[DllImport ("libproto", EntryPoint="Proto_DropItem_has_subid", CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_subid(IntPtr obj);
		[DllImport ("libproto", EntryPoint="Proto_DropItem_set_subid", CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_subid(IntPtr obj, Int32 val);
		[DllImport ("libproto", EntryPoint="Proto_DropItem_get_subid", CallingConvention=CallingConvention.Cdecl)]
		public static extern Int32 get_subid(IntPtr obj);
		[DllImport ("libproto", EntryPoint="Proto_DropItem_has_drop_item_list", CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_drop_item_list(IntPtr obj);
		/// <summary>
		/// Returns a handle to a child object reached through the parent handle, with no Create
		/// call of its own. The getter does no presence check, so callers who care whether the
		/// child was set call has_drop_item_list first.
		/// </summary>
		[DllImport ("libproto", EntryPoint="Proto_DropItem_get_drop_item_list", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr get_drop_item_list(IntPtr obj);
		[DllImport ("libproto", EntryPoint="Proto_DropItem_has_pickup_item", CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_pickup_item(IntPtr obj);
		[DllImport ("libproto", EntryPoint="Proto_DropItem_get_pickup_item", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr get_pickup_item(IntPtr obj);
		[DllImport ("libproto", EntryPoint="Proto_DropItem_has_pickup_item_result", CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_pickup_item_result(IntPtr obj);
		[DllImport ("libproto", EntryPoint="Proto_DropItem_get_pickup_item_result", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr get_pickup_item_result(IntPtr obj);

			/// <summary>
			/// Binds a message with container and box numbers, float x and y, a time_out integer
			/// and two flags. The flags go through int-based native calls wrapped in bool helpers.
			/// </summary>
			public class DropItemList {
				/// <summary>
				/// DropItemList presence checks follow the same rule as DropItem's: a native 1
				/// means present, and anything else means absent.
				/// </summary>
				public static bool has_container_sn(IntPtr obj) { return _has_container_sn(obj) == 1; }

				public static bool has_box_index(IntPtr obj) { return _has_box_index(obj) == 1; }

				public static bool has_x(IntPtr obj) { return _has_x(obj) == 1; }

				public static bool has_y(IntPtr obj) { return _has_y(obj) == 1; }

				public static bool has_show_box(IntPtr obj) { return _has_show_box(obj) == 1; }
				/// <summary>
				/// Booleans cross the native boundary as int: true is sent as 1 and false as 0, so
				/// this setter never sends the native side any other value.
				/// </summary>
				public static void set_show_box(IntPtr obj, bool val) { _set_show_box(obj, val ? (int)1 : (int)0); }
				/// <summary>
				/// Reads the flag as an int and maps 1 to true. Any other native value, including
				/// 0, gives false, so has_show_box is what tells an unset flag from one set to
				/// false.
				/// </summary>
				public static bool get_show_box(IntPtr obj) { return _get_show_box(obj) == 1; }

				public static bool has_time_out(IntPtr obj) { return _has_time_out(obj) == 1; }

				public static bool has_money(IntPtr obj) { return _has_money(obj) == 1; }
				/// <summary>
				/// Uses the same int mapping as set_show_box: set_money(obj, true) passes 1 and
				/// set_money(obj, false) passes 0.
				/// </summary>
				public static void set_money(IntPtr obj, bool val) { _set_money(obj, val ? (int)1 : (int)0); }
				public static bool get_money(IntPtr obj) { return _get_money(obj) == 1; }


			/// <summary>
			/// Each nested class has its own Create and Free pair. A handle from one class's Create
			/// goes only to that class's functions, because the IntPtr type does not tell the
			/// message kinds apart and nothing checks it.
			/// </summary>
			[DllImport ("libproto", EntryPoint="create_Proto_DropItem_DropItemList", CallingConvention=CallingConvention.Cdecl)]
			public static extern IntPtr Create();

			[DllImport ("libproto", EntryPoint="free_Proto_DropItem_DropItemList", CallingConvention=CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);

			[DllImport ("libproto", EntryPoint="clear_Proto_DropItem_DropItemList", CallingConvention=CallingConvention.Cdecl)]
			public static extern void Clear (IntPtr obj);

			[DllImport ("libproto", EntryPoint="copyfrom_Proto_DropItem_DropItemList", CallingConvention=CallingConvention.Cdecl)]
			public static extern void CopyFrom (IntPtr obj, IntPtr from);

			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
			public static extern int Parse (IntPtr obj, IntPtr buf, int size);

			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
			public static extern int Serialize (IntPtr obj, IntPtr buf, int size);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_has_container_sn", CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_container_sn(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_set_container_sn", CallingConvention=CallingConvention.Cdecl)]
			public static extern void set_container_sn(IntPtr obj, Int32 val);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_get_container_sn", CallingConvention=CallingConvention.Cdecl)]
			public static extern Int32 get_container_sn(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_has_box_index", CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_box_index(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_set_box_index", CallingConvention=CallingConvention.Cdecl)]
			public static extern void set_box_index(IntPtr obj, Int32 val);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_get_box_index", CallingConvention=CallingConvention.Cdecl)]
			public static extern Int32 get_box_index(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_has_x", CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_x(IntPtr obj);
			/// <summary>
			/// x and y cross as 32-bit float on both set and get. A double must be cast to float
			/// before the call, which rounds it; for example, 0.1 becomes the nearest float, about
			/// 0.100000001.
			/// </summary>
			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_set_x", CallingConvention=CallingConvention.Cdecl)]
			public static extern void set_x(IntPtr obj, float val);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_get_x", CallingConvention=CallingConvention.Cdecl)]
			public static extern float get_x(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_has_y", CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_y(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_set_y", CallingConvention=CallingConvention.Cdecl)]
			public static extern void set_y(IntPtr obj, float val);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_get_y", CallingConvention=CallingConvention.Cdecl)]
			public static extern float get_y(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_has_show_box", CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_show_box(IntPtr obj);
			/// <summary>
			/// The show_box externs keep the native int signature and are private, so the public
			/// bool wrappers above are the only way callers reach them.
			/// </summary>
			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_set_show_box", CallingConvention=CallingConvention.Cdecl)]
			private static extern void _set_show_box(IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_get_show_box", CallingConvention=CallingConvention.Cdecl)]
			private static extern int _get_show_box(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_has_time_out", CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_time_out(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_set_time_out", CallingConvention=CallingConvention.Cdecl)]
			public static extern void set_time_out(IntPtr obj, Int32 val);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_get_time_out", CallingConvention=CallingConvention.Cdecl)]
			public static extern Int32 get_time_out(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_has_money", CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_money(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_set_money", CallingConvention=CallingConvention.Cdecl)]
			private static extern void _set_money(IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_DropItemList_get_money", CallingConvention=CallingConvention.Cdecl)]
			private static extern int _get_money(IntPtr obj);
			}

			/// <summary>
			/// Binds a message with a single box_index integer and the same create, parse,
			/// serialize and free pattern as its siblings.
			/// </summary>
			public class PickupItem {
				public static bool has_box_index(IntPtr obj) { return _has_box_index(obj) == 1; }


			[DllImport ("libproto", EntryPoint="create_Proto_DropItem_PickupItem", CallingConvention=CallingConvention.Cdecl)]
			public static extern IntPtr Create();

			[DllImport ("libproto", EntryPoint="free_Proto_DropItem_PickupItem", CallingConvention=CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);

			[DllImport ("libproto", EntryPoint="clear_Proto_DropItem_PickupItem", CallingConvention=CallingConvention.Cdecl)]
			public static extern void Clear (IntPtr obj);

			[DllImport ("libproto", EntryPoint="copyfrom_Proto_DropItem_PickupItem", CallingConvention=CallingConvention.Cdecl)]
			public static extern void CopyFrom (IntPtr obj, IntPtr from);

			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItem_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
			public static extern int Parse (IntPtr obj, IntPtr buf, int size);

			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItem_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
			public static extern int Serialize (IntPtr obj, IntPtr buf, int size);
			/// <summary>
			/// This _has_box_index binds a different entry point from DropItemList's, despite the
			/// same C# name, because each nested class scopes its own private externs.
			/// </summary>
			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItem_has_box_index", CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_box_index(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItem_set_box_index", CallingConvention=CallingConvention.Cdecl)]
			public static extern void set_box_index(IntPtr obj, Int32 val);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItem_get_box_index", CallingConvention=CallingConvention.Cdecl)]
			public static extern Int32 get_box_index(IntPtr obj);
			}

			/// <summary>
			/// Binds a message with box, player and item numbers, an item count and two flags,
			/// success and empty. Each flag uses the same 1 and 0 int mapping as the list flags.
			/// </summary>
			public class PickupItemResult {
				public static bool has_box_index(IntPtr obj) { return _has_box_index(obj) == 1; }

				public static bool has_player_sn(IntPtr obj) { return _has_player_sn(obj) == 1; }

				public static bool has_item_ref(IntPtr obj) { return _has_item_ref(obj) == 1; }

				public static bool has_success(IntPtr obj) { return _has_success(obj) == 1; }
				public static void set_success(IntPtr obj, bool val) { _set_success(obj, val ? (int)1 : (int)0); }
				/// <summary>
				/// get_success alone cannot tell an unset field from a false one, since it returns
				/// false both for 0 and for any value other than 1. has_success makes that
				/// distinction.
				/// </summary>
				public static bool get_success(IntPtr obj) { return _get_success(obj) == 1; }

				public static bool has_item_count(IntPtr obj) { return _has_item_count(obj) == 1; }

				public static bool has_empty(IntPtr obj) { return _has_empty(obj) == 1; }
				/// <summary>
				/// set_empty(obj, true) passes 1 and set_empty(obj, false) passes 0; no other int
				/// reaches the native setter.
				/// </summary>
				public static void set_empty(IntPtr obj, bool val) { _set_empty(obj, val ? (int)1 : (int)0); }
				public static bool get_empty(IntPtr obj) { return _get_empty(obj) == 1; }


			[DllImport ("libproto", EntryPoint="create_Proto_DropItem_PickupItemResult", CallingConvention=CallingConvention.Cdecl)]
			public static extern IntPtr Create();

			[DllImport ("libproto", EntryPoint="free_Proto_DropItem_PickupItemResult", CallingConvention=CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);

			[DllImport ("libproto", EntryPoint="clear_Proto_DropItem_PickupItemResult", CallingConvention=CallingConvention.Cdecl)]
			public static extern void Clear (IntPtr obj);

			[DllImport ("libproto", EntryPoint="copyfrom_Proto_DropItem_PickupItemResult", CallingConvention=CallingConvention.Cdecl)]
			public static extern void CopyFrom (IntPtr obj, IntPtr from);

			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItemResult_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
			public static extern int Parse (IntPtr obj, IntPtr buf, int size);

			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItemResult_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
			public static extern int Serialize (IntPtr obj, IntPtr buf, int size);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItemResult_has_box_index", CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_box_index(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItemResult_set_box_index", CallingConvention=CallingConvention.Cdecl)]
			public static extern void set_box_index(IntPtr obj, Int32 val);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItemResult_get_box_index", CallingConvention=CallingConvention.Cdecl)]
			public static extern Int32 get_box_index(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItemResult_has_player_sn", CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_player_sn(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItemResult_set_player_sn", CallingConvention=CallingConvention.Cdecl)]
			public static extern void set_player_sn(IntPtr obj, Int32 val);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItemResult_get_player_sn", CallingConvention=CallingConvention.Cdecl)]
			public static extern Int32 get_player_sn(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItemResult_has_item_ref", CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_item_ref(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItemResult_set_item_ref", CallingConvention=CallingConvention.Cdecl)]
			public static extern void set_item_ref(IntPtr obj, Int32 val);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItemResult_get_item_ref", CallingConvention=CallingConvention.Cdecl)]
			public static extern Int32 get_item_ref(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItemResult_has_success", CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_success(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItemResult_set_success", CallingConvention=CallingConvention.Cdecl)]
			private static extern void _set_success(IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItemResult_get_success", CallingConvention=CallingConvention.Cdecl)]
			private static extern int _get_success(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItemResult_has_item_count", CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_item_count(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItemResult_set_item_count", CallingConvention=CallingConvention.Cdecl)]
			public static extern void set_item_count(IntPtr obj, Int32 val);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItemResult_get_item_count", CallingConvention=CallingConvention.Cdecl)]
			public static extern Int32 get_item_count(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItemResult_has_empty", CallingConvention=CallingConvention.Cdecl)]
			private static extern int _has_empty(IntPtr obj);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItemResult_set_empty", CallingConvention=CallingConvention.Cdecl)]
			private static extern void _set_empty(IntPtr obj, int val);
			[DllImport ("libproto", EntryPoint="Proto_DropItem_PickupItemResult_get_empty", CallingConvention=CallingConvention.Cdecl)]
			private static extern int _get_empty(IntPtr obj);
			}

		/// <summary>
		/// These are const, so their values 2, 3 and 4 are copied into calling code at compile
		/// time. Changing them here only reaches callers after those callers are rebuilt.
		/// </summary>
		public const int drop_item_list = 	2;
		public const int pickup_item = 	3;
		public const int pickup_item_result = 	4;
	}
	/// <summary>
	/// Binds a message with an operation type, a dungeon reference, an npc number and a wipe count,
	/// each with its own presence check.
	/// </summary>
	public class Dungeon {
			/// <summary>
			/// The enum's underlying type is int, which lets set_type and get_type pass it straight
			/// across as the native int, with no bool-style wrapper in between.
			/// </summary>
			public enum OpType : int{
				// 进入普通副本
				Enter = 1,
				TimeWipe = 2,
				ImmediateWipe = 3,
			}
		/// <summary>
		/// Uses the same presence mapping as the other classes: only a native 1 reads as true.
		/// </summary>
		public static bool has_type(IntPtr obj) { return _has_type(obj) == 1; }

		public static bool has_dungeon_ref(IntPtr obj) { return _has_dungeon_ref(obj) == 1; }

		public static bool has_npc_sn(IntPtr obj) { return _has_npc_sn(obj) == 1; }

		public static bool has_wipe_count(IntPtr obj) { return _has_wipe_count(obj) == 1; }


		[DllImport ("libproto", EntryPoint="create_Proto_Dungeon", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr Create();

		[DllImport ("libproto", EntryPoint="free_Proto_Dungeon", CallingConvention=CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);

		[DllImport ("libproto", EntryPoint="clear_Proto_Dungeon", CallingConvention=CallingConvention.Cdecl)]
		public static extern void Clear (IntPtr obj);

		[DllImport ("libproto", EntryPoint="copyfrom_Proto_Dungeon", CallingConvention=CallingConvention.Cdecl)]
		public static extern void CopyFrom (IntPtr obj, IntPtr from);

		[DllImport ("libproto", EntryPoint="Proto_Dungeon_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Parse (IntPtr obj, IntPtr buf, int size);

		[DllImport ("libproto", EntryPoint="Proto_Dungeon_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Serialize (IntPtr obj, IntPtr buf, int size);
		[DllImport ("libproto", EntryPoint="Proto_Dungeon_has_type", CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_type(IntPtr obj);
		/// <summary>
		/// set_type accepts any OpType value, including one cast from an int outside 1 to 3,
		/// because C# does not limit an enum to its named members; the value goes to native code
		/// unchecked.
		/// </summary>
		[DllImport ("libproto", EntryPoint="Proto_Dungeon_set_type", CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_type(IntPtr obj, OpType val);
		/// <summary>
		/// get_type casts whatever int the native side returns to OpType without checking. A value
		/// such as 0 or 7 comes back as an unnamed OpType, so a switch on the result needs a
		/// default branch to handle it.
		/// </summary>
		[DllImport ("libproto", EntryPoint="Proto_Dungeon_get_type", CallingConvention=CallingConvention.Cdecl)]
		public static extern OpType get_type(IntPtr obj);
		[DllImport ("libproto", EntryPoint="Proto_Dungeon_has_dungeon_ref", CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_dungeon_ref(IntPtr obj);
		[DllImport ("libproto", EntryPoint="Proto_Dungeon_set_dungeon_ref", CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_dungeon_ref(IntPtr obj, Int32 val);
		[DllImport ("libproto", EntryPoint="Proto_Dungeon_get_dungeon_ref", CallingConvention=CallingConvention.Cdecl)]
		public static extern Int32 get_dungeon_ref(IntPtr obj);
		[DllImport ("libproto", EntryPoint="Proto_Dungeon_has_npc_sn", CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_npc_sn(IntPtr obj);
		[DllImport ("libproto", EntryPoint="Proto_Dungeon_set_npc_sn", CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_npc_sn(IntPtr obj, Int32 val);
		[DllImport ("libproto", EntryPoint="Proto_Dungeon_get_npc_sn", CallingConvention=CallingConvention.Cdecl)]
		public static extern Int32 get_npc_sn(IntPtr obj);
		[DllImport ("libproto", EntryPoint="Proto_Dungeon_has_wipe_count", CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_wipe_count(IntPtr obj);
		/// <summary>
		/// wipe_count is a signed Int32 passed as is. The managed side puts no range on it, so a
		/// negative value reaches native code unchanged.
		/// </summary>
		[DllImport ("libproto", EntryPoint="Proto_Dungeon_set_wipe_count", CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_wipe_count(IntPtr obj, Int32 val);
		[DllImport ("libproto", EntryPoint="Proto_Dungeon_get_wipe_count", CallingConvention=CallingConvention.Cdecl)]
		public static extern Int32 get_wipe_count(IntPtr obj);
	}
}
