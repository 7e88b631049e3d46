/*
 * Declares native entry points for one message type held in the libproto library, reached through
 * an opaque IntPtr handle. Create yields the handle that every other call here takes as obj, so it
 * must run first. The remaining calls read, write, copy or encode that native object, and the one
 * managed method turns the native presence flag into a bool.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
  public class Money
  {
        [DllImport("libproto", EntryPoint = "create_Proto_Money", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint = "free_Proto_Money", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint = "clear_Proto_Money", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_Money", CallingConvention = CallingConvention.Cdecl)]
    public static extern void CopyFrom(IntPtr obj , IntPtr from);
    [DllImport("libproto", EntryPoint = "Proto_Money_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Parse(IntPtr obj , IntPtr buf , int size);
    [DllImport("libproto", EntryPoint = "Proto_Money_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Serialize(IntPtr obj , IntPtr buf , int size);
    
    [DllImport("libproto", EntryPoint = "Proto_Money_has_money", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_money(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_Money_set_money", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_money(IntPtr obj , int val);
    [DllImport("libproto", EntryPoint = "Proto_Money_get_money", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_money(IntPtr obj);
  
    /// <summary>
    /// Only an exact native return of 1 counts as present: 1 gives true, while 0, 2 or -1 all give
    /// false.
    /// </summary>
    public static bool has_money(IntPtr obj)
    {
      return _has_money(obj) == 1;
    }
  }

}
