/*
 * Declares P/Invoke bindings so managed code can drive native C2SItem message objects through
 * opaque IntPtr handles. C2SItem and each nested class expose the same lifecycle set: Create,
 * Free, Clear, CopyFrom, Parse and Serialize. Fields are reached through per-field accessors:
 * has/get/set for scalars, a pointer getter for nested messages, and count, add and
 * get-by-position for lists. No field or static state is kept on the managed side, so every value
 * lives behind a handle, and each call needs a handle obtained from Create or from a pointer
 * getter. An outgoing message is built with setters and nested getters and then passed to
 * Serialize with an unmanaged buffer, while incoming bytes go through Parse into a created handle.
 */
using System;

using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using System.Net.Sockets;

using UnityEngine;

public partial class Proto {
public partial class C2SItem {
    /// <summary>
    /// The runtime resolves "libproto" by probing platform-specific file names for a native
    /// library. Cdecl has to match how the exports were compiled, or the stack is left unbalanced
    /// after each call. The returned IntPtr is the only reference the managed side gets to the new
    /// object, so it has to be kept until it is handed to Free.
    /// </summary>
    [DllImport("libproto", EntryPoint = "create_Proto_C2SItem", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr Create();
    /// <summary>
    /// Nothing on the managed side calls this automatically. An IntPtr carries no finalizer and no
    /// SafeHandle wraps it, so garbage collection never reaches the native object, and each Create
    /// needs an explicit matching call here.
    /// </summary>
    [DllImport("libproto", EntryPoint = "free_Proto_C2SItem", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Free(IntPtr obj);
    /// <summary>
    /// Operates on obj in place. The IntPtr is passed by value, so the caller's handle variable is
    /// unchanged and stays the one to use afterwards.
    /// </summary>
    [DllImport("libproto", EntryPoint = "clear_Proto_C2SItem", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Clear(IntPtr obj);
    /// <summary>
    /// Both arguments are raw handles of the same message kind. They are forwarded in the order
    /// obj, from without any managed check, so swapping them changes which object the native export
    /// treats as which.
    /// </summary>
    [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SItem", CallingConvention = CallingConvention.Cdecl)]
    public static extern void CopyFrom(IntPtr obj, IntPtr from);
    /// <summary>
    /// Takes an unmanaged pointer and a byte count, not a byte[]. A managed array therefore has to
    /// be pinned first (with fixed or GCHandle) or copied into unmanaged memory, and must stay
    /// pinned for the whole call. The int result is returned raw, not turned into a bool as the
    /// has_ wrappers do.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Parse(IntPtr obj, IntPtr buf, int size);
    /// <summary>
    /// The binding allocates nothing: the caller owns buf, picks its capacity through size, and
    /// keeps it alive during the call. The raw int result is handed back unchanged for the caller
    /// to interpret.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
    /// <summary>
    /// Each of these 14 constants shares its name with one of the 14 get_ accessors that return an
    /// IntPtr; for example, item_equip = 3 pairs with get_item_equip. The scalar fields subid,
    /// bag_type and log_type have no constant. Values run from 3 to 15 without gaps and then jump
    /// to 17, so no name here maps to 16. No binding in this class reads them.
    /// </summary>
    public const int item_equip = 3;
    public const int item_data = 4;
    public const int add_item = 5;
    public const int item_time_out = 6;
    public const int use_item = 7;
    public const int use_item_skill = 8;
    public const int remove_item = 9;
    public const int move_item = 10;
    public const int split_item = 11;
    public const int unequip = 12;
    public const int collation_bag = 13;
    public const int update_item = 14;
    public const int quicksell_item = 15;
    public const int quick_buy_grids = 17;
    /// <summary>
    /// The private extern returns the native int unchanged, and the public wrapper just below is
    /// the only reader. Every has_ field in this file uses the same private/public pair.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_has_subid", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_subid(IntPtr obj);
    /// <summary>
    /// Converts the native flag by comparing with exactly 1. A return of 1 gives true, while 0, -1,
    /// 2 or any other value gives false. The == already yields a bool, so the ternary changes
    /// nothing.
    /// </summary>
    public static bool has_subid(IntPtr obj) {
      return _has_subid(obj) == 1 ? true : false;
    }
    /// <summary>
    /// subid is a plain int field. The getter returns an int whether or not the field is present,
    /// so a caller that must tell "absent" from a stored value asks has_subid first rather than
    /// testing the number.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_set_subid", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_subid(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_get_subid", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_subid(IntPtr obj);
    /// <summary>
    /// bag_type has the same has/set/get triple as subid. ItemTimeOut declares its own bag_type
    /// functions with different entry points, so a C2SItem handle belongs with these and an
    /// ItemTimeOut handle with those, even though the managed names match.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_has_bag_type", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_bag_type(IntPtr obj);
    public static bool has_bag_type(IntPtr obj) {
      return _has_bag_type(obj) == 1 ? true : false;
    }
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_set_bag_type", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_bag_type(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_get_bag_type", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_bag_type(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_has_item_equip", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_item_equip(IntPtr obj);
    public static bool has_item_equip(IntPtr obj) {
      return _has_item_equip(obj) == 1 ? true : false;
    }
    /// <summary>
    /// Message-valued fields get has_ and get_ but no set_. The getter returns an IntPtr rather
    /// than a managed copy, so the only route this file offers for changing such a field is through
    /// the pointer it returns.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_get_item_equip", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_item_equip(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_has_item_data", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_item_data(IntPtr obj);
    public static bool has_item_data(IntPtr obj) {
      return _has_item_data(obj) == 1 ? true : false;
    }
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_get_item_data", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_item_data(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_has_add_item", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_add_item(IntPtr obj);
    public static bool has_add_item(IntPtr obj) {
      return _has_add_item(obj) == 1 ? true : false;
    }
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_get_add_item", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_add_item(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_has_item_time_out", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_item_time_out(IntPtr obj);
    public static bool has_item_time_out(IntPtr obj) {
      return _has_item_time_out(obj) == 1 ? true : false;
    }
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_get_item_time_out", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_item_time_out(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_has_use_item", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_use_item(IntPtr obj);
    public static bool has_use_item(IntPtr obj) {
      return _has_use_item(obj) == 1 ? true : false;
    }
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_get_use_item", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_use_item(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_has_use_item_skill", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_use_item_skill(IntPtr obj);
    public static bool has_use_item_skill(IntPtr obj) {
      return _has_use_item_skill(obj) == 1 ? true : false;
    }
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_get_use_item_skill", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_use_item_skill(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_has_remove_item", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_remove_item(IntPtr obj);
    public static bool has_remove_item(IntPtr obj) {
      return _has_remove_item(obj) == 1 ? true : false;
    }
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_get_remove_item", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_remove_item(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_has_move_item", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_move_item(IntPtr obj);
    public static bool has_move_item(IntPtr obj) {
      return _has_move_item(obj) == 1 ? true : false;
    }
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_get_move_item", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_move_item(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_has_split_item", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_split_item(IntPtr obj);
    public static bool has_split_item(IntPtr obj) {
      return _has_split_item(obj) == 1 ? true : false;
    }
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_get_split_item", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_split_item(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_has_unequip", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_unequip(IntPtr obj);
    public static bool has_unequip(IntPtr obj) {
      return _has_unequip(obj) == 1 ? true : false;
    }
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_get_unequip", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_unequip(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_has_collation_bag", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_collation_bag(IntPtr obj);
    public static bool has_collation_bag(IntPtr obj) {
      return _has_collation_bag(obj) == 1 ? true : false;
    }
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_get_collation_bag", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_collation_bag(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_has_update_item", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_update_item(IntPtr obj);
    public static bool has_update_item(IntPtr obj) {
      return _has_update_item(obj) == 1 ? true : false;
    }
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_get_update_item", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_update_item(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_has_quicksell_item", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_quicksell_item(IntPtr obj);
    public static bool has_quicksell_item(IntPtr obj) {
      return _has_quicksell_item(obj) == 1 ? true : false;
    }
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_get_quicksell_item", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_quicksell_item(IntPtr obj);
    /// <summary>
    /// log_type sits among the message fields but is a plain int with a setter, like subid and
    /// bag_type, and it has no matching constant above.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_has_log_type", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_log_type(IntPtr obj);
    public static bool has_log_type(IntPtr obj) {
      return _has_log_type(obj) == 1 ? true : false;
    }
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_set_log_type", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_log_type(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_get_log_type", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_log_type(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_has_quick_buy_grids", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_quick_buy_grids(IntPtr obj);
    public static bool has_quick_buy_grids(IntPtr obj) {
      return _has_quick_buy_grids(obj) == 1 ? true : false;
    }
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_get_quick_buy_grids", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_quick_buy_grids(IntPtr obj);
/// <summary>
/// ItemEquip holds two repeated int lists, itemindex and itemposition. Each list is exposed as a
/// count, an add call and a read by position. Nothing in these bindings ties the lists together, so
/// their lengths grow independently with each add_ call.
/// </summary>
public class ItemEquip {
    [DllImport("libproto", EntryPoint = "create_Proto_C2SItem_ItemEquip", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr Create();
    [DllImport("libproto", EntryPoint = "free_Proto_C2SItem_ItemEquip", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Free(IntPtr obj);
    [DllImport("libproto", EntryPoint = "clear_Proto_C2SItem_ItemEquip", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Clear(IntPtr obj);
    [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SItem_ItemEquip", CallingConvention = CallingConvention.Cdecl)]
    public static extern void CopyFrom(IntPtr obj, IntPtr from);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemEquip_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Parse(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemEquip_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
    /// <summary>
    /// To read every value, loop i from 0 up to itemindex_size(obj) - 1 and call get_itemindex(obj,
    /// i). With a count of 3, that loop visits positions 0, 1 and 2.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemEquip_size_itemindex", CallingConvention = CallingConvention.Cdecl)]
    public static extern int itemindex_size(IntPtr obj);
    /// <summary>
    /// Takes one int per call. Nothing on the managed side checks the value or limits how many are
    /// added.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemEquip_add_itemindex", CallingConvention = CallingConvention.Cdecl)]
    public static extern void add_itemindex(IntPtr obj, int val);
    /// <summary>
    /// The position is forwarded unchecked, so any bound must come from itemindex_size. The
    /// itemposition bindings below follow the same rule with itemposition_size.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemEquip_get_itemindex", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_itemindex(IntPtr obj, int index);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemEquip_size_itemposition", CallingConvention = CallingConvention.Cdecl)]
    public static extern int itemposition_size(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemEquip_add_itemposition", CallingConvention = CallingConvention.Cdecl)]
    public static extern void add_itemposition(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemEquip_get_itemposition", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_itemposition(IntPtr obj, int index);
} // ItemEquip
/// <summary>
/// ItemData carries three optional scalars, index, value and type, each with has/set/get. index and
/// value are plain ints, but type crosses the boundary as Proto.C2SItem.DataType. The marshaller
/// passes an enum as its underlying integer, so the native side sees a plain number.
/// </summary>
public class ItemData {
    [DllImport("libproto", EntryPoint = "create_Proto_C2SItem_ItemData", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr Create();
    [DllImport("libproto", EntryPoint = "free_Proto_C2SItem_ItemData", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Free(IntPtr obj);
    [DllImport("libproto", EntryPoint = "clear_Proto_C2SItem_ItemData", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Clear(IntPtr obj);
    [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SItem_ItemData", CallingConvention = CallingConvention.Cdecl)]
    public static extern void CopyFrom(IntPtr obj, IntPtr from);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemData_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Parse(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemData_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemData_has_index", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_index(IntPtr obj);
    /// <summary>
    /// Same exact-1 test as the C2SItem wrappers. It is bound to the ItemData entry point, so it
    /// needs a handle from ItemData.Create or from C2SItem.get_item_data.
    /// </summary>
    public static bool has_index(IntPtr obj) {
      return _has_index(obj) == 1 ? true : false;
    }
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemData_set_index", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_index(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemData_get_index", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_index(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemData_has_value", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_value(IntPtr obj);
    public static bool has_value(IntPtr obj) {
      return _has_value(obj) == 1 ? true : false;
    }
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemData_set_value", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_value(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemData_get_value", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_value(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemData_has_type", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_type(IntPtr obj);
    public static bool has_type(IntPtr obj) {
      return _has_type(obj) == 1 ? true : false;
    }
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemData_set_type", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_type(IntPtr obj, Proto.C2SItem.DataType val);
    /// <summary>
    /// The native integer is cast to the enum without validation, and C# lets an enum hold values
    /// that match none of its named members. A switch over the result therefore needs a default
    /// branch.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemData_get_type", CallingConvention = CallingConvention.Cdecl)]
    public static extern Proto.C2SItem.DataType get_type(IntPtr obj);
} // ItemData
/// <summary>
/// AddItem pairs a scalar index with a nested message named item. As with C2SItem's message fields,
/// item has no setter, so get_item's pointer is the only handle this file gives to that nested
/// message.
/// </summary>
public class AddItem {
    [DllImport("libproto", EntryPoint = "create_Proto_C2SItem_AddItem", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr Create();
    [DllImport("libproto", EntryPoint = "free_Proto_C2SItem_AddItem", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Free(IntPtr obj);
    [DllImport("libproto", EntryPoint = "clear_Proto_C2SItem_AddItem", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Clear(IntPtr obj);
    [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SItem_AddItem", CallingConvention = CallingConvention.Cdecl)]
    public static extern void CopyFrom(IntPtr obj, IntPtr from);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_AddItem_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Parse(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_AddItem_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_AddItem_has_index", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_index(IntPtr obj);
    public static bool has_index(IntPtr obj) {
      return _has_index(obj) == 1 ? true : false;
    }
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_AddItem_set_index", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_index(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_AddItem_get_index", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_index(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_AddItem_has_item", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_item(IntPtr obj);
    /// <summary>
    /// Presence of item is checked separately from index, so one can be set while the other is
    /// absent.
    /// </summary>
    public static bool has_item(IntPtr obj) {
      return _has_item(obj) == 1 ? true : false;
    }
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_AddItem_get_item", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_item(IntPtr obj);
} // AddItem
/// <summary>
/// ItemTimeOut has two scalar fields, index and bag_type, each with has/set/get. Its entry points
/// are all prefixed Proto_C2SItem_ItemTimeOut_, which keeps them apart from C2SItem's own bag_type
/// functions.
/// </summary>
public class ItemTimeOut {
    [DllImport("libproto", EntryPoint = "create_Proto_C2SItem_ItemTimeOut", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr Create();
    [DllImport("libproto", EntryPoint = "free_Proto_C2SItem_ItemTimeOut", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Free(IntPtr obj);
    [DllImport("libproto", EntryPoint = "clear_Proto_C2SItem_ItemTimeOut", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Clear(IntPtr obj);
    [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SItem_ItemTimeOut", CallingConvention = CallingConvention.Cdecl)]
    public static extern void CopyFrom(IntPtr obj, IntPtr from);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemTimeOut_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Parse(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemTimeOut_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemTimeOut_has_index", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_index(IntPtr obj);
    public static bool has_index(IntPtr obj) {
      return _has_index(obj) == 1 ? true : false;
    }
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemTimeOut_set_index", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_index(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemTimeOut_get_index", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_index(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemTimeOut_has_bag_type", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_bag_type(IntPtr obj);
    public static bool has_bag_type(IntPtr obj) {
      return _has_bag_type(obj) == 1 ? true : false;
    }
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemTimeOut_set_bag_type", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_bag_type(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_ItemTimeOut_get_bag_type", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_bag_type(IntPtr obj);
} // ItemTimeOut
/// <summary>
/// CollationBag has two lists: index holds ints, and stack_info holds nested messages. Their add
/// calls have different shapes. add_index takes the value, while add_stack_info takes only the
/// handle and returns an IntPtr, so any content for the new entry can only be supplied through that
/// returned pointer.
/// </summary>
public class CollationBag {
    [DllImport("libproto", EntryPoint = "create_Proto_C2SItem_CollationBag", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr Create();
    [DllImport("libproto", EntryPoint = "free_Proto_C2SItem_CollationBag", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Free(IntPtr obj);
    [DllImport("libproto", EntryPoint = "clear_Proto_C2SItem_CollationBag", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Clear(IntPtr obj);
    [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SItem_CollationBag", CallingConvention = CallingConvention.Cdecl)]
    public static extern void CopyFrom(IntPtr obj, IntPtr from);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_CollationBag_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Parse(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_CollationBag_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
    /// <summary>
    /// Same count, add and read-by-position set as ItemEquip's lists. Here get_index takes a
    /// position, unlike the single-value get_index of ItemData, AddItem and ItemTimeOut, which
    /// takes only the handle.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_CollationBag_size_index", CallingConvention = CallingConvention.Cdecl)]
    public static extern int index_size(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_CollationBag_add_index", CallingConvention = CallingConvention.Cdecl)]
    public static extern void add_index(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_CollationBag_get_index", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_index(IntPtr obj, int index);
    /// <summary>
    /// Bounds loops over stack_info. With a count of 2, get_stack_info(obj, 0) and
    /// get_stack_info(obj, 1) are the calls such a loop makes.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_CollationBag_size_stack_info", CallingConvention = CallingConvention.Cdecl)]
    public static extern int stack_info_size(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_CollationBag_add_stack_info", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr add_stack_info(IntPtr obj);
    /// <summary>
    /// Returns one pointer per position. The position is not range-checked on the managed side, so
    /// it should be kept below stack_info_size.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_C2SItem_CollationBag_get_stack_info", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_stack_info(IntPtr obj, int index);
} // CollationBag
}; // C2SItem
} // Proto
