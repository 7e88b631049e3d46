public partial class Proto{
/// <summary>
/// Static, instance-free binding to a native message type in libproto. All message state lives in
/// unmanaged memory behind the IntPtr handle that Create returns. Every other extern in this class
/// takes that handle as obj.
/// </summary>
public class C2SHorse{
/// <summary>
/// Named int constants from 2 to 10 whose names match the sub-message getters declared further
/// down.
/// </summary>
public const int train_request = 2;
public const int amount_train_request = 3;
public const int advance_request = 4;
public const int equip_request = 5;
public const int train_info_update = 6;
public const int advance_info_update = 8;
public const int launch_horse = 9;
public const int dismount_horse = 10;

/// <summary>
/// Returns a new native handle. Because it is a plain IntPtr, the garbage collector neither tracks
/// nor releases what it points to, so its lifetime rests with the caller. The runtime resolves the
/// library and entry point on the first call, and a missing library or symbol surfaces then as
/// DllNotFoundException or EntryPointNotFoundException.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="create_Proto_C2SHorse")]
public static extern global::System.IntPtr Create();

/// <summary>
/// IntPtr is passed by value, so this call cannot clear the caller's copy of the handle. The caller
/// has to drop or reset its own variable after handing it here.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="free_Proto_C2SHorse")]
public static extern void Free(global::System.IntPtr obj);

/// <summary>
/// EntryPoint pins the exported symbol name. The C# method can be renamed freely, but the string
/// must match the native export exactly, and Cdecl must match the calling convention the native
/// side was built with.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="clear_Proto_C2SHorse")]
public static extern void Clear(global::System.IntPtr obj);

/// <summary>
/// Both parameters are IntPtr, so swapping them compiles without any warning. Going by the
/// parameter names, the target handle comes first and the source second.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="copyfrom_Proto_C2SHorse")]
public static extern void CopyFrom(global::System.IntPtr obj, global::System.IntPtr from);

/// <summary>
/// buf reaches native code as a raw pointer. A managed byte[] must therefore be pinned (with fixed
/// or a pinned GCHandle) or copied to unmanaged memory for the whole call, and size should not
/// exceed the bytes actually readable there. The int result is returned exactly as native code
/// produced it; nothing on this side checks it.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_parse_from_buf")]
public static extern int Parse(global::System.IntPtr obj, global::System.IntPtr buf, int size);

/// <summary>
/// Serialize follows the same buffer rules as Parse, except that native code writes into buf, so
/// the memory must be writable for size bytes. The returned int passes straight through unchecked,
/// so any length or error meaning it carries is defined natively.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_serialize_to_buf")]
public static extern int Serialize(global::System.IntPtr obj, global::System.IntPtr buf, int size);

/// <summary>
/// The raw presence check is private so that callers only reach it through the bool wrapper below.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_has_subid")]
private static extern int _has_subid(global::System.IntPtr obj);

/// <summary>
/// Turns the native int into a bool by exact comparison with 1. A native 1 gives true, while 0, 2
/// or -1 all give false. This is stricter than default bool marshaling, which treats any nonzero
/// value as true.
/// </summary>
public static bool has_subid(global::System.IntPtr obj)
{
	return _has_subid(obj) == 1;
}

/// <summary>
/// Passes a 32-bit signed int through unchanged. Nothing on the C# side checks val against the
/// constants above or any other range.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_set_subid")]
public static extern void set_subid(global::System.IntPtr obj, int val);

/// <summary>
/// Returns the native value directly. What comes back when has_subid is false is decided entirely
/// by the native side.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_get_subid")]
public static extern int get_subid(global::System.IntPtr obj);

/// <summary>
/// This is the raw presence check for the train_request sub-message, wrapped just below.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_has_train_request")]
private static extern int _has_train_request(global::System.IntPtr obj);

/// <summary>
/// Uses the same exact-match-on-1 rule as has_subid, so only a native 1 counts as present.
/// </summary>
public static bool has_train_request(global::System.IntPtr obj)
{
	return _has_train_request(obj) == 1;
}

/// <summary>
/// Returns another IntPtr rather than a value, and this class declares no set_train_request. Scalar
/// fields like subid and equip_info_update get both setters and getters. The returned pointer is
/// not compared with IntPtr.Zero here.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_get_train_request")]
public static extern global::System.IntPtr get_train_request(global::System.IntPtr obj);

/// <summary>
/// This is the raw presence flag for amount_train_request, exposed only through the wrapper that
/// follows.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_has_amount_train_request")]
private static extern int _has_amount_train_request(global::System.IntPtr obj);

/// <summary>
/// Returns true only when the native function returns exactly 1.
/// </summary>
public static bool has_amount_train_request(global::System.IntPtr obj)
{
	return _has_amount_train_request(obj) == 1;
}

/// <summary>
/// Same shape as get_train_request: a handle comes out, and this class offers no setter for the
/// field.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_get_amount_train_request")]
public static extern global::System.IntPtr get_amount_train_request(global::System.IntPtr obj);

/// <summary>
/// This is the private int-returning check behind has_advance_request.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_has_advance_request")]
private static extern int _has_advance_request(global::System.IntPtr obj);

/// <summary>
/// A native result other than 1 makes this false, including nonzero values.
/// </summary>
public static bool has_advance_request(global::System.IntPtr obj)
{
	return _has_advance_request(obj) == 1;
}

/// <summary>
/// Hands back a raw IntPtr that nothing here validates. Callers that dereference it through other
/// externs should decide how to treat IntPtr.Zero.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_get_advance_request")]
public static extern global::System.IntPtr get_advance_request(global::System.IntPtr obj);

/// <summary>
/// This is the private presence check for equip_request.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_has_equip_request")]
private static extern int _has_equip_request(global::System.IntPtr obj);

/// <summary>
/// Converts the native flag to bool with the same == 1 test used by every wrapper in this file.
/// </summary>
public static bool has_equip_request(global::System.IntPtr obj)
{
	return _has_equip_request(obj) == 1;
}

/// <summary>
/// Returns a pointer-sized handle and has no setter counterpart in this class.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_get_equip_request")]
public static extern global::System.IntPtr get_equip_request(global::System.IntPtr obj);

/// <summary>
/// This is the private presence check for train_info_update.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_has_train_info_update")]
private static extern int _has_train_info_update(global::System.IntPtr obj);

/// <summary>
/// Only an exact 1 from native code yields true.
/// </summary>
public static bool has_train_info_update(global::System.IntPtr obj)
{
	return _has_train_info_update(obj) == 1;
}

/// <summary>
/// Returns an IntPtr. The class TrainInfoUpdate below declares accessors taking an IntPtr obj, but
/// the C# types alone do not tie this result to that class.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_get_train_info_update")]
public static extern global::System.IntPtr get_train_info_update(global::System.IntPtr obj);

/// <summary>
/// Unlike the neighbouring sub-message fields, equip_info_update is declared with a presence check,
/// a setter and a getter of scalar type.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_has_equip_info_update")]
private static extern int _has_equip_info_update(global::System.IntPtr obj);

/// <summary>
/// Uses the same strict comparison with 1 as the other presence wrappers.
/// </summary>
public static bool has_equip_info_update(global::System.IntPtr obj)
{
	return _has_equip_info_update(obj) == 1;
}

/// <summary>
/// uint marshals as an unsigned 32-bit value, so 3000000000 reaches native code intact. Squeezing
/// the same bits through an int with an unchecked cast would read as -1294967296 on the C# side.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_set_equip_info_update")]
public static extern void set_equip_info_update(global::System.IntPtr obj, uint val);

/// <summary>
/// Because the result is uint, mixing it with int needs an explicit cast. Any value above
/// 2147483647 overflows int in a checked context.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_get_equip_info_update")]
public static extern uint get_equip_info_update(global::System.IntPtr obj);

/// <summary>
/// This is the private presence check for advance_info_update.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_has_advance_info_update")]
private static extern int _has_advance_info_update(global::System.IntPtr obj);

/// <summary>
/// Gives true only when native code returns exactly 1.
/// </summary>
public static bool has_advance_info_update(global::System.IntPtr obj)
{
	return _has_advance_info_update(obj) == 1;
}

/// <summary>
/// Returns a handle and has no setter in this class, matching the other sub-message getters.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_get_advance_info_update")]
public static extern global::System.IntPtr get_advance_info_update(global::System.IntPtr obj);

/// <summary>
/// This is the private presence check for launch_horse.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_has_launch_horse")]
private static extern int _has_launch_horse(global::System.IntPtr obj);

/// <summary>
/// Converts the native int flag with the == 1 rule, so 0 and any other value give false.
/// </summary>
public static bool has_launch_horse(global::System.IntPtr obj)
{
	return _has_launch_horse(obj) == 1;
}

/// <summary>
/// The IntPtr result is not checked for zero before being returned.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_get_launch_horse")]
public static extern global::System.IntPtr get_launch_horse(global::System.IntPtr obj);

/// <summary>
/// This is the private presence check for dismount_horse, the last field accessor of the outer
/// class.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_has_dismount_horse")]
private static extern int _has_dismount_horse(global::System.IntPtr obj);

/// <summary>
/// Returns true only on a native 1.
/// </summary>
public static bool has_dismount_horse(global::System.IntPtr obj)
{
	return _has_dismount_horse(obj) == 1;
}

/// <summary>
/// Like the other sub-message getters, it returns an IntPtr and has no matching setter in this
/// class.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_get_dismount_horse")]
public static extern global::System.IntPtr get_dismount_horse(global::System.IntPtr obj);

/// <summary>
/// A nested static binding with its own lifecycle functions, bound to symbols that carry the
/// AdvanceInfoUpdate suffix. Since every handle is an untyped IntPtr, nothing on the C# side stops
/// a handle from one class being passed to another class's members.
/// </summary>
public class AdvanceInfoUpdate{
/// <summary>
/// Allocates through its own native symbol, separate from C2SHorse.Create, and the caller owns the
/// returned handle's lifetime.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="create_Proto_C2SHorse_AdvanceInfoUpdate")]
public static extern global::System.IntPtr Create();

/// <summary>
/// The caller must reset its own copy of the handle after this call, because an IntPtr passed by
/// value cannot be changed here.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="free_Proto_C2SHorse_AdvanceInfoUpdate")]
public static extern void Free(global::System.IntPtr obj);

[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="clear_Proto_C2SHorse_AdvanceInfoUpdate")]
public static extern void Clear(global::System.IntPtr obj);

/// <summary>
/// Follows the same argument order as the outer CopyFrom: target obj first, source from second.
/// Both are IntPtr, so a swap goes unnoticed by the compiler.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="copyfrom_Proto_C2SHorse_AdvanceInfoUpdate")]
public static extern void CopyFrom(global::System.IntPtr obj, global::System.IntPtr from);

/// <summary>
/// The buffer rules match the outer Parse: pinned or unmanaged memory, with size no larger than the
/// readable bytes.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_AdvanceInfoUpdate_parse_from_buf")]
public static extern int Parse(global::System.IntPtr obj, global::System.IntPtr buf, int size);

/// <summary>
/// buf must be writable for size bytes, and the int result passes through unchecked.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_AdvanceInfoUpdate_serialize_to_buf")]
public static extern int Serialize(global::System.IntPtr obj, global::System.IntPtr buf, int size);

/// <summary>
/// This is the private presence check for advance_update.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_AdvanceInfoUpdate_has_advance_update")]
private static extern int _has_advance_update(global::System.IntPtr obj);

/// <summary>
/// Exact comparison with 1, so a native 2 or -1 would report the field as absent.
/// </summary>
public static bool has_advance_update(global::System.IntPtr obj)
{
	return _has_advance_update(obj) == 1;
}

/// <summary>
/// Sends a signed 32-bit value with no range check on the C# side.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_AdvanceInfoUpdate_set_advance_update")]
public static extern void set_advance_update(global::System.IntPtr obj, int val);

/// <summary>
/// Returns the native int directly, whatever has_advance_update reports.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_AdvanceInfoUpdate_get_advance_update")]
public static extern int get_advance_update(global::System.IntPtr obj);

/// <summary>
/// This is the private presence check for advance_lucky.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_AdvanceInfoUpdate_has_advance_lucky")]
private static extern int _has_advance_lucky(global::System.IntPtr obj);

/// <summary>
/// True only when the native function returns 1.
/// </summary>
public static bool has_advance_lucky(global::System.IntPtr obj)
{
	return _has_advance_lucky(obj) == 1;
}

/// <summary>
/// Passes val through unchanged; negative values are not rejected here.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_AdvanceInfoUpdate_set_advance_lucky")]
public static extern void set_advance_lucky(global::System.IntPtr obj, int val);

/// <summary>
/// The native side alone decides what this returns for an unset field.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_AdvanceInfoUpdate_get_advance_lucky")]
public static extern int get_advance_lucky(global::System.IntPtr obj);

}

/// <summary>
/// Another nested binding whose class name and EntryPoint strings are independent. Renaming the
/// class leaves binding intact, while any edit to a string must still match the native export.
/// </summary>
public class EquipEnchanceRequest{
/// <summary>
/// Returns a new native handle whose release is the caller's responsibility.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="create_Proto_C2SHorse_EquipEnchanceRequest")]
public static extern global::System.IntPtr Create();

[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="free_Proto_C2SHorse_EquipEnchanceRequest")]
public static extern void Free(global::System.IntPtr obj);

[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="clear_Proto_C2SHorse_EquipEnchanceRequest")]
public static extern void Clear(global::System.IntPtr obj);

