/*
 * Wraps a native message object from the libproto library as a set of static P/Invoke calls that
 * all take an unmanaged handle. A caller gets a handle from Create, then fills or reads it in one
 * of two ways: through the per-field set_, get_ and has_ methods, or through Parse from a byte
 * buffer. Serialize writes it out, and Free releases it. The class keeps no state of its own, so
 * the handle passed to each call is all it works on. Int and float fields cross the boundary
 * unchanged, presence flags and the moving flag are converted between native ints and bools, and
 * the name is copied out into a managed string.
 */
using System.Runtime.InteropServices;
using System;
using UnityEngine;
using System.Linq;

public partial class Proto {
/// <summary>
/// Nested inside the partial Proto class and made only of static members. No instance is ever
/// created, so callers hold and pass the native handle themselves.
/// </summary>
public class RoleAppear
{
    /// <summary>
    /// Returns a raw handle to a new native object. Every other method here takes such a handle as
    /// its first argument, and nothing on the managed side frees it automatically.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "create_Proto_RoleAppear")]
    public static extern System.IntPtr Create();


    /// <summary>
    /// Releases a handle obtained from Create. Because the handle is a plain IntPtr, the runtime
    /// does not track it, and any later call with the same value is outside what this class guards
    /// against.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "free_Proto_RoleAppear")]
    public static extern void Free(System.IntPtr obj);


    /// <summary>
    /// Resets the object behind the handle in place without releasing it. The same handle stays
    /// usable for further set_ calls or another Parse.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "clear_Proto_RoleAppear")]
    public static extern void Clear(System.IntPtr obj);


    /// <summary>
    /// Both arguments are native handles of this message type, passed straight through. By the
    /// parameter name, the second one is the source of the copy.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "copyfrom_Proto_RoleAppear")]
    public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);


    /// <summary>
    /// Reads size bytes at buf into the object. buf must point at unmanaged or pinned memory,
    /// because only the address crosses the boundary. The int result is whatever the native side
    /// returns and is passed back unchanged.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_parse_from_buf")]
    public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

