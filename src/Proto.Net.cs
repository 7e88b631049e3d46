using System;
using System.Runtime.InteropServices;

// Accessors of the envelope parts only the request classes (MsgPacket) and the server-message
// dispatch (DataHandler) use. Each Misc sub id is the number of the part it selects
// (request_compensate = 63 is in Proto.Misc.cs).
public partial class Proto
{
    public partial class Misc
    {
        public const int set_cd = 30;
        public const int clear_cd = 31;
        public const int guide_set = 32;
        public const int guide_reset = 57;
        public const int query_rank_info_result = 33;
        public const int rank_digest_list = 34;
        public const int shortcut = 35;
        public const int sign = 36;
        public const int add_title = 37;
        public const int remove_title = 38;
        public const int hour_tip = 39;
        public const int enter_count = 40;
        public const int story_dungeon_data = 41;
        public const int active_data_update = 42;
        public const int active_value_update = 43;
        public const int set_soul = 44;
        public const int exchange_soul = 45;
        public const int soul_levelup_result = 46;
        public const int add_deploy = 47;
        public const int set_deploy = 48;
        public const int notify_compensate = 49;
        public const int response_compensate = 50;
        public const int order_result = 51;
        public const int equip_title = 52;
        public const int supply_military_orders = 53;
        public const int relive = 54;
        public const int echo_relive_invite = 55;
        public const int query_player_info = 56;

        [DllImport("libproto", EntryPoint="Proto_Misc_get_set_cd", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_set_cd(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_clear_cd", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_clear_cd(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_guide_reset", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_guide_reset(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_guide_set", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_guide_set(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_query_rank_info_result", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_query_rank_info_result(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_rank_digest_list", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_rank_digest_list(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_shortcut", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_shortcut(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_has_guide_set", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_guide_set(IntPtr obj);
        public static bool has_guide_set(IntPtr obj) { return _has_guide_set(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Misc_has_guide_reset", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_guide_reset(IntPtr obj);
        public static bool has_guide_reset(IntPtr obj) { return _has_guide_reset(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Misc_has_shortcut", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_shortcut(IntPtr obj);
        public static bool has_shortcut(IntPtr obj) { return _has_shortcut(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Misc_get_add_title", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_add_title(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_remove_title", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_remove_title(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_hour_tip", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_hour_tip(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_enter_count", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_enter_count(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_story_dungeon_data", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_story_dungeon_data(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_active_data_update", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_active_data_update(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_active_value_update", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_active_value_update(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_set_soul", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_set_soul(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_exchange_soul", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_exchange_soul(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_add_deploy", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_add_deploy(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_set_deploy", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_set_deploy(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_notify_compensate", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_notify_compensate(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_response_compensate", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_response_compensate(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_order_result", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_order_result(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_equip_title", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_equip_title(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_relive", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_relive(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_echo_relive_invite", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_echo_relive_invite(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_has_relive", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_relive(IntPtr obj);
        public static bool has_relive(IntPtr obj) { return _has_relive(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Misc_has_echo_relive_invite", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_echo_relive_invite(IntPtr obj);
        public static bool has_echo_relive_invite(IntPtr obj) { return _has_echo_relive_invite(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Misc_get_supply_military_orders", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_supply_military_orders(IntPtr obj);
    }

    public partial class TeamDungeon
    {
        [DllImport("libproto", EntryPoint="Proto_TeamDungeon_get_client_message", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_client_message(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_TeamDungeon_has_client_message", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_client_message(IntPtr obj);
        public static bool has_client_message(IntPtr obj) { return _has_client_message(obj) == 1; }

        /// <summary>
        /// The room request: type says what is asked, the other fields are its arguments.
        /// </summary>
        public class ClientMessage
        {
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_ClientMessage_set_type", CallingConvention=CallingConvention.Cdecl)] public static extern void set_type(IntPtr obj, ClientMessageType val);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_ClientMessage_set_dungeon_ref", CallingConvention=CallingConvention.Cdecl)] public static extern void set_dungeon_ref(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_ClientMessage_set_target_sn", CallingConvention=CallingConvention.Cdecl)] public static extern void set_target_sn(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_ClientMessage_set_index", CallingConvention=CallingConvention.Cdecl)] public static extern void set_index(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_ClientMessage_set_npc_sn", CallingConvention=CallingConvention.Cdecl)] public static extern void set_npc_sn(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_ClientMessage_set_password", CallingConvention=CallingConvention.Cdecl)] public static extern void set_password(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_ClientMessage_set_ready", CallingConvention=CallingConvention.Cdecl)] private static extern void _set_ready(IntPtr obj, int val);
            public static void set_ready(IntPtr obj, bool val) { _set_ready(obj, val ? 1 : 0); }
            [DllImport("libproto", EntryPoint="create_Proto_TeamDungeon_ClientMessage", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_ClientMessage_has_type", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_type(IntPtr obj);
            public static bool has_type(IntPtr obj) { return _has_type(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_ClientMessage_get_type", CallingConvention=CallingConvention.Cdecl)] public static extern ClientMessageType get_type(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_ClientMessage_has_dungeon_ref", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_dungeon_ref(IntPtr obj);
            public static bool has_dungeon_ref(IntPtr obj) { return _has_dungeon_ref(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_ClientMessage_get_dungeon_ref", CallingConvention=CallingConvention.Cdecl)] public static extern int get_dungeon_ref(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_ClientMessage_has_target_sn", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_target_sn(IntPtr obj);
            public static bool has_target_sn(IntPtr obj) { return _has_target_sn(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_ClientMessage_get_target_sn", CallingConvention=CallingConvention.Cdecl)] public static extern int get_target_sn(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_ClientMessage_has_index", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_index(IntPtr obj);
            public static bool has_index(IntPtr obj) { return _has_index(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_ClientMessage_get_index", CallingConvention=CallingConvention.Cdecl)] public static extern int get_index(IntPtr obj);
        }
    }

    public partial class PlayerChat
    {
        [DllImport("libproto", EntryPoint="Proto_PlayerChat_get_query_equip", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_query_equip(IntPtr obj);

        public partial class Chating
        {
            [DllImport("libproto", EntryPoint="Proto_PlayerChat_Chating_set_item_index", CallingConvention=CallingConvention.Cdecl)] public static extern void set_item_index(IntPtr obj, int val);
        }

        /// <summary>
        /// Asks for the item sn of player sn; tage comes back in QueryEquipResult.
        /// </summary>
        public class QueryEquip
        {
            [DllImport("libproto", EntryPoint="Proto_PlayerChat_QueryEquip_set_player_sn", CallingConvention=CallingConvention.Cdecl)] public static extern void set_player_sn(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_PlayerChat_QueryEquip_set_item_sn", CallingConvention=CallingConvention.Cdecl)] public static extern void set_item_sn(IntPtr obj, long val);
            [DllImport("libproto", EntryPoint="Proto_PlayerChat_QueryEquip_set_tage", CallingConvention=CallingConvention.Cdecl)] public static extern void set_tage(IntPtr obj, int val);
        }
    }
}
