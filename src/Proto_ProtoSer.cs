/*
 * Binds a second native message type in the same way: static cdecl functions over an IntPtr
 * handle, with create, free, clear, copy, parse and serialize entry points. One int field has a
 * full has/set/get set. Three nested values can only be tested and fetched as raw pointers, and
 * three integer constants carry the same names.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

public partial class Proto {
  /// <summary>
  /// Like Details, the class keeps no managed state; the handle passed as obj carries everything,
  /// and releasing it through Free is up to the caller.
  /// </summary>
  public class GlobalTable {
    [DllImport("libproto", EntryPoint = "create_Proto_GlobalTable", CallingConvention = CallingConvention.Cdecl)]
    public static extern System.IntPtr Create();
    [DllImport("libproto", EntryPoint = "free_Proto_GlobalTable", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Free(System.IntPtr obj);
    [DllImport("libproto", EntryPoint = "clear_Proto_GlobalTable", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Clear(System.IntPtr obj);
    [DllImport("libproto", EntryPoint = "copyfrom_Proto_GlobalTable", CallingConvention = CallingConvention.Cdecl)]
    public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
    [DllImport("libproto", EntryPoint = "Proto_GlobalTable_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Parse(System.IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint = "Proto_GlobalTable_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Serialize(System.IntPtr obj, IntPtr buf, int size);
    /// <summary>
    /// subid is the only field here with a setter, and it works like the int fields of Details.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_GlobalTable_has_subid", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_subid(System.IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_GlobalTable_set_subid", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_subid(System.IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_GlobalTable_get_subid", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_subid(System.IntPtr obj);
    public static bool has_subid(System.IntPtr obj) {
      return _has_subid(obj) == 1;
    }
    /// <summary>
    /// The presence test for rank uses the same exactly-1 rule as every other has_ wrapper.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_GlobalTable_has_rank", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_rank(System.IntPtr obj);
    /// <summary>
    /// No setter exists for rank. get_rank returns a pointer rather than a value, and nothing here
    /// copies or frees it, so its lifetime is governed by the native side.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_GlobalTable_get_rank", CallingConvention = CallingConvention.Cdecl)]
    public static extern System.IntPtr get_rank(System.IntPtr obj);
    public static bool has_rank(System.IntPtr obj) {
      return _has_rank(obj) == 1;
    }
    /// <summary>
    /// riding follows the same has/get-pointer pattern as rank.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_GlobalTable_has_riding", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_riding(System.IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_GlobalTable_get_riding", CallingConvention = CallingConvention.Cdecl)]
    public static extern System.IntPtr get_riding(System.IntPtr obj);
    public static bool has_riding(System.IntPtr obj) {
      return _has_riding(obj) == 1;
    }
    /// <summary>
    /// compensate is the third pointer field, with the same has test and pointer getter as rank.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_GlobalTable_has_compensate", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_compensate(System.IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_GlobalTable_get_compensate", CallingConvention = CallingConvention.Cdecl)]
    public static extern System.IntPtr get_compensate(System.IntPtr obj);
    public static bool has_compensate(System.IntPtr obj) {
      return _has_compensate(obj) == 1;
    }
    /// <summary>
    /// These are compile-time constants sharing the names of the three pointer fields; no entry
    /// point in this class takes them as arguments.
    /// </summary>
    public const int rank = 2;
    public const int riding = 3;
    public const int compensate = 4;
  }
}
