/*
 * Binds a second native message type in libproto to static C# methods that all take an IntPtr
 * handle, using the same sequence of calls as RelationDigest. Create yields a handle, then Clear,
 * CopyFrom, Parse, Serialize and the field accessors operate on it, and Free is the final call for
 * that handle. Numeric fields bind their set and get functions directly: one of them is typed
 * UInt32 and the rest are Int32. Five string fields and one boolean field go through private
 * externs with managed wrappers that either copy UTF-8 bytes out of native memory or map between
 * bool and a 0 or 1 int. Each presence check becomes a bool by comparing the native result with 1.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

public partial class Proto
{
/// <summary>
/// Like RelationDigest, this class only holds static native calls and keeps no fields, so separate
/// handles share no state on the managed side.
/// </summary>
public class RelationMem
{
  /// <summary>
  /// Each call yields a separate native object; the handle is opaque here and only has meaning when
  /// passed back to the functions below.
  /// </summary>
  [DllImport("libproto", EntryPoint = "create_Proto_RelationMem", CallingConvention = CallingConvention.Cdecl)]
  public static extern IntPtr Create();
  /// <summary>
  /// After this call the handle should not be passed to any other method in this class, since every
  /// one of them forwards it to native code.
  /// </summary>
  [DllImport("libproto", EntryPoint = "free_Proto_RelationMem", CallingConvention = CallingConvention.Cdecl)]
  public static extern void Free(IntPtr obj);
  [DllImport("libproto", EntryPoint = "clear_Proto_RelationMem", CallingConvention = CallingConvention.Cdecl)]
  public static extern void Clear(IntPtr obj);
  /// <summary>
  /// The destination comes first and the source second; mixing up the order overwrites the object
  /// that was meant to be read.
  /// </summary>
  [DllImport("libproto", EntryPoint = "copyfrom_Proto_RelationMem", CallingConvention = CallingConvention.Cdecl)]
  public static extern void CopyFrom(IntPtr obj, IntPtr from);
  /// <summary>
  /// The buffer is a raw IntPtr with an explicit size, so a managed byte array has to be pinned or
  /// copied to unmanaged memory before the call; the int result is whatever the native parser
  /// returns.
  /// </summary>
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
  public static extern int Parse(IntPtr obj, IntPtr buf, int size);
  /// <summary>
  /// Writes into caller-provided memory of size bytes; the meaning of the returned int is set by
  /// the native side, so callers should check it rather than assume the whole buffer was filled.
  /// </summary>
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
  public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
  /// <summary>
  /// Every has extern in this class is private because it returns a raw int; the matching public
  /// has wrapper further down turns that int into a bool.
  /// </summary>
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_has_sn", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_sn(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_set_sn", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_sn(IntPtr obj, Int32 val);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_get_sn", CallingConvention = CallingConvention.Cdecl)]
  public static extern Int32 get_sn(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_has_name", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_name(IntPtr obj);
  /// <summary>
  /// The string is marshaled as LPWStr, so native code receives a null-terminated UTF-16 copy that
  /// lasts only for this call.
  /// </summary>
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_set_name", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
  /// <summary>
  /// Returns a pointer to the stored bytes and reports their count through len; get_name below
  /// turns the two into a managed string.
  /// </summary>
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_get_name", CallingConvention = CallingConvention.Cdecl)]
  private static extern IntPtr _get_name(IntPtr obj, ref int len);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_has_bits", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_bits(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_set_bits", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_bits(IntPtr obj, Int32 val);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_get_bits", CallingConvention = CallingConvention.Cdecl)]
  public static extern Int32 get_bits(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_has_enemytime", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_enemytime(IntPtr obj);
  /// <summary>
  /// enemytime is the only numeric field here typed UInt32, so a value such as 3000000000, which is
  /// above Int32.MaxValue, passes through without turning negative.
  /// </summary>
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_set_enemytime", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_enemytime(IntPtr obj, UInt32 val);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_get_enemytime", CallingConvention = CallingConvention.Cdecl)]
  public static extern UInt32 get_enemytime(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_has_vip_level", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_vip_level(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_set_vip_level", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_vip_level(IntPtr obj, Int32 val);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_get_vip_level", CallingConvention = CallingConvention.Cdecl)]
  public static extern Int32 get_vip_level(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_has_your_level", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_your_level(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_set_your_level", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_your_level(IntPtr obj, Int32 val);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_get_your_level", CallingConvention = CallingConvention.Cdecl)]
  public static extern Int32 get_your_level(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_has_your_occupation", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_your_occupation(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_set_your_occupation", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_your_occupation(IntPtr obj, Int32 val);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_get_your_occupation", CallingConvention = CallingConvention.Cdecl)]
  public static extern Int32 get_your_occupation(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_has_your_group_name", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_your_group_name(IntPtr obj);
  /// <summary>
  /// Like the other string setters in this class, it sends the string to native code as a
  /// null-terminated UTF-16 copy that lasts only for the call.
  /// </summary>
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_set_your_group_name", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_your_group_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_get_your_group_name", CallingConvention = CallingConvention.Cdecl)]
  private static extern IntPtr _get_your_group_name(IntPtr obj, ref int len);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_has_your_title", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_your_title(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_set_your_title", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_your_title(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_get_your_title", CallingConvention = CallingConvention.Cdecl)]
  private static extern IntPtr _get_your_title(IntPtr obj, ref int len);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_has_my_manifesto", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_my_manifesto(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_set_my_manifesto", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_my_manifesto(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
  /// <summary>
  /// my_manifesto and your_manifesto are two separate string fields with their own has, set and get
  /// functions, and each keeps its own presence state.
  /// </summary>
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_get_my_manifesto", CallingConvention = CallingConvention.Cdecl)]
  private static extern IntPtr _get_my_manifesto(IntPtr obj, ref int len);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_has_your_manifesto", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_your_manifesto(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_set_your_manifesto", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_your_manifesto(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_get_your_manifesto", CallingConvention = CallingConvention.Cdecl)]
  private static extern IntPtr _get_your_manifesto(IntPtr obj, ref int len);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_has_your_gender", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_your_gender(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_set_your_gender", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_your_gender(IntPtr obj, Int32 val);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_get_your_gender", CallingConvention = CallingConvention.Cdecl)]
  public static extern Int32 get_your_gender(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_has_your_camp", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_your_camp(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_set_your_camp", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_your_camp(IntPtr obj, Int32 val);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_get_your_camp", CallingConvention = CallingConvention.Cdecl)]
  public static extern Int32 get_your_camp(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_has_your_fightvalue", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_your_fightvalue(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_set_your_fightvalue", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_your_fightvalue(IntPtr obj, Int32 val);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_get_your_fightvalue", CallingConvention = CallingConvention.Cdecl)]
  public static extern Int32 get_your_fightvalue(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_has_enemytimes", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_enemytimes(IntPtr obj);
  /// <summary>
  /// enemytimes is an Int32 field separate from the UInt32 enemytime above; the two names differ
  /// only by the trailing s, so call sites need to pick the right one.
  /// </summary>
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_set_enemytimes", CallingConvention = CallingConvention.Cdecl)]
  public static extern void set_enemytimes(IntPtr obj, Int32 val);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_get_enemytimes", CallingConvention = CallingConvention.Cdecl)]
  public static extern Int32 get_enemytimes(IntPtr obj);
  /// <summary>
  /// is_vip is the one boolean field of this type: it crosses the boundary as an int and is exposed
  /// through set_is_vip and get_is_vip below.
  /// </summary>
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_has_is_vip", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _has_is_vip(IntPtr obj);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_set_is_vip", CallingConvention = CallingConvention.Cdecl)]
  private static extern void _set_is_vip(IntPtr obj, int val);
  [DllImport("libproto", EntryPoint = "Proto_RelationMem_get_is_vip", CallingConvention = CallingConvention.Cdecl)]
  private static extern int _get_is_vip(IntPtr obj);
  /// <summary>
  /// Presence is true only when the native result is exactly 1; 0 and any other value read as
  /// absent.
  /// </summary>
  public static bool has_sn(IntPtr obj) { return _has_sn(obj) == 1; }
  public static bool has_name(IntPtr obj) { return _has_name(obj) == 1; }
  /// <summary>
  /// Gets a pointer and a byte count from the native getter, copies exactly that many bytes into a
  /// new managed array, then decodes them as UTF-8. For example, a reported len of 5 over the bytes
  /// of an ASCII word yields a five-character string, while len 6 holding two three-byte characters
  /// yields two characters. Because the bytes are copied first, the result stays valid even if the
  /// native object later changes or is freed.
  /// </summary>
  public static string  get_name(IntPtr obj)
  {
    // Initialised to 0 because it is passed by ref; the native call supplies the real byte count.
    int len = 0;
    IntPtr ptr = _get_name(obj, ref len);
    byte[] buf = new byte[len];
    Marshal.Copy( ptr, buf, 0, len );
    // Encoding.UTF8 replaces invalid sequences with U+FFFD instead of throwing, so malformed
    // native bytes still produce a string.
    return Encoding.UTF8.GetString(buf);
  }
  public static bool has_bits(IntPtr obj) { return _has_bits(obj) == 1; }
  public static bool has_enemytime(IntPtr obj) { return _has_enemytime(obj) == 1; }
  public static bool has_vip_level(IntPtr obj) { return _has_vip_level(obj) == 1; }
  public static bool has_your_level(IntPtr obj) { return _has_your_level(obj) == 1; }
  public static bool has_your_occupation(IntPtr obj) { return _has_your_occupation(obj) == 1; }
  public static bool has_your_group_name(IntPtr obj) { return _has_your_group_name(obj) == 1; }
  /// <summary>
  /// Follows the same pointer, length, copy and decode sequence as get_name, using the
  /// your_group_name getter.
  /// </summary>
  public static string  get_your_group_name(IntPtr obj)
  {
    int len = 0;
    IntPtr ptr = _get_your_group_name(obj, ref len);
    byte[] buf = new byte[len];
    Marshal.Copy( ptr, buf, 0, len );
    return Encoding.UTF8.GetString(buf);
  }
  public static bool has_your_title(IntPtr obj) { return _has_your_title(obj) == 1; }
  /// <summary>
  /// Reads your_title by the same steps: a native pointer and length, a managed copy of len bytes,
  /// then UTF-8 decoding.
  /// </summary>
  public static string  get_your_title(IntPtr obj)
  {
    int len = 0;
    IntPtr ptr = _get_your_title(obj, ref len);
    byte[] buf = new byte[len];
    Marshal.Copy( ptr, buf, 0, len );
    return Encoding.UTF8.GetString(buf);
  }
  public static bool has_my_manifesto(IntPtr obj) { return _has_my_manifesto(obj) == 1; }
  /// <summary>
  /// Copies the my_manifesto bytes out the same way; the result is independent of the
  /// your_manifesto field read by the method below.
  /// </summary>
  public static string  get_my_manifesto(IntPtr obj)
  {
    int len = 0;
    IntPtr ptr = _get_my_manifesto(obj, ref len);
    byte[] buf = new byte[len];
    Marshal.Copy( ptr, buf, 0, len );
    return Encoding.UTF8.GetString(buf);
  }
  public static bool has_your_manifesto(IntPtr obj) { return _has_your_manifesto(obj) == 1; }
  /// <summary>
  /// Decodes the your_manifesto bytes from native memory using the same copy-then-decode steps as
  /// the other string getters.
  /// </summary>
  public static string  get_your_manifesto(IntPtr obj)
  {
    int len = 0;
    IntPtr ptr = _get_your_manifesto(obj, ref len);
    byte[] buf = new byte[len];
    Marshal.Copy( ptr, buf, 0, len );
    return Encoding.UTF8.GetString(buf);
  }
  /// <summary>
  /// The gender, camp and fight value checks below only report presence; their Int32 values come
  /// from the direct get externs above.
  /// </summary>
  public static bool has_your_gender(IntPtr obj) { return _has_your_gender(obj) == 1; }
  public static bool has_your_camp(IntPtr obj) { return _has_your_camp(obj) == 1; }
  public static bool has_your_fightvalue(IntPtr obj) { return _has_your_fightvalue(obj) == 1; }
  public static bool has_enemytimes(IntPtr obj) { return _has_enemytimes(obj) == 1; }
  public static bool has_is_vip(IntPtr obj) { return _has_is_vip(obj) == 1; }
  /// <summary>
  /// Encodes true as 1 and false as 0 before calling native code, matching the == 1 test in
  /// get_is_vip.
  /// </summary>
  public static void set_is_vip(IntPtr obj, bool val) { _set_is_vip(obj, val ? 1 : 0); }
  /// <summary>
  /// Any native value other than 1, such as 2, reads back as false.
  /// </summary>
  public static bool get_is_vip(IntPtr obj) { return _get_is_vip(obj) == 1;}
}
}