    /// <summary>
    /// Mirrors Parse, writing into a caller-supplied buffer of size bytes at buf. The returned int
    /// comes straight from the native call, so callers must interpret it by the native library's
    /// convention.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_serialize_to_buf")]
    public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);


    /// <summary>
    /// Each has_ pair follows the same shape: a private extern returning an int and a public
    /// wrapper turning it into a bool.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_name")]
    private static extern int _has_name(System.IntPtr obj);
    public static bool has_name(System.IntPtr obj)
    {
        // Only an exact 1 counts as present. Any other value the native side returns, including
        // other non-zero ones, yields false.
        return _has_name(obj) == 1;
    }
    /// <summary>
    /// The string is marshalled as a null-terminated UTF-16 wide string, so the native side
    /// receives two-byte characters here.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_set_name")]
    public static extern void set_name(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);

    /// <summary>
    /// Returns a pointer to the name's bytes and writes their count into len. The wrapper below
    /// needs both values to build the string.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_name")]
    private static extern System.IntPtr _get_name(System.IntPtr obj, ref int len);
    /// <summary>
    /// Copies the native bytes into a managed array before decoding, so the returned string does
    /// not refer to native memory after the call.
    /// </summary>
    public static string get_name(System.IntPtr obj)
    {
        // Starts at zero; the native call overwrites it with the byte count through the ref
        // parameter.
        int len = 0;
        System.IntPtr bytes = _get_name(obj, ref len);
        // The array is sized from the length the native side reported, not from a terminator. For
        // example, a reported len of 5 gives a 5-byte array.
        var r = new byte[len];
        // Copies exactly len bytes from the native pointer. A len of 0 produces an empty array and
        // therefore an empty string.
        Marshal.Copy(bytes, r, 0, len);
        // Decodes the copied bytes as UTF-8. This differs from set_name, which hands the string
        // over as UTF-16.
        return System.Text.Encoding.UTF8.GetString(r);
    }
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_sn")]
    private static extern int _has_sn(System.IntPtr obj);
    public static bool has_sn(System.IntPtr obj)
    {
        return _has_sn(obj) == 1;
    }
    /// <summary>
    /// Int fields such as sn, apprid, type and level use blittable int setters and getters with no
    /// managed wrapper. Values pass through unchanged.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_set_sn")]
    public static extern void set_sn(System.IntPtr obj, int val);

    /// <summary>
    /// Returns the stored int directly. Calling has_sn first is how a caller tells an unset field
    /// from one set to its default.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_sn")]
    public static extern int get_sn(System.IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_apprid")]
    private static extern int _has_apprid(System.IntPtr obj);
    public static bool has_apprid(System.IntPtr obj)
    {
        return _has_apprid(obj) == 1;
    }
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_set_apprid")]
    public static extern void set_apprid(System.IntPtr obj, int val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_apprid")]
    public static extern int get_apprid(System.IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_type")]
    private static extern int _has_type(System.IntPtr obj);
    public static bool has_type(System.IntPtr obj)
    {
        return _has_type(obj) == 1;
    }
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_set_type")]
    public static extern void set_type(System.IntPtr obj, int val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_type")]
    public static extern int get_type(System.IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_gender")]
    private static extern int _has_gender(System.IntPtr obj);
    public static bool has_gender(System.IntPtr obj)
    {
        return _has_gender(obj) == 1;
    }
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_set_gender")]
    public static extern void set_gender(System.IntPtr obj, int val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_gender")]
    public static extern int get_gender(System.IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_occupation")]
    private static extern int _has_occupation(System.IntPtr obj);
    public static bool has_occupation(System.IntPtr obj)
    {
        return _has_occupation(obj) == 1;
    }
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_set_occupation")]
    public static extern void set_occupation(System.IntPtr obj, int val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_occupation")]
    public static extern int get_occupation(System.IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_level")]
    private static extern int _has_level(System.IntPtr obj);
    public static bool has_level(System.IntPtr obj)
    {
        return _has_level(obj) == 1;
    }
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_set_level")]
    public static extern void set_level(System.IntPtr obj, int val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_level")]
    public static extern int get_level(System.IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_camp")]
    private static extern int _has_camp(System.IntPtr obj);
    public static bool has_camp(System.IntPtr obj)
    {
        return _has_camp(obj) == 1;
    }
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_set_camp")]
    public static extern void set_camp(System.IntPtr obj, int val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_camp")]
    public static extern int get_camp(System.IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_movedata")]
    private static extern int _has_movedata(System.IntPtr obj);
    public static bool has_movedata(System.IntPtr obj)
    {
        return _has_movedata(obj) == 1;
    }
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_set_movedata")]
    public static extern void set_movedata(System.IntPtr obj, int val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_movedata")]
    public static extern int get_movedata(System.IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_maxhp")]
    private static extern int _has_maxhp(System.IntPtr obj);
    public static bool has_maxhp(System.IntPtr obj)
    {
        return _has_maxhp(obj) == 1;
    }
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_set_maxhp")]
    public static extern void set_maxhp(System.IntPtr obj, int val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_maxhp")]
    public static extern int get_maxhp(System.IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_hp")]
    private static extern int _has_hp(System.IntPtr obj);
    public static bool has_hp(System.IntPtr obj)
    {
        return _has_hp(obj) == 1;
    }
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_set_hp")]
    public static extern void set_hp(System.IntPtr obj, int val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_hp")]
    public static extern int get_hp(System.IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_speed")]
    private static extern int _has_speed(System.IntPtr obj);
    public static bool has_speed(System.IntPtr obj)
    {
        return _has_speed(obj) == 1;
    }
    /// <summary>
    /// speed is one of the float fields, along with x, y, dest_x and dest_y. These marshal as
    /// 32-bit floats both ways, with no conversion.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_set_speed")]
    public static extern void set_speed(System.IntPtr obj, float val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_speed")]
    public static extern float get_speed(System.IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_state")]
    private static extern int _has_state(System.IntPtr obj);
    public static bool has_state(System.IntPtr obj)
    {
        return _has_state(obj) == 1;
    }
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_set_state")]
    public static extern void set_state(System.IntPtr obj, int val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_state")]
    public static extern int get_state(System.IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_refid")]
    private static extern int _has_refid(System.IntPtr obj);
    public static bool has_refid(System.IntPtr obj)
    {
        return _has_refid(obj) == 1;
    }
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_set_refid")]
    public static extern void set_refid(System.IntPtr obj, int val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_refid")]
    public static extern int get_refid(System.IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_x")]
    private static extern int _has_x(System.IntPtr obj);
    public static bool has_x(System.IntPtr obj)
    {
        return _has_x(obj) == 1;
    }
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_set_x")]
    public static extern void set_x(System.IntPtr obj, float val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_x")]
    public static extern float get_x(System.IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_y")]
    private static extern int _has_y(System.IntPtr obj);
    public static bool has_y(System.IntPtr obj)
    {
        return _has_y(obj) == 1;
    }
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_set_y")]
    public static extern void set_y(System.IntPtr obj, float val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_y")]
    public static extern float get_y(System.IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_moving")]
    private static extern int _has_moving(System.IntPtr obj);
    public static bool has_moving(System.IntPtr obj)
    {
        return _has_moving(obj) == 1;
    }

    /// <summary>
    /// Unlike the other scalar fields, moving is a bool on the managed side. That is why both its
    /// setter and getter go through private int-based externs.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_set_moving")]
    private static extern void _set_moving(System.IntPtr obj, int val);
    public static void set_moving(System.IntPtr obj, bool val)
    {
        // Encodes true as 1 and false as 0 for the native call.
        _set_moving(obj,val ? 1 : 0);
    }
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_moving")]
    private static extern int _get_moving(System.IntPtr obj);
    public static bool get_moving(System.IntPtr obj)
    {
        // Decodes with the same exact-1 rule as the has_ wrappers, so any native value other than
        // 1 reads as false.
        return _get_moving(obj) == 1;
    }
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_dest_x")]
    private static extern int _has_dest_x(System.IntPtr obj);
    public static bool has_dest_x(System.IntPtr obj)
    {
        return _has_dest_x(obj) == 1;
    }
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_set_dest_x")]
    public static extern void set_dest_x(System.IntPtr obj, float val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_dest_x")]
    public static extern float get_dest_x(System.IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_dest_y")]
    private static extern int _has_dest_y(System.IntPtr obj);
    public static bool has_dest_y(System.IntPtr obj)
    {
        return _has_dest_y(obj) == 1;
    }
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_set_dest_y")]
    public static extern void set_dest_y(System.IntPtr obj, float val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_dest_y")]
    public static extern float get_dest_y(System.IntPtr obj);
    /// <summary>
    /// Returns the current element count of the repeated equip field. Valid indexes for get_equip
    /// follow from this count.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_size_equip")]
    public static extern int equip_size(System.IntPtr obj);

    /// <summary>
    /// Appends a new element and returns a native pointer to it. The caller fills the element
    /// through that pointer rather than passing a value in.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_add_equip")]
    public static extern System.IntPtr add_equip(System.IntPtr obj);

    /// <summary>
    /// Returns a pointer to the element at index. The index goes to the native side unchecked, with
    /// no bounds test on the managed side.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_equip")]
    public static extern System.IntPtr get_equip(System.IntPtr obj, int index);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_buff")]
    private static extern int _has_buff(System.IntPtr obj);
    public static bool has_buff(System.IntPtr obj)
    {
        return _has_buff(obj) == 1;
    }
    /// <summary>
    /// Returns a raw pointer for the nested buff field. This class has no setter for it, so the
    /// returned pointer is the only way the field is exposed here.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_buff")]
    public static extern System.IntPtr get_buff(System.IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_title")]
    private static extern int _has_title(System.IntPtr obj);
    public static bool has_title(System.IntPtr obj)
    {
        return _has_title(obj) == 1;
    }
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_set_title")]
    public static extern void set_title(System.IntPtr obj, int val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_title")]
    public static extern int get_title(System.IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_vip")]
    private static extern int _has_vip(System.IntPtr obj);
    public static bool has_vip(System.IntPtr obj)
    {
        return _has_vip(obj) == 1;
    }
    /// <summary>
    /// Like buff, vip is returned as a pointer with no matching setter in this class. Callers reach
    /// its contents only through that pointer.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_vip")]
    public static extern System.IntPtr get_vip(System.IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_group")]
    private static extern int _has_group(System.IntPtr obj);
    public static bool has_group(System.IntPtr obj)
    {
        return _has_group(obj) == 1;
    }
    /// <summary>
    /// group is also exposed only as a pointer. Checking has_group first tells whether the field is
    /// set, since the getter itself returns only an address.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_group")]
    public static extern System.IntPtr get_group(System.IntPtr obj);
    /// <summary>
    /// official_position and temp_camp go back to the plain int pattern: a has_ check, a setter and
    /// a direct getter.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_official_position")]
    private static extern int _has_official_position(System.IntPtr obj);
    public static bool has_official_position(System.IntPtr obj)
    {
        return _has_official_position(obj) == 1;
    }
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_set_official_position")]
    public static extern void set_official_position(System.IntPtr obj, int val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_official_position")]
    public static extern int get_official_position(System.IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_temp_camp")]
    private static extern int _has_temp_camp(System.IntPtr obj);
    public static bool has_temp_camp(System.IntPtr obj)
    {
        return _has_temp_camp(obj) == 1;
    }
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_set_temp_camp")]
    public static extern void set_temp_camp(System.IntPtr obj, int val);

    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_temp_camp")]
    public static extern int get_temp_camp(System.IntPtr obj);
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_has_horse")]
    private static extern int _has_horse(System.IntPtr obj);
    public static bool has_horse(System.IntPtr obj)
    {
        return _has_horse(obj) == 1;
    }
    /// <summary>
    /// horse follows the nested-field pattern of buff, vip and group: a has_ check and a getter
    /// that returns a raw pointer, with no setter here.
    /// </summary>
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Proto_RoleAppear_get_horse")]
    public static extern System.IntPtr get_horse(System.IntPtr obj);
}
}
