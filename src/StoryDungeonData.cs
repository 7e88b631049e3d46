/*
 * Binds a native message with a single int field, data, plus the shared create, free, clear, copy,
 * parse and serialize calls. Every call after Create takes its returned handle as obj.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
  public partial class Misc
  {
    public class StoryDungeonData
    {
        [DllImport("libproto", EntryPoint = "create_Proto_Misc_StoryDungeonData", CallingConvention = CallingConvention.Cdecl)]
      public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint = "free_Proto_Misc_StoryDungeonData", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint = "clear_Proto_Misc_StoryDungeonData", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Clear(IntPtr obj);
        /// <summary>
        /// These externs take raw IntPtr values with no managed type checking. A handle from
        /// another message class's Create is therefore accepted here without any error on the
        /// managed side.
        /// </summary>
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_Misc_StoryDungeonData", CallingConvention = CallingConvention.Cdecl)]
      public static extern void CopyFrom(IntPtr obj , IntPtr from);
      [DllImport("libproto", EntryPoint = "Proto_Misc_StoryDungeonData_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Parse(IntPtr obj , IntPtr buf , int size);
      [DllImport("libproto", EntryPoint = "Proto_Misc_StoryDungeonData_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Serialize(IntPtr obj , IntPtr buf , int size);
      
      [DllImport("libproto", EntryPoint = "Proto_Misc_StoryDungeonData_has_data", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_data(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Misc_StoryDungeonData_set_data", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_data(IntPtr obj , int val);
      [DllImport("libproto", EntryPoint = "Proto_Misc_StoryDungeonData_get_data", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_data(IntPtr obj);

      /// <summary>
      /// Returns true only for a native result of exactly 1; for example, 0 gives false and so does
      /// 3.
      /// </summary>
      public static bool has_data(IntPtr obj)
      {
        return _has_data(obj) == 1;
      }
    }

  }

}
