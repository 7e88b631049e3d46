/*
 * Binds C# calls to a native library named libproto for four message types nested under Proto.Log,
 * each exposed as a class of static methods around an opaque IntPtr handle. All message state
 * lives on the native side, and no managed fields are kept. A caller obtains a handle from Create,
 * passes it as obj to Clear, CopyFrom, Parse, Serialize and the per-field has/set/get calls, and
 * finally hands it to Free. Private extern imports return raw ints or pointers, and public
 * wrappers turn them into bool (true only for 1) or into strings copied out of a pointer and byte
 * length. Proto and Log are partial, so other files can add members to the same classes.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;
public partial class Proto {
    public partial class Log {
        /// <summary>
        /// Field accessors for a message with two Int32 fields and two string fields; every member
        /// is static and works only through the handle passed as obj.
        /// </summary>
        public class ClientLog {
            /// <summary>
            /// Returns the handle that every other ClientLog member takes as obj; the wrappers
            /// below do not check it, so an IntPtr.Zero result would be passed straight to native
            /// code.
            /// </summary>
            [DllImport("libproto", EntryPoint = "create_Proto_Log_ClientLog", CallingConvention = CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();
            /// <summary>
            /// Counterpart to Create that takes the same handle; no member in this class tracks
            /// whether a handle has already been freed.
            /// </summary>
            [DllImport("libproto", EntryPoint = "free_Proto_Log_ClientLog", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);
            /// <summary>
            /// Takes only the handle and returns nothing, so any effect on the fields is observable
            /// only through the has_/get_ calls afterwards.
            /// </summary>
            [DllImport("libproto", EntryPoint = "clear_Proto_Log_ClientLog", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);
            /// <summary>
            /// Both arguments are handles of this same message type, with the target handle first
            /// and the source handle second, matching the parameter names.
            /// </summary>
            [DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_ClientLog", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            /// <summary>
            /// buf is a raw unmanaged pointer, so the caller must supply memory readable for size
            /// bytes (pinned or natively allocated); the int result is returned unchanged, with no
            /// meaning assigned to it here.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_ClientLog_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            /// <summary>
            /// As with Parse, the caller owns buf and must make at least size bytes writable; the
            /// int result is passed through without interpretation.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_ClientLog_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
            /// <summary>
            /// Raw presence flag as an int; callers use the bool wrapper below instead of this
            /// private import.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_ClientLog_has_player_sn", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_player_sn(System.IntPtr obj);
            /// <summary>
            /// Only an exact 1 maps to true, so 0, -1, 2 or any other value all read as false.
            /// </summary>
            public static bool has_player_sn(System.IntPtr obj) { return _has_player_sn(obj) == 1; }
            /// <summary>
            /// The value crosses as a 32-bit signed integer, so the full Int32 range can be set.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_ClientLog_set_player_sn", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_player_sn(System.IntPtr obj, Int32 val);
            [DllImport("libproto", EntryPoint = "Proto_Log_ClientLog_get_player_sn", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 get_player_sn(System.IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_Log_ClientLog_has_log_type", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_log_type(System.IntPtr obj);
            public static bool has_log_type(System.IntPtr obj) { return _has_log_type(obj) == 1; }
            [DllImport("libproto", EntryPoint = "Proto_Log_ClientLog_set_log_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_log_type(System.IntPtr obj, Int32 val);
            [DllImport("libproto", EntryPoint = "Proto_Log_ClientLog_get_log_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 get_log_type(System.IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_Log_ClientLog_has_log", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_log(System.IntPtr obj);
            public static bool has_log(System.IntPtr obj) { return _has_log(obj) == 1; }
            /// <summary>
            /// The runtime marshals the string as a null-terminated UTF-16 copy that exists only
            /// for the duration of the call; a null string is passed as a null pointer.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_ClientLog_set_log", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_log(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] String str);
            /// <summary>
            /// Returns a pointer into native memory and writes the byte count of the value into
            /// len; the pointer alone carries no length.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_ClientLog_get_log", CallingConvention = CallingConvention.Cdecl)]
            private static extern System.IntPtr _get_log(System.IntPtr obj, ref int len);
            /// <summary>
            /// Copies len bytes into a managed array before decoding as UTF-8, so the returned
            /// string does not depend on the native pointer afterwards; for example len 5 over the
            /// bytes of "hello" yields "hello". A len of 0 allocates an empty array and returns ""
            /// without reading, and a negative len throws OverflowException at the array
            /// allocation.
            /// </summary>
            public static string get_log(System.IntPtr obj) { int len = 0;IntPtr p = _get_log(obj, ref len);byte[] p_byte = new byte[len];Marshal.Copy(p, p_byte, 0, len);return Encoding.UTF8.GetString(p_byte);; }
            [DllImport("libproto", EntryPoint = "Proto_Log_ClientLog_has_stack_trace", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_stack_trace(System.IntPtr obj);
            /// <summary>
            /// Same exact-1 test as the other presence checks.
            /// </summary>
            public static bool has_stack_trace(System.IntPtr obj) { return _has_stack_trace(obj) == 1; }
            [DllImport("libproto", EntryPoint = "Proto_Log_ClientLog_set_stack_trace", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_stack_trace(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] String str);
            [DllImport("libproto", EntryPoint = "Proto_Log_ClientLog_get_stack_trace", CallingConvention = CallingConvention.Cdecl)]
            private static extern System.IntPtr _get_stack_trace(System.IntPtr obj, ref int len);
            /// <summary>
            /// Same copy-then-decode steps as get_log, with the same results for zero and negative
            /// lengths.
            /// </summary>
            public static string get_stack_trace(System.IntPtr obj) { int len = 0;IntPtr p = _get_stack_trace(obj, ref len);byte[] p_byte = new byte[len];Marshal.Copy(p, p_byte, 0, len);return Encoding.UTF8.GetString(p_byte);; }
        }
        /// <summary>
        /// Same lifecycle calls as ClientLog, plus two string fields, an Int32 field and a bool
        /// field that crosses the boundary as an int.
        /// </summary>
        public class CreateRole {
            /// <summary>
            /// Handles from this Create belong to CreateRole's entry points and are passed only to
            /// the CreateRole members below.
            /// </summary>
            [DllImport("libproto", EntryPoint = "create_Proto_Log_CreateRole", CallingConvention = CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();
            [DllImport("libproto", EntryPoint = "free_Proto_Log_CreateRole", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);
            [DllImport("libproto", EntryPoint = "clear_Proto_Log_CreateRole", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);
            [DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_CreateRole", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            /// <summary>
            /// Same caller-owned buffer rule as the other Parse bindings: size bytes must be
            /// readable at buf.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_CreateRole_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            [DllImport("libproto", EntryPoint = "Proto_Log_CreateRole_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
            [DllImport("libproto", EntryPoint = "Proto_Log_CreateRole_has_account", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_account(System.IntPtr obj);
            public static bool has_account(System.IntPtr obj) { return _has_account(obj) == 1; }
            [DllImport("libproto", EntryPoint = "Proto_Log_CreateRole_set_account", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_account(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] String str);
            [DllImport("libproto", EntryPoint = "Proto_Log_CreateRole_get_account", CallingConvention = CallingConvention.Cdecl)]
            private static extern System.IntPtr _get_account(System.IntPtr obj, ref int len);
            /// <summary>
            /// Decodes len bytes as UTF-8 after copying them out; a len of 0 gives "" and a
            /// negative len throws OverflowException.
            /// </summary>
            public static string get_account(System.IntPtr obj) { int len = 0;IntPtr p = _get_account(obj, ref len);byte[] p_byte = new byte[len];Marshal.Copy(p, p_byte, 0, len);return Encoding.UTF8.GetString(p_byte);; }
            [DllImport("libproto", EntryPoint = "Proto_Log_CreateRole_has_player_sn", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_player_sn(System.IntPtr obj);
            public static bool has_player_sn(System.IntPtr obj) { return _has_player_sn(obj) == 1; }
            [DllImport("libproto", EntryPoint = "Proto_Log_CreateRole_set_player_sn", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_player_sn(System.IntPtr obj, Int32 val);
            [DllImport("libproto", EntryPoint = "Proto_Log_CreateRole_get_player_sn", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 get_player_sn(System.IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_Log_CreateRole_has_player_name", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_player_name(System.IntPtr obj);
            public static bool has_player_name(System.IntPtr obj) { return _has_player_name(obj) == 1; }
            [DllImport("libproto", EntryPoint = "Proto_Log_CreateRole_set_player_name", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_player_name(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] String str);
            [DllImport("libproto", EntryPoint = "Proto_Log_CreateRole_get_player_name", CallingConvention = CallingConvention.Cdecl)]
            private static extern System.IntPtr _get_player_name(System.IntPtr obj, ref int len);
            /// <summary>
            /// Same pointer-plus-length copy as get_account, so zero and negative lengths behave
            /// the same way.
            /// </summary>
            public static string get_player_name(System.IntPtr obj) { int len = 0;IntPtr p = _get_player_name(obj, ref len);byte[] p_byte = new byte[len];Marshal.Copy(p, p_byte, 0, len);return Encoding.UTF8.GetString(p_byte);; }
            [DllImport("libproto", EntryPoint = "Proto_Log_CreateRole_has_create", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_create(System.IntPtr obj);
            public static bool has_create(System.IntPtr obj) { return _has_create(obj) == 1; }
            /// <summary>
            /// Private because the native side takes the flag as an int; callers go through the
            /// bool wrapper below.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_CreateRole_set_create", CallingConvention = CallingConvention.Cdecl)]
            private static extern void _set_create(System.IntPtr obj, int val);
            /// <summary>
            /// Encodes true as 1 and false as 0, which is the same value get_create tests for, so a
            /// set followed by a get round-trips.
            /// </summary>
            public static void set_create(System.IntPtr obj, bool val) { _set_create(obj, (bool)val ? 1 : 0); }
            [DllImport("libproto", EntryPoint = "Proto_Log_CreateRole_get_create", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _get_create(System.IntPtr obj);
            /// <summary>
            /// Reads true only when the native int is exactly 1; any other nonzero value reads as
            /// false.
            /// </summary>
            public static bool get_create(System.IntPtr obj) { return _get_create(obj) == 1; }
        }
        /// <summary>
        /// Same lifecycle calls as the other types; its fields are two Int32 values, one Int64 and
        /// one bool carried as an int.
        /// </summary>
        public class Dungeon {
            [DllImport("libproto", EntryPoint = "create_Proto_Log_Dungeon", CallingConvention = CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();
            [DllImport("libproto", EntryPoint = "free_Proto_Log_Dungeon", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);
            [DllImport("libproto", EntryPoint = "clear_Proto_Log_Dungeon", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);
            [DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_Dungeon", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            [DllImport("libproto", EntryPoint = "Proto_Log_Dungeon_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            /// <summary>
            /// Serialize follows the same contract here: the caller supplies size writable bytes at
            /// buf and receives the native int unchanged.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_Dungeon_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
            [DllImport("libproto", EntryPoint = "Proto_Log_Dungeon_has_refid", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_refid(System.IntPtr obj);
            public static bool has_refid(System.IntPtr obj) { return _has_refid(obj) == 1; }
            [DllImport("libproto", EntryPoint = "Proto_Log_Dungeon_set_refid", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_refid(System.IntPtr obj, Int32 val);
            [DllImport("libproto", EntryPoint = "Proto_Log_Dungeon_get_refid", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 get_refid(System.IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_Log_Dungeon_has_sn", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_sn(System.IntPtr obj);
            public static bool has_sn(System.IntPtr obj) { return _has_sn(obj) == 1; }
            /// <summary>
            /// This is the only 64-bit numeric field among the four types; narrowing it to Int32
            /// elsewhere would drop the upper bits of values beyond the Int32 range.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_Dungeon_set_sn", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_sn(System.IntPtr obj, Int64 val);
            [DllImport("libproto", EntryPoint = "Proto_Log_Dungeon_get_sn", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int64 get_sn(System.IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_Log_Dungeon_has_is_begin", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_is_begin(System.IntPtr obj);
            public static bool has_is_begin(System.IntPtr obj) { return _has_is_begin(obj) == 1; }
            [DllImport("libproto", EntryPoint = "Proto_Log_Dungeon_set_is_begin", CallingConvention = CallingConvention.Cdecl)]
            private static extern void _set_is_begin(System.IntPtr obj, int val);
            /// <summary>
            /// Sends 1 for true and 0 for false, matching the exact-1 test in get_is_begin.
            /// </summary>
            public static void set_is_begin(System.IntPtr obj, bool val) { _set_is_begin(obj, (bool)val ? 1 : 0); }
            [DllImport("libproto", EntryPoint = "Proto_Log_Dungeon_get_is_begin", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _get_is_begin(System.IntPtr obj);
            /// <summary>
            /// Only 1 reads as true, so a native value of 2 would come back false.
            /// </summary>
            public static bool get_is_begin(System.IntPtr obj) { return _get_is_begin(obj) == 1; }
            [DllImport("libproto", EntryPoint = "Proto_Log_Dungeon_has_player_count", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_player_count(System.IntPtr obj);
            public static bool has_player_count(System.IntPtr obj) { return _has_player_count(obj) == 1; }
            /// <summary>
            /// Plain Int32 by value; no range check is made here, so negative counts pass through
            /// unchanged.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_Dungeon_set_player_count", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_player_count(System.IntPtr obj, Int32 val);
            [DllImport("libproto", EntryPoint = "Proto_Log_Dungeon_get_player_count", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 get_player_count(System.IntPtr obj);
        }
        /// <summary>
        /// The smallest of the four types, with the lifecycle calls and a single string field.
        /// </summary>
        public class EnterGame {
            /// <summary>
            /// Returns an EnterGame handle, which is used with the EnterGame members only.
            /// </summary>
            [DllImport("libproto", EntryPoint = "create_Proto_Log_EnterGame", CallingConvention = CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();
            [DllImport("libproto", EntryPoint = "free_Proto_Log_EnterGame", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);
            [DllImport("libproto", EntryPoint = "clear_Proto_Log_EnterGame", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);
            [DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_EnterGame", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            [DllImport("libproto", EntryPoint = "Proto_Log_EnterGame_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            [DllImport("libproto", EntryPoint = "Proto_Log_EnterGame_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
            [DllImport("libproto", EntryPoint = "Proto_Log_EnterGame_has_account", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_account(System.IntPtr obj);
            public static bool has_account(System.IntPtr obj) { return _has_account(obj) == 1; }
            [DllImport("libproto", EntryPoint = "Proto_Log_EnterGame_set_account", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_account(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] String str);
            [DllImport("libproto", EntryPoint = "Proto_Log_EnterGame_get_account", CallingConvention = CallingConvention.Cdecl)]
            private static extern System.IntPtr _get_account(System.IntPtr obj, ref int len);
            /// <summary>
            /// Copies the len bytes at the returned pointer and decodes them as UTF-8; for example
            /// len 3 over "abc" returns "abc", and len 0 returns "".
            /// </summary>
            public static string get_account(System.IntPtr obj) { int len = 0;IntPtr p = _get_account(obj, ref len);byte[] p_byte = new byte[len];Marshal.Copy(p, p_byte, 0, len);return Encoding.UTF8.GetString(p_byte);; }
        }
    }
}
