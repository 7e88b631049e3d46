/*
 * Declares static P/Invoke bindings that let managed code build, read, write and serialize message
 * objects that live in a native library, reached only through IntPtr handles. Each nested class
 * groups the entry points for one message. Create hands out a handle, the field accessors and
 * Parse/Serialize take that handle as their first argument, and Free is passed it at the end; the
 * classes keep no state of their own. Optional scalar fields follow a has/set/get pattern,
 * repeated fields a size/add/get-by-index pattern, and string fields go out as UTF-16 pointers but
 * come back as a counted run of UTF-8 bytes. Two enums give names to the integer codes used for
 * chat messages and trade results.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using System.Text;

public partial class Proto {
public partial class NPCChat {
/// <summary>
/// Bindings for a message with four optional int fields; every member is static and takes the
/// handle explicitly, so one set of bindings serves any number of native objects.
/// </summary>
public class MasterPoint {
/// <summary>
/// The returned handle is the first argument every other MasterPoint call expects.
/// </summary>
[DllImport("libproto", EntryPoint = "create_Proto_NPCChat_MasterPoint", CallingConvention = CallingConvention.Cdecl)]
public static extern IntPtr Create();

/// <summary>
/// Nothing in these classes calls Free for you, because the handle is a bare IntPtr with no
/// finalizer or SafeHandle around it; whoever obtained the handle from Create must pass it here
/// when finished.
/// </summary>
[DllImport("libproto", EntryPoint = "free_Proto_NPCChat_MasterPoint", CallingConvention = CallingConvention.Cdecl)]
public static extern void Free(IntPtr obj);

[DllImport("libproto", EntryPoint = "clear_Proto_NPCChat_MasterPoint", CallingConvention = CallingConvention.Cdecl)]
public static extern void Clear(IntPtr obj);

/// <summary>
/// Both arguments are plain IntPtr handles of this same message class, so passing them in the wrong
/// order cannot be caught by the compiler or the C# side.
/// </summary>
[DllImport("libproto", EntryPoint = "copyfrom_Proto_NPCChat_MasterPoint", CallingConvention = CallingConvention.Cdecl)]
public static extern void CopyFrom(IntPtr obj, IntPtr from);

/// <summary>
/// buf must point to unmanaged memory holding size bytes; a managed byte[] has to be pinned or
/// copied out, for example with Marshal.AllocHGlobal and Marshal.Copy, before its address can be
/// passed. The int result comes straight from native code and is not checked here.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_NPCChat_MasterPoint_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Parse(IntPtr obj, IntPtr buf, int size);

/// <summary>
/// Same buffer convention as Parse, with size passed as the capacity of buf; the int result is
/// handed back to the caller unchecked.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_NPCChat_MasterPoint_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

/// <summary>
/// Presence means exactly 1: a native return of 1 gives true, while 0 or any other value, such as 2
/// or -1, gives false. Every has_ wrapper in the file uses this same == 1 test.
/// </summary>
public static bool has_value(IntPtr obj) {
    return _has_value(obj) == 1;
}

/// <summary>
/// Kept private so that callers see only the bool produced by has_value.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_NPCChat_MasterPoint_has_value", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_value(IntPtr obj);

/// <summary>
/// The value crosses as a 32-bit C int under the Cdecl convention declared on every import here.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_NPCChat_MasterPoint_set_value", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_value(IntPtr obj, int val);

/// <summary>
/// Returns the stored int with no presence flag, so call has_value first when an unset field must
/// be told apart from a stored 0.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_NPCChat_MasterPoint_get_value", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_value(IntPtr obj);

public static bool has_value_left(IntPtr obj) {
    return _has_value_left(obj) == 1;
}

[DllImport("libproto", EntryPoint = "Proto_NPCChat_MasterPoint_has_value_left", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_value_left(IntPtr obj);

[DllImport("libproto", EntryPoint = "Proto_NPCChat_MasterPoint_set_value_left", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_value_left(IntPtr obj, int val);

[DllImport("libproto", EntryPoint = "Proto_NPCChat_MasterPoint_get_value_left", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_value_left(IntPtr obj);

public static bool has_value_used(IntPtr obj) {
    return _has_value_used(obj) == 1;
}

[DllImport("libproto", EntryPoint = "Proto_NPCChat_MasterPoint_has_value_used", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_value_used(IntPtr obj);

[DllImport("libproto", EntryPoint = "Proto_NPCChat_MasterPoint_set_value_used", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_value_used(IntPtr obj, int val);

[DllImport("libproto", EntryPoint = "Proto_NPCChat_MasterPoint_get_value_used", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_value_used(IntPtr obj);

/// <summary>
/// Same has/set/get shape as the other three fields; each field has its own separate presence test.
/// </summary>
public static bool has_value_day(IntPtr obj) {
    return _has_value_day(obj) == 1;
}

[DllImport("libproto", EntryPoint = "Proto_NPCChat_MasterPoint_has_value_day", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_value_day(IntPtr obj);

[DllImport("libproto", EntryPoint = "Proto_NPCChat_MasterPoint_set_value_day", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_value_day(IntPtr obj, int val);

[DllImport("libproto", EntryPoint = "Proto_NPCChat_MasterPoint_get_value_day", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_value_day(IntPtr obj);
} // class MasterPoint

/// <summary>
/// Mixes two repeated int lists with two optional scalars; the repeated fields have no has_ form,
/// only a count, an append and an indexed read.
/// </summary>
public class RefList {
[DllImport("libproto", EntryPoint = "create_Proto_NPCChat_RefList", CallingConvention = CallingConvention.Cdecl)]
public static extern IntPtr Create();

[DllImport("libproto", EntryPoint = "free_Proto_NPCChat_RefList", CallingConvention = CallingConvention.Cdecl)]
public static extern void Free(IntPtr obj);

[DllImport("libproto", EntryPoint = "clear_Proto_NPCChat_RefList", CallingConvention = CallingConvention.Cdecl)]
public static extern void Clear(IntPtr obj);

[DllImport("libproto", EntryPoint = "copyfrom_Proto_NPCChat_RefList", CallingConvention = CallingConvention.Cdecl)]
public static extern void CopyFrom(IntPtr obj, IntPtr from);

[DllImport("libproto", EntryPoint = "Proto_NPCChat_RefList_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Parse(IntPtr obj, IntPtr buf, int size);

[DllImport("libproto", EntryPoint = "Proto_NPCChat_RefList_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

/// <summary>
/// The C# side keeps no copy of the length, so a loop over get_ref_list takes its bound from this
/// call.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_NPCChat_RefList_size_ref_list", CallingConvention = CallingConvention.Cdecl)]
public static extern int ref_list_size(IntPtr obj);

/// <summary>
/// Takes a single int per call; building a list of n values takes n calls, because no bulk setter
/// is bound.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_NPCChat_RefList_add_ref_list", CallingConvention = CallingConvention.Cdecl)]
public static extern void add_ref_list(IntPtr obj, int val);

/// <summary>
/// The index is passed through as is, with no range check on the C# side.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_NPCChat_RefList_get_ref_list", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_ref_list(IntPtr obj, int index);

public static bool has_npc_sn(IntPtr obj) {
    return _has_npc_sn(obj) == 1;
}

[DllImport("libproto", EntryPoint = "Proto_NPCChat_RefList_has_npc_sn", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_npc_sn(IntPtr obj);

[DllImport("libproto", EntryPoint = "Proto_NPCChat_RefList_set_npc_sn", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_npc_sn(IntPtr obj, int val);

[DllImport("libproto", EntryPoint = "Proto_NPCChat_RefList_get_npc_sn", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_npc_sn(IntPtr obj);

/// <summary>
/// A separate list from ref_list with the same size/add/get pattern; nothing here ties the two
/// counts together.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_NPCChat_RefList_size_param_list", CallingConvention = CallingConvention.Cdecl)]
public static extern int param_list_size(IntPtr obj);

[DllImport("libproto", EntryPoint = "Proto_NPCChat_RefList_add_param_list", CallingConvention = CallingConvention.Cdecl)]
public static extern void add_param_list(IntPtr obj, int val);

[DllImport("libproto", EntryPoint = "Proto_NPCChat_RefList_get_param_list", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_param_list(IntPtr obj, int index);

public static bool has_currency_type(IntPtr obj) {
    return _has_currency_type(obj) == 1;
}

[DllImport("libproto", EntryPoint = "Proto_NPCChat_RefList_has_currency_type", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_currency_type(IntPtr obj);

[DllImport("libproto", EntryPoint = "Proto_NPCChat_RefList_set_currency_type", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_currency_type(IntPtr obj, int val);

[DllImport("libproto", EntryPoint = "Proto_NPCChat_RefList_get_currency_type", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_currency_type(IntPtr obj);
} // class RefList

/// <summary>
/// One field is typed by the TradeType enum, and the other three are plain ints.
/// </summary>
public class TradeResult {
[DllImport("libproto", EntryPoint = "create_Proto_NPCChat_TradeResult", CallingConvention = CallingConvention.Cdecl)]
public static extern IntPtr Create();

[DllImport("libproto", EntryPoint = "free_Proto_NPCChat_TradeResult", CallingConvention = CallingConvention.Cdecl)]
public static extern void Free(IntPtr obj);

[DllImport("libproto", EntryPoint = "clear_Proto_NPCChat_TradeResult", CallingConvention = CallingConvention.Cdecl)]
public static extern void Clear(IntPtr obj);

[DllImport("libproto", EntryPoint = "copyfrom_Proto_NPCChat_TradeResult", CallingConvention = CallingConvention.Cdecl)]
public static extern void CopyFrom(IntPtr obj, IntPtr from);

[DllImport("libproto", EntryPoint = "Proto_NPCChat_TradeResult_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Parse(IntPtr obj, IntPtr buf, int size);

[DllImport("libproto", EntryPoint = "Proto_NPCChat_TradeResult_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

public static bool has_type(IntPtr obj) {
    return _has_type(obj) == 1;
}

[DllImport("libproto", EntryPoint = "Proto_NPCChat_TradeResult_has_type", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_type(IntPtr obj);

/// <summary>
/// TradeType marshals as its underlying int, so TradeBuyItem crosses as 1, TradeSellItem as 2 and
/// TradeBuyItemMaster as 3.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_NPCChat_TradeResult_set_type", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_type(IntPtr obj, TradeType val);

/// <summary>
/// A native value outside 1 to 3 still comes back as a TradeType without an exception, because C#
/// enums accept undefined values; test it with Enum.IsDefined or a switch default if that matters.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_NPCChat_TradeResult_get_type", CallingConvention = CallingConvention.Cdecl)]
public static extern TradeType get_type(IntPtr obj);

public static bool has_item_id(IntPtr obj) {
    return _has_item_id(obj) == 1;
}

[DllImport("libproto", EntryPoint = "Proto_NPCChat_TradeResult_has_item_id", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_item_id(IntPtr obj);

[DllImport("libproto", EntryPoint = "Proto_NPCChat_TradeResult_set_item_id", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_item_id(IntPtr obj, int val);

[DllImport("libproto", EntryPoint = "Proto_NPCChat_TradeResult_get_item_id", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_item_id(IntPtr obj);

public static bool has_count(IntPtr obj) {
    return _has_count(obj) == 1;
}

[DllImport("libproto", EntryPoint = "Proto_NPCChat_TradeResult_has_count", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_count(IntPtr obj);

[DllImport("libproto", EntryPoint = "Proto_NPCChat_TradeResult_set_count", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_count(IntPtr obj, int val);

[DllImport("libproto", EntryPoint = "Proto_NPCChat_TradeResult_get_count", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_count(IntPtr obj);

public static bool has_amount(IntPtr obj) {
    return _has_amount(obj) == 1;
}

[DllImport("libproto", EntryPoint = "Proto_NPCChat_TradeResult_has_amount", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_amount(IntPtr obj);

[DllImport("libproto", EntryPoint = "Proto_NPCChat_TradeResult_set_amount", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_amount(IntPtr obj, int val);

[DllImport("libproto", EntryPoint = "Proto_NPCChat_TradeResult_get_amount", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_amount(IntPtr obj);
} // class TradeResult

/// <summary>
/// Codes start at 1, so 0 is outside the named values and default(ClientMessageType) matches no
/// member.
/// </summary>
public enum ClientMessageType {
    Chat = 1,
    SellItem = 2,
    BuyItem = 3,
    BeginTalk = 4,
}
/// <summary>
/// Also numbered from 1; these are the values that TradeResult.set_type sends and
/// TradeResult.get_type returns.
/// </summary>
public enum TradeType {
    TradeBuyItem = 1,
    TradeSellItem = 2,
    TradeBuyItemMaster = 3,
}
} // class NPCChat

/// <summary>
/// A single string field; it uses the same has/set/get shape, but reading it needs manual decoding.
/// </summary>
public class Name {
[DllImport("libproto", EntryPoint = "create_Proto_Name", CallingConvention = CallingConvention.Cdecl)]
public static extern IntPtr Create();

[DllImport("libproto", EntryPoint = "free_Proto_Name", CallingConvention = CallingConvention.Cdecl)]
public static extern void Free(IntPtr obj);

[DllImport("libproto", EntryPoint = "clear_Proto_Name", CallingConvention = CallingConvention.Cdecl)]
public static extern void Clear(IntPtr obj);

[DllImport("libproto", EntryPoint = "copyfrom_Proto_Name", CallingConvention = CallingConvention.Cdecl)]
public static extern void CopyFrom(IntPtr obj, IntPtr from);

[DllImport("libproto", EntryPoint = "Proto_Name_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Parse(IntPtr obj, IntPtr buf, int size);

[DllImport("libproto", EntryPoint = "Proto_Name_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

public static bool has_name(IntPtr obj) {
    return _has_name(obj) == 1;
}

[DllImport("libproto", EntryPoint = "Proto_Name_has_name", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_name(IntPtr obj);

/// <summary>
/// The managed string is marshaled as a null-terminated UTF-16 pointer that exists only for the
/// duration of the call.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_Name_set_name", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);

/// <summary>
/// Returns a pointer to the string's bytes and reports their count through len, so the read does
/// not depend on a terminator.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_Name_get_name", CallingConvention = CallingConvention.Cdecl)]
private static extern IntPtr _get_name(IntPtr obj, ref int len);
/// <summary>
/// Reads the field back as UTF-8 bytes, while set_name sends UTF-16, so the two directions use
/// different encodings.
/// </summary>
public static string get_name(IntPtr obj) {
    // sz starts at 0 and is overwritten by the native call, and the buffer is sized from it; a
    // reported length of 0 gives an empty array and an empty string.
    int sz = 0;
    IntPtr ptr = _get_name(obj, ref sz);
    byte[] str_buf = new byte[sz];
    // Copies exactly sz bytes into managed memory, so decoding works on a managed copy rather than
    // on the native pointer.
    Marshal.Copy(ptr, str_buf, 0, sz);
    // Decodes bytes, not characters: a reported length of 3 holding 0x61 0xC3 0xA9 yields "aé",
    // which is two chars.
    return Encoding.UTF8.GetString(str_buf);
}
} // class Name

public class Notice {
[DllImport("libproto", EntryPoint = "create_Proto_Notice", CallingConvention = CallingConvention.Cdecl)]
public static extern IntPtr Create();

[DllImport("libproto", EntryPoint = "free_Proto_Notice", CallingConvention = CallingConvention.Cdecl)]
public static extern void Free(IntPtr obj);

[DllImport("libproto", EntryPoint = "clear_Proto_Notice", CallingConvention = CallingConvention.Cdecl)]
public static extern void Clear(IntPtr obj);

[DllImport("libproto", EntryPoint = "copyfrom_Proto_Notice", CallingConvention = CallingConvention.Cdecl)]
public static extern void CopyFrom(IntPtr obj, IntPtr from);

[DllImport("libproto", EntryPoint = "Proto_Notice_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Parse(IntPtr obj, IntPtr buf, int size);

[DllImport("libproto", EntryPoint = "Proto_Notice_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

/// <summary>
/// Notice has the same single-string shape as Name, and the same == 1 presence rule applies.
/// </summary>
public static bool has_notice(IntPtr obj) {
    return _has_notice(obj) == 1;
}

[DllImport("libproto", EntryPoint = "Proto_Notice_has_notice", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_notice(IntPtr obj);

[DllImport("libproto", EntryPoint = "Proto_Notice_set_notice", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_notice(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);

[DllImport("libproto", EntryPoint = "Proto_Notice_get_notice", CallingConvention = CallingConvention.Cdecl)]
private static extern IntPtr _get_notice(IntPtr obj, ref int len);
/// <summary>
/// Same steps as Name.get_name: take the byte count through ref, copy that many bytes, then decode
/// them as UTF-8.
/// </summary>
public static string get_notice(IntPtr obj) {
    int sz = 0;
    IntPtr ptr = _get_notice(obj, ref sz);
    byte[] str_buf = new byte[sz];
    Marshal.Copy(ptr, str_buf, 0, sz);
    return Encoding.UTF8.GetString(str_buf);
}
} // class Notice

/// <summary>
/// Holds a string, three ints and a boolean flag; only the flag needs a conversion wrapper in both
/// directions.
/// </summary>
public class Officer {
[DllImport("libproto", EntryPoint = "create_Proto_Officer", CallingConvention = CallingConvention.Cdecl)]
public static extern IntPtr Create();

[DllImport("libproto", EntryPoint = "free_Proto_Officer", CallingConvention = CallingConvention.Cdecl)]
public static extern void Free(IntPtr obj);

[DllImport("libproto", EntryPoint = "clear_Proto_Officer", CallingConvention = CallingConvention.Cdecl)]
public static extern void Clear(IntPtr obj);

[DllImport("libproto", EntryPoint = "copyfrom_Proto_Officer", CallingConvention = CallingConvention.Cdecl)]
public static extern void CopyFrom(IntPtr obj, IntPtr from);

[DllImport("libproto", EntryPoint = "Proto_Officer_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Parse(IntPtr obj, IntPtr buf, int size);

[DllImport("libproto", EntryPoint = "Proto_Officer_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

public static bool has_name(IntPtr obj) {
    return _has_name(obj) == 1;
}

[DllImport("libproto", EntryPoint = "Proto_Officer_has_name", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_name(IntPtr obj);

[DllImport("libproto", EntryPoint = "Proto_Officer_set_name", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);

[DllImport("libproto", EntryPoint = "Proto_Officer_get_name", CallingConvention = CallingConvention.Cdecl)]
private static extern IntPtr _get_name(IntPtr obj, ref int len);
/// <summary>
/// Decodes the name exactly as Name.get_name does, from a byte count and UTF-8 bytes.
/// </summary>
public static string get_name(IntPtr obj) {
    int sz = 0;
    IntPtr ptr = _get_name(obj, ref sz);
    byte[] str_buf = new byte[sz];
    Marshal.Copy(ptr, str_buf, 0, sz);
    return Encoding.UTF8.GetString(str_buf);
}

public static bool has_position(IntPtr obj) {
    return _has_position(obj) == 1;
}

[DllImport("libproto", EntryPoint = "Proto_Officer_has_position", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_position(IntPtr obj);

[DllImport("libproto", EntryPoint = "Proto_Officer_set_position", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_position(IntPtr obj, int val);

[DllImport("libproto", EntryPoint = "Proto_Officer_get_position", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_position(IntPtr obj);

public static bool has_payed(IntPtr obj) {
    return _has_payed(obj) == 1;
}

[DllImport("libproto", EntryPoint = "Proto_Officer_has_payed", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_payed(IntPtr obj);

/// <summary>
/// The flag crosses as an int: true is sent as 1 and false as 0.
/// </summary>
public static void set_payed(IntPtr obj, bool val) {
    _set_payed(obj, val ? 1 : 0);
}

[DllImport("libproto", EntryPoint = "Proto_Officer_set_payed", CallingConvention = CallingConvention.Cdecl)]
private static extern void _set_payed(IntPtr obj, int val);

/// <summary>
/// Only 1 reads as true, so a stored 2 would come back false here.
/// </summary>
public static bool get_payed(IntPtr obj) {
    return _get_payed(obj) == 1;
}

[DllImport("libproto", EntryPoint = "Proto_Officer_get_payed", CallingConvention = CallingConvention.Cdecl)]
private static extern int _get_payed(IntPtr obj);

public static bool has_occupation(IntPtr obj) {
    return _has_occupation(obj) == 1;
}

[DllImport("libproto", EntryPoint = "Proto_Officer_has_occupation", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_occupation(IntPtr obj);

[DllImport("libproto", EntryPoint = "Proto_Officer_set_occupation", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_occupation(IntPtr obj, int val);

[DllImport("libproto", EntryPoint = "Proto_Officer_get_occupation", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_occupation(IntPtr obj);

public static bool has_sn(IntPtr obj) {
    return _has_sn(obj) == 1;
}

[DllImport("libproto", EntryPoint = "Proto_Officer_has_sn", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_sn(IntPtr obj);

[DllImport("libproto", EntryPoint = "Proto_Officer_set_sn", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_sn(IntPtr obj, int val);

[DllImport("libproto", EntryPoint = "Proto_Officer_get_sn", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_sn(IntPtr obj);
} // class Officer

/// <summary>
/// Holds a repeated int list and a repeated list of nested Officer elements.
/// </summary>
public class OfficerArray {
[DllImport("libproto", EntryPoint = "create_Proto_OfficerArray", CallingConvention = CallingConvention.Cdecl)]
public static extern IntPtr Create();

[DllImport("libproto", EntryPoint = "free_Proto_OfficerArray", CallingConvention = CallingConvention.Cdecl)]
public static extern void Free(IntPtr obj);

[DllImport("libproto", EntryPoint = "clear_Proto_OfficerArray", CallingConvention = CallingConvention.Cdecl)]
public static extern void Clear(IntPtr obj);

[DllImport("libproto", EntryPoint = "copyfrom_Proto_OfficerArray", CallingConvention = CallingConvention.Cdecl)]
public static extern void CopyFrom(IntPtr obj, IntPtr from);

[DllImport("libproto", EntryPoint = "Proto_OfficerArray_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Parse(IntPtr obj, IntPtr buf, int size);

[DllImport("libproto", EntryPoint = "Proto_OfficerArray_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

[DllImport("libproto", EntryPoint = "Proto_OfficerArray_size_index", CallingConvention = CallingConvention.Cdecl)]
public static extern int index_size(IntPtr obj);

[DllImport("libproto", EntryPoint = "Proto_OfficerArray_add_index", CallingConvention = CallingConvention.Cdecl)]
public static extern void add_index(IntPtr obj, int val);

[DllImport("libproto", EntryPoint = "Proto_OfficerArray_get_index", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_index(IntPtr obj, int index);

/// <summary>
/// The element count to use when looping over get_officer.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_OfficerArray_size_officer", CallingConvention = CallingConvention.Cdecl)]
public static extern int officer_size(IntPtr obj);

/// <summary>
/// Unlike add_index, it takes no value and returns a pointer, which is the handle used to set the
/// new element's fields through the Officer methods.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_OfficerArray_add_officer", CallingConvention = CallingConvention.Cdecl)]
public static extern IntPtr add_officer(IntPtr obj);

/// <summary>
/// The returned handle comes from the array rather than from Officer.Create, so nothing in this
/// file pairs it with Officer.Free; the index is passed through unchecked.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_OfficerArray_get_officer", CallingConvention = CallingConvention.Cdecl)]
public static extern IntPtr get_officer(IntPtr obj, int index);
} // class OfficerArray
} // class Proto
