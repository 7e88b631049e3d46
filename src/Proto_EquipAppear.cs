/*
 * Exposes a native message type with four integer fields (index, refid, star, quality) to C# as
 * static P/Invoke bindings into the libproto library, using the Cdecl convention. Create hands out
 * an opaque IntPtr handle, and every other call takes such a handle as its first argument, so the
 * managed side holds no state of its own. Each field has raw has, set and get entry points, and
 * the private has functions are wrapped below to turn their integer answers into bools.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
	public class EquipAppear {
    [DllImport("libproto", EntryPoint = "create_Proto_EquipAppear", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr Create();

    [DllImport("libproto", EntryPoint = "free_Proto_EquipAppear", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Free(IntPtr obj);

    [DllImport("libproto", EntryPoint = "clear_Proto_EquipAppear", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Clear(IntPtr obj);

    [DllImport("libproto", EntryPoint = "copyfrom_Proto_EquipAppear", CallingConvention = CallingConvention.Cdecl)]
    public static extern void CopyFrom(IntPtr obj, IntPtr from);

    /// <summary>
    /// The buffer is raw unmanaged memory described only by a pointer and an int size, so the
    /// caller must keep it valid for the call; the int result comes straight back from the native
    /// side uninterpreted.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_EquipAppear_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Parse(IntPtr obj, IntPtr buf, int size);

    /// <summary>
    /// Serialize mirrors Parse: same pointer-and-size pair, and its int result is returned
    /// unchanged for the caller to check.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_EquipAppear_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

    /// <summary>
    /// The raw has functions stay private because their int result is only meaningful through the
    /// bool wrappers further down.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_EquipAppear_has_index", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_index(IntPtr obj);

    [DllImport("libproto", EntryPoint = "Proto_EquipAppear_set_index", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_index(IntPtr obj, int val);

    [DllImport("libproto", EntryPoint = "Proto_EquipAppear_get_index", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_index(IntPtr obj);

    [DllImport("libproto", EntryPoint = "Proto_EquipAppear_has_refid", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_refid(IntPtr obj);

    [DllImport("libproto", EntryPoint = "Proto_EquipAppear_set_refid", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_refid(IntPtr obj, int val);

    [DllImport("libproto", EntryPoint = "Proto_EquipAppear_get_refid", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_refid(IntPtr obj);

    [DllImport("libproto", EntryPoint = "Proto_EquipAppear_has_star", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_star(IntPtr obj);

    [DllImport("libproto", EntryPoint = "Proto_EquipAppear_set_star", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_star(IntPtr obj, int val);

    [DllImport("libproto", EntryPoint = "Proto_EquipAppear_get_star", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_star(IntPtr obj);

    [DllImport("libproto", EntryPoint = "Proto_EquipAppear_has_quality", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_quality(IntPtr obj);

    [DllImport("libproto", EntryPoint = "Proto_EquipAppear_set_quality", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_quality(IntPtr obj, int val);

    [DllImport("libproto", EntryPoint = "Proto_EquipAppear_get_quality", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_quality(IntPtr obj);

    /// <summary>
    /// Only an exact 1 maps to true: a native result of 0, 2 or -1 all yield false.
    /// </summary>
    public static bool has_index(IntPtr obj) {
        return _has_index(obj) == 1;
    }
    public static bool has_refid(IntPtr obj) {
        return _has_refid(obj) == 1;
    }
    public static bool has_star(IntPtr obj) {
        return _has_star(obj) == 1;
    }
    public static bool has_quality(IntPtr obj) {
        return _has_quality(obj) == 1;
    }
	}
}
