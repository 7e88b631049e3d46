/*
 * Gives managed code access to native message objects for several log records, through static
 * P/Invoke entry points in the native library libproto. Each nested class is a set of static
 * functions around an opaque IntPtr handle. Create allocates a native message, the getters and
 * setters read and write its fields, Serialize and Parse move it to and from a buffer the caller
 * supplies, and Free releases it. No managed state is kept, so the caller owns each handle from
 * Create until Free and passes it to every call in between. Field presence is tracked on the
 * native side and read through has_ wrappers that turn the native int into a bool.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;
public partial class Proto {
  public partial class Log {
    /// <summary>
    /// Record with two int fields, a player serial and a guide type. Every member is static and the
    /// class holds no instance data, so it is used without being instantiated.
    /// </summary>
    public class GuideRecord {
      /// <summary>
      /// Returns a new native object that only this handle refers to. The garbage collector does
      /// not track native memory, so each Create needs a matching Free once the handle is no longer
      /// used.
      /// </summary>
      [DllImport("libproto", EntryPoint = "create_Proto_Log_GuideRecord", CallingConvention = CallingConvention.Cdecl)]
      public static extern IntPtr Create();
      /// <summary>
      /// The managed IntPtr keeps its value after this call and nothing marks it as released, so
      /// the caller must stop passing it to other members.
      /// </summary>
      [DllImport("libproto", EntryPoint = "free_Proto_Log_GuideRecord", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Free(IntPtr obj);
      /// <summary>
      /// Takes the existing handle and returns nothing, so the same object can be refilled
      /// afterwards without another Create and Free.
      /// </summary>
      [DllImport("libproto", EntryPoint = "clear_Proto_Log_GuideRecord", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Clear(IntPtr obj);
      /// <summary>
      /// Judging by the parameter names, obj receives the contents of from. Both are plain IntPtr,
      /// so a handle of another record type also compiles here; both must come from this class's
      /// Create.
      /// </summary>
      [DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_GuideRecord", CallingConvention = CallingConvention.Cdecl)]
      public static extern void CopyFrom(IntPtr obj, IntPtr from);
      /// <summary>
      /// Fills obj from size bytes at buf and hands back the native int result unchanged. The
      /// runtime passes buf as a bare address, so that memory must stay allocated and unmoved for
      /// the whole call, for example from Marshal.AllocHGlobal or a pinned array.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Log_GuideRecord_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Parse(IntPtr obj, IntPtr buf, int size);
      /// <summary>
      /// Writes obj into the caller's buffer of size bytes and returns the native int as produced.
      /// The buffer lifetime rule is the same as for Parse.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Log_GuideRecord_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
      /// <summary>
      /// Private because the native presence flag comes back as an int; callers use the bool
      /// wrapper below instead.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Log_GuideRecord_has_player_sn", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_player_sn(IntPtr obj);
      /// <summary>
      /// Compares with exactly 1, so 0 and any other value, such as 2 or -1, read as false.
      /// </summary>
      public static bool has_player_sn(IntPtr obj) { return _has_player_sn(obj) == 1; }
      /// <summary>
      /// The int is passed by value under Cdecl, which must match how the native export was built,
      /// or the stack is left unbalanced after the call.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Log_GuideRecord_set_player_sn", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_player_sn(IntPtr obj, int val);
      /// <summary>
      /// Returns an int whether or not the field was set. Call has_player_sn first when an unset
      /// field must be told apart from a set one.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Log_GuideRecord_get_player_sn", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_player_sn(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Log_GuideRecord_has_guide_type", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_guide_type(IntPtr obj);
      /// <summary>
      /// Follows the same equality-with-1 rule as has_player_sn.
      /// </summary>
      public static bool has_guide_type(IntPtr obj) { return _has_guide_type(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Log_GuideRecord_set_guide_type", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_guide_type(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Log_GuideRecord_get_guide_type", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_guide_type(IntPtr obj);
    }
    /// <summary>
    /// Record holding a player serial, an honour amount, a reason from the nested Type enum and an
    /// int param. Because the enum is declared here, it crosses the boundary as its underlying int.
    /// </summary>
    public class HonourRecord {
      [DllImport("libproto", EntryPoint = "create_Proto_Log_HonourRecord", CallingConvention = CallingConvention.Cdecl)]
      public static extern IntPtr Create();
      [DllImport("libproto", EntryPoint = "free_Proto_Log_HonourRecord", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Free(IntPtr obj);
      [DllImport("libproto", EntryPoint = "clear_Proto_Log_HonourRecord", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Clear(IntPtr obj);
      [DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_HonourRecord", CallingConvention = CallingConvention.Cdecl)]
      public static extern void CopyFrom(IntPtr obj, IntPtr from);
      /// <summary>
      /// The entry point is specific to this record, so a buffer written by another class's
      /// Serialize goes to a different native parser if passed here.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Log_HonourRecord_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Parse(IntPtr obj, IntPtr buf, int size);
      [DllImport("libproto", EntryPoint = "Proto_Log_HonourRecord_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
      [DllImport("libproto", EntryPoint = "Proto_Log_HonourRecord_has_player_sn", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_player_sn(IntPtr obj);
      public static bool has_player_sn(IntPtr obj) { return _has_player_sn(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Log_HonourRecord_set_player_sn", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_player_sn(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Log_HonourRecord_get_player_sn", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_player_sn(IntPtr obj);
      /// <summary>
      /// Presence is queried separately for each field, so honour can report as set while param
      /// does not.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Log_HonourRecord_has_honour", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_honour(IntPtr obj);
      public static bool has_honour(IntPtr obj) { return _has_honour(obj) == 1; }
      /// <summary>
      /// The value is a plain int passed without any range check, so negative amounts reach the
      /// native side as given.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Log_HonourRecord_set_honour", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_honour(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Log_HonourRecord_get_honour", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_honour(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Log_HonourRecord_has_type", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_type(IntPtr obj);
      public static bool has_type(IntPtr obj) { return _has_type(obj) == 1; }
      /// <summary>
      /// The marshaller passes the enum's underlying int, so Type.Maze goes across as 6, and a cast
      /// such as (HonourRecord.Type)99 passes 99 with no check.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Log_HonourRecord_set_type", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_type(IntPtr obj, HonourRecord.Type val);
      /// <summary>
      /// The returned int is cast to the enum without validation. A native value outside 1 to 11,
      /// such as 0, becomes an enum value with no name, and Enum.IsDefined tells such values apart.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Log_HonourRecord_get_type", CallingConvention = CallingConvention.Cdecl)]
      public static extern HonourRecord.Type get_type(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Log_HonourRecord_has_param", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_param(IntPtr obj);
      public static bool has_param(IntPtr obj) { return _has_param(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Log_HonourRecord_set_param", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_param(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Log_HonourRecord_get_param", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_param(IntPtr obj);
      /// <summary>
      /// Numbering starts at 1 and has no member for 0, so default(HonourRecord.Type) is an unnamed
      /// value.
      /// </summary>
      public enum Type {
        IBStoreBuy = 1,
        Offline_Arena = 2,
        Offline_Arena_Reward = 3,
        Online_Arena = 4,
        KillPlayer = 5,
        Maze = 6,
        GM = 7,
        HonourItem = 8,
        GroupTreeAward = 9,
        Provender = 10,
        GroupTerritory = 11,
      }
    }
    /// <summary>
    /// The widest record here. Besides type, param and player serial it carries a bool flag, a
    /// 64-bit item serial, an item refid, a nested item, a change count and a player level.
    /// </summary>
    public class ItemLog {
      [DllImport("libproto", EntryPoint = "create_Proto_Log_ItemLog", CallingConvention = CallingConvention.Cdecl)]
      public static extern IntPtr Create();
      [DllImport("libproto", EntryPoint = "free_Proto_Log_ItemLog", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Free(IntPtr obj);
      [DllImport("libproto", EntryPoint = "clear_Proto_Log_ItemLog", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Clear(IntPtr obj);
      [DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_ItemLog", CallingConvention = CallingConvention.Cdecl)]
      public static extern void CopyFrom(IntPtr obj, IntPtr from);
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Parse(IntPtr obj, IntPtr buf, int size);
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_has_type", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_type(IntPtr obj);
      public static bool has_type(IntPtr obj) { return _has_type(obj) == 1; }
      /// <summary>
      /// Same enum marshaling as HonourRecord.set_type, but with ItemLog.Type. The two enums reuse
      /// names with different numbers, for example GM is 9 here and 7 there.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_set_type", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_type(IntPtr obj, ItemLog.Type val);
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_get_type", CallingConvention = CallingConvention.Cdecl)]
      public static extern ItemLog.Type get_type(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_has_param", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_param(IntPtr obj);
      public static bool has_param(IntPtr obj) { return _has_param(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_set_param", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_param(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_get_param", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_param(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_has_player_sn", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_player_sn(IntPtr obj);
      public static bool has_player_sn(IntPtr obj) { return _has_player_sn(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_set_player_sn", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_player_sn(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_get_player_sn", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_player_sn(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_has_new_item", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_new_item(IntPtr obj);
      public static bool has_new_item(IntPtr obj) { return _has_new_item(obj) == 1; }
      /// <summary>
      /// Private because the native function takes an int. The public set_new_item below does the
      /// bool conversion.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_set_new_item", CallingConvention = CallingConvention.Cdecl)]
      private static extern void _set_new_item(IntPtr obj, int val);
      /// <summary>
      /// Maps true to 1 and false to 0. This ternary is the only bool conversion on the way in, so
      /// any new caller of _set_new_item must also send only 1 or 0.
      /// </summary>
      public static void set_new_item(IntPtr obj, bool val) { _set_new_item(obj,  val?1:0); }
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_get_new_item", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _get_new_item(IntPtr obj);
      /// <summary>
      /// Mirrors the setter: 1 reads as true, and every other value, including nonzero values other
      /// than 1, reads as false.
      /// </summary>
      public static bool get_new_item(IntPtr obj) {return _get_new_item(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_has_item_sn", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_item_sn(IntPtr obj);
      public static bool has_item_sn(IntPtr obj) { return _has_item_sn(obj) == 1; }
      /// <summary>
      /// Uses long, a 64-bit integer, unlike the int fields beside it, so serials above
      /// int.MaxValue (2147483647) keep their full value across the boundary.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_set_item_sn", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_item_sn(IntPtr obj, long val);
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_get_item_sn", CallingConvention = CallingConvention.Cdecl)]
      public static extern long get_item_sn(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_has_item_refid", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_item_refid(IntPtr obj);
      public static bool has_item_refid(IntPtr obj) { return _has_item_refid(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_set_item_refid", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_item_refid(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_get_item_refid", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_item_refid(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_has_item", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_item(IntPtr obj);
      public static bool has_item(IntPtr obj) { return _has_item(obj) == 1; }
      /// <summary>
      /// Returns a raw IntPtr instead of a scalar. Item is the only field in this class with a
      /// presence check and getter but no setter.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_get_item", CallingConvention = CallingConvention.Cdecl)]
      public static extern IntPtr get_item(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_has_change_count", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_change_count(IntPtr obj);
      public static bool has_change_count(IntPtr obj) { return _has_change_count(obj) == 1; }
      /// <summary>
      /// Passed as a signed int, so a decrease can be given as a negative count, such as -3, which
      /// reaches the native side unchanged.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_set_change_count", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_change_count(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_get_change_count", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_change_count(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_has_player_level", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_player_level(IntPtr obj);
      public static bool has_player_level(IntPtr obj) { return _has_player_level(obj) == 1; }
      /// <summary>
      /// A plain int like player_sn, stored in the same record, so the level can be read back later
      /// without a separate query.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_set_player_level", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_player_level(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Log_ItemLog_get_player_level", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_player_level(IntPtr obj);
      /// <summary>
      /// Starts at 0 with Mail, so default(ItemLog.Type) is Mail. The values skip 15 and 41 through
      /// 46, so native values there read back as unnamed enum members.
      /// </summary>
      public enum Type {
        Mail = 0,
        IBStore = 1,
        Item = 2,
        TurnCard = 3,
        Pickup = 4,
        Quest = 5,
        StoreItem = 6,
        FetchItem = 7,
        Trade = 8,
        GM = 9,
        Split = 10,
        Move = 11,
        Drop = 12,
        Sell = 13,
        Use = 14,
        /// <summary>
        /// Numbering jumps here from Use at 14 to 16.
        /// </summary>
        Relation = 16,
        AccountCard = 17,
        SysMail = 18,
        Sign = 19,
        Recast = 20,
        SoulLevelUp = 21,
        SoulSeal = 22,
        ChooseCamp = 23,
        FinishDungeon = 24,
        DungeonAwardBox = 25,
        ActiveReward = 26,
        VipReward = 27,
        EquipConvertCost = 28,
        CountryVote = 29,
        CountryPay = 30,
        LevelGiftBag = 31,
        PalaceTreasureKey = 32,
        PalaceTreasureAward = 33,
        Maze = 34,
        WorldBoss_KillMonster = 35,
        EquipQuality = 36,
        EquipStar = 37,
        RepointSkill = 38,
        Product = 39,
        GroupWeal = 40,
        /// <summary>
        /// Numbering jumps here from GroupWeal at 40 to 47.
        /// </summary>
        GroupPray = 47,
        GroupFete = 48,
        MapObject = 49,
        SoulTemple = 50,
        OpenServerGift = 51,
        LimitTimeLevelUp = 52,
        LimitTimeFightVal = 53,
        LimitTimeGift = 54,
        OfflineDayAward = 55,
        OfflineFightAward = 56,
        GroupTreeAward = 57,
        SoulObtain = 58,
        GroupTerritory = 59,
        Compensate = 60,
        LimitTimeLevelRank = 61,
        LTCostAmount = 62,
        LTLucklyBag = 63,
        FirstPayGift = 64,
        PayAmount = 65,
        /// <summary>
        /// Differs from SoulLevelUp at 21 only by letter case, yet is a separate member with a
        /// different value, so code must use the exact spelling it means.
        /// </summary>
        SoulLevelup = 66,
        OnlineGift = 67,
        HorseEquipEnchance = 68,
        HorseAdvance = 69,
        LTPayAmount = 70,
        /// <summary>
        /// Highest value in the enum. A native value above 71 passes through get_type as an unnamed
        /// member.
        /// </summary>
        LTVipLvUp = 71,
      }
    }
    /// <summary>
    /// Two-int record of player serial and level, with the same lifecycle and buffer functions as
    /// the other classes.
    /// </summary>
    public class LevelUP {
      [DllImport("libproto", EntryPoint = "create_Proto_Log_LevelUP", CallingConvention = CallingConvention.Cdecl)]
      public static extern IntPtr Create();
      [DllImport("libproto", EntryPoint = "free_Proto_Log_LevelUP", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Free(IntPtr obj);
      [DllImport("libproto", EntryPoint = "clear_Proto_Log_LevelUP", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Clear(IntPtr obj);
      [DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_LevelUP", CallingConvention = CallingConvention.Cdecl)]
      public static extern void CopyFrom(IntPtr obj, IntPtr from);
      /// <summary>
      /// Like the other Parse functions, it takes the handle first, then the buffer address and its
      /// size in bytes. The size is an int, so one call covers at most int.MaxValue bytes.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Log_LevelUP_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Parse(IntPtr obj, IntPtr buf, int size);
      [DllImport("libproto", EntryPoint = "Proto_Log_LevelUP_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
      [DllImport("libproto", EntryPoint = "Proto_Log_LevelUP_has_player_sn", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_player_sn(IntPtr obj);
      public static bool has_player_sn(IntPtr obj) { return _has_player_sn(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Log_LevelUP_set_player_sn", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_player_sn(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Log_LevelUP_get_player_sn", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_player_sn(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Log_LevelUP_has_level", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_level(IntPtr obj);
      /// <summary>
      /// Follows the same equality-with-1 rule as the other presence checks.
      /// </summary>
      public static bool has_level(IntPtr obj) { return _has_level(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Log_LevelUP_set_level", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_level(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Log_LevelUP_get_level", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_level(IntPtr obj);
    }
    /// <summary>
    /// Holds two ints named before and after. Unlike every other class here, it has no player
    /// serial field, so any player identity has to travel in another record.
    /// </summary>
    public class LogAccount {
      [DllImport("libproto", EntryPoint = "create_Proto_Log_LogAccount", CallingConvention = CallingConvention.Cdecl)]
      public static extern IntPtr Create();
      [DllImport("libproto", EntryPoint = "free_Proto_Log_LogAccount", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Free(IntPtr obj);
      [DllImport("libproto", EntryPoint = "clear_Proto_Log_LogAccount", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Clear(IntPtr obj);
      [DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_LogAccount", CallingConvention = CallingConvention.Cdecl)]
      public static extern void CopyFrom(IntPtr obj, IntPtr from);
      [DllImport("libproto", EntryPoint = "Proto_Log_LogAccount_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Parse(IntPtr obj, IntPtr buf, int size);
      [DllImport("libproto", EntryPoint = "Proto_Log_LogAccount_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
      /// <summary>
      /// Presence for before and after comes from two separate native queries, so one can be set
      /// while the other is not.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Log_LogAccount_has_before", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_before(IntPtr obj);
      public static bool has_before(IntPtr obj) { return _has_before(obj) == 1; }
      /// <summary>
      /// Takes an int by value like the other scalar setters, so before and after together can
      /// describe a change, for example 100 and 80.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Log_LogAccount_set_before", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_before(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Log_LogAccount_get_before", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_before(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Log_LogAccount_has_after", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_after(IntPtr obj);
      public static bool has_after(IntPtr obj) { return _has_after(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Log_LogAccount_set_after", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_after(IntPtr obj, int val);
      /// <summary>
      /// Returns the stored int with no conversion. Check has_after first when zero must be told
      /// apart from an unset field.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Log_LogAccount_get_after", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_after(IntPtr obj);
    }
  }
}
