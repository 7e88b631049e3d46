/*
 * Declares static P/Invoke entry points into the native libproto library for a KingLog message, a
 * Log message and a nested Activity message. All of them address objects that live in unmanaged
 * memory through IntPtr handles. A caller gets a handle from Create, reads or fills it through the
 * per-field has_, set_ and get_ functions, moves it to and from byte buffers with Serialize and
 * Parse, and releases it with Free. The managed classes keep no state of their own, so each
 * handle's lifetime is entirely the caller's job. Presence checks are wrapped so the native int
 * flag becomes a bool. Log exposes its sub-records only as further native pointers, alongside
 * integer constants that carry the same names.
 */
using System;

using System.Runtime.InteropServices;


public partial class Proto
{
    /// <summary>
    /// Groups the native functions for KingLog. It holds no fields, so every call must be given a
    /// handle that Create returned and Free has not yet released.
    /// </summary>
    public class KingLog
    {
        /// <summary>
        /// Allocates a native KingLog and returns its handle. Nothing here frees it automatically,
        /// so each handle needs a matching Free call or its unmanaged memory stays allocated.
        /// </summary>
        [DllImport("libproto", EntryPoint = "create_Proto_KingLog", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Create();

        /// <summary>
        /// Releases the native object. The IntPtr still holds the old address afterwards, so
        /// passing it to any other function here after Free points at released memory.
        /// </summary>
        [DllImport("libproto", EntryPoint = "free_Proto_KingLog", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);

        /// <summary>
        /// Resets the object's contents in place and, unlike Free, leaves the handle usable.
        /// </summary>
        [DllImport("libproto", EntryPoint = "clear_Proto_KingLog", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);

        /// <summary>
        /// The destination comes first: obj receives the contents of from, and both must be live
        /// handles of the same message kind.
        /// </summary>
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_KingLog", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);

        /// <summary>
        /// Reads size bytes starting at buf into obj. The buffer is unmanaged or pinned memory
        /// owned by the caller, and the native side defines what the int result means.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_KingLog_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);

        /// <summary>
        /// Writes obj into a caller-supplied buffer, with size telling the native code how many
        /// bytes it may use. The int result is whatever the native routine reports.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_KingLog_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);


        /// <summary>
        /// Native presence test. It stays private because it returns an int flag, which the public
        /// wrapper below turns into a bool.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_KingLog_has_time", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_time(IntPtr obj);

        public static bool has_time(IntPtr obj)
        {
            // Only an exact 1 counts as present, so 0 or any other value, such as 2 or -1, yields
            // false.
            return _has_time(obj) == 1;
        }

        /// <summary>
        /// uint maps to a 32-bit unsigned native value, so the field spans 0 to 4294967295 and
        /// cannot hold a negative time.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_KingLog_set_time", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_time(IntPtr obj, uint val);

        /// <summary>
        /// Returns the stored value. Call has_time first if you need to tell an unset field apart
        /// from one set to zero.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_KingLog_get_time", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint get_time(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_KingLog_has_name", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_name(IntPtr obj);

        /// <summary>
        /// Same exact-1 test as has_time, applied to the name field.
        /// </summary>
        public static bool has_name(IntPtr obj)
        {
            return _has_name(obj) == 1;
        }

        /// <summary>
        /// The marshaler passes the string as a null-terminated UTF-16 wide string and releases
        /// that temporary buffer once the call returns.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_KingLog_set_name", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
        /// <summary>
        /// Returns a pointer to the name's bytes and writes their count into len. The text is not
        /// marshaled automatically, which is why get_name below does the decoding by hand.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_KingLog_get_name", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr _get_name(IntPtr obj, ref int len);

		/// <summary>
		/// Builds a managed string by copying len bytes out of native memory and decoding them as
		/// UTF-8. For example, a len of 5 over the bytes of "hello" gives "hello".
		/// </summary>
		public static string get_name(IntPtr obj)
		{
			// Starting at zero means that if the native call leaves len untouched, the array below
			// is empty and the result is an empty string.
			int len = 0;
			// p points into memory the native side manages. It is only read here, never freed by
			// this code, and must stay valid until the copy completes.
			IntPtr p = _get_name(obj, ref len);
			// len counts bytes, not characters, so a two-character name containing one multi-byte
			// letter needs three or more bytes. A negative len makes this allocation throw an
			// OverflowException.
			byte[] buff = new byte[len];
			// The bytes are copied out before decoding, so the returned string does not depend on
			// the native buffer staying unchanged after this call.
			Marshal.Copy(p, buff, 0, len);
			// Encoding.UTF8 replaces invalid byte sequences with replacement characters instead of
			// throwing, so malformed input still yields a string.
			return System.Text.Encoding.UTF8.GetString(buff);
        }
    }

    public partial class Log
    {
        /// <summary>
        /// Integer codes named after the nested record accessors further down. They run from 2 to
        /// 33, and 1 and 14 are not assigned in this list.
        /// </summary>
        public const int switch_world = 2;
        public const int gmcmd = 3;
        public const int level_up = 4;
        public const int save_player = 5;
        public const int login = 6;
        public const int create_role = 7;
        public const int group = 8;
        public const int item = 9;
        public const int quest = 10;
        public const int gm = 11;
        public const int mail = 12;
        public const int dungeon = 13;
        /// <summary>
        /// Numbering jumps from 13 to 15 here, so any code that maps these constants to array slots
        /// must leave slot 14 unused.
        /// </summary>
        public const int enter_game = 15;
        public const int set_king = 16;
        public const int sign = 17;
        public const int amount_record = 18;
        public const int money_record = 19;
        public const int honour_record = 20;
        public const int star_record = 21;
        public const int guide_record = 22;
        public const int assit = 23;
        public const int client_log = 24;
        public const int client_action = 25;
        public const int title = 26;
        public const int vip = 27;
        public const int activity = 28;
        public const int reg = 29;
        public const int soul = 30;
        public const int card = 31;
        public const int monitoring = 32;
        /// <summary>
        /// This is the highest code, so a lookup table indexed directly by these constants needs 34
        /// entries (indexes 0 to 33).
        /// </summary>
        public const int order = 33;

        /// <summary>
        /// Allocates a native Log. As with KingLog, the caller owns the handle until it is passed
        /// to Free.
        /// </summary>
        [DllImport("libproto", EntryPoint = "create_Proto_Log", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Create();

        /// <summary>
        /// Releases a Log handle. After this call, any pointer previously obtained from its getters
        /// should no longer be used.
        /// </summary>
        [DllImport("libproto", EntryPoint = "free_Proto_Log", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);

        /// <summary>
        /// Empties the Log in place. Presence tests on a cleared object report its fields as they
        /// are after the native reset.
        /// </summary>
        [DllImport("libproto", EntryPoint = "clear_Proto_Log", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);

        /// <summary>
        /// obj receives a copy of from's contents; both must be Log handles, not KingLog or
        /// Activity ones.
        /// </summary>
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_Log", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);

        /// <summary>
        /// Same buffer contract as KingLog.Parse, but the bytes are read into a Log object.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Log_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);

        /// <summary>
        /// Same buffer contract as KingLog.Serialize, applied to a Log object.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Log_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);


        /// <summary>
        /// Presence test for subid, kept private for the same int-to-bool reason as the KingLog
        /// flags.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Log_has_subid", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_subid(IntPtr obj);

        /// <summary>
        /// True only when the native flag is exactly 1.
        /// </summary>
        public static bool has_subid(IntPtr obj)
        {
            return _has_subid(obj) == 1;
        }

        /// <summary>
        /// subid is a signed 32-bit value. The managed side applies no range check, so any int,
        /// including a negative one, is passed through.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Log_set_subid", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_subid(IntPtr obj, int val);

        [DllImport("libproto", EntryPoint = "Proto_Log_get_subid", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_subid(IntPtr obj);
        /// <summary>
        /// Presence test for log_time, wrapped below in the same way as the other flags.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Log_has_log_time", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_log_time(IntPtr obj);

        public static bool has_log_time(IntPtr obj)
        {
            return _has_log_time(obj) == 1;
        }

        /// <summary>
        /// Takes a 64-bit long, unlike KingLog's 32-bit uint time, so it can hold negative values
        /// and values above 4294967295.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Log_set_log_time", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_log_time(IntPtr obj, long val);

        [DllImport("libproto", EntryPoint = "Proto_Log_get_log_time", CallingConvention = CallingConvention.Cdecl)]
        public static extern long get_log_time(IntPtr obj);

        /// <summary>
        /// From here on, the Log fields are nested records. Each has a presence test and a getter,
        /// and none gets a setter in this class.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Log_has_switch_world", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_switch_world(IntPtr obj);

        public static bool has_switch_world(IntPtr obj)
        {
            return _has_switch_world(obj) == 1;
        }

        /// <summary>
        /// Returns an IntPtr to the nested switch_world record rather than a managed object. Use it
        /// only with functions that expect that record's native type.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Log_get_switch_world", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_switch_world(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_Log_has_gmcmd", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_gmcmd(IntPtr obj);

        public static bool has_gmcmd(IntPtr obj)
        {
            return _has_gmcmd(obj) == 1;
        }

        /// <summary>
        /// The gmcmd getter returns a raw native pointer, like the other record getters in this
        /// class.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Log_get_gmcmd", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_gmcmd(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_Log_has_level_up", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_level_up(IntPtr obj);

        /// <summary>
        /// Reports whether the level_up record is set, using the exact-1 test.
        /// </summary>
        public static bool has_level_up(IntPtr obj)
        {
            return _has_level_up(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_level_up", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_level_up(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_Log_has_save_player", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_save_player(IntPtr obj);

        public static bool has_save_player(IntPtr obj)
        {
            // Same exact-1 test as the other flags, applied to save_player.
            return _has_save_player(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_save_player", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_save_player(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_Log_has_login", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_login(IntPtr obj);

        public static bool has_login(IntPtr obj)
        {
            return _has_login(obj) == 1;
        }

        /// <summary>
        /// Check has_login before reading through this pointer if an absent record must be treated
        /// differently from an empty one.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Log_get_login", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_login(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_Log_has_create_role", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_create_role(IntPtr obj);

        public static bool has_create_role(IntPtr obj)
        {
            return _has_create_role(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_create_role", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_create_role(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_Log_has_group", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_group(IntPtr obj);

        public static bool has_group(IntPtr obj)
        {
            return _has_group(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_group", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_group(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_Log_has_item", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_item(IntPtr obj);

        /// <summary>
        /// Reports whether the item record is set, using the exact-1 test.
        /// </summary>
        public static bool has_item(IntPtr obj)
        {
            return _has_item(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_item", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_item(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_Log_has_quest", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_quest(IntPtr obj);

        public static bool has_quest(IntPtr obj)
        {
            return _has_quest(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_quest", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_quest(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_Log_has_gm", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_gm(IntPtr obj);

        public static bool has_gm(IntPtr obj)
        {
            return _has_gm(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_gm", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_gm(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_Log_has_mail", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_mail(IntPtr obj);

        public static bool has_mail(IntPtr obj)
        {
            return _has_mail(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_mail", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_mail(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_Log_has_dungeon", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_dungeon(IntPtr obj);

        public static bool has_dungeon(IntPtr obj)
        {
            return _has_dungeon(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_dungeon", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_dungeon(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_Log_has_enter_game", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_enter_game(IntPtr obj);

        public static bool has_enter_game(IntPtr obj)
        {
            return _has_enter_game(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_enter_game", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_enter_game(IntPtr obj);

        /// <summary>
        /// Reports whether the set_king record is set, using the exact-1 test.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Log_has_set_king", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_set_king(IntPtr obj);

        public static bool has_set_king(IntPtr obj)
        {
            return _has_set_king(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_set_king", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_set_king(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_Log_has_sign", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_sign(IntPtr obj);

        public static bool has_sign(IntPtr obj)
        {
            return _has_sign(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_sign", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_sign(IntPtr obj);

        /// <summary>
        /// The record getters for amount_record, money_record, honour_record and star_record follow
        /// the same has_ and get_ pair layout as the earlier ones.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Log_has_amount_record", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_amount_record(IntPtr obj);

        public static bool has_amount_record(IntPtr obj)
        {
            return _has_amount_record(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_amount_record", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_amount_record(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_Log_has_money_record", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_money_record(IntPtr obj);

        public static bool has_money_record(IntPtr obj)
        {
            return _has_money_record(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_money_record", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_money_record(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_Log_has_honour_record", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_honour_record(IntPtr obj);

        public static bool has_honour_record(IntPtr obj)
        {
            return _has_honour_record(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_honour_record", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_honour_record(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_Log_has_star_record", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_star_record(IntPtr obj);

        public static bool has_star_record(IntPtr obj)
        {
            return _has_star_record(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_star_record", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_star_record(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_Log_has_guide_record", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_guide_record(IntPtr obj);

        public static bool has_guide_record(IntPtr obj)
        {
            return _has_guide_record(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_guide_record", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_guide_record(IntPtr obj);

        /// <summary>
        /// assit is used exactly as spelled in the native export name. Changing the spelling in
        /// EntryPoint would break the binding lookup.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Log_has_assit", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_assit(IntPtr obj);

        public static bool has_assit(IntPtr obj)
        {
            return _has_assit(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_assit", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_assit(IntPtr obj);

        /// <summary>
        /// Presence test for client_log; its constant above has the value 24.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Log_has_client_log", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_client_log(IntPtr obj);

        public static bool has_client_log(IntPtr obj)
        {
            return _has_client_log(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_client_log", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_client_log(IntPtr obj);

        /// <summary>
        /// Presence test for client_action; its constant above has the value 25.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Log_has_client_action", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_client_action(IntPtr obj);

        public static bool has_client_action(IntPtr obj)
        {
            return _has_client_action(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_client_action", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_client_action(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_Log_has_title", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_title(IntPtr obj);

        public static bool has_title(IntPtr obj)
        {
            return _has_title(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_title", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_title(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_Log_has_vip", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_vip(IntPtr obj);

        public static bool has_vip(IntPtr obj)
        {
            return _has_vip(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_vip", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_vip(IntPtr obj);

        /// <summary>
        /// Presence test for activity. Activity below binds functions whose native exports share
        /// the Proto_Log_Activity prefix.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Log_has_activity", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_activity(IntPtr obj);

        public static bool has_activity(IntPtr obj)
        {
            return _has_activity(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_activity", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_activity(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_Log_has_reg", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_reg(IntPtr obj);

        public static bool has_reg(IntPtr obj)
        {
            return _has_reg(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_reg", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_reg(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_Log_has_soul", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_soul(IntPtr obj);

        public static bool has_soul(IntPtr obj)
        {
            return _has_soul(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_soul", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_soul(IntPtr obj);

        /// <summary>
        /// Presence test for card; its constant above has the value 31.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Log_has_card", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_card(IntPtr obj);

        public static bool has_card(IntPtr obj)
        {
            return _has_card(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_card", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_card(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_Log_has_monitoring", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_monitoring(IntPtr obj);

        public static bool has_monitoring(IntPtr obj)
        {
            return _has_monitoring(obj) == 1;
        }

        [DllImport("libproto", EntryPoint = "Proto_Log_get_monitoring", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_monitoring(IntPtr obj);

        /// <summary>
        /// Presence test for order, the last nested record in Log; its constant holds the highest
        /// code, 33.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Log_has_order", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_order(IntPtr obj);

        public static bool has_order(IntPtr obj)
        {
            return _has_order(obj) == 1;
        }

        /// <summary>
        /// Returns the order record as a raw native pointer, like every other record getter in Log.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Log_get_order", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_order(IntPtr obj);


	    public partial class Activity
	    {
			/// <summary>
			/// Allocates a standalone native Activity. Release it with Activity.Free rather than
			/// Log.Free, because each class binds its own native export.
			/// </summary>
			[DllImport("libproto", EntryPoint = "create_Proto_Log_Activity", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();

			[DllImport("libproto", EntryPoint = "free_Proto_Log_Activity", CallingConvention = CallingConvention.Cdecl)]
	        public static extern void Free(IntPtr obj);

			/// <summary>
			/// Resets the Activity in place without releasing it.
			/// </summary>
			[DllImport("libproto", EntryPoint = "clear_Proto_Log_Activity", CallingConvention = CallingConvention.Cdecl)]
	        public static extern void Clear(IntPtr obj);

			/// <summary>
			/// obj receives a copy of from; both must be Activity handles.
			/// </summary>
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_Activity", CallingConvention = CallingConvention.Cdecl)]
	        public static extern void CopyFrom(IntPtr obj, IntPtr from);

			/// <summary>
			/// Same buffer contract as the other Parse bindings, here filling an Activity.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Activity_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);

			/// <summary>
			/// Same buffer contract as the other Serialize bindings, here reading from an Activity.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Activity_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);


			/// <summary>
			/// acitity_id must match the exported name character for character. Otherwise the first
			/// call throws EntryPointNotFoundException when the runtime resolves the function.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Activity_has_acitity_id", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_acitity_id(IntPtr obj);

			public static bool has_acitity_id(IntPtr obj)
			{
				// True only when the native flag is exactly 1.
				return _has_acitity_id(obj) == 1;
			}

			/// <summary>
			/// Stores a signed 32-bit identifier with no managed-side range check.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Activity_set_acitity_id", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_acitity_id(IntPtr obj, int val);

			[DllImport("libproto", EntryPoint = "Proto_Log_Activity_get_acitity_id", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_acitity_id(IntPtr obj);
			/// <summary>
			/// Presence test for player_sn, wrapped below with the exact-1 comparison.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Activity_has_player_sn", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_player_sn(IntPtr obj);

			public static bool has_player_sn(IntPtr obj)
			{
				return _has_player_sn(obj) == 1;
			}

			/// <summary>
			/// player_sn is a plain int, so values above 2147483647 cannot be passed through this
			/// binding.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Activity_set_player_sn", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_player_sn(IntPtr obj, int val);

			[DllImport("libproto", EntryPoint = "Proto_Log_Activity_get_player_sn", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_player_sn(IntPtr obj);
			/// <summary>
			/// open is a boolean field carried across the boundary as an int.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Activity_has_open", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_open(IntPtr obj);

			public static bool has_open(IntPtr obj)
			{
				return _has_open(obj) == 1;
			}

			[DllImport("libproto", EntryPoint = "Proto_Log_Activity_set_open", CallingConvention = CallingConvention.Cdecl)]
			private static extern void _set_open(IntPtr obj, int val);
			/// <summary>
			/// Converts the bool before calling into native code, sending true as 1 and false as 0.
			/// </summary>
			public static void set_open(IntPtr obj, bool val)
			{
				_set_open(obj, val ? 1 : 0);
			}

			/// <summary>
			/// Returns the open flag as its raw int, without converting it to a bool.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Activity_get_open", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _get_open(IntPtr obj);

			/// <summary>
			/// join uses the same int-backed boolean layout as open.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Activity_has_join", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_join(IntPtr obj);

			public static bool has_join(IntPtr obj)
			{
				// True only when the native presence flag equals 1.
				return _has_join(obj) == 1;
			}

			/// <summary>
			/// Takes the join flag as an int, in the same 1-or-0 form that set_open produces for
			/// open.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Activity_set_join", CallingConvention = CallingConvention.Cdecl)]
			private static extern void _set_join(IntPtr obj, int val);

			/// <summary>
			/// Returns the join flag as its raw int value.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Activity_get_join", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _get_join(IntPtr obj);
	    }
	}	
}
