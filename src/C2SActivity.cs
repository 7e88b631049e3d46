/*
 * Declares managed entry points into the native libproto library for three activity messages and
 * their nested messages, each reached only through an IntPtr handle. A caller gets a handle from
 * Create, fills scalar fields with set_ calls or repeated fields with add_ calls, and writes the
 * message into a caller-supplied buffer with Serialize. In the other direction, Parse fills an
 * existing handle from a buffer, and the has_/get_ pairs read it back. Fields that hold another
 * message have only has_ and get_ accessors, and get_ returns another IntPtr. No managed object
 * wraps a handle, so nothing here calls Free for the caller.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
    public partial class C2SActivity
    {

        /// <summary>
        /// Envelope message with an int subid and four message-valued fields; those fields have no
        /// setter here, so get_ is the only way to reach them.
        /// </summary>
        public class BoatArrow
        {
            /// <summary>
            /// Each constant has the name of one accessor pair below, and the values run from 2 to
            /// 5. Because these are const, their values are copied into any referencing assembly at
            /// compile time, so changing one also requires rebuilding those callers.
            /// </summary>
            public const int begin_req = 2;
            public const int begin_resp = 3;
            public const int enter_req = 4;
            public const int score_money_req = 5;

            /// <summary>
            /// The runtime resolves libproto on the first call, so a missing library shows up here
            /// as DllNotFoundException, not at startup. A misspelled EntryPoint shows up as
            /// EntryPointNotFoundException.
            /// </summary>
            [DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_BoatArrow", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();

            /// <summary>
            /// After this call the IntPtr still holds the same number, and no managed check stops
            /// it being passed to native code again.
            /// </summary>
            [DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_BoatArrow", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);

            /// <summary>
            /// Takes only the handle and returns nothing, so any effect is on the native message
            /// itself.
            /// </summary>
            [DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_BoatArrow", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);

            /// <summary>
            /// Both arguments are untyped IntPtr, so the compiler cannot catch a swapped pair or a
            /// handle that belongs to a different message type.
            /// </summary>
            [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_BoatArrow", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);

            /// <summary>
            /// buf must point to at least size readable bytes. A managed byte[] has to be pinned,
            /// with fixed or GCHandle, or copied to unmanaged memory for the length of the call.
            /// The int result is passed back as native code returns it, with no check here.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);

            /// <summary>
            /// Same buffer rule as Parse, except that the bytes at buf are written, so size should
            /// be the writable capacity. The returned int is left for the caller to interpret.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

            /// <summary>
            /// Kept private so that callers use the bool wrapper below instead of the raw native
            /// int.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_has_subid", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_subid(IntPtr obj);

            /// <summary>
            /// Only an exact 1 maps to true; 0, and any other value such as -1 or 2, yields false.
            /// </summary>
            public static bool has_subid(IntPtr obj)
            {
                return _has_subid(obj) == 1;
            }

            /// <summary>
            /// Takes a plain int, and there is no range check on the managed side.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_set_subid", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_subid(IntPtr obj, int val);

            /// <summary>
            /// Returns whatever native code holds. Call has_subid first if an unset field must be
            /// told apart from a stored value.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_get_subid", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_subid(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_has_begin_req", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_begin_req(IntPtr obj);

            /// <summary>
            /// Follows the same exact-1 rule as has_subid. The same pattern repeats for every
            /// message-valued field below.
            /// </summary>
            public static bool has_begin_req(IntPtr obj)
            {
                return _has_begin_req(obj) == 1;
            }

            /// <summary>
            /// Yields a handle rather than a value. Nothing on the managed side compares it with
            /// IntPtr.Zero, so test has_begin_req first when the field's absence matters.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_get_begin_req", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_begin_req(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_has_begin_resp", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_begin_resp(IntPtr obj);

            public static bool has_begin_resp(IntPtr obj)
            {
                return _has_begin_resp(obj) == 1;
            }

            /// <summary>
            /// Same shape as get_begin_req: the IntPtr comes straight from native code without a
            /// check.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_get_begin_resp", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_begin_resp(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_has_enter_req", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_enter_req(IntPtr obj);

            public static bool has_enter_req(IntPtr obj)
            {
                return _has_enter_req(obj) == 1;
            }

            /// <summary>
            /// Same shape again; check has_enter_req first if the caller must tell a missing field
            /// apart.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_get_enter_req", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_enter_req(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_has_score_money_req", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_score_money_req(IntPtr obj);

            public static bool has_score_money_req(IntPtr obj)
            {
                return _has_score_money_req(obj) == 1;
            }

            /// <summary>
            /// Same shape; the returned handle is whatever native code hands back for this field.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_get_score_money_req", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_score_money_req(IntPtr obj);

            /// <summary>
            /// Nested message with its own create, free, parse and serialize entry points and two
            /// scalar fields, type and score. The C# types cannot stop a BoatArrow handle from
            /// being passed here by mistake.
            /// </summary>
            public class ScoreToMoney
            {
                /// <summary>
                /// Values start at 1, so default(Type), which is 0, names no member. C# does not
                /// range-check enums, so a switch over get_type needs a default branch.
                /// </summary>
                public enum Type
                {
                    /// <summary>
                    /// Explicit values fix what crosses the boundary. Renaming a member is
                    /// harmless, but renumbering it changes the int sent to native code.
                    /// </summary>
                    normal = 1,
                    amount = 2,
                }

                [DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_BoatArrow_ScoreToMoney", CallingConvention = CallingConvention.Cdecl)]
                public static extern IntPtr Create();

                [DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_BoatArrow_ScoreToMoney", CallingConvention = CallingConvention.Cdecl)]
                public static extern void Free(IntPtr obj);

                [DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_BoatArrow_ScoreToMoney", CallingConvention = CallingConvention.Cdecl)]
                public static extern void Clear(IntPtr obj);

                [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_BoatArrow_ScoreToMoney", CallingConvention = CallingConvention.Cdecl)]
                public static extern void CopyFrom(IntPtr obj, IntPtr from);

                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_ScoreToMoney_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Parse(IntPtr obj, IntPtr buf, int size);

                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_ScoreToMoney_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

                /// <summary>
                /// Private, so callers use the bool wrapper below instead of the raw int.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_ScoreToMoney_has_type", CallingConvention = CallingConvention.Cdecl)]
                private static extern int _has_type(IntPtr obj);

                /// <summary>
                /// True only for a native return of exactly 1.
                /// </summary>
                public static bool has_type(IntPtr obj)
                {
                    return _has_type(obj) == 1;
                }

                /// <summary>
                /// The enum is marshalled as its underlying int, so a cast value such as (Type)7
                /// passes through unchecked.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_ScoreToMoney_set_type", CallingConvention = CallingConvention.Cdecl)]
                public static extern void set_type(IntPtr obj, Type val);

                /// <summary>
                /// The native int is turned into Type without validation; Enum.IsDefined separates
                /// 1 and 2 from anything else.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_ScoreToMoney_get_type", CallingConvention = CallingConvention.Cdecl)]
                public static extern Type get_type(IntPtr obj);

                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_ScoreToMoney_has_score", CallingConvention = CallingConvention.Cdecl)]
                private static extern int _has_score(IntPtr obj);

                /// <summary>
                /// Same exact-1 rule; a native 2 would read as false.
                /// </summary>
                public static bool has_score(IntPtr obj)
                {
                    return _has_score(obj) == 1;
                }

                /// <summary>
                /// Plain int with no managed-side bounds.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_ScoreToMoney_set_score", CallingConvention = CallingConvention.Cdecl)]
                public static extern void set_score(IntPtr obj, int val);

                /// <summary>
                /// Returns the stored int. Use has_score to tell an unset score from a real 0.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_ScoreToMoney_get_score", CallingConvention = CallingConvention.Cdecl)]
                public static extern int get_score(IntPtr obj);
            }
        }

        /// <summary>
        /// Same envelope shape as BoatArrow: a subid plus three message-valued fields, get_award,
        /// flag_info and clear_flag, each with a has_/get_ pair.
        /// </summary>
        public class CostAmount
        {
            /// <summary>
            /// The values run from 2 to 4 and share names with the accessors below. Like the
            /// BoatArrow constants, they are compiled into callers.
            /// </summary>
            public const int get_award = 2;
            public const int flag_info = 3;
            public const int clear_flag = 4;

            [DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_CostAmount", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();

            [DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_CostAmount", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);

            [DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_CostAmount", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);

            [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_CostAmount", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_has_subid", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_subid(IntPtr obj);

            /// <summary>
            /// Only a native 1 becomes true.
            /// </summary>
            public static bool has_subid(IntPtr obj)
            {
                return _has_subid(obj) == 1;
            }

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_set_subid", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_subid(IntPtr obj, int val);

            /// <summary>
            /// Check has_subid first if an unset subid must differ from 0.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_get_subid", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_subid(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_has_get_award", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_get_award(IntPtr obj);

            public static bool has_get_award(IntPtr obj)
            {
                return _has_get_award(obj) == 1;
            }

            /// <summary>
            /// The doubled prefix is the get_ accessor prefix followed by the field name get_award.
            /// It reads this one field, the same way get_flag_info reads flag_info.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_get_get_award", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_get_award(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_has_flag_info", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_flag_info(IntPtr obj);

            public static bool has_flag_info(IntPtr obj)
            {
                return _has_flag_info(obj) == 1;
            }

            /// <summary>
            /// Returns an unchecked IntPtr; test has_flag_info first when absence matters.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_get_flag_info", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_flag_info(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_has_clear_flag", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_clear_flag(IntPtr obj);

            public static bool has_clear_flag(IntPtr obj)
            {
                return _has_clear_flag(obj) == 1;
            }

            /// <summary>
            /// Returns an unchecked IntPtr, like the other message-valued accessors.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_get_clear_flag", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_clear_flag(IntPtr obj);

            /// <summary>
            /// Holds two repeated fields, index as int and flag as bool, and each has a size, an
            /// add and an indexed get. add_index and add_flag grow the two lists separately, and no
            /// code here keeps their lengths equal. Code that reads entry i from both lists should
            /// therefore compare index_size and flag_size first.
            /// </summary>
            public class FlagInfo
            {
                [DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_CostAmount_FlagInfo", CallingConvention = CallingConvention.Cdecl)]
                public static extern IntPtr Create();

                [DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_CostAmount_FlagInfo", CallingConvention = CallingConvention.Cdecl)]
                public static extern void Free(IntPtr obj);

                [DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_CostAmount_FlagInfo", CallingConvention = CallingConvention.Cdecl)]
                public static extern void Clear(IntPtr obj);

                [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_CostAmount_FlagInfo", CallingConvention = CallingConvention.Cdecl)]
                public static extern void CopyFrom(IntPtr obj, IntPtr from);

                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_FlagInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Parse(IntPtr obj, IntPtr buf, int size);

                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_FlagInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

                /// <summary>
                /// The C# name puts size last, while the native entry point puts it first. Keep
                /// both spellings in mind when searching across the boundary.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_FlagInfo_size_index", CallingConvention = CallingConvention.Cdecl)]
                public static extern int index_size(IntPtr obj);

                /// <summary>
                /// Appends one element. These declarations offer no way to overwrite or remove a
                /// single position; Clear acts on the whole message.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_FlagInfo_add_index", CallingConvention = CallingConvention.Cdecl)]
                public static extern void add_index(IntPtr obj, int val);

                /// <summary>
                /// Nothing on the managed side checks index, so bound any loop with index_size
                /// before calling.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_FlagInfo_get_index", CallingConvention = CallingConvention.Cdecl)]
                public static extern int get_index(IntPtr obj, int index);

                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_FlagInfo_size_flag", CallingConvention = CallingConvention.Cdecl)]
                public static extern int flag_size(IntPtr obj);

                /// <summary>
                /// Private, because native code takes an int while callers pass a bool.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_FlagInfo_add_flag", CallingConvention = CallingConvention.Cdecl)]
                private static extern void _add_flag(IntPtr obj, int val);

                /// <summary>
                /// Converts the bool to exactly 1 or 0 before the call. Native code therefore gets
                /// a plain int instead of relying on default P/Invoke bool marshalling, which uses
                /// a 4-byte Win32 BOOL.
                /// </summary>
                public static void add_flag(IntPtr obj, bool val)
                {
                    _add_flag(obj, val ? 1 : 0);
                }

                /// <summary>
                /// Private; the int it returns is decoded by get_flag.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_FlagInfo_get_flag", CallingConvention = CallingConvention.Cdecl)]
                private static extern int _get_flag(IntPtr obj, int index);

                /// <summary>
                /// Reverses the encoding in add_flag: a stored 1 reads back true, and any other
                /// value, including unexpected nonzero ones, reads as false.
                /// </summary>
                public static bool get_flag(IntPtr obj, int index)
                {
                    return _get_flag(obj, index) == 1;
                }
            }
        }

        /// <summary>
        /// Third envelope: a subid plus the message-valued fields enter, gathe_info and kill_count.
        /// Since get_kill_count returns IntPtr, kill_count is a handle and not an int.
        /// </summary>
        public class GroupDungeon
        {
            /// <summary>
            /// The values run from 2 to 4. The gathe spelling matches the entry point strings, and
            /// renaming a constant does not change any native name.
            /// </summary>
            public const int enter = 2;
            public const int gathe_info = 3;
            public const int kill_count = 4;

            [DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_GroupDungeon", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();

            [DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_GroupDungeon", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);

            [DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_GroupDungeon", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);

            [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_GroupDungeon", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_has_subid", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_subid(IntPtr obj);

            /// <summary>
            /// Exact-1 rule as in the other envelopes.
            /// </summary>
            public static bool has_subid(IntPtr obj)
            {
                return _has_subid(obj) == 1;
            }

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_set_subid", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_subid(IntPtr obj, int val);

            /// <summary>
            /// Read has_subid first if 0 and unset must be told apart.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_get_subid", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_subid(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_has_enter", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_enter(IntPtr obj);

            public static bool has_enter(IntPtr obj)
            {
                return _has_enter(obj) == 1;
            }

            /// <summary>
            /// Returns an unchecked handle; test has_enter first when the field may be absent.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_get_enter", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_enter(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_has_gathe_info", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_gathe_info(IntPtr obj);

            public static bool has_gathe_info(IntPtr obj)
            {
                return _has_gathe_info(obj) == 1;
            }

            /// <summary>
            /// Same unchecked-handle shape as get_enter.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_get_gathe_info", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_gathe_info(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_has_kill_count", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_kill_count(IntPtr obj);

            public static bool has_kill_count(IntPtr obj)
            {
                return _has_kill_count(obj) == 1;
            }

            /// <summary>
            /// Returns a handle, not a number, so any count has to be read through functions that
            /// take that handle.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_get_kill_count", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_kill_count(IntPtr obj);

            /// <summary>
            /// Two repeated int lists, gathe_id and gathe_count, which are appended and read
            /// independently. Their lengths can differ, so read each list within its own _size
            /// bound.
            /// </summary>
            public class GatheInfo
            {
                [DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_GroupDungeon_GatheInfo", CallingConvention = CallingConvention.Cdecl)]
                public static extern IntPtr Create();

                [DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_GroupDungeon_GatheInfo", CallingConvention = CallingConvention.Cdecl)]
                public static extern void Free(IntPtr obj);

                [DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_GroupDungeon_GatheInfo", CallingConvention = CallingConvention.Cdecl)]
                public static extern void Clear(IntPtr obj);

                [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_GroupDungeon_GatheInfo", CallingConvention = CallingConvention.Cdecl)]
                public static extern void CopyFrom(IntPtr obj, IntPtr from);

                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_GatheInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Parse(IntPtr obj, IntPtr buf, int size);

                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_GatheInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

                /// <summary>
                /// Count of gathe_id entries; this bound does not apply to gathe_count.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_GatheInfo_size_gathe_id", CallingConvention = CallingConvention.Cdecl)]
                public static extern int gathe_id_size(IntPtr obj);

                /// <summary>
                /// Appends to gathe_id only; gathe_count does not grow with it.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_GatheInfo_add_gathe_id", CallingConvention = CallingConvention.Cdecl)]
                public static extern void add_gathe_id(IntPtr obj, int val);

                /// <summary>
                /// index reaches native code unchecked, so keep it below gathe_id_size.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_GatheInfo_get_gathe_id", CallingConvention = CallingConvention.Cdecl)]
                public static extern int get_gathe_id(IntPtr obj, int index);

                /// <summary>
                /// Counts gathe_count separately from gathe_id.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_GatheInfo_size_gathe_count", CallingConvention = CallingConvention.Cdecl)]
                public static extern int gathe_count_size(IntPtr obj);

                /// <summary>
                /// Appends to gathe_count only; gathe_id does not grow with it.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_GatheInfo_add_gathe_count", CallingConvention = CallingConvention.Cdecl)]
                public static extern void add_gathe_count(IntPtr obj, int val);

                /// <summary>
                /// Keep index below gathe_count_size; no managed check guards it.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_GatheInfo_get_gathe_count", CallingConvention = CallingConvention.Cdecl)]
                public static extern int get_gathe_count(IntPtr obj, int index);
            }
        }
    }
}
