using System;
using System.Runtime.InteropServices;
using System.Text;

// Bindings of the Misc envelope (protocol 21) and of its parts that no other file declares.
public partial class Proto
{
    public partial class Misc
    {
        /// <summary>
        /// request_compensate is the part RequestCompensateBase selects with subid 63; as with the World
        /// and Log envelopes, a part's subid is its field number.
        /// </summary>
        public const int request_compensate = 63;
        [DllImport("libproto", EntryPoint="create_Proto_Misc", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint="free_Proto_Misc", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint="clear_Proto_Misc", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint="copyfrom_Proto_Misc", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
        [DllImport("libproto", EntryPoint="Proto_Misc_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_Misc_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_Misc_set_subid", CallingConvention=CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_soul_operation", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_soul_operation(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_choose_camp", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_choose_camp(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_use_hp_bottle", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_use_hp_bottle(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_buy_hp_bottle", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_buy_hp_bottle(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_query_player_info", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_query_player_info(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_sign", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_sign(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_query_rank_info", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_query_rank_info(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_query_rank_digest", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_query_rank_digest(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_request_active_reward", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_request_active_reward(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_open_map_box", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_open_map_box(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_client_action", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_client_action(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_card", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_card(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_level_giftbag", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_level_giftbag(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_deploy_soul", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_deploy_soul(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_spirit_deploy", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_spirit_deploy(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_order_start", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_order_start(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_order_verify", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_order_verify(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_request_compensate", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_request_compensate(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_break_trap", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_break_trap(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_get_soul_levelup_result", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_soul_levelup_result(IntPtr obj);

        public class ActiveDataUpdate
        {
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveDataUpdate_size_active_options", CallingConvention=CallingConvention.Cdecl)] public static extern int active_options_size(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveDataUpdate_get_active_options", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_active_options(IntPtr obj, int index);
        }

        public class ActiveOption
        {
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveOption_get_type_id", CallingConvention=CallingConvention.Cdecl)] public static extern int get_type_id(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveOption_get_value", CallingConvention=CallingConvention.Cdecl)] public static extern int get_value(IntPtr obj);
        }

        public class ActiveValueUpdate
        {
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveValueUpdate_get_active_used", CallingConvention=CallingConvention.Cdecl)] public static extern int get_active_used(IntPtr obj);
        }

        public class BuyHpBottle
        {
            [DllImport("libproto", EntryPoint="Proto_Misc_BuyHpBottle_set_suit", CallingConvention=CallingConvention.Cdecl)] public static extern void set_suit(IntPtr obj, int val);
        }

        public class Card
        {
            [DllImport("libproto", EntryPoint="Proto_Misc_Card_set_card", CallingConvention=CallingConvention.Cdecl)] public static extern void set_card(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string val);
        }

        public class ChooseCamp
        {
            [DllImport("libproto", EntryPoint="Proto_Misc_ChooseCamp_set_camp", CallingConvention=CallingConvention.Cdecl)] public static extern void set_camp(IntPtr obj, int val);
        }

        public class ClearCD
        {
            [DllImport("libproto", EntryPoint="Proto_Misc_ClearCD_get_type", CallingConvention=CallingConvention.Cdecl)] public static extern int get_type(IntPtr obj);
        }

        public class ExchangeSoul
        {
            [DllImport("libproto", EntryPoint="Proto_Misc_ExchangeSoul_get_index1", CallingConvention=CallingConvention.Cdecl)] public static extern int get_index1(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Misc_ExchangeSoul_get_index2", CallingConvention=CallingConvention.Cdecl)] public static extern int get_index2(IntPtr obj);
        }

        public class GuideSet
        {
            [DllImport("libproto", EntryPoint="Proto_Misc_GuideSet_get_gat", CallingConvention=CallingConvention.Cdecl)] public static extern int get_gat(IntPtr obj);
        }

        public class LevelGiftBag
        {
            [DllImport("libproto", EntryPoint="Proto_Misc_LevelGiftBag_set_level", CallingConvention=CallingConvention.Cdecl)] public static extern void set_level(IntPtr obj, int val);
        }

        public class OpenMapBox
        {
            [DllImport("libproto", EntryPoint="Proto_Misc_OpenMapBox_set_sn", CallingConvention=CallingConvention.Cdecl)] public static extern void set_sn(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Misc_OpenMapBox_set_item_index", CallingConvention=CallingConvention.Cdecl)] public static extern void set_item_index(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Misc_OpenMapBox_set_quest_index", CallingConvention=CallingConvention.Cdecl)] public static extern void set_quest_index(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Misc_OpenMapBox_set_tool_index", CallingConvention=CallingConvention.Cdecl)] public static extern void set_tool_index(IntPtr obj, int val);
        }
    }
}
