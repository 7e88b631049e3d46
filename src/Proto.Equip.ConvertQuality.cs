/*
 * Declares C-calling-convention P/Invoke bindings into the native library libproto for six message
 * types in the Equip group. Every nested class is a set of static functions that act on an untyped
 * native handle (System.IntPtr) instead of on a managed instance. A caller gets a handle from
 * Create, fills or reads fields through set_, get_ and has_ functions, moves bytes in and out with
 * Serialize or Parse, and must release the handle with Free. The int results of the native has_
 * and success functions are turned into bool by comparing with 1, and bool success arguments are
 * sent to native code as 1 or 0.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
	public partial class Equip {
		/// <summary>
		/// Static binding for the native ClientMessage object. It carries a typed field and six int
		/// fields, and each field has has_, set_ and get_ functions that take the handle as their
		/// first argument.
		/// </summary>
		public class ClientMessage {
			/// <summary>
			/// Returns a new native object. The managed side tracks no ownership, so every handle
			/// returned here must reach Free exactly once. Until then, no garbage collection
			/// reclaims it.
			/// </summary>
			[DllImport("libproto",EntryPoint = "create_Proto_Equip_ClientMessage",CallingConvention = CallingConvention.Cdecl)]
			public static extern System.IntPtr Create();
			/// <summary>
			/// Releases the native object. The handle must not be used after this call, because the
			/// managed side has no way to detect a freed pointer.
			/// </summary>
			[DllImport("libproto",EntryPoint = "free_Proto_Equip_ClientMessage",CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(System.IntPtr obj);
			/// <summary>
			/// Resets the object's contents in place without releasing it. The handle stays valid
			/// and still needs Free, so one handle can be reused across several messages.
			/// </summary>
			[DllImport("libproto",EntryPoint = "clear_Proto_Equip_ClientMessage",CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(System.IntPtr obj);
			/// <summary>
			/// The first argument receives the data and the second is the source, as the parameter
			/// names show. Both must be live handles from this same class.
			/// </summary>
			[DllImport("libproto",EntryPoint = "copyfrom_Proto_Equip_ClientMessage",CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(System.IntPtr obj,System.IntPtr from);
			/// <summary>
			/// Fills obj from size bytes at buf. buf is a raw pointer, so the caller must pass
			/// unmanaged memory or a pinned managed array that stays pinned for the whole call. The
			/// meaning of the int result is defined by the native function.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_parse_from_buf",CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(System.IntPtr obj,System.IntPtr buf,int size);
			/// <summary>
			/// Writes obj into the caller's buffer at buf, which must provide at least size bytes.
			/// The same pinning rule applies as for Parse, and the native function decides what the
			/// returned int means.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_serialize_to_buf",CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(System.IntPtr obj,System.IntPtr buf,int size);
			/// <summary>
			/// The raw native form is kept private so callers only see the bool wrapper below.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_has_type",CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_type(System.IntPtr obj);
			/// <summary>
			/// Only an exact 1 counts as present. A native result of 0, or any other value such as
			/// 2 or -1, comes back as false.
			/// </summary>
			public static bool has_type(System.IntPtr obj) {
				return _has_type(obj) == 1;
			}
			/// <summary>
			/// Takes ClientMessageType instead of int, so the marshaller passes that managed type's
			/// value directly. Its size and representation must match what the native setter
			/// expects.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_set_type",CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_type(System.IntPtr obj ,ClientMessageType val);
			/// <summary>
			/// Returns whatever value the native object holds, converted to ClientMessageType. Call
			/// has_type first if an unset field must be told apart from a default value.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_get_type",CallingConvention = CallingConvention.Cdecl)]
			public static extern ClientMessageType get_type(System.IntPtr obj);
			/// <summary>
			/// Same presence check as has_type, applied to equip_pos. The int returned by
			/// get_equip_pos cannot show on its own whether the field was ever set.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_has_equip_pos",CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_equip_pos(System.IntPtr obj);
			public static bool has_equip_pos(System.IntPtr obj) {
				return _has_equip_pos(obj) == 1;
			}
			/// <summary>
			/// Passes a plain 32-bit int. No range check is done on the managed side, so any int
			/// value reaches the native object unchanged.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_set_equip_pos",CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_equip_pos(System.IntPtr obj ,int val);
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_get_equip_pos",CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_equip_pos(System.IntPtr obj);
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_has_item_pos",CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_item_pos(System.IntPtr obj);
			/// <summary>
			/// Presence test for item_pos. Here it is a single value, unlike the repeated item_pos
			/// in QualityRequest.
			/// </summary>
			public static bool has_item_pos(System.IntPtr obj) {
				return _has_item_pos(obj) == 1;
			}
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_set_item_pos",CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_item_pos(System.IntPtr obj ,int val);
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_get_item_pos",CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_item_pos(System.IntPtr obj);
			/// <summary>
			/// hole_pos follows the same has/set/get pattern as the other int fields of this
			/// message.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_has_hole_pos",CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_hole_pos(System.IntPtr obj);
			public static bool has_hole_pos(System.IntPtr obj) {
				return _has_hole_pos(obj) == 1;
			}
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_set_hole_pos",CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_hole_pos(System.IntPtr obj ,int val);
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_get_hole_pos",CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_hole_pos(System.IntPtr obj);
			/// <summary>
			/// other_item_pos sits next to item_pos, so one message can refer to two item slots at
			/// once.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_has_other_item_pos",CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_other_item_pos(System.IntPtr obj);
			public static bool has_other_item_pos(System.IntPtr obj) {
				return _has_other_item_pos(obj) == 1;
			}
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_set_other_item_pos",CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_other_item_pos(System.IntPtr obj ,int val);
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_get_other_item_pos",CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_other_item_pos(System.IntPtr obj);
			/// <summary>
			/// bag_type is a plain int here, not a typed value like type, so any int is accepted.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_has_bag_type",CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_bag_type(System.IntPtr obj);
			public static bool has_bag_type(System.IntPtr obj) {
				return _has_bag_type(obj) == 1;
			}
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_set_bag_type",CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_bag_type(System.IntPtr obj ,int val);
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_get_bag_type",CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_bag_type(System.IntPtr obj);
			/// <summary>
			/// npc_sn is the last field of ClientMessage and follows the same int pattern.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_has_npc_sn",CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_npc_sn(System.IntPtr obj);
			/// <summary>
			/// Follows the exact-1 rule used by every has_ wrapper in this file.
			/// </summary>
			public static bool has_npc_sn(System.IntPtr obj) {
				return _has_npc_sn(obj) == 1;
			}
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_set_npc_sn",CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_npc_sn(System.IntPtr obj ,int val);
			[DllImport("libproto",EntryPoint = "Proto_Equip_ClientMessage_get_npc_sn",CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_npc_sn(System.IntPtr obj);
		}
		/// <summary>
		/// Static binding for the native ConvertEquipResult object. It has a bool success field
		/// plus equip_pos and bag_type.
		/// </summary>
		public class ConvertEquipResult {
			/// <summary>
			/// Each class imports its own create_, free_ and field entry points. An IntPtr carries
			/// no type, though, so nothing on the managed side stops a handle from one class being
			/// passed to another class's functions.
			/// </summary>
			[DllImport("libproto",EntryPoint = "create_Proto_Equip_ConvertEquipResult",CallingConvention = CallingConvention.Cdecl)]
			public static extern System.IntPtr Create();
			[DllImport("libproto",EntryPoint = "free_Proto_Equip_ConvertEquipResult",CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(System.IntPtr obj);
			[DllImport("libproto",EntryPoint = "clear_Proto_Equip_ConvertEquipResult",CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(System.IntPtr obj);
			[DllImport("libproto",EntryPoint = "copyfrom_Proto_Equip_ConvertEquipResult",CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(System.IntPtr obj,System.IntPtr from);
			[DllImport("libproto",EntryPoint = "Proto_Equip_ConvertEquipResult_parse_from_buf",CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(System.IntPtr obj,System.IntPtr buf,int size);
			[DllImport("libproto",EntryPoint = "Proto_Equip_ConvertEquipResult_serialize_to_buf",CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(System.IntPtr obj,System.IntPtr buf,int size);
			/// <summary>
			/// Raw int presence flag for success, wrapped below.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_ConvertEquipResult_has_success",CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_success(System.IntPtr obj);
			public static bool has_success(System.IntPtr obj) {
				return _has_success(obj) == 1;
			}
			/// <summary>
			/// The native setter takes an int, so the bool is translated by the public wrapper
			/// instead of relying on default bool marshalling.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_ConvertEquipResult_set_success",CallingConvention = CallingConvention.Cdecl)]
			private static extern void _set_success(System.IntPtr obj ,int val);
			/// <summary>
			/// true is sent as 1 and false as 0. This matches the exact-1 test that get_success
			/// uses when reading the value back.
			/// </summary>
			public static void set_success(System.IntPtr obj ,bool val) {
				_set_success(obj,val ? 1 : 0);
			}
			/// <summary>
			/// Native getter returns an int, which is translated to bool below.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_ConvertEquipResult_get_success",CallingConvention = CallingConvention.Cdecl)]
			private static extern int _get_success(System.IntPtr obj);
			/// <summary>
			/// Reads true only for 1. A stored 0, or any other integer the native side might hold,
			/// reads as false.
			/// </summary>
			public static bool get_success(System.IntPtr obj) {
				return _get_success(obj) == 1;
			}
			/// <summary>
			/// Presence of equip_pos in the result, separate from whether success is true.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_ConvertEquipResult_has_equip_pos",CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_equip_pos(System.IntPtr obj);
			public static bool has_equip_pos(System.IntPtr obj) {
				return _has_equip_pos(obj) == 1;
			}
			[DllImport("libproto",EntryPoint = "Proto_Equip_ConvertEquipResult_set_equip_pos",CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_equip_pos(System.IntPtr obj ,int val);
			[DllImport("libproto",EntryPoint = "Proto_Equip_ConvertEquipResult_get_equip_pos",CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_equip_pos(System.IntPtr obj);
			/// <summary>
			/// bag_type presence in the result. Read get_bag_type only after this returns true if a
			/// default must not be mistaken for a real value.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_ConvertEquipResult_has_bag_type",CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_bag_type(System.IntPtr obj);
			public static bool has_bag_type(System.IntPtr obj) {
				return _has_bag_type(obj) == 1;
			}
			[DllImport("libproto",EntryPoint = "Proto_Equip_ConvertEquipResult_set_bag_type",CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_bag_type(System.IntPtr obj ,int val);
			[DllImport("libproto",EntryPoint = "Proto_Equip_ConvertEquipResult_get_bag_type",CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_bag_type(System.IntPtr obj);
		}
		/// <summary>
		/// Static binding for the native ConvertRequest object. It holds just equip_pos and
		/// bag_type, each with has/set/get functions.
		/// </summary>
		public class ConvertRequest {
			[DllImport("libproto",EntryPoint = "create_Proto_Equip_ConvertRequest",CallingConvention = CallingConvention.Cdecl)]
			public static extern System.IntPtr Create();
			[DllImport("libproto",EntryPoint = "free_Proto_Equip_ConvertRequest",CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(System.IntPtr obj);
			[DllImport("libproto",EntryPoint = "clear_Proto_Equip_ConvertRequest",CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(System.IntPtr obj);
			[DllImport("libproto",EntryPoint = "copyfrom_Proto_Equip_ConvertRequest",CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(System.IntPtr obj,System.IntPtr from);
			/// <summary>
			/// Parse and Serialize follow the same buffer contract as in ClientMessage: a raw
			/// pointer plus a byte count.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_ConvertRequest_parse_from_buf",CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(System.IntPtr obj,System.IntPtr buf,int size);
			[DllImport("libproto",EntryPoint = "Proto_Equip_ConvertRequest_serialize_to_buf",CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(System.IntPtr obj,System.IntPtr buf,int size);
			/// <summary>
			/// Presence test for equip_pos on a ConvertRequest handle.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_ConvertRequest_has_equip_pos",CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_equip_pos(System.IntPtr obj);
			public static bool has_equip_pos(System.IntPtr obj) {
				return _has_equip_pos(obj) == 1;
			}
			[DllImport("libproto",EntryPoint = "Proto_Equip_ConvertRequest_set_equip_pos",CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_equip_pos(System.IntPtr obj ,int val);
			[DllImport("libproto",EntryPoint = "Proto_Equip_ConvertRequest_get_equip_pos",CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_equip_pos(System.IntPtr obj);
			/// <summary>
			/// Presence test for bag_type on a ConvertRequest handle.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_ConvertRequest_has_bag_type",CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_bag_type(System.IntPtr obj);
			public static bool has_bag_type(System.IntPtr obj) {
				return _has_bag_type(obj) == 1;
			}
			[DllImport("libproto",EntryPoint = "Proto_Equip_ConvertRequest_set_bag_type",CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_bag_type(System.IntPtr obj ,int val);
			[DllImport("libproto",EntryPoint = "Proto_Equip_ConvertRequest_get_bag_type",CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_bag_type(System.IntPtr obj);
		}
		/// <summary>
		/// Static binding for the native EquipRecastRequest object. Its fields match
		/// ConvertRequest, but it calls separate native entry points, so its handles must only go
		/// to its own functions.
		/// </summary>
		public class EquipRecastRequest {
			[DllImport("libproto",EntryPoint = "create_Proto_Equip_EquipRecastRequest",CallingConvention = CallingConvention.Cdecl)]
			public static extern System.IntPtr Create();
			[DllImport("libproto",EntryPoint = "free_Proto_Equip_EquipRecastRequest",CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(System.IntPtr obj);
			[DllImport("libproto",EntryPoint = "clear_Proto_Equip_EquipRecastRequest",CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(System.IntPtr obj);
			[DllImport("libproto",EntryPoint = "copyfrom_Proto_Equip_EquipRecastRequest",CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(System.IntPtr obj,System.IntPtr from);
			[DllImport("libproto",EntryPoint = "Proto_Equip_EquipRecastRequest_parse_from_buf",CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(System.IntPtr obj,System.IntPtr buf,int size);
			[DllImport("libproto",EntryPoint = "Proto_Equip_EquipRecastRequest_serialize_to_buf",CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(System.IntPtr obj,System.IntPtr buf,int size);
			/// <summary>
			/// Presence of equip_pos on an EquipRecastRequest handle.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_EquipRecastRequest_has_equip_pos",CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_equip_pos(System.IntPtr obj);
			public static bool has_equip_pos(System.IntPtr obj) {
				return _has_equip_pos(obj) == 1;
			}
			[DllImport("libproto",EntryPoint = "Proto_Equip_EquipRecastRequest_set_equip_pos",CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_equip_pos(System.IntPtr obj ,int val);
			[DllImport("libproto",EntryPoint = "Proto_Equip_EquipRecastRequest_get_equip_pos",CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_equip_pos(System.IntPtr obj);
			/// <summary>
			/// Presence of bag_type on an EquipRecastRequest handle.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_EquipRecastRequest_has_bag_type",CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_bag_type(System.IntPtr obj);
			public static bool has_bag_type(System.IntPtr obj) {
				return _has_bag_type(obj) == 1;
			}
			[DllImport("libproto",EntryPoint = "Proto_Equip_EquipRecastRequest_set_bag_type",CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_bag_type(System.IntPtr obj ,int val);
			[DllImport("libproto",EntryPoint = "Proto_Equip_EquipRecastRequest_get_bag_type",CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_bag_type(System.IntPtr obj);
		}
		/// <summary>
		/// Static binding for the native QualityRequest object. equip_pos and bag_type are single
		/// values, and item_pos is a list that is read by index and grown by appending.
		/// </summary>
		public class QualityRequest {
			[DllImport("libproto",EntryPoint = "create_Proto_Equip_QualityRequest",CallingConvention = CallingConvention.Cdecl)]
			public static extern System.IntPtr Create();
			[DllImport("libproto",EntryPoint = "free_Proto_Equip_QualityRequest",CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(System.IntPtr obj);
			[DllImport("libproto",EntryPoint = "clear_Proto_Equip_QualityRequest",CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(System.IntPtr obj);
			[DllImport("libproto",EntryPoint = "copyfrom_Proto_Equip_QualityRequest",CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(System.IntPtr obj,System.IntPtr from);
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityRequest_parse_from_buf",CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(System.IntPtr obj,System.IntPtr buf,int size);
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityRequest_serialize_to_buf",CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(System.IntPtr obj,System.IntPtr buf,int size);
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityRequest_has_equip_pos",CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_equip_pos(System.IntPtr obj);
			public static bool has_equip_pos(System.IntPtr obj) {
				return _has_equip_pos(obj) == 1;
			}
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityRequest_set_equip_pos",CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_equip_pos(System.IntPtr obj ,int val);
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityRequest_get_equip_pos",CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_equip_pos(System.IntPtr obj);
			/// <summary>
			/// Returns the number of entries in item_pos. To read every entry, call get_item_pos
			/// with indexes from 0 up to this value minus one. With a count of 0, no index is
			/// valid.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityRequest_size_item_pos",CallingConvention = CallingConvention.Cdecl)]
			public static extern int item_pos_size(System.IntPtr obj);
			/// <summary>
			/// Appends one value to item_pos. Values are never replaced here, so calling it twice
			/// with 5 gives two entries that are both 5.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityRequest_add_item_pos",CallingConvention = CallingConvention.Cdecl)]
			public static extern void add_item_pos(System.IntPtr obj,int val);
			/// <summary>
			/// Reads the entry at index. The managed side does no bounds check, so the caller must
			/// keep index within 0 and item_pos_size minus one.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityRequest_get_item_pos",CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_item_pos(System.IntPtr obj,int index);
			/// <summary>
			/// bag_type is a single optional value, unlike item_pos, and so it has a has_ test.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityRequest_has_bag_type",CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_bag_type(System.IntPtr obj);
			public static bool has_bag_type(System.IntPtr obj) {
				return _has_bag_type(obj) == 1;
			}
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityRequest_set_bag_type",CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_bag_type(System.IntPtr obj ,int val);
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityRequest_get_bag_type",CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_bag_type(System.IntPtr obj);
		}
		/// <summary>
		/// Static binding for the native QualityResult object. It carries success, equip_pos,
		/// quality and bag_type.
		/// </summary>
		public class QualityResult {
			[DllImport("libproto",EntryPoint = "create_Proto_Equip_QualityResult",CallingConvention = CallingConvention.Cdecl)]
			public static extern System.IntPtr Create();
			[DllImport("libproto",EntryPoint = "free_Proto_Equip_QualityResult",CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(System.IntPtr obj);
			[DllImport("libproto",EntryPoint = "clear_Proto_Equip_QualityResult",CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(System.IntPtr obj);
			[DllImport("libproto",EntryPoint = "copyfrom_Proto_Equip_QualityResult",CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(System.IntPtr obj,System.IntPtr from);
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityResult_parse_from_buf",CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(System.IntPtr obj,System.IntPtr buf,int size);
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityResult_serialize_to_buf",CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(System.IntPtr obj,System.IntPtr buf,int size);
			/// <summary>
			/// Raw int presence flag for success, wrapped below.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityResult_has_success",CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_success(System.IntPtr obj);
			public static bool has_success(System.IntPtr obj) {
				return _has_success(obj) == 1;
			}
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityResult_set_success",CallingConvention = CallingConvention.Cdecl)]
			private static extern void _set_success(System.IntPtr obj ,int val);
			/// <summary>
			/// Sends true as 1 and false as 0 to the native setter, the same mapping used in
			/// ConvertEquipResult.
			/// </summary>
			public static void set_success(System.IntPtr obj ,bool val) {
				_set_success(obj,val ? 1 : 0);
			}
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityResult_get_success",CallingConvention = CallingConvention.Cdecl)]
			private static extern int _get_success(System.IntPtr obj);
			/// <summary>
			/// Returns true only when the native int is exactly 1.
			/// </summary>
			public static bool get_success(System.IntPtr obj) {
				return _get_success(obj) == 1;
			}
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityResult_has_equip_pos",CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_equip_pos(System.IntPtr obj);
			public static bool has_equip_pos(System.IntPtr obj) {
				return _has_equip_pos(obj) == 1;
			}
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityResult_set_equip_pos",CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_equip_pos(System.IntPtr obj ,int val);
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityResult_get_equip_pos",CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_equip_pos(System.IntPtr obj);
			/// <summary>
			/// Presence test for quality. It is needed because get_quality returns an int even when
			/// nothing was set.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityResult_has_quality",CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_quality(System.IntPtr obj);
			public static bool has_quality(System.IntPtr obj) {
				return _has_quality(obj) == 1;
			}
			/// <summary>
			/// Stores quality as a plain int with no range check on the managed side.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityResult_set_quality",CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_quality(System.IntPtr obj ,int val);
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityResult_get_quality",CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_quality(System.IntPtr obj);
			/// <summary>
			/// bag_type presence in the quality result.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityResult_has_bag_type",CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_bag_type(System.IntPtr obj);
			public static bool has_bag_type(System.IntPtr obj) {
				return _has_bag_type(obj) == 1;
			}
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityResult_set_bag_type",CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_bag_type(System.IntPtr obj ,int val);
			/// <summary>
			/// Last getter in this file. Like every get_ here, it reads from a live handle and
			/// returns the stored int unchanged.
			/// </summary>
			[DllImport("libproto",EntryPoint = "Proto_Equip_QualityResult_get_bag_type",CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_bag_type(System.IntPtr obj);
		}
	}
}
