/*
 * Binds a native message with an action code and three int fields: soul_index, soul_prop and
 * soul_ref. Unlike the int fields, action is exchanged as the nested Action enum, which the
 * marshaller passes as its underlying int. Native code therefore sees the raw numbers 0 to 4.
 * Presence checks go through private int externs and public bool wrappers, while every other field
 * call is a public extern. Every call after Create takes the returned handle as obj.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
  public partial class Misc
  {
    public class SoulOperation
    {
        [DllImport("libproto", EntryPoint = "create_Proto_Misc_SoulOperation", CallingConvention = CallingConvention.Cdecl)]
      public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint = "free_Proto_Misc_SoulOperation", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint = "clear_Proto_Misc_SoulOperation", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_Misc_SoulOperation", CallingConvention = CallingConvention.Cdecl)]
      public static extern void CopyFrom(IntPtr obj , IntPtr from);
      [DllImport("libproto", EntryPoint = "Proto_Misc_SoulOperation_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Parse(IntPtr obj , IntPtr buf , int size);
      [DllImport("libproto", EntryPoint = "Proto_Misc_SoulOperation_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Serialize(IntPtr obj , IntPtr buf , int size);
      
      [DllImport("libproto", EntryPoint = "Proto_Misc_SoulOperation_has_action", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_action(IntPtr obj);
      /// <summary>
      /// Action has int as its underlying type, so it crosses the boundary as a plain 32-bit
      /// integer. Any int cast to Action, even one with no named member, is sent as is.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Misc_SoulOperation_set_action", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_action(IntPtr obj , Proto.Misc.SoulOperation.Action val);
      /// <summary>
      /// The returned integer becomes an Action without validation, so a value such as 7 comes back
      /// as an unnamed Action that no switch on the named members will match.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Misc_SoulOperation_get_action", CallingConvention = CallingConvention.Cdecl)]
      public static extern Proto.Misc.SoulOperation.Action get_action(IntPtr obj);
      
      [DllImport("libproto", EntryPoint = "Proto_Misc_SoulOperation_has_soul_index", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_soul_index(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Misc_SoulOperation_set_soul_index", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_soul_index(IntPtr obj , int val);
      [DllImport("libproto", EntryPoint = "Proto_Misc_SoulOperation_get_soul_index", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_soul_index(IntPtr obj);
      
      [DllImport("libproto", EntryPoint = "Proto_Misc_SoulOperation_has_soul_prop", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_soul_prop(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Misc_SoulOperation_set_soul_prop", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_soul_prop(IntPtr obj , int val);
      [DllImport("libproto", EntryPoint = "Proto_Misc_SoulOperation_get_soul_prop", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_soul_prop(IntPtr obj);
      
      [DllImport("libproto", EntryPoint = "Proto_Misc_SoulOperation_has_soul_ref", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_soul_ref(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Misc_SoulOperation_set_soul_ref", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_soul_ref(IntPtr obj , int val);
      [DllImport("libproto", EntryPoint = "Proto_Misc_SoulOperation_get_soul_ref", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_soul_ref(IntPtr obj);

      /// <summary>
      /// Presence is tracked apart from the value: get_action on an unset field still returns some
      /// Action. Callers should check this first whenever absence matters.
      /// </summary>
      public static bool has_action(IntPtr obj)
      {
        return _has_action(obj) == 1;
      }
      
      public static bool has_soul_index(IntPtr obj)
      {
        return _has_soul_index(obj) == 1;
      }
      
      public static bool has_soul_prop(IntPtr obj)
      {
        return _has_soul_prop(obj) == 1;
      }
      
      public static bool has_soul_ref(IntPtr obj)
      {
        return _has_soul_ref(obj) == 1;
      }
      /// <summary>
      /// These numbers must stay in step with the native library because values travel as raw
      /// integers, and renumbering a member here changes what is sent without raising any error.
      /// TurnSoul is 0, so default(Action) equals TurnSoul.
      /// </summary>
      public enum Action
        {
          TurnSoul = 0,
          Upgrade = 1,
          Rise = 2,
          Seal = 3,
          Obtain = 4,
        }
    }

  }

}