/// <summary>
/// The target handle comes first and the source second, by parameter name.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="copyfrom_Proto_C2SHorse_EquipEnchanceRequest")]
public static extern void CopyFrom(global::System.IntPtr obj, global::System.IntPtr from);

/// <summary>
/// buf must stay fixed in memory for the call and hold at least size readable bytes.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_EquipEnchanceRequest_parse_from_buf")]
public static extern int Parse(global::System.IntPtr obj, global::System.IntPtr buf, int size);

/// <summary>
/// The native code writes up to size bytes into buf, and its int result is not checked here.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_EquipEnchanceRequest_serialize_to_buf")]
public static extern int Serialize(global::System.IntPtr obj, global::System.IntPtr buf, int size);

/// <summary>
/// This is the private presence check for equip_id.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_EquipEnchanceRequest_has_equip_id")]
private static extern int _has_equip_id(global::System.IntPtr obj);

/// <summary>
/// Maps only a native 1 to true.
/// </summary>
public static bool has_equip_id(global::System.IntPtr obj)
{
	return _has_equip_id(obj) == 1;
}

/// <summary>
/// equip_id is sent as a signed int with no validation on this side.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_EquipEnchanceRequest_set_equip_id")]
public static extern void set_equip_id(global::System.IntPtr obj, int val);

