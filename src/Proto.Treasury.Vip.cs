/*
 * Declares managed entry points into the native libproto library for several message types:
 * treasury details, a VIP message with two nested payloads, a VIP appearance record and a vote
 * record. No message data lives in managed memory. Each type is a static class whose methods take
 * an IntPtr handle to a native object. Callers get a handle from Create, read and write fields
 * through the paired accessors, move bytes in and out with Parse and Serialize, and release the
 * handle with that type's Free. Presence checks and boolean fields cross the boundary as ints, and
 * thin wrappers turn them into bool.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;

#pragma warning disable CS1591, CS0612, CS3021

public partial class Proto {
    public partial class TreasuryMessage {
        /// <summary>
        /// Static binding for one native message with no state of its own. Every member takes the
        /// native object as its first argument, so the same methods serve any number of Details
        /// instances. Each optional field has the same shape: a private has-import returning int, a
        /// public bool wrapper, and a setter and getter that are either direct imports or small
        /// converting wrappers.
        /// </summary>
        public class Details {
            /// <summary>
            /// Allocates a new native Details object and returns its handle. The managed side keeps
            /// no reference to it, so the returned handle is the only way to reach or release that
            /// object.
            /// </summary>
            [DllImport("libproto", EntryPoint="create_Proto_TreasuryMessage_Details", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();
            /// <summary>
            /// Releases the native object behind obj. Nothing on the managed side records that it
            /// was freed, so the handle must not be passed to any method here afterwards.
            /// </summary>
            [DllImport("libproto", EntryPoint="free_Proto_TreasuryMessage_Details", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);
            /// <summary>
            /// Resets the native object in place, and unlike Free, the handle stays usable
            /// afterwards.
            /// </summary>
            [DllImport("libproto", EntryPoint="clear_Proto_TreasuryMessage_Details", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);
            /// <summary>
            /// Copies the contents of the native object behind from into obj, so both handles must
            /// already exist, for example from Create.
            /// </summary>
            [DllImport("libproto", EntryPoint="copyfrom_Proto_TreasuryMessage_Details", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);
            /// <summary>
            /// Decodes size bytes at the unmanaged address buf into obj. The caller supplies buf,
            /// and the int result is returned exactly as the native function gives it.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            /// <summary>
            /// Encodes obj into the caller's unmanaged buffer of size bytes at buf; as with Parse,
            /// the int result is not interpreted here.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            /// <summary>
            /// The native side reports presence and booleans as int, so these raw imports stay
            /// private and the public methods below turn them into bool.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_has_rare", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_rare(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_set_rare", CallingConvention = CallingConvention.Cdecl)] private static extern void _set_rare(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_get_rare", CallingConvention = CallingConvention.Cdecl)] private static extern int _get_rare(IntPtr obj);
            /// <summary>
            /// True only when the native call returns exactly 1; a return of 0, or any other value
            /// such as 2 or -1, gives false.
            /// </summary>
            public static bool has_rare(IntPtr obj) {
                return _has_rare(obj) == 1;
            }
            /// <summary>
            /// Writes 1 for true and 0 for false, the same encoding that get_rare tests for when
            /// reading back.
            /// </summary>
            public static void set_rare(IntPtr obj, bool val) {
                _set_rare(obj, val ? 1 : 0);
            }
            /// <summary>
            /// Uses the same exactly-1 test as has_rare, so a stored 1 yields true and anything
            /// else false. Whether the field is present at all is a separate question, answered
            /// only by has_rare.
            /// </summary>
            public static bool get_rare(IntPtr obj) {
                return _get_rare(obj) == 1;
            }
            /// <summary>
            /// Integer fields need no conversion, so their setter and getter are public imports
            /// used as-is and only the presence check gets a bool wrapper. The same pattern repeats
            /// for dungeon_map_id, item_id, monster_id, quest_id, item_count, func_id and
            /// func_param.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_has_map_id", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_map_id(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_set_map_id", CallingConvention = CallingConvention.Cdecl)] public static extern void set_map_id(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_get_map_id", CallingConvention = CallingConvention.Cdecl)] public static extern int get_map_id(IntPtr obj);
            public static bool has_map_id(IntPtr obj) {
                return _has_map_id(obj) == 1;
            }
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_has_dungeon_map_id", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_dungeon_map_id(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_set_dungeon_map_id", CallingConvention = CallingConvention.Cdecl)] public static extern void set_dungeon_map_id(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_get_dungeon_map_id", CallingConvention = CallingConvention.Cdecl)] public static extern int get_dungeon_map_id(IntPtr obj);
            public static bool has_dungeon_map_id(IntPtr obj) {
                return _has_dungeon_map_id(obj) == 1;
            }
            /// <summary>
            /// name is the only string field in Details and the only field whose getter needs
            /// managed code around the import.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_has_name", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_name(IntPtr obj);
            /// <summary>
            /// The MarshalAs attribute makes the runtime pass str to the native function as a
            /// null-terminated UTF-16 string for the duration of the call.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_set_name", CallingConvention = CallingConvention.Cdecl)] public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
            /// <summary>
            /// Returns a pointer to the name's bytes and writes their count into len instead of
            /// returning a managed string, so get_name below does the copying and decoding.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_get_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_name(IntPtr obj, ref int len);
            public static bool has_name(IntPtr obj) {
                return _has_name(obj) == 1;
            }
            /// <summary>
            /// Copies len bytes from the native pointer into a new managed array and decodes them
            /// as UTF-8, so the returned string does not depend on the native buffer afterwards.
            /// For example, a name whose UTF-8 form is 3 bytes, one ASCII letter plus a two-byte
            /// character, gives len 3 but a string of 2 chars. A len of 0 gives an empty array and
            /// an empty string.
            /// </summary>
            public static string get_name(IntPtr obj) {
                // len starts at 0 and is overwritten through the ref argument by the native call;
                // it counts bytes, not characters.
                int len = 0;
                IntPtr ptr = _get_name(obj, ref len);
                byte[] buf = new byte[len];
                // Only the copied bytes are kept; ptr itself is neither stored nor released by
                // this wrapper.
                Marshal.Copy(ptr, buf, 0, len);
                return Encoding.UTF8.GetString(buf);
            }
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_has_item_id", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_item_id(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_set_item_id", CallingConvention = CallingConvention.Cdecl)] public static extern void set_item_id(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_get_item_id", CallingConvention = CallingConvention.Cdecl)] public static extern int get_item_id(IntPtr obj);
            public static bool has_item_id(IntPtr obj) {
                return _has_item_id(obj) == 1;
            }
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_has_monster_id", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_monster_id(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_set_monster_id", CallingConvention = CallingConvention.Cdecl)] public static extern void set_monster_id(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_get_monster_id", CallingConvention = CallingConvention.Cdecl)] public static extern int get_monster_id(IntPtr obj);
            public static bool has_monster_id(IntPtr obj) {
                return _has_monster_id(obj) == 1;
            }
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_has_quest_id", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_quest_id(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_set_quest_id", CallingConvention = CallingConvention.Cdecl)] public static extern void set_quest_id(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_get_quest_id", CallingConvention = CallingConvention.Cdecl)] public static extern int get_quest_id(IntPtr obj);
            public static bool has_quest_id(IntPtr obj) {
                return _has_quest_id(obj) == 1;
            }
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_has_item_count", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_item_count(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_set_item_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_item_count(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_get_item_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_item_count(IntPtr obj);
            public static bool has_item_count(IntPtr obj) {
                return _has_item_count(obj) == 1;
            }
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_has_func_id", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_func_id(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_set_func_id", CallingConvention = CallingConvention.Cdecl)] public static extern void set_func_id(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_get_func_id", CallingConvention = CallingConvention.Cdecl)] public static extern int get_func_id(IntPtr obj);
            public static bool has_func_id(IntPtr obj) {
                return _has_func_id(obj) == 1;
            }
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_has_func_param", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_func_param(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_set_func_param", CallingConvention = CallingConvention.Cdecl)] public static extern void set_func_param(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_TreasuryMessage_Details_get_func_param", CallingConvention = CallingConvention.Cdecl)] public static extern int get_func_param(IntPtr obj);
            public static bool has_func_param(IntPtr obj) {
                return _has_func_param(obj) == 1;
            }
        }
        /// <summary>
        /// Numbering starts at 1 and has no member for 0, so default(Type) or an unset field of
        /// this enum is not one of the named values. Casting an unlisted int such as 7 also
        /// compiles and runs without error.
        /// </summary>
        public enum Type {
            monster = 1,
            item = 2,
            dungeon = 3,
            dungeon_door = 4,
            quest = 5,
            effect = 6
        }
    }
    /// <summary>
    /// Binding for the native Vip message: an int subid plus five optional sub-messages. The
    /// sub-messages are exposed only as has/get pairs, with no setter for any of them in this
    /// class.
    /// </summary>
    public class Vip {
        /// <summary>
        /// Five int constants with values 2 through 6, each named like one of the sub-message
        /// accessors below; nothing in this class reads them or compares them with subid.
        /// </summary>
        public const int expired = 2;
        public const int get_reward = 3;
        public const int use_item_result = 4;
        public const int quick_vip_card = 5;
        public const int levelup = 6;
        /// <summary>
        /// Create, Free, Clear, CopyFrom, Parse and Serialize keep the same contract as in
        /// TreasuryMessage.Details, bound here to the Vip entry points of libproto.
        /// </summary>
        [DllImport("libproto", EntryPoint="create_Proto_Vip", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint="free_Proto_Vip", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint="clear_Proto_Vip", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint="copyfrom_Proto_Vip", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);
        [DllImport("libproto", EntryPoint="Proto_Vip_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_Vip_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        /// <summary>
        /// subid is a plain int with the usual private presence import and public bool wrapper.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Vip_has_subid", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_subid(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Vip_set_subid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint="Proto_Vip_get_subid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
        public static bool has_subid(IntPtr obj) {
            return _has_subid(obj) == 1;
        }
        [DllImport("libproto", EntryPoint="Proto_Vip_has_expired", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_expired(IntPtr obj);
        /// <summary>
        /// Returns an IntPtr handle to a nested native message instead of a value, so its fields
        /// have to be read through another binding class. This class offers Free only for Vip
        /// itself, not for the nested handle.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Vip_get_expired", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_expired(IntPtr obj);
        public static bool has_expired(IntPtr obj) {
            return _has_expired(obj) == 1;
        }
        [DllImport("libproto", EntryPoint="Proto_Vip_has_get_reward", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_get_reward(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Vip_get_get_reward", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_get_reward(IntPtr obj);
        public static bool has_get_reward(IntPtr obj) {
            return _has_get_reward(obj) == 1;
        }
        [DllImport("libproto", EntryPoint="Proto_Vip_has_use_item_result", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_use_item_result(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Vip_get_use_item_result", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_use_item_result(IntPtr obj);
        public static bool has_use_item_result(IntPtr obj) {
            return _has_use_item_result(obj) == 1;
        }
        [DllImport("libproto", EntryPoint="Proto_Vip_has_quick_vip_card", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_quick_vip_card(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Vip_get_quick_vip_card", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_quick_vip_card(IntPtr obj);
        public static bool has_quick_vip_card(IntPtr obj) {
            return _has_quick_vip_card(obj) == 1;
        }
        [DllImport("libproto", EntryPoint="Proto_Vip_has_levelup", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_levelup(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Vip_get_levelup", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_levelup(IntPtr obj);
        public static bool has_levelup(IntPtr obj) {
            return _has_levelup(obj) == 1;
        }
        /// <summary>
        /// Nested binding for a message with one optional int field, vip_card_type. Its lifecycle,
        /// parse and serialize imports match the outer classes but use their own entry-point names,
        /// so a handle from this Create goes with this Free.
        /// </summary>
        public class QuickVipCard {
            [DllImport("libproto", EntryPoint="create_Proto_Vip_QuickVipCard", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Vip_QuickVipCard", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Vip_QuickVipCard", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Vip_QuickVipCard", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_Vip_QuickVipCard_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Vip_QuickVipCard_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Vip_QuickVipCard_has_vip_card_type", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_vip_card_type(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Vip_QuickVipCard_set_vip_card_type", CallingConvention = CallingConvention.Cdecl)] public static extern void set_vip_card_type(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Vip_QuickVipCard_get_vip_card_type", CallingConvention = CallingConvention.Cdecl)] public static extern int get_vip_card_type(IntPtr obj);
            public static bool has_vip_card_type(IntPtr obj) {
                return _has_vip_card_type(obj) == 1;
            }
        }
        /// <summary>
        /// Nested binding holding a single optional item_id. Its name resembles Vip's
        /// use_item_result accessor, but nothing in this code ties the two together.
        /// </summary>
        public class VipItemUseResult {
            [DllImport("libproto", EntryPoint="create_Proto_Vip_VipItemUseResult", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Vip_VipItemUseResult", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Vip_VipItemUseResult", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Vip_VipItemUseResult", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_Vip_VipItemUseResult_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Vip_VipItemUseResult_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Vip_VipItemUseResult_has_item_id", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_item_id(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Vip_VipItemUseResult_set_item_id", CallingConvention = CallingConvention.Cdecl)] public static extern void set_item_id(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Vip_VipItemUseResult_get_item_id", CallingConvention = CallingConvention.Cdecl)] public static extern int get_item_id(IntPtr obj);
            public static bool has_item_id(IntPtr obj) {
                return _has_item_id(obj) == 1;
            }
        }
    }
    /// <summary>
    /// Binding for a standalone message carrying only an optional vip_level int. It has the same
    /// create, free, clear, copy, parse and serialize entry points as the other classes.
    /// </summary>
    public class VipAppear {
        [DllImport("libproto", EntryPoint="create_Proto_VipAppear", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint="free_Proto_VipAppear", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint="clear_Proto_VipAppear", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint="copyfrom_Proto_VipAppear", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);
        [DllImport("libproto", EntryPoint="Proto_VipAppear_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_VipAppear_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_VipAppear_has_vip_level", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_vip_level(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_VipAppear_set_vip_level", CallingConvention = CallingConvention.Cdecl)] public static extern void set_vip_level(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint="Proto_VipAppear_get_vip_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_vip_level(IntPtr obj);
        public static bool has_vip_level(IntPtr obj) {
            return _has_vip_level(obj) == 1;
        }
    }
    public partial class VoteInfo {
        /// <summary>
        /// VoteInfo combines an optional sub-message, cand, with a repeated list of voters; Create
        /// returns the handle that every member below expects as obj.
        /// </summary>
        [DllImport("libproto", EntryPoint="create_Proto_VoteInfo", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint="free_Proto_VoteInfo", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint="clear_Proto_VoteInfo", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint="copyfrom_Proto_VoteInfo", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);
        [DllImport("libproto", EntryPoint="Proto_VoteInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_VoteInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_VoteInfo_has_cand", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_cand(IntPtr obj);
        /// <summary>
        /// Like the Vip sub-message getters, this returns a native handle for cand rather than a
        /// value. has_cand is its only presence test, and there is no setter.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_VoteInfo_get_cand", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_cand(IntPtr obj);
        public static bool has_cand(IntPtr obj) {
            return _has_cand(obj) == 1;
        }
        /// <summary>
        /// Gives the number of voter entries in obj. The managed wrappers have no bounds check of
        /// their own, so this count is the only bound available for get_voters indices.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_VoteInfo_size_voters", CallingConvention = CallingConvention.Cdecl)] public static extern int voters_size(IntPtr obj);
        /// <summary>
        /// Appends a voter entry and returns its handle instead of taking a value, so the new entry
        /// is filled in through the returned handle.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_VoteInfo_add_voters", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_voters(IntPtr obj);
        /// <summary>
        /// Returns the handle of the voter at index. The index goes to the native call unchecked,
        /// so keeping it below voters_size is left to the caller.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_VoteInfo_get_voters", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_voters(IntPtr obj, int index);
    }
}
