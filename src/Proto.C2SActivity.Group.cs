using System;
using System.Runtime.InteropServices;
using System.Text;

// The C2SActivity parts GroupFete, GroupPray, and the requests of GroupTerritory and WorldBoss
// (their other nested messages are in C2SActivity.2.cs and Proto.11.cs).
public partial class Proto
{
    public partial class C2SActivity
    {
        public class GroupFete
        {
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupFete_get_click_fete_req", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_click_fete_req(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupFete_get_wish_req", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_wish_req(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupFete_get_begin_fete_req", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_begin_fete_req(IntPtr obj);
        }

        public class GroupPray
        {
            public enum Type
            {
                pray = 1,
                getaward = 2,
            }
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupPray_set_index", CallingConvention=CallingConvention.Cdecl)] public static extern void set_index(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupPray_set_type", CallingConvention=CallingConvention.Cdecl)] public static extern void set_type(IntPtr obj, Type val);
        }

        public partial class GroupTerritory
        {
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupTerritory_get_terrs_info_req", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_terrs_info_req(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupTerritory_get_award_req", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_award_req(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupTerritory_get_enter_req", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_enter_req(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_GroupTerritory_get_query_rank_req", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_query_rank_req(IntPtr obj);
        }

        public partial class WorldBoss
        {
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_get_enter", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_enter(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_C2SActivity_WorldBoss_get_query_rank", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_query_rank(IntPtr obj);
        }
    }
}
