/*
 * Binds a native message with three int fields, index, type and id, each reached through set, get
 * and a presence check. Native functions in libproto use the Cdecl convention, and every call
 * after Create takes the returned handle as obj. Presence checks are split into private int
 * externs and public wrappers that compare against 1. Setters and getters are exported directly
 * with no managed conversion.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
  public partial class Misc
  {
    public class Shortcut
    {
        /// <summary>
        /// The library is resolved on first call, so if libproto or this entry point cannot be
        /// found, the runtime throws at that call rather than when the class is loaded.
        /// </summary>
        [DllImport("libproto", EntryPoint = "create_Proto_Misc_Shortcut", CallingConvention = CallingConvention.Cdecl)]
      public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint = "free_Proto_Misc_Shortcut", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint = "clear_Proto_Misc_Shortcut", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_Misc_Shortcut", CallingConvention = CallingConvention.Cdecl)]
      public static extern void CopyFrom(IntPtr obj , IntPtr from);
      /// <summary>
      /// Parse and Serialize pass the raw buffer pointer and its size straight to native code. The
      /// caller owns buf and must keep it valid for the whole call, and the int result comes back
      /// unchanged.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Misc_Shortcut_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Parse(IntPtr obj , IntPtr buf , int size);
      [DllImport("libproto", EntryPoint = "Proto_Misc_Shortcut_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Serialize(IntPtr obj , IntPtr buf , int size);
      
      [DllImport("libproto", EntryPoint = "Proto_Misc_Shortcut_has_index", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_index(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Misc_Shortcut_set_index", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_index(IntPtr obj , int val);
      [DllImport("libproto", EntryPoint = "Proto_Misc_Shortcut_get_index", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_index(IntPtr obj);
      
      [DllImport("libproto", EntryPoint = "Proto_Misc_Shortcut_has_type", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_type(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Misc_Shortcut_set_type", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_type(IntPtr obj , int val);
      [DllImport("libproto", EntryPoint = "Proto_Misc_Shortcut_get_type", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_type(IntPtr obj);
      
      [DllImport("libproto", EntryPoint = "Proto_Misc_Shortcut_has_id", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_id(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Misc_Shortcut_set_id", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_id(IntPtr obj , int val);
      [DllImport("libproto", EntryPoint = "Proto_Misc_Shortcut_get_id", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_id(IntPtr obj);

      /// <summary>
      /// Maps the native int to bool by testing == 1, so any other value, including negatives,
      /// reads as absent.
      /// </summary>
      public static bool has_index(IntPtr obj)
      {
        return _has_index(obj) == 1;
      }
      
      public static bool has_type(IntPtr obj)
      {
        return _has_type(obj) == 1;
      }
      
      public static bool has_id(IntPtr obj)
      {
        return _has_id(obj) == 1;
      }
    }

  }

}