/// <summary>
/// Reads the stored int straight from native memory through the handle.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_EquipEnchanceRequest_get_equip_id")]
public static extern int get_equip_id(global::System.IntPtr obj);

}

/// <summary>
/// Thirteen int stat fields, each exposed as the same trio: a private raw check with a public == 1
/// wrapper, a setter and a getter. Adding a field means adding all three with matching EntryPoint
/// strings.
/// </summary>
public class TrainInfoUpdate{
/// <summary>
/// Creates a native handle for this type, and the caller owns its release.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="create_Proto_C2SHorse_TrainInfoUpdate")]
public static extern global::System.IntPtr Create();

[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="free_Proto_C2SHorse_TrainInfoUpdate")]
public static extern void Free(global::System.IntPtr obj);

/// <summary>
/// Takes the handle only. What Clear resets is defined on the native side.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="clear_Proto_C2SHorse_TrainInfoUpdate")]
public static extern void Clear(global::System.IntPtr obj);

/// <summary>
/// The target handle comes first and the source second, by parameter name. Both are IntPtr, so a
/// swap goes unnoticed by the compiler.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="copyfrom_Proto_C2SHorse_TrainInfoUpdate")]
public static extern void CopyFrom(global::System.IntPtr obj, global::System.IntPtr from);

/// <summary>
/// Same pinning and size rules for buf as every other Parse in this file.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_parse_from_buf")]
public static extern int Parse(global::System.IntPtr obj, global::System.IntPtr buf, int size);

