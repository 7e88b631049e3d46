/*
 * Binds a native message with an int count and a boolean is_today field. count is passed straight
 * through as int. is_today is held as int on the native side and wrapped so C# callers see only
 * bool: the setter sends 1 or 0, and the getter and presence check treat only 1 as true. Every
 * call after Create takes the handle it returns.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
  public partial class Misc
  {
    public class Sign
    {
        [DllImport("libproto", EntryPoint = "create_Proto_Misc_Sign", CallingConvention = CallingConvention.Cdecl)]
      public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint = "free_Proto_Misc_Sign", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint = "clear_Proto_Misc_Sign", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_Misc_Sign", CallingConvention = CallingConvention.Cdecl)]
      public static extern void CopyFrom(IntPtr obj , IntPtr from);
      [DllImport("libproto", EntryPoint = "Proto_Misc_Sign_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Parse(IntPtr obj , IntPtr buf , int size);
      [DllImport("libproto", EntryPoint = "Proto_Misc_Sign_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Serialize(IntPtr obj , IntPtr buf , int size);
      
      [DllImport("libproto", EntryPoint = "Proto_Misc_Sign_has_count", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_count(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Misc_Sign_set_count", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_count(IntPtr obj , int val);
      [DllImport("libproto", EntryPoint = "Proto_Misc_Sign_get_count", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_count(IntPtr obj);
      
      /// <summary>
      /// The three is_today externs stay private, so managed callers cannot pass or receive
      /// integers other than the ones the wrappers below choose.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Misc_Sign_has_is_today", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_is_today(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Misc_Sign_set_is_today", CallingConvention = CallingConvention.Cdecl)]
      private static extern void _set_is_today(IntPtr obj , int val);
      [DllImport("libproto", EntryPoint = "Proto_Misc_Sign_get_is_today", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _get_is_today(IntPtr obj);

      public static bool has_count(IntPtr obj)
      {
        return _has_count(obj) == 1;
      }
      
      public static bool has_is_today(IntPtr obj)
      {
        return _has_is_today(obj) == 1;
      }
      /// <summary>
      /// Encodes true as 1 and false as 0, so no other integer reaches the native setter from here.
      /// </summary>
      public static void set_is_today(IntPtr obj , bool val)
        {
          _set_is_today(obj , val?1:0);
        }
        /// <summary>
        /// Decoding is not symmetric with the setter: a stored 1 reads as true, but any other value
        /// the native side returns, such as 2, reads as false.
        /// </summary>
        public static bool get_is_today(IntPtr obj)
        {
          return _get_is_today(obj) == 1;
        }
    }

  }

}
