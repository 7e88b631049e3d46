/*
 * Static P/Invoke bindings expose several native protocol messages from the libproto library to
 * C#: a nested KingDefence message with two integer fields, a result message with integer and
 * boolean fields plus a text name, and two messages that pair a numeric subid with nested
 * sub-messages. No class holds any state of its own. Every call forwards an IntPtr handle to a
 * native function, so each message lives in unmanaged memory. A handle comes from Create and is
 * released with Free. In between it is filled with set_ calls, Parse or CopyFrom, and read back
 * with has_ and get_ calls or Serialize. Thin managed wrappers turn native integer flags into bool
 * and decode the name bytes into a string.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

public partial class Proto
{
    public partial class C2SActivity
    {
        public partial class KingDefence
        {
            /// <summary>
            /// Binding for a message with two integer fields, index and cd. Like every class here,
            /// it is a set of static externs over a native handle, with no instance members or
            /// fields.
            /// </summary>
            public class SetUseItemCD
            {
                /// <summary>
                /// Returns a new native message handle, which every other member of this class
                /// takes as obj. The managed side does not track the handle, so the caller alone
                /// decides when to hand it to Free.
                /// </summary>
                [DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_KingDefence_SetUseItemCD", CallingConvention = CallingConvention.Cdecl)]
                public static extern IntPtr Create();

                /// <summary>
                /// Releases the handle from Create. The caller's IntPtr variable still holds the
                /// old address after this call, because a value passed in cannot be cleared by the
                /// callee.
                /// </summary>
                [DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_KingDefence_SetUseItemCD", CallingConvention = CallingConvention.Cdecl)]
                public static extern void Free(IntPtr obj);

                /// <summary>
                /// Works on an existing handle instead of returning a new one, so the caller keeps
                /// the same obj after the call.
                /// </summary>
                [DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_KingDefence_SetUseItemCD", CallingConvention = CallingConvention.Cdecl)]
                public static extern void Clear(IntPtr obj);

                /// <summary>
                /// Takes two native handles and returns nothing, so any effect shows only through
                /// later get_ or has_ calls.
                /// </summary>
                [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_KingDefence_SetUseItemCD", CallingConvention = CallingConvention.Cdecl)]
                public static extern void CopyFrom(IntPtr obj, IntPtr from);

                /// <summary>
                /// Hands buf and size straight to the native parser and returns its int result
                /// unchanged. Because buf is a raw pointer, a managed byte array has to be pinned
                /// or copied into unmanaged memory before its address can be passed here.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_SetUseItemCD_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Parse(IntPtr obj, IntPtr buf, int size);

                /// <summary>
                /// Follows the same pointer rules as Parse: the caller supplies the output buffer
                /// and its capacity in size, and the native int result comes back as is for the
                /// caller to interpret.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_SetUseItemCD_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

                /// <summary>
                /// No EntryPoint is given, so the method name itself is the symbol looked up in
                /// libproto. Renaming this private extern would break the binding, unlike the
                /// public externs, which name their entry points explicitly.
                /// </summary>
                [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
                private static extern int Proto_C2SActivity_KingDefence_SetUseItemCD_has_index(IntPtr obj);

                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_SetUseItemCD_set_index", CallingConvention = CallingConvention.Cdecl)]
                public static extern void set_index(IntPtr obj, int val);

                /// <summary>
                /// Returns the native int directly with no presence check, so a caller that needs
                /// to know whether index was set calls has_index separately.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_SetUseItemCD_get_index", CallingConvention = CallingConvention.Cdecl)]
                public static extern int get_index(IntPtr obj);

                [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
                private static extern int Proto_C2SActivity_KingDefence_SetUseItemCD_has_cd(IntPtr obj);

                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_SetUseItemCD_set_cd", CallingConvention = CallingConvention.Cdecl)]
                public static extern void set_cd(IntPtr obj, int val);

                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_SetUseItemCD_get_cd", CallingConvention = CallingConvention.Cdecl)]
                public static extern int get_cd(IntPtr obj);

                /// <summary>
                /// The native flag counts as set only when it equals 1. A return of 0, 2 or -1 all
                /// read as false here.
                /// </summary>
                public static bool has_index(IntPtr obj)
                {
                    return Proto_C2SActivity_KingDefence_SetUseItemCD_has_index(obj) == 1;
                }

                /// <summary>
                /// Applies the same equals-1 rule as has_index to the cd field's native flag.
                /// </summary>
                public static bool has_cd(IntPtr obj)
                {
                    return Proto_C2SActivity_KingDefence_SetUseItemCD_has_cd(obj) == 1;
                }
            }

        }
        /// <summary>
        /// Binding for a flat message of eight integer-backed fields plus a text name. success is
        /// exposed as bool through private externs and managed wrappers, while the other numeric
        /// fields use public externs that return int directly.
        /// </summary>
        public class MatchResult
        {
            [DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_MatchResult", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();

            [DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_MatchResult", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);

            [DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_MatchResult", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);

            [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_MatchResult", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_C2SActivity_MatchResult_has_success(IntPtr obj);

            /// <summary>
            /// The native setter takes an int, so it stays private and set_success below converts
            /// the bool. Callers therefore never pass raw integers for this field.
            /// </summary>
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void Proto_C2SActivity_MatchResult_set_success(IntPtr obj, int val);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_C2SActivity_MatchResult_get_success(IntPtr obj);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_C2SActivity_MatchResult_has_sn(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_set_sn", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_sn(IntPtr obj, int val);

            /// <summary>
            /// Like the other int getters, this passes the native value through untouched and does
            /// not consult has_sn.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_get_sn", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_sn(IntPtr obj);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_C2SActivity_MatchResult_has_name(IntPtr obj);

            /// <summary>
            /// LPWStr marshaling gives the native side a pointer to a temporary null-terminated
            /// UTF-16 copy of str. That pointer is valid only for the duration of the call.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_set_name", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);

            /// <summary>
            /// Returns a pointer to the name bytes and writes their count into len. It stays
            /// private because get_name has to combine the pointer and the length into a managed
            /// string.
            /// </summary>
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern IntPtr Proto_C2SActivity_MatchResult_get_name(IntPtr obj, ref int len);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_C2SActivity_MatchResult_has_camp(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_set_camp", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_camp(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_get_camp", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_camp(IntPtr obj);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_C2SActivity_MatchResult_has_occupation(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_set_occupation", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_occupation(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_get_occupation", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_occupation(IntPtr obj);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_C2SActivity_MatchResult_has_level(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_set_level", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_level(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_get_level", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_level(IntPtr obj);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_C2SActivity_MatchResult_has_fight_value(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_set_fight_value", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_fight_value(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_get_fight_value", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_fight_value(IntPtr obj);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_C2SActivity_MatchResult_has_total_count(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_set_total_count", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_total_count(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_get_total_count", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_total_count(IntPtr obj);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_C2SActivity_MatchResult_has_win_count(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_set_win_count", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_win_count(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_get_win_count", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_win_count(IntPtr obj);

            /// <summary>
            /// Reports whether success was set, whereas get_success reports its value. Both use the
            /// equals-1 test.
            /// </summary>
            public static bool has_success(IntPtr obj)
            {
                return Proto_C2SActivity_MatchResult_has_success(obj) == 1;
            }


            /// <summary>
            /// Maps true to 1 and false to 0 before crossing into native code.
            /// </summary>
            public static void set_success(IntPtr obj, bool val)
            {
                Proto_C2SActivity_MatchResult_set_success(obj, val ? 1 : 0);
            }

            /// <summary>
            /// Only a stored 1 reads as true; 0 and every other integer read as false.
            /// </summary>
            public static bool get_success(IntPtr obj)
            {
                return Proto_C2SActivity_MatchResult_get_success(obj) == 1;
            }

            public static bool has_sn(IntPtr obj)
            {
                return Proto_C2SActivity_MatchResult_has_sn(obj) == 1;
            }

            public static bool has_name(IntPtr obj)
            {
                return Proto_C2SActivity_MatchResult_has_name(obj) == 1;
            }

            /// <summary>
            /// Copies the native bytes into managed memory before decoding, so the returned string
            /// no longer depends on the native buffer once the method returns.
            /// </summary>
            public static string get_name(IntPtr obj)
            {
                // len starts at 0 and is filled in by the native call through the ref parameter.
                int len = 0;
                // ip and len belong together: ip points at len bytes, and the copy below relies on
                // len alone rather than on any terminator.
                IntPtr ip = Proto_C2SActivity_MatchResult_get_name(obj, ref len);

                // For example, for a three-byte name len becomes 3, a three-byte array is
                // allocated, and Marshal.Copy fills it from ip.
                byte[] arr = new byte[len];
                Marshal.Copy(ip, arr, 0, len);

                // Decoding is UTF-8, so one character can take several of the len bytes; six bytes
                // may yield only two characters.
                return Encoding.UTF8.GetString(arr);
            }

            /// <summary>
            /// This and the following has_ wrappers repeat the equals-1 test for camp, occupation,
            /// level, fight_value, total_count and win_count.
            /// </summary>
            public static bool has_camp(IntPtr obj)
            {
                return Proto_C2SActivity_MatchResult_has_camp(obj) == 1;
            }

            public static bool has_occupation(IntPtr obj)
            {
                return Proto_C2SActivity_MatchResult_has_occupation(obj) == 1;
            }

            public static bool has_level(IntPtr obj)
            {
                return Proto_C2SActivity_MatchResult_has_level(obj) == 1;
            }

            public static bool has_fight_value(IntPtr obj)
            {
                return Proto_C2SActivity_MatchResult_has_fight_value(obj) == 1;
            }

            public static bool has_total_count(IntPtr obj)
            {
                return Proto_C2SActivity_MatchResult_has_total_count(obj) == 1;
            }

            public static bool has_win_count(IntPtr obj)
            {
                return Proto_C2SActivity_MatchResult_has_win_count(obj) == 1;
            }
        }
        /// <summary>
        /// Binding for a message with an integer subid and two nested sub-messages, request and
        /// info. The sub-messages are reached as raw pointers rather than copied values.
        /// </summary>
        public class MazeFindGem
        {
            /// <summary>
            /// const values are copied into calling code at compile time, so changing 2 or 3 here
            /// reaches callers only after they are rebuilt.
            /// </summary>
            public const int request = 2;
            public const int info = 3;

            [DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_MazeFindGem", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();

            [DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_MazeFindGem", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);

            [DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_MazeFindGem", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);

            [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_MazeFindGem", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MazeFindGem_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MazeFindGem_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_C2SActivity_MazeFindGem_has_subid(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MazeFindGem_set_subid", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_subid(IntPtr obj, int val);

            /// <summary>
            /// Returns subid as a plain int; unlike the nested fields below, it has both a getter
            /// and a setter.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MazeFindGem_get_subid", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_subid(IntPtr obj);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_C2SActivity_MazeFindGem_has_request(IntPtr obj);

            /// <summary>
            /// Returns a raw native pointer that the wrapper passes through without checking for
            /// zero. There is no set_request binding, so this class offers a way to reach the
            /// nested message but not to replace it.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MazeFindGem_get_request", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_request(IntPtr obj);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_C2SActivity_MazeFindGem_has_info(IntPtr obj);

            /// <summary>
            /// Uses the same pattern as get_request: a raw pointer with no managed tracking of its
            /// lifetime.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MazeFindGem_get_info", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_info(IntPtr obj);

            public static bool has_subid(IntPtr obj)
            {
                return Proto_C2SActivity_MazeFindGem_has_subid(obj) == 1;
            }

            /// <summary>
            /// Presence of the request sub-message, tested against 1 like every other flag here.
            /// </summary>
            public static bool has_request(IntPtr obj)
            {
                return Proto_C2SActivity_MazeFindGem_has_request(obj) == 1;
            }

            public static bool has_info(IntPtr obj)
            {
                return Proto_C2SActivity_MazeFindGem_has_info(obj) == 1;
            }

            /// <summary>
            /// Nested binding with its own Create and Free pair and two integer fields, step and
            /// reward_count. It binds its own exported functions, all prefixed with the
            /// MazeFindGem_Info name.
            /// </summary>
            public class Info
            {
                [DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_MazeFindGem_Info", CallingConvention = CallingConvention.Cdecl)]
                public static extern IntPtr Create();

                [DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_MazeFindGem_Info", CallingConvention = CallingConvention.Cdecl)]
                public static extern void Free(IntPtr obj);

                [DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_MazeFindGem_Info", CallingConvention = CallingConvention.Cdecl)]
                public static extern void Clear(IntPtr obj);

                [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_MazeFindGem_Info", CallingConvention = CallingConvention.Cdecl)]
                public static extern void CopyFrom(IntPtr obj, IntPtr from);

                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MazeFindGem_Info_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Parse(IntPtr obj, IntPtr buf, int size);

                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MazeFindGem_Info_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

                [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
                private static extern int Proto_C2SActivity_MazeFindGem_Info_has_step(IntPtr obj);

                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MazeFindGem_Info_set_step", CallingConvention = CallingConvention.Cdecl)]
                public static extern void set_step(IntPtr obj, int val);

                /// <summary>
                /// Returns the native int directly; call has_step to tell an unset field apart from
                /// a stored value.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MazeFindGem_Info_get_step", CallingConvention = CallingConvention.Cdecl)]
                public static extern int get_step(IntPtr obj);

                [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
                private static extern int Proto_C2SActivity_MazeFindGem_Info_has_reward_count(IntPtr obj);

                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MazeFindGem_Info_set_reward_count", CallingConvention = CallingConvention.Cdecl)]
                public static extern void set_reward_count(IntPtr obj, int val);

                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_MazeFindGem_Info_get_reward_count", CallingConvention = CallingConvention.Cdecl)]
                public static extern int get_reward_count(IntPtr obj);

                /// <summary>
                /// Applies the equals-1 test to the step presence flag, as the other wrappers do.
                /// </summary>
                public static bool has_step(IntPtr obj)
                {
                    return Proto_C2SActivity_MazeFindGem_Info_has_step(obj) == 1;
                }

                /// <summary>
                /// Same conversion as has_step, for reward_count.
                /// </summary>
                public static bool has_reward_count(IntPtr obj)
                {
                    return Proto_C2SActivity_MazeFindGem_Info_has_reward_count(obj) == 1;
                }

            }
        }
        public partial class OfflineArenaMsg
        {
            /// <summary>
            /// Six compile-time constants, each named like one of the six nested-message getters
            /// below. Like MazeFindGem's constants, they are inlined into callers at build time.
            /// </summary>
            public const int request_info = 2;
            public const int request_fight = 3;
            public const int request_top_rank = 4;
            public const int request_reward = 5;
            public const int info = 6;
            public const int top_rank = 7;

            [DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_OfflineArenaMsg", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();

            [DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_OfflineArenaMsg", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);

            [DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_OfflineArenaMsg", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);

            [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_OfflineArenaMsg", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

            /// <summary>
            /// subid is a plain integer with get and set bindings, while the six message fields
            /// below have only has_ and get_ bindings.
            /// </summary>
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_C2SActivity_OfflineArenaMsg_has_subid(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_set_subid", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_subid(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_get_subid", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_subid(IntPtr obj);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_C2SActivity_OfflineArenaMsg_has_request_info(IntPtr obj);

            /// <summary>
            /// This getter and the five after it return raw IntPtr values, which the wrapper passes
            /// straight through without checking for zero.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_get_request_info", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_request_info(IntPtr obj);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_C2SActivity_OfflineArenaMsg_has_request_fight(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_get_request_fight", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_request_fight(IntPtr obj);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_C2SActivity_OfflineArenaMsg_has_request_top_rank(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_get_request_top_rank", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_request_top_rank(IntPtr obj);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_C2SActivity_OfflineArenaMsg_has_request_reward(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_get_request_reward", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_request_reward(IntPtr obj);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_C2SActivity_OfflineArenaMsg_has_info(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_get_info", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_info(IntPtr obj);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_C2SActivity_OfflineArenaMsg_has_top_rank(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_get_top_rank", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_top_rank(IntPtr obj);

            /// <summary>
            /// Presence of subid, using the same equals-1 conversion as every has_ wrapper here.
            /// </summary>
            public static bool has_subid(IntPtr obj)
            {
                return Proto_C2SActivity_OfflineArenaMsg_has_subid(obj) == 1;
            }

            public static bool has_request_info(IntPtr obj)
            {
                return Proto_C2SActivity_OfflineArenaMsg_has_request_info(obj) == 1;
            }

            public static bool has_request_fight(IntPtr obj)
            {
                return Proto_C2SActivity_OfflineArenaMsg_has_request_fight(obj) == 1;
            }

            public static bool has_request_top_rank(IntPtr obj)
            {
                return Proto_C2SActivity_OfflineArenaMsg_has_request_top_rank(obj) == 1;
            }

            public static bool has_request_reward(IntPtr obj)
            {
                return Proto_C2SActivity_OfflineArenaMsg_has_request_reward(obj) == 1;
            }

            public static bool has_info(IntPtr obj)
            {
                return Proto_C2SActivity_OfflineArenaMsg_has_info(obj) == 1;
            }

            /// <summary>
            /// A native flag of 1 gives true and anything else gives false, the same rule as the
            /// five message-presence checks above it.
            /// </summary>
            public static bool has_top_rank(IntPtr obj)
            {
                return Proto_C2SActivity_OfflineArenaMsg_has_top_rank(obj) == 1;
            }
        }
    }
}
