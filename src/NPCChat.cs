/*
 * Binds a native NPC chat message and two nested message kinds in libproto to static C# calls,
 * each taking an IntPtr handle. The outer message has an integer subid and six nested fields,
 * which are exposed only through has and get, where get returns a further IntPtr rather than a
 * value. ClientMessage and ChatMsg carry their own Create, Free, Clear, CopyFrom, Parse, Serialize
 * and scalar accessors. The integer constants give a number for each nested field name. Every
 * handle lives outside garbage collection, so each object made by a Create needs its own Free.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
	public partial class NPCChat {
	  /// <summary>
	  /// The six constants run from 2 to 7 in the same order as the nested-field accessors below,
	  /// client_message at 2 through chat_msg at 7; because they are const, their values are copied
	  /// into every assembly that uses them, so changing one means rebuilding those assemblies.
	  /// </summary>
	  public const int client_message = 2;
	  public const int trade_item_list = 3;
	  public const int learn_skill_list = 4;
	  public const int trade_result = 5;
	  public const int master_point = 6;
	  public const int chat_msg = 7;
	
		/// <summary>
		/// Each class here binds Create and Free to its own exports, so a handle is released with
		/// the Free of the class whose Create made it.
		/// </summary>
		public class ClientMessage {
		
		  [ DllImport( "libproto", EntryPoint="create_Proto_NPCChat_ClientMessage", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern IntPtr Create();
		
		  [ DllImport( "libproto", EntryPoint="free_Proto_NPCChat_ClientMessage", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern void Free( IntPtr obj );
		
		  [ DllImport( "libproto", EntryPoint="clear_Proto_NPCChat_ClientMessage", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern void Clear( IntPtr obj );
		
		  [ DllImport( "libproto", EntryPoint="copyfrom_Proto_NPCChat_ClientMessage", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern void CopyFrom( IntPtr obj, IntPtr from );
		
		  /// <summary>
		  /// A managed byte[] must be pinned, with fixed or GCHandle.Alloc in pinned mode, for the
		  /// length of the call, and the Int32 that Parse or Serialize returns is the native result
		  /// unchanged.
		  /// </summary>
		  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_ClientMessage_parse_from_buf", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern Int32 Parse( IntPtr obj, IntPtr buf, Int32 size );
		  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_ClientMessage_serialize_to_buf", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern Int32 Serialize( IntPtr obj, IntPtr buf, Int32 size );
		
		  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_ClientMessage_has_type", CallingConvention=CallingConvention.Cdecl ) ]
		  private static extern Int32 _has_type( IntPtr obj );
		  
		  /// <summary>
		  /// As in every has wrapper here, only a native 1 yields true; 0 and any other number,
		  /// such as -1, yield false.
		  /// </summary>
		  public static bool has_type( IntPtr obj ) {
		    return _has_type( obj ) == 1;
		  }
		  
		  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_ClientMessage_set_type", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern void set_type( IntPtr obj, Proto.NPCChat.ClientMessageType val );
		  
		  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_ClientMessage_get_type", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern Proto.NPCChat.ClientMessageType get_type( IntPtr obj );
		
		  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_ClientMessage_has_npc_sn", CallingConvention=CallingConvention.Cdecl ) ]
		  private static extern Int32 _has_npc_sn( IntPtr obj );
		  
		  public static bool has_npc_sn( IntPtr obj ) {
		    return _has_npc_sn( obj ) == 1;
		  }
		  
		  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_ClientMessage_set_npc_sn", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern void set_npc_sn( IntPtr obj, Int32 val );
		  
		  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_ClientMessage_get_npc_sn", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern Int32 get_npc_sn( IntPtr obj );
		
		  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_ClientMessage_has_index", CallingConvention=CallingConvention.Cdecl ) ]
		  private static extern Int32 _has_index( IntPtr obj );
		  
		  public static bool has_index( IntPtr obj ) {
		    return _has_index( obj ) == 1;
		  }
		  
		  /// <summary>
		  /// index, and count below, are signed Int32 values, and these wrappers reject neither
		  /// zero nor negatives, so any range check is the caller's job.
		  /// </summary>
		  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_ClientMessage_set_index", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern void set_index( IntPtr obj, Int32 val );
		  
		  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_ClientMessage_get_index", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern Int32 get_index( IntPtr obj );
		
		  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_ClientMessage_has_count", CallingConvention=CallingConvention.Cdecl ) ]
		  private static extern Int32 _has_count( IntPtr obj );
		  
		  public static bool has_count( IntPtr obj ) {
		    return _has_count( obj ) == 1;
		  }
		  
		  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_ClientMessage_set_count", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern void set_count( IntPtr obj, Int32 val );
		  
		  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_ClientMessage_get_count", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern Int32 get_count( IntPtr obj );
		
		}
		
		/// <summary>
		/// A smaller nested message with two integer fields and the same lifecycle and buffer calls
		/// as the other message classes.
		/// </summary>
		public class ChatMsg {
		
		  [ DllImport( "libproto", EntryPoint="create_Proto_NPCChat_ChatMsg", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern IntPtr Create();
		
		  [ DllImport( "libproto", EntryPoint="free_Proto_NPCChat_ChatMsg", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern void Free( IntPtr obj );
		
		  [ DllImport( "libproto", EntryPoint="clear_Proto_NPCChat_ChatMsg", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern void Clear( IntPtr obj );
		
		  [ DllImport( "libproto", EntryPoint="copyfrom_Proto_NPCChat_ChatMsg", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern void CopyFrom( IntPtr obj, IntPtr from );
		
		  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_ChatMsg_parse_from_buf", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern Int32 Parse( IntPtr obj, IntPtr buf, Int32 size );
		  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_ChatMsg_serialize_to_buf", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern Int32 Serialize( IntPtr obj, IntPtr buf, Int32 size );
		
		  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_ChatMsg_has_npc_sn", CallingConvention=CallingConvention.Cdecl ) ]
		  private static extern Int32 _has_npc_sn( IntPtr obj );
		  
		  public static bool has_npc_sn( IntPtr obj ) {
		    return _has_npc_sn( obj ) == 1;
		  }
		  
		  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_ChatMsg_set_npc_sn", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern void set_npc_sn( IntPtr obj, Int32 val );
		  
		  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_ChatMsg_get_npc_sn", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern Int32 get_npc_sn( IntPtr obj );
		
		  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_ChatMsg_has_func_id", CallingConvention=CallingConvention.Cdecl ) ]
		  private static extern Int32 _has_func_id( IntPtr obj );
		  
		  public static bool has_func_id( IntPtr obj ) {
		    return _has_func_id( obj ) == 1;
		  }
		  
		  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_ChatMsg_set_func_id", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern void set_func_id( IntPtr obj, Int32 val );
		  
		  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_ChatMsg_get_func_id", CallingConvention=CallingConvention.Cdecl ) ]
		  public static extern Int32 get_func_id( IntPtr obj );
		
		}
	
	
	
	  /// <summary>
	  /// These outer calls bind to exports without a nested-class part in their names, e.g.
	  /// create_Proto_NPCChat rather than create_Proto_NPCChat_ChatMsg, so pass each call only a
	  /// handle made by its own class's Create.
	  /// </summary>
	  [ DllImport( "libproto", EntryPoint="create_Proto_NPCChat", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern IntPtr Create();
	
	  [ DllImport( "libproto", EntryPoint="free_Proto_NPCChat", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void Free( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="clear_Proto_NPCChat", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void Clear( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="copyfrom_Proto_NPCChat", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void CopyFrom( IntPtr obj, IntPtr from );
	
	  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_parse_from_buf", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern Int32 Parse( IntPtr obj, IntPtr buf, Int32 size );
	  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_serialize_to_buf", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern Int32 Serialize( IntPtr obj, IntPtr buf, Int32 size );
	
	  /// <summary>
	  /// subid is a plain Int32 with has, set and get, and nothing here ties its value to the
	  /// constants above, so set_subid(obj, 9) passes 9 through unchecked.
	  /// </summary>
	  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_has_subid", CallingConvention=CallingConvention.Cdecl ) ]
	  private static extern Int32 _has_subid( IntPtr obj );
	  
	  public static bool has_subid( IntPtr obj ) {
	    return _has_subid( obj ) == 1;
	  }
	  
	  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_set_subid", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern void set_subid( IntPtr obj, Int32 val );
	  
	  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_get_subid", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern Int32 get_subid( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_has_client_message", CallingConvention=CallingConvention.Cdecl ) ]
	  private static extern Int32 _has_client_message( IntPtr obj );
	  
	  /// <summary>
	  /// Call has_client_message before get_client_message when presence matters, because the
	  /// IntPtr that get returns does not by itself say whether the field was set.
	  /// </summary>
	  public static bool has_client_message( IntPtr obj ) {
	    return _has_client_message( obj ) == 1;
	  }
	  
	  /// <summary>
	  /// The returned IntPtr comes back as is: these bindings neither wrap nor free it, and they do
	  /// not filter out IntPtr.Zero.
	  /// </summary>
	  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_get_client_message", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern IntPtr get_client_message( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_has_trade_item_list", CallingConvention=CallingConvention.Cdecl ) ]
	  private static extern Int32 _has_trade_item_list( IntPtr obj );
	  
	  public static bool has_trade_item_list( IntPtr obj ) {
	    return _has_trade_item_list( obj ) == 1;
	  }
	  
	  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_get_trade_item_list", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern IntPtr get_trade_item_list( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_has_learn_skill_list", CallingConvention=CallingConvention.Cdecl ) ]
	  private static extern Int32 _has_learn_skill_list( IntPtr obj );
	  
	  public static bool has_learn_skill_list( IntPtr obj ) {
	    return _has_learn_skill_list( obj ) == 1;
	  }
	  
	  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_get_learn_skill_list", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern IntPtr get_learn_skill_list( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_has_trade_result", CallingConvention=CallingConvention.Cdecl ) ]
	  private static extern Int32 _has_trade_result( IntPtr obj );
	  
	  public static bool has_trade_result( IntPtr obj ) {
	    return _has_trade_result( obj ) == 1;
	  }
	  
	  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_get_trade_result", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern IntPtr get_trade_result( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_has_master_point", CallingConvention=CallingConvention.Cdecl ) ]
	  private static extern Int32 _has_master_point( IntPtr obj );
	  
	  public static bool has_master_point( IntPtr obj ) {
	    return _has_master_point( obj ) == 1;
	  }
	  
	  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_get_master_point", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern IntPtr get_master_point( IntPtr obj );
	
	  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_has_chat_msg", CallingConvention=CallingConvention.Cdecl ) ]
	  private static extern Int32 _has_chat_msg( IntPtr obj );
	  
	  public static bool has_chat_msg( IntPtr obj ) {
	    return _has_chat_msg( obj ) == 1;
	  }
	  
	  /// <summary>
	  /// chat_msg is numbered 7 in the constants, the highest, and like the other nested getters it
	  /// returns an unwrapped IntPtr with no zero check in this wrapper.
	  /// </summary>
	  [ DllImport( "libproto", EntryPoint="Proto_NPCChat_get_chat_msg", CallingConvention=CallingConvention.Cdecl ) ]
	  public static extern IntPtr get_chat_msg( IntPtr obj );
	
	}
}
