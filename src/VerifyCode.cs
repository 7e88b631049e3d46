/*
 * Binds a native message with five fields: an enum type, a byte-buffer image, an unsigned code,
 * and int fields sn and id. Each scalar field maps to a single set call and a single get call.
 * image moves through caller-supplied unmanaged memory with an explicit length. Type values cross
 * as their underlying int, and presence checks turn the native int flag into a bool by comparing
 * it with 1. Every call after Create takes its handle as obj.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
  public partial class Misc
  {
    public class VerifyCode
    {
        [DllImport("libproto", EntryPoint = "create_Proto_Misc_VerifyCode", CallingConvention = CallingConvention.Cdecl)]
      public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint = "free_Proto_Misc_VerifyCode", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint = "clear_Proto_Misc_VerifyCode", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_Misc_VerifyCode", CallingConvention = CallingConvention.Cdecl)]
      public static extern void CopyFrom(IntPtr obj , IntPtr from);
      [DllImport("libproto", EntryPoint = "Proto_Misc_VerifyCode_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Parse(IntPtr obj , IntPtr buf , int size);
      [DllImport("libproto", EntryPoint = "Proto_Misc_VerifyCode_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Serialize(IntPtr obj , IntPtr buf , int size);
      
      [DllImport("libproto", EntryPoint = "Proto_Misc_VerifyCode_has_type", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_type(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Misc_VerifyCode_set_type", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_type(IntPtr obj , Proto.Misc.VerifyCode.Type val);
      [DllImport("libproto", EntryPoint = "Proto_Misc_VerifyCode_get_type", CallingConvention = CallingConvention.Cdecl)]
      public static extern Proto.Misc.VerifyCode.Type get_type(IntPtr obj);
      
      [DllImport("libproto", EntryPoint = "Proto_Misc_VerifyCode_has_image", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_image(IntPtr obj);
      /// <summary>
      /// The caller supplies the image bytes as an unmanaged pointer plus a count, and buf must
      /// stay valid for the whole call.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Misc_VerifyCode_set_image", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_image(IntPtr obj , IntPtr buf , int size);
      /// <summary>
      /// len is passed by reference, so native code gets the address of the caller's int and may
      /// both read it and write a new value back before the call returns. buf is supplied by the
      /// caller and is not allocated here.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Misc_VerifyCode_get_image", CallingConvention = CallingConvention.Cdecl)]
      public static extern void get_image(IntPtr obj , IntPtr buf , ref int len);
      
      [DllImport("libproto", EntryPoint = "Proto_Misc_VerifyCode_has_code", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_code(IntPtr obj);
      /// <summary>
      /// code is UInt32, so values up to 4294967295 pass unchanged. A value above int.MaxValue
      /// turns negative if a caller casts the result to int.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Misc_VerifyCode_set_code", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_code(IntPtr obj , UInt32 val);
      [DllImport("libproto", EntryPoint = "Proto_Misc_VerifyCode_get_code", CallingConvention = CallingConvention.Cdecl)]
      public static extern UInt32 get_code(IntPtr obj);
      
      [DllImport("libproto", EntryPoint = "Proto_Misc_VerifyCode_has_sn", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_sn(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Misc_VerifyCode_set_sn", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_sn(IntPtr obj , int val);
      [DllImport("libproto", EntryPoint = "Proto_Misc_VerifyCode_get_sn", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_sn(IntPtr obj);
      
      [DllImport("libproto", EntryPoint = "Proto_Misc_VerifyCode_has_id", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_id(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Misc_VerifyCode_set_id", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_id(IntPtr obj , int val);
      [DllImport("libproto", EntryPoint = "Proto_Misc_VerifyCode_get_id", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_id(IntPtr obj);

      public static bool has_type(IntPtr obj)
      {
        return _has_type(obj) == 1;
      }
      
      public static bool has_image(IntPtr obj)
      {
        return _has_image(obj) == 1;
      }
      
      public static bool has_code(IntPtr obj)
      {
        return _has_code(obj) == 1;
      }
      
      public static bool has_sn(IntPtr obj)
      {
        return _has_sn(obj) == 1;
      }
      
      public static bool has_id(IntPtr obj)
      {
        return _has_id(obj) == 1;
      }
      /// <summary>
      /// No member is 0, so default(Type) and a zeroed field hold a value that matches none of the
      /// names. get_type can also return such unnamed values, because the conversion from int is
      /// not checked.
      /// </summary>
      public enum Type
        {
          S2CImage = 1,
          C2SCode = 2,
          Result = 3,
          NeedVerify = 4,
        }
    }

  }

}
