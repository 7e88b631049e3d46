/*
 * Exposes a native money record from the libproto library through static calls, and every call
 * after Create takes the IntPtr handle that Create returned. The record holds an unsigned time
 * value and three signed integers, each with has, set and get calls. Parse fills a handle from a
 * raw byte buffer and Serialize writes one out. The handle is a bare IntPtr, so the garbage
 * collector neither tracks nor finalizes it, and the caller must call Free itself.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
	public class MoneyLog {
	  /// <summary>
	  /// libproto is loaded on the first call to any of these methods, not when the class loads, so
	  /// a missing library shows up as DllNotFoundException at that first call; Cdecl must match
	  /// how the native export was built.
	  /// </summary>
	  [ DllImport( "libproto", EntryPoint="create_Proto_MoneyLog", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern IntPtr Create();
	
	  [ DllImport( "libproto", EntryPoint="free_Proto_MoneyLog", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void Free( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="clear_Proto_MoneyLog", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void Clear( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="copyfrom_Proto_MoneyLog", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void CopyFrom( IntPtr obj, IntPtr from );
	
	  /// <summary>
	  /// buf must be an unmanaged address, so a managed byte array has to stay pinned, with fixed
	  /// or a pinned GCHandle, for the whole call; the Int32 result is passed back exactly as the
	  /// native side returns it.
	  /// </summary>
	  [ DllImport( "libproto", EntryPoint="Proto_MoneyLog_parse_from_buf", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern Int32 Parse( IntPtr obj, IntPtr buf, Int32 size );
	  [ DllImport( "libproto", EntryPoint="Proto_MoneyLog_serialize_to_buf", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern Int32 Serialize( IntPtr obj, IntPtr buf, Int32 size );
	
	  [ DllImport( "libproto", EntryPoint="Proto_MoneyLog_has_time", CallingConvention=CallingConvention.Cdecl ) ]
	  private static extern Int32 _has_time( IntPtr obj );
	  
	  /// <summary>
	  /// Only a native result of exactly 1 counts as set: 1 gives true, while 0, 2 or -1 all give
	  /// false, unlike default bool marshalling, where any nonzero value means true.
	  /// </summary>
	  public static bool has_time( IntPtr obj ) {
	    return _has_time( obj ) == 1;
	  }
	  
	  /// <summary>
	  /// UInt32 spans 0 to 4294967295, so a time above 2147483647 turns negative when cast
	  /// unchecked to int, e.g. 3000000000 becomes -1294967296.
	  /// </summary>
	  [ DllImport( "libproto", EntryPoint="Proto_MoneyLog_set_time", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void set_time( IntPtr obj, UInt32 val );
	  
	  [ DllImport( "libproto", EntryPoint="Proto_MoneyLog_get_time", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern UInt32 get_time( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="Proto_MoneyLog_has_income", CallingConvention=CallingConvention.Cdecl ) ]
	  private static extern Int32 _has_income( IntPtr obj );
	  
	  public static bool has_income( IntPtr obj ) {
	    return _has_income( obj ) == 1;
	  }
	  
	  [ DllImport( "libproto", EntryPoint="Proto_MoneyLog_set_income", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void set_income( IntPtr obj, Int32 val );
	  
	  [ DllImport( "libproto", EntryPoint="Proto_MoneyLog_get_income", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern Int32 get_income( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="Proto_MoneyLog_has_expense", CallingConvention=CallingConvention.Cdecl ) ]
	  private static extern Int32 _has_expense( IntPtr obj );
	  
	  public static bool has_expense( IntPtr obj ) {
	    return _has_expense( obj ) == 1;
	  }
	  
	  [ DllImport( "libproto", EntryPoint="Proto_MoneyLog_set_expense", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void set_expense( IntPtr obj, Int32 val );
	  
	  [ DllImport( "libproto", EntryPoint="Proto_MoneyLog_get_expense", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern Int32 get_expense( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="Proto_MoneyLog_has_money", CallingConvention=CallingConvention.Cdecl ) ]
	  private static extern Int32 _has_money( IntPtr obj );
	  
	  public static bool has_money( IntPtr obj ) {
	    return _has_money( obj ) == 1;
	  }
	  
	  [ DllImport( "libproto", EntryPoint="Proto_MoneyLog_set_money", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void set_money( IntPtr obj, Int32 val );
	  
	  [ DllImport( "libproto", EntryPoint="Proto_MoneyLog_get_money", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern Int32 get_money( IntPtr obj );
	
	}
}
