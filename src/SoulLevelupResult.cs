/*
 * Binds a native message whose only field, result, is a flag stored as int on the native side. The
 * set, get and presence externs are all private, and the managed wrappers convert at the boundary
 * so callers work only with bool. Every call after Create takes its returned handle as obj.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
  public partial class Misc
  {
    public class SoulLevelupResult
    {
        [DllImport("libproto", EntryPoint = "create_Proto_Misc_SoulLevelupResult", CallingConvention = CallingConvention.Cdecl)]
      public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint = "free_Proto_Misc_SoulLevelupResult", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint = "clear_Proto_Misc_SoulLevelupResult", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_Misc_SoulLevelupResult", CallingConvention = CallingConvention.Cdecl)]
      public static extern void CopyFrom(IntPtr obj , IntPtr from);
      /// <summary>
      /// The int returned by Parse and Serialize is passed back unchanged with no managed check, so
      /// callers must inspect it themselves.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Misc_SoulLevelupResult_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Parse(IntPtr obj , IntPtr buf , int size);
      [DllImport("libproto", EntryPoint = "Proto_Misc_SoulLevelupResult_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Serialize(IntPtr obj , IntPtr buf , int size);
      
      [DllImport("libproto", EntryPoint = "Proto_Misc_SoulLevelupResult_has_result", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_result(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Misc_SoulLevelupResult_set_result", CallingConvention = CallingConvention.Cdecl)]
      private static extern void _set_result(IntPtr obj , int val);
      [DllImport("libproto", EntryPoint = "Proto_Misc_SoulLevelupResult_get_result", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _get_result(IntPtr obj);

      public static bool has_result(IntPtr obj)
      {
        return _has_result(obj) == 1;
      }
      /// <summary>
      /// Writes 1 for true and 0 for false, which matches the == 1 test that get_result applies.
      /// </summary>
      public static void set_result(IntPtr obj , bool val)
        {
          _set_result(obj , val?1:0);
        }
        /// <summary>
        /// Example: a native 1 becomes true, 0 becomes false, and any other integer also becomes
        /// false.
        /// </summary>
        public static bool get_result(IntPtr obj)
        {
          return _get_result(obj) == 1;
        }
    }

  }

}
