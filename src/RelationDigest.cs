/*
 * Exposes a native message type from the libproto library as static P/Invoke entry points that
 * each take an IntPtr handle to the native object. A caller gets a handle from Create and passes
 * it as the first argument to Clear, CopyFrom, Parse, Serialize and the per-field has, set and get
 * functions. Free is the final call for that handle. No managed state is kept, so the handle is
 * the only state these calls share. Int32 fields bind straight to native functions, while presence
 * checks, two boolean fields and two string fields go through private externs with managed
 * wrappers that turn int results into bool or copy string bytes out of native memory.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

public partial class Proto
{
/// <summary>
/// Holds no instance data: every member is static and acts only on the handle argument, so an
/// instance of this class would carry nothing.
/// </summary>
public class RelationDigest
{
  /// <summary>
  /// Returns a new native object handle; nothing in this class releases it automatically, so the
  /// same handle has to reach Free once when the caller is done with it.
  /// </summary>
  [DllImport("libproto", EntryPoint = "create_Proto_RelationDigest", CallingConvention = CallingConvention.Cdecl)]
  public static extern IntPtr Create();
  [DllImport("libproto", EntryPoint = "free_Proto_RelationDigest", CallingConvention = CallingConvention.Cdecl)]
  public static extern void Free(IntPtr obj);
  /// <summary>
  /// Returns nothing, so its effect on the object can only be observed through later has and get
  /// calls on the same handle.
  /// </summary>
  [DllImport("libproto", EntryPoint = "clear_Proto_RelationDigest", CallingConvention = CallingConvention.Cdecl)]
  public static extern void Clear(IntPtr obj);
  /// <summary>
  /// The first argument is the object written to and the parameter named from is the source;
  /// swapping them overwrites the object meant to be read.
  /// </summary>
  [DllImport("libproto", EntryPoint = "copyfrom_Proto_RelationDigest", CallingConvention = CallingConvention.Cdecl)]
  public static extern void CopyFrom(IntPtr obj, IntPtr from);
  /// <summary>
  /// Takes a raw pointer plus a byte count rather than a managed array, so the caller has to supply
  /// unmanaged or pinned memory of at least size bytes; the int result is passed back from native
  /// code unchanged.
  /// </summary>
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
  public static extern int Parse(IntPtr obj, IntPtr buf, int size);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
  public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
  /// <summary>
  /// The private has externs return a raw native int that the public has wrappers below compare
  /// against 1; the Int32 set and get functions are bound directly and need no wrapper.
  /// </summary>
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_has_sn", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_sn(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_set_sn", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_sn(IntPtr obj, Int32 val);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_get_sn", CallingConvention = CallingConvention.Cdecl)]
  public static extern Int32 get_sn(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_has_bits", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_bits(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_set_bits", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_bits(IntPtr obj, Int32 val);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_get_bits", CallingConvention = CallingConvention.Cdecl)]
  public static extern Int32 get_bits(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_has_level", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_level(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_set_level", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_level(IntPtr obj, Int32 val);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_get_level", CallingConvention = CallingConvention.Cdecl)]
  public static extern Int32 get_level(IntPtr obj);
  /// <summary>
  /// online is a boolean field carried across the boundary as an int, so its setter and getter are
  /// private and reached through set_online and get_online below.
  /// </summary>
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_has_online", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_online(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_set_online", CallingConvention = CallingConvention.Cdecl)]
  private static extern void _set_online(IntPtr obj, int val);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_get_online", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _get_online(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_has_name", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_name(IntPtr obj);
  /// <summary>
  /// The string is marshaled as LPWStr, a null-terminated UTF-16 copy made for the duration of the
  /// call.
  /// </summary>
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_set_name", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
  /// <summary>
  /// Returns a pointer to the name's bytes and writes their count into len; get_name copies those
  /// bytes into managed memory straight away.
  /// </summary>
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_get_name", CallingConvention = CallingConvention.Cdecl)]
  private static extern IntPtr _get_name(IntPtr obj, ref int len);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_has_fight_value", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_fight_value(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_set_fight_value", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_fight_value(IntPtr obj, Int32 val);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_get_fight_value", CallingConvention = CallingConvention.Cdecl)]
  public static extern Int32 get_fight_value(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_has_occupation", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_occupation(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_set_occupation", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_occupation(IntPtr obj, Int32 val);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_get_occupation", CallingConvention = CallingConvention.Cdecl)]
  public static extern Int32 get_occupation(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_has_camp", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_camp(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_set_camp", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_camp(IntPtr obj, Int32 val);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_get_camp", CallingConvention = CallingConvention.Cdecl)]
  public static extern Int32 get_camp(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_has_group_name", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_group_name(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_set_group_name", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_group_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_get_group_name", CallingConvention = CallingConvention.Cdecl)]
  private static extern IntPtr _get_group_name(IntPtr obj, ref int len);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_has_isvip", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_isvip(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_set_isvip", CallingConvention = CallingConvention.Cdecl)]
  private static extern void _set_isvip(IntPtr obj, int val);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_get_isvip", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _get_isvip(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_has_viplevel", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_viplevel(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_set_viplevel", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_viplevel(IntPtr obj, Int32 val);
  [DllImport("libproto", EntryPoint = "Proto_RelationDigest_get_viplevel", CallingConvention = CallingConvention.Cdecl)]
  public static extern Int32 get_viplevel(IntPtr obj);
  /// <summary>
  /// Only an exact 1 counts as present: a native 0, or any other value such as 2 or -1, gives
  /// false.
  /// </summary>
  public static bool has_sn(IntPtr obj) { return _has_sn(obj) == 1; }
  public static bool has_bits(IntPtr obj) { return _has_bits(obj) == 1; }
  public static bool has_level(IntPtr obj) { return _has_level(obj) == 1; }
  public static bool has_online(IntPtr obj) { return _has_online(obj) == 1; }
  /// <summary>
  /// Sends true as 1 and false as 0, matching the == 1 test that get_online uses when reading the
  /// field back.
  /// </summary>
  public static void set_online(IntPtr obj, bool val) { _set_online(obj, val ? 1 : 0); }
  public static bool get_online(IntPtr obj) { return _get_online(obj) == 1;}
  public static bool has_name(IntPtr obj) { return _has_name(obj) == 1; }
  /// <summary>
  /// Reads the name in two steps. The native getter returns a pointer and fills len with a byte
  /// count, then Marshal.Copy moves exactly len bytes into a managed array that is decoded as
  /// UTF-8. For example, a reported len of 6 holding two three-byte UTF-8 characters yields a
  /// two-character string. The returned string is built from the managed copy, so it does not refer
  /// to native memory afterward.
  /// </summary>
  public static string  get_name(IntPtr obj)
  {
    // len starts at 0 and is overwritten by the native call through ref; the size of the managed
    // buffer depends entirely on the value written there.
    int len = 0;
    IntPtr ptr = _get_name(obj, ref len);
    byte[] buf = new byte[len];
    Marshal.Copy( ptr, buf, 0, len );
    // Encoding.UTF8 replaces invalid byte sequences with U+FFFD instead of throwing, so malformed
    // bytes still produce a string.
    return Encoding.UTF8.GetString(buf);
  }
  public static bool has_fight_value(IntPtr obj) { return _has_fight_value(obj) == 1; }
  public static bool has_occupation(IntPtr obj) { return _has_occupation(obj) == 1; }
  public static bool has_camp(IntPtr obj) { return _has_camp(obj) == 1; }
  public static bool has_group_name(IntPtr obj) { return _has_group_name(obj) == 1; }
  /// <summary>
  /// Uses the same pointer, length, copy and decode sequence as get_name, but calls the group_name
  /// getter.
  /// </summary>
  public static string  get_group_name(IntPtr obj)
  {
    int len = 0;
    IntPtr ptr = _get_group_name(obj, ref len);
    byte[] buf = new byte[len];
    Marshal.Copy( ptr, buf, 0, len );
    return Encoding.UTF8.GetString(buf);
  }
  public static bool has_isvip(IntPtr obj) { return _has_isvip(obj) == 1; }
  /// <summary>
  /// Applies the same 1 or 0 encoding as set_online, this time to the isvip field.
  /// </summary>
  public static void set_isvip(IntPtr obj, bool val) { _set_isvip(obj, val ? 1 : 0); }
  public static bool get_isvip(IntPtr obj) { return _get_isvip(obj) == 1;}
  /// <summary>
  /// For viplevel only the presence check is wrapped; its Int32 setter and getter are the direct
  /// externs above.
  /// </summary>
  public static bool has_viplevel(IntPtr obj) { return _has_viplevel(obj) == 1; }
}
}
