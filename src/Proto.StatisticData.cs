/*
 * Binds a native statistics record and a nested per-item counter in libproto, using static externs
 * that all work on IntPtr handles and keep no managed state. StatisticData carries eight int
 * counters, each with a private raw presence query, a setter and a getter. It also has one
 * repeated field whose entries come back as handles from add_use_item_count and
 * get_use_item_count. The nested UseItemCount class has its own lifecycle calls and two int
 * fields. Presence for every field is read through the public bool wrappers grouped at the end of
 * each class, which treat only a raw 1 as true.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
public partial class Proto
{
    public class StatisticData
    {
        /// <summary>
        /// Has its own Create and Free pair, separate from the outer class's. Nesting creates no
        /// managed link between a UseItemCount handle and a StatisticData handle.
        /// </summary>
        public class UseItemCount
        {
            [DllImport("libproto",EntryPoint="create_Proto_StatisticData_UseItemCount",CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr Create();
            [DllImport("libproto",EntryPoint="free_Proto_StatisticData_UseItemCount",CallingConvention=CallingConvention.Cdecl)]public static extern void Free(IntPtr obj);
            [DllImport("libproto",EntryPoint="clear_Proto_StatisticData_UseItemCount",CallingConvention=CallingConvention.Cdecl)]public static extern void Clear(IntPtr obj);
            [DllImport("libproto",EntryPoint="copyfrom_Proto_StatisticData_UseItemCount",CallingConvention=CallingConvention.Cdecl)]public static extern void CopyFrom(IntPtr obj,IntPtr from);
            /// <summary>
            /// As with every Parse here, buf must be an unmanaged pointer, pinned or allocated with
            /// Marshal.AllocHGlobal, with size as its length. The int result is handed back without
            /// any managed check.
            /// </summary>
            [DllImport("libproto",EntryPoint="Proto_StatisticData_UseItemCount_parse_from_buf",CallingConvention=CallingConvention.Cdecl)]public static extern int Parse(IntPtr obj,IntPtr buf,int size);
            [DllImport("libproto",EntryPoint="Proto_StatisticData_UseItemCount_serialize_to_buf",CallingConvention=CallingConvention.Cdecl)]public static extern int Serialize(IntPtr obj,IntPtr buf,int size);
            
            /// <summary>
            /// item_ref and count each follow the same pattern: a private presence query, a setter,
            /// and a getter that ignores presence. Both setters take an Int32, so a value above
            /// 2,147,483,647 cannot be passed.
            /// </summary>
            [DllImport("libproto",EntryPoint="Proto_StatisticData_UseItemCount_has_item_ref",CallingConvention=CallingConvention.Cdecl)]private static extern int _has_item_ref(IntPtr obj);
            [DllImport("libproto",EntryPoint="Proto_StatisticData_UseItemCount_set_item_ref",CallingConvention=CallingConvention.Cdecl)]public static extern void set_item_ref(IntPtr obj,int val);
            [DllImport("libproto",EntryPoint="Proto_StatisticData_UseItemCount_get_item_ref",CallingConvention=CallingConvention.Cdecl)]public static extern int get_item_ref(IntPtr obj);
            
            [DllImport("libproto",EntryPoint="Proto_StatisticData_UseItemCount_has_count",CallingConvention=CallingConvention.Cdecl)]private static extern int _has_count(IntPtr obj);
            [DllImport("libproto",EntryPoint="Proto_StatisticData_UseItemCount_set_count",CallingConvention=CallingConvention.Cdecl)]public static extern void set_count(IntPtr obj,int val);
            [DllImport("libproto",EntryPoint="Proto_StatisticData_UseItemCount_get_count",CallingConvention=CallingConvention.Cdecl)]public static extern int get_count(IntPtr obj);
            /// <summary>
            /// has_item_ref is true only when the native result equals 1, and any other number,
            /// including 0, gives false. has_count applies the same rule.
            /// </summary>
            public static bool has_item_ref(IntPtr obj){return _has_item_ref(obj) == 1;}
            public static bool has_count(IntPtr obj){return _has_count(obj) == 1;}
        }

        [DllImport("libproto",EntryPoint="create_Proto_StatisticData",CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr Create();
        [DllImport("libproto",EntryPoint="free_Proto_StatisticData",CallingConvention=CallingConvention.Cdecl)]public static extern void Free(IntPtr obj);
        [DllImport("libproto",EntryPoint="clear_Proto_StatisticData",CallingConvention=CallingConvention.Cdecl)]public static extern void Clear(IntPtr obj);
        /// <summary>
        /// The parameter order is fixed: obj comes first and the parameter named from comes second.
        /// </summary>
        [DllImport("libproto",EntryPoint="copyfrom_Proto_StatisticData",CallingConvention=CallingConvention.Cdecl)]public static extern void CopyFrom(IntPtr obj,IntPtr from);
        [DllImport("libproto",EntryPoint="Proto_StatisticData_parse_from_buf",CallingConvention=CallingConvention.Cdecl)]public static extern int Parse(IntPtr obj,IntPtr buf,int size);
        [DllImport("libproto",EntryPoint="Proto_StatisticData_serialize_to_buf",CallingConvention=CallingConvention.Cdecl)]public static extern int Serialize(IntPtr obj,IntPtr buf,int size);
        
        /// <summary>
        /// Every counter getter in this class reads without checking presence. Code that must treat
        /// a missing counter differently from a stored value has to call the matching has_ wrapper
        /// before the getter.
        /// </summary>
        [DllImport("libproto",EntryPoint="Proto_StatisticData_has_kill_npc_count",CallingConvention=CallingConvention.Cdecl)]private static extern int _has_kill_npc_count(IntPtr obj);
        [DllImport("libproto",EntryPoint="Proto_StatisticData_set_kill_npc_count",CallingConvention=CallingConvention.Cdecl)]public static extern void set_kill_npc_count(IntPtr obj,int val);
        [DllImport("libproto",EntryPoint="Proto_StatisticData_get_kill_npc_count",CallingConvention=CallingConvention.Cdecl)]public static extern int get_kill_npc_count(IntPtr obj);
        
        [DllImport("libproto",EntryPoint="Proto_StatisticData_has_kill_player_count",CallingConvention=CallingConvention.Cdecl)]private static extern int _has_kill_player_count(IntPtr obj);
        [DllImport("libproto",EntryPoint="Proto_StatisticData_set_kill_player_count",CallingConvention=CallingConvention.Cdecl)]public static extern void set_kill_player_count(IntPtr obj,int val);
        [DllImport("libproto",EntryPoint="Proto_StatisticData_get_kill_player_count",CallingConvention=CallingConvention.Cdecl)]public static extern int get_kill_player_count(IntPtr obj);
        
        [DllImport("libproto",EntryPoint="Proto_StatisticData_has_join_maze_count",CallingConvention=CallingConvention.Cdecl)]private static extern int _has_join_maze_count(IntPtr obj);
        [DllImport("libproto",EntryPoint="Proto_StatisticData_set_join_maze_count",CallingConvention=CallingConvention.Cdecl)]public static extern void set_join_maze_count(IntPtr obj,int val);
        [DllImport("libproto",EntryPoint="Proto_StatisticData_get_join_maze_count",CallingConvention=CallingConvention.Cdecl)]public static extern int get_join_maze_count(IntPtr obj);
        
        [DllImport("libproto",EntryPoint="Proto_StatisticData_has_join_activity_count",CallingConvention=CallingConvention.Cdecl)]private static extern int _has_join_activity_count(IntPtr obj);
        [DllImport("libproto",EntryPoint="Proto_StatisticData_set_join_activity_count",CallingConvention=CallingConvention.Cdecl)]public static extern void set_join_activity_count(IntPtr obj,int val);
        [DllImport("libproto",EntryPoint="Proto_StatisticData_get_join_activity_count",CallingConvention=CallingConvention.Cdecl)]public static extern int get_join_activity_count(IntPtr obj);
        
        /// <summary>
        /// honour_of_kill_player and honour_of_kill_player_today are separate fields with separate
        /// presence flags. Nothing in these bindings updates or resets one when the other changes.
        /// </summary>
        [DllImport("libproto",EntryPoint="Proto_StatisticData_has_honour_of_kill_player",CallingConvention=CallingConvention.Cdecl)]private static extern int _has_honour_of_kill_player(IntPtr obj);
        [DllImport("libproto",EntryPoint="Proto_StatisticData_set_honour_of_kill_player",CallingConvention=CallingConvention.Cdecl)]public static extern void set_honour_of_kill_player(IntPtr obj,int val);
        [DllImport("libproto",EntryPoint="Proto_StatisticData_get_honour_of_kill_player",CallingConvention=CallingConvention.Cdecl)]public static extern int get_honour_of_kill_player(IntPtr obj);
        
        [DllImport("libproto",EntryPoint="Proto_StatisticData_has_honour_of_kill_player_today",CallingConvention=CallingConvention.Cdecl)]private static extern int _has_honour_of_kill_player_today(IntPtr obj);
        [DllImport("libproto",EntryPoint="Proto_StatisticData_set_honour_of_kill_player_today",CallingConvention=CallingConvention.Cdecl)]public static extern void set_honour_of_kill_player_today(IntPtr obj,int val);
        [DllImport("libproto",EntryPoint="Proto_StatisticData_get_honour_of_kill_player_today",CallingConvention=CallingConvention.Cdecl)]public static extern int get_honour_of_kill_player_today(IntPtr obj);
        
        /// <summary>
        /// use_item_count_size reports how many entries the repeated field holds. There is no
        /// setter or removal for this field, only append through add_use_item_count and a read by
        /// position through get_use_item_count.
        /// </summary>
        [DllImport("libproto",EntryPoint="Proto_StatisticData_size_use_item_count",CallingConvention=CallingConvention.Cdecl)]public static extern int use_item_count_size(IntPtr obj);
        
        /// <summary>
        /// Takes no value and returns a handle obtained from the parent record, not from
        /// UseItemCount.Create. The managed code neither stores nor frees that handle, and
        /// get_use_item_count passes its index through unchecked.
        /// </summary>
        [DllImport("libproto",EntryPoint="Proto_StatisticData_add_use_item_count",CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr add_use_item_count(IntPtr obj);
        
        [DllImport("libproto",EntryPoint="Proto_StatisticData_get_use_item_count",CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr get_use_item_count(IntPtr obj,int index);
        
        /// <summary>
        /// achieved_amount and achieved_money are plain Int32 fields, limited to 2,147,483,647 like
        /// every counter here, and each has its own presence query.
        /// </summary>
        [DllImport("libproto",EntryPoint="Proto_StatisticData_has_achieved_amount",CallingConvention=CallingConvention.Cdecl)]private static extern int _has_achieved_amount(IntPtr obj);
        [DllImport("libproto",EntryPoint="Proto_StatisticData_set_achieved_amount",CallingConvention=CallingConvention.Cdecl)]public static extern void set_achieved_amount(IntPtr obj,int val);
        [DllImport("libproto",EntryPoint="Proto_StatisticData_get_achieved_amount",CallingConvention=CallingConvention.Cdecl)]public static extern int get_achieved_amount(IntPtr obj);
        
        [DllImport("libproto",EntryPoint="Proto_StatisticData_has_achieved_money",CallingConvention=CallingConvention.Cdecl)]private static extern int _has_achieved_money(IntPtr obj);
        [DllImport("libproto",EntryPoint="Proto_StatisticData_set_achieved_money",CallingConvention=CallingConvention.Cdecl)]public static extern void set_achieved_money(IntPtr obj,int val);
        [DllImport("libproto",EntryPoint="Proto_StatisticData_get_achieved_money",CallingConvention=CallingConvention.Cdecl)]public static extern int get_achieved_money(IntPtr obj);
        /// <summary>
        /// The eight wrappers each compare their private raw query with 1. A field whose query
        /// returns 0 reads as absent, even though its getter can still be called.
        /// </summary>
        public static bool has_kill_npc_count(IntPtr obj){return _has_kill_npc_count(obj) == 1;}
        public static bool has_kill_player_count(IntPtr obj){return _has_kill_player_count(obj) == 1;}
        public static bool has_join_maze_count(IntPtr obj){return _has_join_maze_count(obj) == 1;}
        public static bool has_join_activity_count(IntPtr obj){return _has_join_activity_count(obj) == 1;}
        public static bool has_honour_of_kill_player(IntPtr obj){return _has_honour_of_kill_player(obj) == 1;}
        public static bool has_honour_of_kill_player_today(IntPtr obj){return _has_honour_of_kill_player_today(obj) == 1;}
        public static bool has_achieved_amount(IntPtr obj){return _has_achieved_amount(obj) == 1;}
        public static bool has_achieved_money(IntPtr obj){return _has_achieved_money(obj) == 1;}
    }
}