/// <summary>
/// buf must be writable for size bytes, and the int result is returned unchecked.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_serialize_to_buf")]
public static extern int Serialize(global::System.IntPtr obj, global::System.IntPtr buf, int size);

/// <summary>
/// This is the private presence check for train_max_hp.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_has_train_max_hp")]
private static extern int _has_train_max_hp(global::System.IntPtr obj);

/// <summary>
/// Like every presence wrapper here, only an exact native 1 gives true.
/// </summary>
public static bool has_train_max_hp(global::System.IntPtr obj)
{
	return _has_train_max_hp(obj) == 1;
}

/// <summary>
/// Passes a signed 32-bit int. A value such as -5 is forwarded without complaint.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_set_train_max_hp")]
public static extern void set_train_max_hp(global::System.IntPtr obj, int val);

[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_get_train_max_hp")]
public static extern int get_train_max_hp(global::System.IntPtr obj);

/// <summary>
/// This is the private presence check for train_atk.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_has_train_atk")]
private static extern int _has_train_atk(global::System.IntPtr obj);

public static bool has_train_atk(global::System.IntPtr obj)
{
	return _has_train_atk(obj) == 1;
}

/// <summary>
/// Setter for train_atk, forwarding val unchanged.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_set_train_atk")]
public static extern void set_train_atk(global::System.IntPtr obj, int val);

[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_get_train_atk")]
public static extern int get_train_atk(global::System.IntPtr obj);

/// <summary>
/// This is the private presence check for train_def.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_has_train_def")]
private static extern int _has_train_def(global::System.IntPtr obj);

public static bool has_train_def(global::System.IntPtr obj)
{
	return _has_train_def(obj) == 1;
}

/// <summary>
/// Setter for train_def, with no range check on the C# side.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_set_train_def")]
public static extern void set_train_def(global::System.IntPtr obj, int val);

[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_get_train_def")]
public static extern int get_train_def(global::System.IntPtr obj);

/// <summary>
/// This is the private presence check for train_hit.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_has_train_hit")]
private static extern int _has_train_hit(global::System.IntPtr obj);

public static bool has_train_hit(global::System.IntPtr obj)
{
	return _has_train_hit(obj) == 1;
}

/// <summary>
/// Setter for train_hit; the value goes straight to native code.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_set_train_hit")]
public static extern void set_train_hit(global::System.IntPtr obj, int val);

[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_get_train_hit")]
public static extern int get_train_hit(global::System.IntPtr obj);

/// <summary>
/// This is the private presence check for train_dodge.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_has_train_dodge")]
private static extern int _has_train_dodge(global::System.IntPtr obj);

public static bool has_train_dodge(global::System.IntPtr obj)
{
	return _has_train_dodge(obj) == 1;
}

/// <summary>
/// Setter for train_dodge, forwarding a signed int.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_set_train_dodge")]
public static extern void set_train_dodge(global::System.IntPtr obj, int val);

[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_get_train_dodge")]
public static extern int get_train_dodge(global::System.IntPtr obj);

/// <summary>
/// This is the private presence check for train_crit.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_has_train_crit")]
private static extern int _has_train_crit(global::System.IntPtr obj);

public static bool has_train_crit(global::System.IntPtr obj)
{
	return _has_train_crit(obj) == 1;
}

/// <summary>
/// Setter for train_crit; nothing here limits the range.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_set_train_crit")]
public static extern void set_train_crit(global::System.IntPtr obj, int val);

[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_get_train_crit")]
public static extern int get_train_crit(global::System.IntPtr obj);

/// <summary>
/// This is the private presence check for train_crit_avoid.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_has_train_crit_avoid")]
private static extern int _has_train_crit_avoid(global::System.IntPtr obj);

/// <summary>
/// Reports true only when native code returns exactly 1.
/// </summary>
public static bool has_train_crit_avoid(global::System.IntPtr obj)
{
	return _has_train_crit_avoid(obj) == 1;
}

[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_set_train_crit_avoid")]
public static extern void set_train_crit_avoid(global::System.IntPtr obj, int val);

[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_get_train_crit_avoid")]
public static extern int get_train_crit_avoid(global::System.IntPtr obj);

/// <summary>
/// This is the private presence check for train_wind_atk, the first of six elemental attack and
/// defence fields.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_has_train_wind_atk")]
private static extern int _has_train_wind_atk(global::System.IntPtr obj);

public static bool has_train_wind_atk(global::System.IntPtr obj)
{
	return _has_train_wind_atk(obj) == 1;
}

/// <summary>
/// Setter for train_wind_atk, forwarding val unchanged.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_set_train_wind_atk")]
public static extern void set_train_wind_atk(global::System.IntPtr obj, int val);

[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_get_train_wind_atk")]
public static extern int get_train_wind_atk(global::System.IntPtr obj);

/// <summary>
/// This is the private presence check for train_thunder_atk.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_has_train_thunder_atk")]
private static extern int _has_train_thunder_atk(global::System.IntPtr obj);

public static bool has_train_thunder_atk(global::System.IntPtr obj)
{
	return _has_train_thunder_atk(obj) == 1;
}

/// <summary>
/// Setter for train_thunder_atk, with no checks on this side.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_set_train_thunder_atk")]
public static extern void set_train_thunder_atk(global::System.IntPtr obj, int val);

[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_get_train_thunder_atk")]
public static extern int get_train_thunder_atk(global::System.IntPtr obj);

/// <summary>
/// This is the private presence check for train_fire_atk.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_has_train_fire_atk")]
private static extern int _has_train_fire_atk(global::System.IntPtr obj);

public static bool has_train_fire_atk(global::System.IntPtr obj)
{
	return _has_train_fire_atk(obj) == 1;
}

/// <summary>
/// Setter for train_fire_atk; val reaches native code as a 32-bit signed int.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_set_train_fire_atk")]
public static extern void set_train_fire_atk(global::System.IntPtr obj, int val);

[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_get_train_fire_atk")]
public static extern int get_train_fire_atk(global::System.IntPtr obj);

/// <summary>
/// This is the private presence check for train_wind_def.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_has_train_wind_def")]
private static extern int _has_train_wind_def(global::System.IntPtr obj);

public static bool has_train_wind_def(global::System.IntPtr obj)
{
	return _has_train_wind_def(obj) == 1;
}

/// <summary>
/// Setter for train_wind_def, forwarding val unchanged.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_set_train_wind_def")]
public static extern void set_train_wind_def(global::System.IntPtr obj, int val);

[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_get_train_wind_def")]
public static extern int get_train_wind_def(global::System.IntPtr obj);

/// <summary>
/// This is the private presence check for train_thunder_def.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_has_train_thunder_def")]
private static extern int _has_train_thunder_def(global::System.IntPtr obj);

public static bool has_train_thunder_def(global::System.IntPtr obj)
{
	return _has_train_thunder_def(obj) == 1;
}

/// <summary>
/// Setter for train_thunder_def, with no range check on the C# side.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_set_train_thunder_def")]
public static extern void set_train_thunder_def(global::System.IntPtr obj, int val);

[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_get_train_thunder_def")]
public static extern int get_train_thunder_def(global::System.IntPtr obj);

/// <summary>
/// This is the private presence check for train_fire_def, the last field in this class.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_has_train_fire_def")]
private static extern int _has_train_fire_def(global::System.IntPtr obj);

/// <summary>
/// Uses the same exact == 1 conversion as every other presence wrapper in the file.
/// </summary>
public static bool has_train_fire_def(global::System.IntPtr obj)
{
	return _has_train_fire_def(obj) == 1;
}

/// <summary>
/// Setter for train_fire_def; a negative value is forwarded as is.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_set_train_fire_def")]
public static extern void set_train_fire_def(global::System.IntPtr obj, int val);

/// <summary>
/// Returns the stored int directly. Its value when has_train_fire_def is false is decided natively.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("libproto", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="Proto_C2SHorse_TrainInfoUpdate_get_train_fire_def")]
public static extern int get_train_fire_def(global::System.IntPtr obj);

}

}
}
