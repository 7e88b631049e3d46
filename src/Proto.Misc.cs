/*
 * Declares P/Invoke bindings into the native libproto library for the Misc envelope message and
 * its nested part messages, plus thin managed wrappers around a few of them. Every message lives
 * in native memory and is reached only through an IntPtr handle. Create hands out a handle, the
 * accessors read or write fields through it, Parse and Serialize move it to and from a
 * caller-supplied buffer, and Free releases it. Optional fields pair a has_ test with get_ and
 * set_ calls. Part getters return another IntPtr, which goes to the nested class of matching name,
 * and the one repeated field uses size, add and get-by-index. Apart from the has_ wrappers,
 * Card.get_card is the only method with a managed body.
 */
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
        /// <summary>
        /// Allocates a native Misc and returns its handle, which every other method of this class
        /// takes as obj. Pair each Create with exactly one Free.
        /// </summary>
        [DllImport("libproto", EntryPoint="create_Proto_Misc", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
        /// <summary>
        /// Releases the native object behind obj. Once this returns, the handle must not be passed
        /// to any method again, including Free.
        /// </summary>
        [DllImport("libproto", EntryPoint="free_Proto_Misc", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
        /// <summary>
        /// Resets obj's fields while the handle stays valid, so one handle can be reused for the
        /// next Parse or fill without a Free and Create round trip.
        /// </summary>
        [DllImport("libproto", EntryPoint="clear_Proto_Misc", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
        /// <summary>
        /// The destination comes first and the source second, in assignment order. Swapping the
        /// arguments overwrites the object meant to be read from.
        /// </summary>
        [DllImport("libproto", EntryPoint="copyfrom_Proto_Misc", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
        /// <summary>
        /// Only a raw address crosses the boundary, so buf must point to at least size readable
        /// bytes that stay put during the call. A managed byte[] has to be pinned with fixed or a
        /// GCHandle, or copied to unmanaged memory, first. The int result comes straight from the
        /// native call and is not checked here.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Misc_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        /// <summary>
        /// Writes into the size bytes at buf, under the same pinning rule as Parse. Size is the
        /// only bound this side passes, so the buffer must really be that large. The int result is
        /// handed back unchanged for the caller to check.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Misc_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        /// <summary>
        /// Kept private and typed as int so that the managed wrapper below, not the default bool
        /// marshalling, decides what counts as present.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Misc_has_subid", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_subid(IntPtr obj);
        /// <summary>
        /// Only a native result of exactly 1 reads as present. A result of 0, -1, 2 or anything
        /// else gives false.
        /// </summary>
        public static bool has_subid(IntPtr obj) { return _has_subid(obj) == 1; }
        /// <summary>
        /// Constants in this class, such as request_compensate, are the values intended for val
        /// here.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Misc_set_subid", CallingConvention=CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
        /// <summary>
        /// Returns a plain int whether or not subid was ever set. When an unset value must be told
        /// apart from a real one, call has_subid first.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Misc_get_subid", CallingConvention=CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
        /// <summary>
        /// Each part of the envelope below follows the same three-step shape: a private raw
        /// presence call, a bool wrapper that tests for 1, and a getter returning the part's
        /// handle.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Misc_has_soul_operation", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_soul_operation(IntPtr obj);
        public static bool has_soul_operation(IntPtr obj) { return _has_soul_operation(obj) == 1; }
        /// <summary>
        /// This class declares no set_ call for any part. The IntPtr returned here is the only
        /// handle it offers to the part's contents, and fields are read or written through it with
        /// the part's own class.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Misc_get_soul_operation", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_soul_operation(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_has_choose_camp", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_choose_camp(IntPtr obj);
        public static bool has_choose_camp(IntPtr obj) { return _has_choose_camp(obj) == 1; }
        /// <summary>
        /// The returned handle is the obj that ChooseCamp's accessors take, so a caller reads the
        /// camp number with ChooseCamp.get_camp on this pointer.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Misc_get_choose_camp", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_choose_camp(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_has_use_hp_bottle", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_use_hp_bottle(IntPtr obj);
        public static bool has_use_hp_bottle(IntPtr obj) { return _has_use_hp_bottle(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Misc_get_use_hp_bottle", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_use_hp_bottle(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_has_buy_hp_bottle", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_buy_hp_bottle(IntPtr obj);
        public static bool has_buy_hp_bottle(IntPtr obj) { return _has_buy_hp_bottle(obj) == 1; }
        /// <summary>
        /// The handle goes to BuyHpBottle's accessors, where suit is the only field.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Misc_get_buy_hp_bottle", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_buy_hp_bottle(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_has_query_player_info", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_query_player_info(IntPtr obj);
        public static bool has_query_player_info(IntPtr obj) { return _has_query_player_info(obj) == 1; }
        /// <summary>
        /// Handles are all typed as plain IntPtr, so the compiler cannot stop one from reaching the
        /// wrong class's accessors. The field name is the only guide to which class fits.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Misc_get_query_player_info", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_query_player_info(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_has_sign", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_sign(IntPtr obj);
        public static bool has_sign(IntPtr obj) { return _has_sign(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Misc_get_sign", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_sign(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_has_query_rank_info", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_query_rank_info(IntPtr obj);
        public static bool has_query_rank_info(IntPtr obj) { return _has_query_rank_info(obj) == 1; }
        /// <summary>
        /// Like the other part getters, this returns the handle with no zero check on the managed
        /// side. When absence must be handled, test has_query_rank_info first.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Misc_get_query_rank_info", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_query_rank_info(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_has_query_rank_digest", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_query_rank_digest(IntPtr obj);
        public static bool has_query_rank_digest(IntPtr obj) { return _has_query_rank_digest(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Misc_get_query_rank_digest", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_query_rank_digest(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_has_request_active_reward", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_request_active_reward(IntPtr obj);
        public static bool has_request_active_reward(IntPtr obj) { return _has_request_active_reward(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Misc_get_request_active_reward", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_request_active_reward(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_has_open_map_box", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_open_map_box(IntPtr obj);
        public static bool has_open_map_box(IntPtr obj) { return _has_open_map_box(obj) == 1; }
        /// <summary>
        /// The handle goes to OpenMapBox's four optional int fields, each with its own presence
        /// test.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Misc_get_open_map_box", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_open_map_box(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_has_client_action", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_client_action(IntPtr obj);
        public static bool has_client_action(IntPtr obj) { return _has_client_action(obj) == 1; }
        /// <summary>
        /// Like the other part getters, this passes the native pointer through untouched.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Misc_get_client_action", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_client_action(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_has_card", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_card(IntPtr obj);
        /// <summary>
        /// Misc and its nested Card class both declare has_card and get_card. Code inside Card that
        /// uses the bare names binds to Card's members, and outside code must qualify the name to
        /// pick one.
        /// </summary>
        public static bool has_card(IntPtr obj) { return _has_card(obj) == 1; }
        /// <summary>
        /// Returns the part's handle as IntPtr. The string value is read by passing that handle to
        /// Misc.Card.get_card, whose result type is string.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Misc_get_card", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_card(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_has_level_giftbag", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_level_giftbag(IntPtr obj);
        public static bool has_level_giftbag(IntPtr obj) { return _has_level_giftbag(obj) == 1; }
        /// <summary>
        /// The handle goes to LevelGiftBag's accessors, where the single int field is level.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Misc_get_level_giftbag", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_level_giftbag(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_has_deploy_soul", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_deploy_soul(IntPtr obj);
        public static bool has_deploy_soul(IntPtr obj) { return _has_deploy_soul(obj) == 1; }
        /// <summary>
        /// Like the other part getters, this returns a handle to pass on, not a decoded value.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Misc_get_deploy_soul", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_deploy_soul(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_has_spirit_deploy", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_spirit_deploy(IntPtr obj);
        public static bool has_spirit_deploy(IntPtr obj) { return _has_spirit_deploy(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Misc_get_spirit_deploy", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_spirit_deploy(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_has_order_start", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_order_start(IntPtr obj);
        public static bool has_order_start(IntPtr obj) { return _has_order_start(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Misc_get_order_start", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_order_start(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_has_order_verify", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_order_verify(IntPtr obj);
        public static bool has_order_verify(IntPtr obj) { return _has_order_verify(obj) == 1; }
        /// <summary>
        /// Like the other part getters, this returns the handle unchanged. The caller must pick the
        /// class whose accessors fit it.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Misc_get_order_verify", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_order_verify(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_has_request_compensate", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_request_compensate(IntPtr obj);
        /// <summary>
        /// Presence test for the part that the request_compensate constant above refers to, under
        /// the same exactly-1 rule as the other wrappers.
        /// </summary>
        public static bool has_request_compensate(IntPtr obj) { return _has_request_compensate(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Misc_get_request_compensate", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_request_compensate(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_has_break_trap", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_break_trap(IntPtr obj);
        public static bool has_break_trap(IntPtr obj) { return _has_break_trap(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Misc_get_break_trap", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_break_trap(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Misc_has_soul_levelup_result", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_soul_levelup_result(IntPtr obj);
        public static bool has_soul_levelup_result(IntPtr obj) { return _has_soul_levelup_result(obj) == 1; }
        /// <summary>
        /// The last part getter of the envelope. Nested message classes follow, and each repeats
        /// the Create, Free, Clear, CopyFrom, Parse and Serialize set against its own native
        /// symbols.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Misc_get_soul_levelup_result", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_soul_levelup_result(IntPtr obj);

        /// <summary>
        /// Holds a repeated list, active_options. Its three calls work together: the size call
        /// gives the count, add appends and returns a handle, and get returns a handle by position.
        /// </summary>
        public class ActiveDataUpdate
        {
            [DllImport("libproto", EntryPoint="create_Proto_Misc_ActiveDataUpdate", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Misc_ActiveDataUpdate", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Misc_ActiveDataUpdate", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Misc_ActiveDataUpdate", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveDataUpdate_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveDataUpdate_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            /// <summary>
            /// Gives the current element count. For a count of 3, the valid indexes for
            /// get_active_options are 0, 1 and 2.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveDataUpdate_size_active_options", CallingConvention=CallingConvention.Cdecl)] public static extern int active_options_size(IntPtr obj);
            /// <summary>
            /// Appends one element and returns a handle to it, so a caller builds the list by
            /// calling this once per entry and filling each returned handle. Each call raises
            /// active_options_size by one.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveDataUpdate_add_active_options", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr add_active_options(IntPtr obj);
            /// <summary>
            /// The index is passed to the native side with no managed range check. Callers keep it
            /// between 0 and active_options_size(obj) - 1.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveDataUpdate_get_active_options", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_active_options(IntPtr obj, int index);
        }

        /// <summary>
        /// A pair of optional ints, type_id and value, each with its own presence flag. Setting one
        /// does not mark the other as present.
        /// </summary>
        public class ActiveOption
        {
            [DllImport("libproto", EntryPoint="create_Proto_Misc_ActiveOption", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Misc_ActiveOption", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Misc_ActiveOption", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Misc_ActiveOption", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveOption_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveOption_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveOption_has_type_id", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_type_id(IntPtr obj);
            /// <summary>
            /// True only when the native side reports exactly 1. Checking has_type_id lets a caller
            /// tell a type_id of 0 that was never sent from one that was.
            /// </summary>
            public static bool has_type_id(IntPtr obj) { return _has_type_id(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveOption_set_type_id", CallingConvention=CallingConvention.Cdecl)] public static extern void set_type_id(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveOption_get_type_id", CallingConvention=CallingConvention.Cdecl)] public static extern int get_type_id(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveOption_has_value", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_value(IntPtr obj);
            /// <summary>
            /// The presence flag for value is separate from the one for type_id, so either can be
            /// present alone.
            /// </summary>
            public static bool has_value(IntPtr obj) { return _has_value(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveOption_set_value", CallingConvention=CallingConvention.Cdecl)] public static extern void set_value(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveOption_get_value", CallingConvention=CallingConvention.Cdecl)] public static extern int get_value(IntPtr obj);
        }

        /// <summary>
        /// A message with one optional int field, active_used, under the same has, set and get
        /// pattern as the other scalar fields.
        /// </summary>
        public class ActiveValueUpdate
        {
            [DllImport("libproto", EntryPoint="create_Proto_Misc_ActiveValueUpdate", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Misc_ActiveValueUpdate", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Misc_ActiveValueUpdate", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Misc_ActiveValueUpdate", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveValueUpdate_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveValueUpdate_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveValueUpdate_has_active_used", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_active_used(IntPtr obj);
            /// <summary>
            /// Distinguishes an active_used that was never set from one set to 0, which
            /// get_active_used alone cannot do.
            /// </summary>
            public static bool has_active_used(IntPtr obj) { return _has_active_used(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveValueUpdate_set_active_used", CallingConvention=CallingConvention.Cdecl)] public static extern void set_active_used(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Misc_ActiveValueUpdate_get_active_used", CallingConvention=CallingConvention.Cdecl)] public static extern int get_active_used(IntPtr obj);
        }

        /// <summary>
        /// A message with one optional int field, suit.
        /// </summary>
        public class BuyHpBottle
        {
            [DllImport("libproto", EntryPoint="create_Proto_Misc_BuyHpBottle", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Misc_BuyHpBottle", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Misc_BuyHpBottle", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Misc_BuyHpBottle", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_Misc_BuyHpBottle_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Misc_BuyHpBottle_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Misc_BuyHpBottle_has_suit", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_suit(IntPtr obj);
            /// <summary>
            /// Only a native result of exactly 1 counts as present.
            /// </summary>
            public static bool has_suit(IntPtr obj) { return _has_suit(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Misc_BuyHpBottle_set_suit", CallingConvention=CallingConvention.Cdecl)] public static extern void set_suit(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Misc_BuyHpBottle_get_suit", CallingConvention=CallingConvention.Cdecl)] public static extern int get_suit(IntPtr obj);
        }

        /// <summary>
        /// The only message in this class with a string field. Strings travel as a null-terminated
        /// UTF-16 argument going in, and as a pointer plus byte count coming out.
        /// </summary>
        public class Card
        {
            [DllImport("libproto", EntryPoint="create_Proto_Misc_Card", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Misc_Card", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Misc_Card", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Misc_Card", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_Misc_Card_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Misc_Card_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Misc_Card_has_card", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_card(IntPtr obj);
            /// <summary>
            /// This is Card's own presence test, separate from Misc.has_card, which tests whether
            /// the envelope carries a Card part.
            /// </summary>
            public static bool has_card(IntPtr obj) { return _has_card(obj) == 1; }
            /// <summary>
            /// MarshalAs LPWStr makes the marshaller pass a null-terminated UTF-16 copy of val that
            /// lasts only for the call, and a null val arrives as a null pointer.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Misc_Card_set_card", CallingConvention=CallingConvention.Cdecl)] public static extern void set_card(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string val);
            /// <summary>
            /// Private because it hands back a raw pointer together with a byte count written
            /// through len. The public get_card below turns that pair into a managed string.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Misc_Card_get_card", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr _get_card(IntPtr obj, ref int len);
            /// <summary>
            /// Copies the native bytes out and decodes them, so the returned string no longer
            /// depends on native memory. For example, a value of "é" is reported as len 2, because
            /// UTF-8 needs two bytes for that letter, and decodes to a one-character string.
            /// </summary>
            public static string get_card(IntPtr obj)
            {
                // A ref argument must be definitely assigned before the call. The native call
                // replaces this 0 with the byte count.
                int len = 0;
                IntPtr p = _get_card(obj, ref len);
                // The array is sized only by the reported count, with no terminator search. A
                // negative len makes the array allocation throw OverflowException.
                byte[] buff = new byte[len];
                // Copies exactly len bytes starting at p into the managed array, so the string
                // built from it stays valid after obj is changed, cleared or freed.
                Marshal.Copy(p, buff, 0, len);
                // Encoding.UTF8 replaces malformed byte sequences with U+FFFD rather than
                // throwing, so bad input still yields a string.
                return Encoding.UTF8.GetString(buff);
            }
        }

        /// <summary>
        /// A message with one optional int field, camp. It is also the type whose handle
        /// Misc.get_choose_camp returns.
        /// </summary>
        public class ChooseCamp
        {
            [DllImport("libproto", EntryPoint="create_Proto_Misc_ChooseCamp", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Misc_ChooseCamp", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Misc_ChooseCamp", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Misc_ChooseCamp", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_Misc_ChooseCamp_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Misc_ChooseCamp_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Misc_ChooseCamp_has_camp", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_camp(IntPtr obj);
            /// <summary>
            /// True only for a native result of exactly 1. Check it before trusting get_camp, since
            /// an unset camp still reads as an int.
            /// </summary>
            public static bool has_camp(IntPtr obj) { return _has_camp(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Misc_ChooseCamp_set_camp", CallingConvention=CallingConvention.Cdecl)] public static extern void set_camp(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Misc_ChooseCamp_get_camp", CallingConvention=CallingConvention.Cdecl)] public static extern int get_camp(IntPtr obj);
        }

        /// <summary>
        /// A message with one optional int field, type, with a has, set and get trio like the other
        /// scalar fields.
        /// </summary>
        public class ClearCD
        {
            [DllImport("libproto", EntryPoint="create_Proto_Misc_ClearCD", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Misc_ClearCD", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Misc_ClearCD", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Misc_ClearCD", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_Misc_ClearCD_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Misc_ClearCD_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Misc_ClearCD_has_type", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_type(IntPtr obj);
            /// <summary>
            /// Only a native result of exactly 1 counts as present, so an unset type can be told
            /// apart from a type of 0.
            /// </summary>
            public static bool has_type(IntPtr obj) { return _has_type(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Misc_ClearCD_set_type", CallingConvention=CallingConvention.Cdecl)] public static extern void set_type(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Misc_ClearCD_get_type", CallingConvention=CallingConvention.Cdecl)] public static extern int get_type(IntPtr obj);
        }

        /// <summary>
        /// Carries two independent optional ints, index1 and index2. Each has its own presence
        /// flag, so setting one leaves the other absent until it is set too.
        /// </summary>
        public class ExchangeSoul
        {
            [DllImport("libproto", EntryPoint="create_Proto_Misc_ExchangeSoul", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Misc_ExchangeSoul", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Misc_ExchangeSoul", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Misc_ExchangeSoul", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_Misc_ExchangeSoul_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Misc_ExchangeSoul_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Misc_ExchangeSoul_has_index1", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_index1(IntPtr obj);
            /// <summary>
            /// Tests index1 alone. A message with only index2 set still returns false here.
            /// </summary>
            public static bool has_index1(IntPtr obj) { return _has_index1(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Misc_ExchangeSoul_set_index1", CallingConvention=CallingConvention.Cdecl)] public static extern void set_index1(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Misc_ExchangeSoul_get_index1", CallingConvention=CallingConvention.Cdecl)] public static extern int get_index1(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Misc_ExchangeSoul_has_index2", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_index2(IntPtr obj);
            /// <summary>
            /// Tests index2 alone, independent of has_index1.
            /// </summary>
            public static bool has_index2(IntPtr obj) { return _has_index2(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Misc_ExchangeSoul_set_index2", CallingConvention=CallingConvention.Cdecl)] public static extern void set_index2(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Misc_ExchangeSoul_get_index2", CallingConvention=CallingConvention.Cdecl)] public static extern int get_index2(IntPtr obj);
        }

        /// <summary>
        /// A message with one optional int field, gat, taken by name as it stands.
        /// </summary>
        public class GuideSet
        {
            [DllImport("libproto", EntryPoint="create_Proto_Misc_GuideSet", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Misc_GuideSet", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Misc_GuideSet", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Misc_GuideSet", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_Misc_GuideSet_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Misc_GuideSet_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Misc_GuideSet_has_gat", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_gat(IntPtr obj);
            /// <summary>
            /// Only a native result of exactly 1 counts as present.
            /// </summary>
            public static bool has_gat(IntPtr obj) { return _has_gat(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Misc_GuideSet_set_gat", CallingConvention=CallingConvention.Cdecl)] public static extern void set_gat(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Misc_GuideSet_get_gat", CallingConvention=CallingConvention.Cdecl)] public static extern int get_gat(IntPtr obj);
        }

        /// <summary>
        /// A message with one optional int field, level. It is the type whose handle
        /// Misc.get_level_giftbag returns.
        /// </summary>
        public class LevelGiftBag
        {
            [DllImport("libproto", EntryPoint="create_Proto_Misc_LevelGiftBag", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Misc_LevelGiftBag", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Misc_LevelGiftBag", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Misc_LevelGiftBag", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_Misc_LevelGiftBag_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Misc_LevelGiftBag_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Misc_LevelGiftBag_has_level", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_level(IntPtr obj);
            /// <summary>
            /// Separates a level that was never set from an explicit 0, which get_level cannot do
            /// by itself.
            /// </summary>
            public static bool has_level(IntPtr obj) { return _has_level(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Misc_LevelGiftBag_set_level", CallingConvention=CallingConvention.Cdecl)] public static extern void set_level(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Misc_LevelGiftBag_get_level", CallingConvention=CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
        }

        /// <summary>
        /// Carries four independent optional ints: sn, item_index, quest_index and tool_index. Each
        /// has its own has_ test, so any subset of them may be present.
        /// </summary>
        public class OpenMapBox
        {
            [DllImport("libproto", EntryPoint="create_Proto_Misc_OpenMapBox", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Misc_OpenMapBox", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Misc_OpenMapBox", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Misc_OpenMapBox", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_Misc_OpenMapBox_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Misc_OpenMapBox_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Misc_OpenMapBox_has_sn", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_sn(IntPtr obj);
            /// <summary>
            /// Each of the four presence tests in this class applies the same exactly-1 rule to its
            /// own field only.
            /// </summary>
            public static bool has_sn(IntPtr obj) { return _has_sn(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Misc_OpenMapBox_set_sn", CallingConvention=CallingConvention.Cdecl)] public static extern void set_sn(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Misc_OpenMapBox_get_sn", CallingConvention=CallingConvention.Cdecl)] public static extern int get_sn(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Misc_OpenMapBox_has_item_index", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_item_index(IntPtr obj);
            /// <summary>
            /// True for item_index regardless of whether sn, quest_index or tool_index were set.
            /// </summary>
            public static bool has_item_index(IntPtr obj) { return _has_item_index(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Misc_OpenMapBox_set_item_index", CallingConvention=CallingConvention.Cdecl)] public static extern void set_item_index(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Misc_OpenMapBox_get_item_index", CallingConvention=CallingConvention.Cdecl)] public static extern int get_item_index(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Misc_OpenMapBox_has_quest_index", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_quest_index(IntPtr obj);
            /// <summary>
            /// Independent of the other three fields' flags.
            /// </summary>
            public static bool has_quest_index(IntPtr obj) { return _has_quest_index(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Misc_OpenMapBox_set_quest_index", CallingConvention=CallingConvention.Cdecl)] public static extern void set_quest_index(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Misc_OpenMapBox_get_quest_index", CallingConvention=CallingConvention.Cdecl)] public static extern int get_quest_index(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Misc_OpenMapBox_has_tool_index", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_tool_index(IntPtr obj);
            /// <summary>
            /// The last field of OpenMapBox, under the same has, set and get pattern. Reading it
            /// without checking returns a plain int even when unset.
            /// </summary>
            public static bool has_tool_index(IntPtr obj) { return _has_tool_index(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Misc_OpenMapBox_set_tool_index", CallingConvention=CallingConvention.Cdecl)] public static extern void set_tool_index(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Misc_OpenMapBox_get_tool_index", CallingConvention=CallingConvention.Cdecl)] public static extern int get_tool_index(IntPtr obj);
        }
    }
}
