/*
 * Binds a native movement record in libproto to static C# calls that all take the IntPtr handle
 * from Create. A Type enum crosses as its int value, the position, speed and direction fields
 * cross as 32-bit floats, and one field is a plain integer, each behind has, set and get calls.
 * Parse fills a handle from a byte buffer and Serialize writes one out. The handle stays outside
 * garbage collection, so the code that creates it must also call Free.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
	public class Move {
	
	  /// <summary>
	  /// Values start at 1 and no member is 0, so default(Type) is an unnamed value; C# also
	  /// accepts any int, so get_type can hand back, say, (Type)9, which matches no member and no
	  /// switch case.
	  /// </summary>
	  public enum Type {
	    Run = 1,
	    Jump = 2,
	    LaunchHorse = 3,
	    DismountHorse = 4,
	    StandUp = 5,
	  }
	
	  /// <summary>
	  /// Each extern binds to the export named in EntryPoint, not to its C# name, so the C# method
	  /// can be renamed freely, while a wrong EntryPoint string fails only at the first call, with
	  /// EntryPointNotFoundException.
	  /// </summary>
	  [ DllImport( "libproto", EntryPoint="create_Proto_Move", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern IntPtr Create();
	
	  [ DllImport( "libproto", EntryPoint="free_Proto_Move", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void Free( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="clear_Proto_Move", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void Clear( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="copyfrom_Proto_Move", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void CopyFrom( IntPtr obj, IntPtr from );
	
	  /// <summary>
	  /// size is an Int32, so one call can describe at most 2147483647 bytes, and the memory behind
	  /// buf must be unmanaged or pinned until the call returns.
	  /// </summary>
	  [ DllImport( "libproto", EntryPoint="Proto_Move_parse_from_buf", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern Int32 Parse( IntPtr obj, IntPtr buf, Int32 size );
	  [ DllImport( "libproto", EntryPoint="Proto_Move_serialize_to_buf", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern Int32 Serialize( IntPtr obj, IntPtr buf, Int32 size );
	
	  [ DllImport( "libproto", EntryPoint="Proto_Move_has_type", CallingConvention=CallingConvention.Cdecl ) ]
	  private static extern Int32 _has_type( IntPtr obj );
	  
	  /// <summary>
	  /// The private extern returns Int32 rather than bool because default bool marshalling would
	  /// read any nonzero value as true; here only 1 gives true, so a native 2 reads as unset.
	  /// </summary>
	  public static bool has_type( IntPtr obj ) {
	    return _has_type( obj ) == 1;
	  }
	  
	  /// <summary>
	  /// The enum is marshalled as its underlying int, so Type.LaunchHorse goes across as 3, and
	  /// get_type turns a returned 3 back into LaunchHorse.
	  /// </summary>
	  [ DllImport( "libproto", EntryPoint="Proto_Move_set_type", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void set_type( IntPtr obj, Type val );
	  
	  [ DllImport( "libproto", EntryPoint="Proto_Move_get_type", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern Type get_type( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="Proto_Move_has_x", CallingConvention=CallingConvention.Cdecl ) ]
	  private static extern Int32 _has_x( IntPtr obj );
	  
	  public static bool has_x( IntPtr obj ) {
	    return _has_x( obj ) == 1;
	  }
	  
	  /// <summary>
	  /// Single keeps about seven significant digits: 16777217 is stored as 16777216, and 0.1 comes
	  /// back as 0.100000001490116 when widened to double, so compare coordinates with a tolerance
	  /// rather than ==.
	  /// </summary>
	  [ DllImport( "libproto", EntryPoint="Proto_Move_set_x", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void set_x( IntPtr obj, Single val );
	  
	  [ DllImport( "libproto", EntryPoint="Proto_Move_get_x", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern Single get_x( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="Proto_Move_has_y", CallingConvention=CallingConvention.Cdecl ) ]
	  private static extern Int32 _has_y( IntPtr obj );
	  
	  public static bool has_y( IntPtr obj ) {
	    return _has_y( obj ) == 1;
	  }
	  
	  [ DllImport( "libproto", EntryPoint="Proto_Move_set_y", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void set_y( IntPtr obj, Single val );
	  
	  [ DllImport( "libproto", EntryPoint="Proto_Move_get_y", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern Single get_y( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="Proto_Move_has_data", CallingConvention=CallingConvention.Cdecl ) ]
	  private static extern Int32 _has_data( IntPtr obj );
	  
	  public static bool has_data( IntPtr obj ) {
	    return _has_data( obj ) == 1;
	  }
	  
	  /// <summary>
	  /// Unlike its neighbours, this field is a 32-bit integer, not a float; passing a float needs
	  /// an explicit cast that drops the fraction, so (int)2.9f sends 2.
	  /// </summary>
	  [ DllImport( "libproto", EntryPoint="Proto_Move_set_data", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void set_data( IntPtr obj, Int32 val );
	  
	  [ DllImport( "libproto", EntryPoint="Proto_Move_get_data", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern Int32 get_data( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="Proto_Move_has_speed", CallingConvention=CallingConvention.Cdecl ) ]
	  private static extern Int32 _has_speed( IntPtr obj );
	  
	  public static bool has_speed( IntPtr obj ) {
	    return _has_speed( obj ) == 1;
	  }
	  
	  [ DllImport( "libproto", EntryPoint="Proto_Move_set_speed", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void set_speed( IntPtr obj, Single val );
	  
	  [ DllImport( "libproto", EntryPoint="Proto_Move_get_speed", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern Single get_speed( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="Proto_Move_has_xdir", CallingConvention=CallingConvention.Cdecl ) ]
	  private static extern Int32 _has_xdir( IntPtr obj );
	  
	  public static bool has_xdir( IntPtr obj ) {
	    return _has_xdir( obj ) == 1;
	  }
	  
	  [ DllImport( "libproto", EntryPoint="Proto_Move_set_xdir", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void set_xdir( IntPtr obj, Single val );
	  
	  [ DllImport( "libproto", EntryPoint="Proto_Move_get_xdir", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern Single get_xdir( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="Proto_Move_has_zdir", CallingConvention=CallingConvention.Cdecl ) ]
	  private static extern Int32 _has_zdir( IntPtr obj );
	  
	  public static bool has_zdir( IntPtr obj ) {
	    return _has_zdir( obj ) == 1;
	  }
	  
	  [ DllImport( "libproto", EntryPoint="Proto_Move_set_zdir", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void set_zdir( IntPtr obj, Single val );
	  
	  [ DllImport( "libproto", EntryPoint="Proto_Move_get_zdir", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern Single get_zdir( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="Proto_Move_has_cur_x", CallingConvention=CallingConvention.Cdecl ) ]
	  private static extern Int32 _has_cur_x( IntPtr obj );
	  
	  public static bool has_cur_x( IntPtr obj ) {
	    return _has_cur_x( obj ) == 1;
	  }
	  
	  [ DllImport( "libproto", EntryPoint="Proto_Move_set_cur_x", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void set_cur_x( IntPtr obj, Single val );
	  
	  [ DllImport( "libproto", EntryPoint="Proto_Move_get_cur_x", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern Single get_cur_x( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="Proto_Move_has_cur_y", CallingConvention=CallingConvention.Cdecl ) ]
	  private static extern Int32 _has_cur_y( IntPtr obj );
	  
	  /// <summary>
	  /// Each get returns whatever the native object holds even when the matching has call is
	  /// false, so check has first wherever an unset field must be told apart from a stored value.
	  /// </summary>
	  public static bool has_cur_y( IntPtr obj ) {
	    return _has_cur_y( obj ) == 1;
	  }
	  
	  [ DllImport( "libproto", EntryPoint="Proto_Move_set_cur_y", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void set_cur_y( IntPtr obj, Single val );
	  
	  [ DllImport( "libproto", EntryPoint="Proto_Move_get_cur_y", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern Single get_cur_y( IntPtr obj );
	
	}
}
