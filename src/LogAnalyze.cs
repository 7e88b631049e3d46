/*
 * Declares static P/Invoke bindings into the native library libproto for two record types,
 * BasePerDay and BasePerMonth, each reached only through an opaque IntPtr handle. A caller first
 * gets a handle from Create and then passes it as the first argument to every other call. Clear,
 * CopyFrom, Parse and Serialize act on the whole record, while each int field has its own has_,
 * set_ and get_ entries. The managed classes hold no fields, so all record state lives behind the
 * handle, and each handle's life should end with the matching Free.
 */
using System;
using System.Runtime.InteropServices;
public partial class Proto {
    public partial class LogAnalyze {
        /// <summary>
        /// Static-only binding for the daily record: every member is static and takes the native
        /// handle, so no instance of this class is ever needed. Each field follows one four-member
        /// pattern in a fixed order: a private int presence probe, a public bool wrapper, a setter,
        /// then a getter.
        /// </summary>
        public class BasePerDay {
            /// <summary>
            /// Returns a new native handle as a bare IntPtr, with no SafeHandle or finalizer around
            /// it, so the garbage collector never reclaims what it points to and only an explicit
            /// Free releases it.
            /// </summary>
            [DllImport("libproto", EntryPoint = "create_Proto_LogAnalyze_BasePerDay", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();
            
            /// <summary>
            /// Pass only a handle that came from this class's Create. Because IntPtr carries no
            /// type, a BasePerMonth handle would compile here too. After Free, the handle must not
            /// reach any other entry point.
            /// </summary>
            [DllImport("libproto", EntryPoint = "free_Proto_LogAnalyze_BasePerDay", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);
            
            /// <summary>
            /// Takes only the handle and returns nothing, so its effect can be seen only through
            /// later get_ and has_ calls on that same handle, which stays the one the caller
            /// already holds.
            /// </summary>
            [DllImport("libproto", EntryPoint="clear_Proto_LogAnalyze_BasePerDay", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);
            
            /// <summary>
            /// Both arguments are bare IntPtr values, so the compiler cannot catch a swapped order
            /// or a handle of the other record type. The native export receives obj first and from
            /// second, exactly as declared.
            /// </summary>
            [DllImport("libproto", EntryPoint="copyfrom_Proto_LogAnalyze_BasePerDay", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);
            
            /// <summary>
            /// buf must point at unmanaged or pinned memory holding at least size bytes, because
            /// the native side sees only a raw pointer and no managed bounds check applies. A
            /// managed byte[] must first be pinned, for example with fixed or GCHandle, or copied
            /// into Marshal.AllocHGlobal memory. The int result is returned unchanged, so its
            /// meaning is left to the caller.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            
            /// <summary>
            /// The buffer rules are the same as for Parse: buf must stay valid and pinned for the
            /// whole call, and size bounds how many bytes the native side may touch. As with Parse,
            /// the int result is passed back without any check on the managed side.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            
            /// <summary>
            /// The probe is declared with an int return, so the default bool marshalling, which
            /// reads a four-byte value, is not involved. The extern is private, so outside code
            /// reaches it only through the bool wrapper below.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_login_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_login_account_cnt(IntPtr obj);
            /// <summary>
            /// Only an exact 1 counts as present: a native result of 1 gives true, while 0, 2 or -1
            /// all give false. This is stricter than the usual C rule that any nonzero value is
            /// true.
            /// </summary>
            public static bool has_login_account_cnt(IntPtr obj) {
                return _has_login_account_cnt(obj) == 1;
            }
            
            /// <summary>
            /// The value goes straight to the native record, and nothing here checks its range. A
            /// negative count passes through as given, and the C# int limits it to 32-bit values.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_login_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_login_account_cnt(IntPtr obj, int val);
            
            /// <summary>
            /// The getter returns only the stored int and does not report presence. When an unset
            /// field must be told apart from a set one, call has_login_account_cnt first.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_login_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_login_account_cnt(IntPtr obj);
            
            /// <summary>
            /// Same four-member pattern as login_account_cnt, bound by the EntryPoint string rather
            /// than the C# name. Renaming the method is harmless, but changing the string rebinds
            /// it to a different export.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_new_account_cnt(IntPtr obj);
            public static bool has_new_account_cnt(IntPtr obj) {
                return _has_new_account_cnt(obj) == 1;
            }
            
            /// <summary>
            /// Like every setter here, this takes the handle first and the value second, matching
            /// the Cdecl argument order that the native export expects.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_new_account_cnt(IntPtr obj, int val);
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_new_account_cnt(IntPtr obj);
            
            /// <summary>
            /// Same pattern again. If libproto lacks this export, the runtime throws
            /// EntryPointNotFoundException on the first call rather than when the class loads,
            /// because P/Invoke binds lazily.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_enter_game_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_enter_game_new_account_cnt(IntPtr obj);
            public static bool has_enter_game_new_account_cnt(IntPtr obj) {
                return _has_enter_game_new_account_cnt(obj) == 1;
            }
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_enter_game_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_enter_game_new_account_cnt(IntPtr obj, int val);
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_enter_game_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_enter_game_new_account_cnt(IntPtr obj);
            
            /// <summary>
            /// Same presence, set and get trio for no_create_char_new_account_cnt. As with every
            /// field, the bool wrapper accepts only an exact native 1.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_no_create_char_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_no_create_char_new_account_cnt(IntPtr obj);
            public static bool has_no_create_char_new_account_cnt(IntPtr obj) {
                return _has_no_create_char_new_account_cnt(obj) == 1;
            }
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_no_create_char_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_no_create_char_new_account_cnt(IntPtr obj, int val);
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_no_create_char_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_no_create_char_new_account_cnt(IntPtr obj);
            
            /// <summary>
            /// Same pattern for just_create_char_new_account_cnt. Each has_ wrapper calls only its
            /// own private probe, so no field's presence depends on another's.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_just_create_char_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_just_create_char_new_account_cnt(IntPtr obj);
            public static bool has_just_create_char_new_account_cnt(IntPtr obj) {
                return _has_just_create_char_new_account_cnt(obj) == 1;
            }
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_just_create_char_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_just_create_char_new_account_cnt(IntPtr obj, int val);
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_just_create_char_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_just_create_char_new_account_cnt(IntPtr obj);
            
            /// <summary>
            /// Same pattern for average_online_account_cnt. Despite the name, the value crosses the
            /// boundary as an int in both directions, so any fractional part would have to be
            /// dropped before set_ is called.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_average_online_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_average_online_account_cnt(IntPtr obj);
            public static bool has_average_online_account_cnt(IntPtr obj) {
                return _has_average_online_account_cnt(obj) == 1;
            }
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_average_online_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_average_online_account_cnt(IntPtr obj, int val);
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_average_online_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_average_online_account_cnt(IntPtr obj);
            
            /// <summary>
            /// Same pattern for max_online_account_cnt. Nothing on the managed side compares it
            /// with average_online_account_cnt, so keeping the two consistent is up to the caller.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_max_online_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_max_online_account_cnt(IntPtr obj);
            public static bool has_max_online_account_cnt(IntPtr obj) {
                return _has_max_online_account_cnt(obj) == 1;
            }
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_max_online_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_max_online_account_cnt(IntPtr obj, int val);
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_max_online_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_max_online_account_cnt(IntPtr obj);
            
            /// <summary>
            /// Same pattern for average_active_online_minutes, again carried as a plain int, so the
            /// set_ and get_ values are whole numbers.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_average_active_online_minutes", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_average_active_online_minutes(IntPtr obj);
            public static bool has_average_active_online_minutes(IntPtr obj) {
                return _has_average_active_online_minutes(obj) == 1;
            }
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_average_active_online_minutes", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_average_active_online_minutes(IntPtr obj, int val);
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_average_active_online_minutes", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_average_active_online_minutes(IntPtr obj);
            
            /// <summary>
            /// Same pattern for total_login_cnt. Like the other fields, setting it touches only
            /// this one slot in the native record.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_total_login_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_total_login_cnt(IntPtr obj);
            public static bool has_total_login_cnt(IntPtr obj) {
                return _has_total_login_cnt(obj) == 1;
            }
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_total_login_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_total_login_cnt(IntPtr obj, int val);
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_total_login_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_total_login_cnt(IntPtr obj);
            
            /// <summary>
            /// Same pattern for total_no_create_char_cnt, declared with the same Cdecl convention
            /// and library name as every other entry.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_total_no_create_char_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_total_no_create_char_cnt(IntPtr obj);
            public static bool has_total_no_create_char_cnt(IntPtr obj) {
                return _has_total_no_create_char_cnt(obj) == 1;
            }
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_total_no_create_char_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_total_no_create_char_cnt(IntPtr obj, int val);
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_total_no_create_char_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_total_no_create_char_cnt(IntPtr obj);
            
            /// <summary>
            /// Same pattern for total_just_create_char_cnt. Its three exports differ from the
            /// others only in the field part of the EntryPoint string.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_total_just_create_char_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_total_just_create_char_cnt(IntPtr obj);
            public static bool has_total_just_create_char_cnt(IntPtr obj) {
                return _has_total_just_create_char_cnt(obj) == 1;
            }
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_total_just_create_char_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_total_just_create_char_cnt(IntPtr obj, int val);
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_total_just_create_char_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_total_just_create_char_cnt(IntPtr obj);
            
            /// <summary>
            /// Same pattern for total_enter_game_cnt. The getter and setter share the handle
            /// argument, so both must be given a live handle from Create.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_total_enter_game_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_total_enter_game_cnt(IntPtr obj);
            public static bool has_total_enter_game_cnt(IntPtr obj) {
                return _has_total_enter_game_cnt(obj) == 1;
            }
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_total_enter_game_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_total_enter_game_cnt(IntPtr obj, int val);
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_total_enter_game_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_total_enter_game_cnt(IntPtr obj);
            
            /// <summary>
            /// Same pattern for enter_game_account_cnt, with the usual private int probe wrapped by
            /// a public bool accessor.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_enter_game_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_enter_game_account_cnt(IntPtr obj);
            public static bool has_enter_game_account_cnt(IntPtr obj) {
                return _has_enter_game_account_cnt(obj) == 1;
            }
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_enter_game_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_enter_game_account_cnt(IntPtr obj, int val);
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_enter_game_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_enter_game_account_cnt(IntPtr obj);
            
            /// <summary>
            /// Same pattern for king_enter_game_account_cnt. The field name is used exactly as the
            /// native export spells it.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_king_enter_game_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_king_enter_game_account_cnt(IntPtr obj);
            public static bool has_king_enter_game_account_cnt(IntPtr obj) {
                return _has_king_enter_game_account_cnt(obj) == 1;
            }
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_king_enter_game_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_king_enter_game_account_cnt(IntPtr obj, int val);
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_king_enter_game_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_king_enter_game_account_cnt(IntPtr obj);
            
            /// <summary>
            /// Same pattern for game9z_enter_game_account_cnt. Like king_enter_game_account_cnt, it
            /// has its own separate presence flag and value.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_game9z_enter_game_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_game9z_enter_game_account_cnt(IntPtr obj);
            public static bool has_game9z_enter_game_account_cnt(IntPtr obj) {
                return _has_game9z_enter_game_account_cnt(obj) == 1;
            }
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_game9z_enter_game_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_game9z_enter_game_account_cnt(IntPtr obj, int val);
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_game9z_enter_game_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_game9z_enter_game_account_cnt(IntPtr obj);
            
            /// <summary>
            /// Same pattern for king_just_create_char_new_account_cnt. A call to Free on the handle
            /// ends access to this field along with all the others.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_king_just_create_char_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_king_just_create_char_new_account_cnt(IntPtr obj);
            public static bool has_king_just_create_char_new_account_cnt(IntPtr obj) {
                return _has_king_just_create_char_new_account_cnt(obj) == 1;
            }
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_king_just_create_char_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_king_just_create_char_new_account_cnt(IntPtr obj, int val);
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_king_just_create_char_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_king_just_create_char_new_account_cnt(IntPtr obj);
            
            /// <summary>
            /// Same pattern for game9z_just_create_char_new_account_cnt, independent of the king_
            /// variant above.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_game9z_just_create_char_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_game9z_just_create_char_new_account_cnt(IntPtr obj);
            public static bool has_game9z_just_create_char_new_account_cnt(IntPtr obj) {
                return _has_game9z_just_create_char_new_account_cnt(obj) == 1;
            }
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_game9z_just_create_char_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_game9z_just_create_char_new_account_cnt(IntPtr obj, int val);
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_game9z_just_create_char_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_game9z_just_create_char_new_account_cnt(IntPtr obj);
            
            /// <summary>
            /// Same pattern for king_enter_game_new_account_cnt. Its has_ wrapper, like every other
            /// one, maps any native result except 1 to false.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_king_enter_game_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_king_enter_game_new_account_cnt(IntPtr obj);
            public static bool has_king_enter_game_new_account_cnt(IntPtr obj) {
                return _has_king_enter_game_new_account_cnt(obj) == 1;
            }
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_king_enter_game_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_king_enter_game_new_account_cnt(IntPtr obj, int val);
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_king_enter_game_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_king_enter_game_new_account_cnt(IntPtr obj);
            
            /// <summary>
            /// Same pattern for game9z_enter_game_new_account_cnt. Its value is read and written
            /// only through this field's own exports.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_game9z_enter_game_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_game9z_enter_game_new_account_cnt(IntPtr obj);
            public static bool has_game9z_enter_game_new_account_cnt(IntPtr obj) {
                return _has_game9z_enter_game_new_account_cnt(obj) == 1;
            }
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_game9z_enter_game_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_game9z_enter_game_new_account_cnt(IntPtr obj, int val);
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_game9z_enter_game_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_game9z_enter_game_new_account_cnt(IntPtr obj);
            
            /// <summary>
            /// Same pattern for king_total_login_cnt, kept separate from total_login_cnt above.
            /// Setting one does not change the other through any code here.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_king_total_login_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_king_total_login_cnt(IntPtr obj);
            public static bool has_king_total_login_cnt(IntPtr obj) {
                return _has_king_total_login_cnt(obj) == 1;
            }
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_king_total_login_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_king_total_login_cnt(IntPtr obj, int val);
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_king_total_login_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_king_total_login_cnt(IntPtr obj);
            
            /// <summary>
            /// Same pattern for game9z_total_login_cnt, likewise independent of total_login_cnt and
            /// king_total_login_cnt in the managed bindings.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_game9z_total_login_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_game9z_total_login_cnt(IntPtr obj);
            public static bool has_game9z_total_login_cnt(IntPtr obj) {
                return _has_game9z_total_login_cnt(obj) == 1;
            }
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_game9z_total_login_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_game9z_total_login_cnt(IntPtr obj, int val);
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_game9z_total_login_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_game9z_total_login_cnt(IntPtr obj);
            
            /// <summary>
            /// Same pattern for king_new_account_cnt, a separate slot from new_account_cnt.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_king_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_king_new_account_cnt(IntPtr obj);
            public static bool has_king_new_account_cnt(IntPtr obj) {
                return _has_king_new_account_cnt(obj) == 1;
            }
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_king_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_king_new_account_cnt(IntPtr obj, int val);
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_king_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_king_new_account_cnt(IntPtr obj);
            
            /// <summary>
            /// This is the last daily field, game9z_new_account_cnt, following the same pattern.
            /// Its getter closes the BasePerDay bindings.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_has_game9z_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_game9z_new_account_cnt(IntPtr obj);
            public static bool has_game9z_new_account_cnt(IntPtr obj) {
                return _has_game9z_new_account_cnt(obj) == 1;
            }
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_set_game9z_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_game9z_new_account_cnt(IntPtr obj, int val);
            
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerDay_get_game9z_new_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_game9z_new_account_cnt(IntPtr obj);
        }
        
        /// <summary>
        /// Binding for the monthly record, built on the BasePerDay pattern but with only two
        /// fields. Every call targets a BasePerMonth-specific export, so its handles must not be
        /// mixed with BasePerDay handles even where field names match.
        /// </summary>
        public class BasePerMonth {
            /// <summary>
            /// Returns a monthly handle. As with the daily one, nothing wraps it, so each handle
            /// needs its own matching Free call.
            /// </summary>
            [DllImport("libproto", EntryPoint = "create_Proto_LogAnalyze_BasePerMonth", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();
            
            /// <summary>
            /// Accepts only handles from BasePerMonth.Create. A daily handle would still compile
            /// but would reach the monthly export.
            /// </summary>
            [DllImport("libproto", EntryPoint = "free_Proto_LogAnalyze_BasePerMonth", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);
            
            /// <summary>
            /// Acts on the monthly record in place through the handle alone, so the caller keeps
            /// the same handle afterwards.
            /// </summary>
            [DllImport("libproto", EntryPoint="clear_Proto_LogAnalyze_BasePerMonth", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);
            
            /// <summary>
            /// The obj and from arguments should both be monthly handles, and obj comes first.
            /// IntPtr offers no compile-time check on either point.
            /// </summary>
            [DllImport("libproto", EntryPoint="copyfrom_Proto_LogAnalyze_BasePerMonth", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);
            
            /// <summary>
            /// The buffer rules match BasePerDay.Parse: buf must be unmanaged or pinned memory of
            /// at least size bytes. The int result is returned without interpretation.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerMonth_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            
            /// <summary>
            /// Same buffer contract as Parse, with size bounding the native side's use of buf. The
            /// int result goes back to the caller unchecked.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerMonth_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            
            /// <summary>
            /// The monthly average_online_account_cnt uses its own exports, so it is unrelated to
            /// the daily field of the same name even though the accessor names match.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerMonth_has_average_online_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_average_online_account_cnt(IntPtr obj);
            /// <summary>
            /// Returns true only when the native probe yields exactly 1, so a result of 0 or 3
            /// reads as not present.
            /// </summary>
            public static bool has_average_online_account_cnt(IntPtr obj) {
                return _has_average_online_account_cnt(obj) == 1;
            }
            
            /// <summary>
            /// Writes the monthly value as a plain int with no range check on the managed side.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerMonth_set_average_online_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_average_online_account_cnt(IntPtr obj, int val);
            
            /// <summary>
            /// Returns the stored int without reporting presence; check
            /// has_average_online_account_cnt first when that matters.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerMonth_get_average_online_account_cnt", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_average_online_account_cnt(IntPtr obj);
            
            /// <summary>
            /// This is the second and final monthly field, following the same probe, wrapper,
            /// setter and getter order as all the others.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerMonth_has_average_active_online_minutes", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_average_active_online_minutes(IntPtr obj);
            /// <summary>
            /// Applies the same exact-1 test as every other presence wrapper in both classes.
            /// </summary>
            public static bool has_average_active_online_minutes(IntPtr obj) {
                return _has_average_active_online_minutes(obj) == 1;
            }
            
            /// <summary>
            /// Takes the handle and then an int value, with no range check, just like the daily
            /// setter of the same name.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerMonth_set_average_active_online_minutes", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_average_active_online_minutes(IntPtr obj, int val);
            
            /// <summary>
            /// Returns the monthly minutes as an int and closes the BasePerMonth bindings. Like the
            /// others, it needs a live handle that has not yet been passed to Free.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_LogAnalyze_BasePerMonth_get_average_active_online_minutes", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_average_active_online_minutes(IntPtr obj);
        }    }
}
