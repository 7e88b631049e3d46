/*
 * Exposes a native message object to C# as flat static functions over a raw handle, each
 * forwarding to a cdecl entry point in the native proto library. A caller obtains a Details handle
 * from Create, then sets, tests or reads fields one at a time, and moves the whole object to or
 * from a byte buffer through Parse and Serialize. Scalar fields cross the boundary directly as int
 * or long. Text fields go in as marshalled strings and come back as a pointer plus a byte count,
 * which is copied and decoded as UTF-8. Two enums next to the class name numeric codes for message
 * types and subtypes.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

public partial class Proto {
  public partial class GameMessage {
    /// <summary>
    /// Holds no state of its own: every member is static and takes the native handle as its first
    /// argument, so the same functions serve any number of objects. Nothing on the managed side
    /// wraps or finalizes the handle, so calling Free is left to whoever called Create.
    /// </summary>
    public class Details {
      /// <summary>
      /// Returns the new native object as an untyped pointer, unchecked here; every other member of
      /// this class expects that pointer as obj.
      /// </summary>
      [DllImport("libproto", EntryPoint = "create_Proto_GameMessage_Details", CallingConvention = CallingConvention.Cdecl)]
      public static extern System.IntPtr Create();
      /// <summary>
      /// The managed code keeps no record of which handles are live, so the caller has to stop
      /// using the IntPtr after passing it here.
      /// </summary>
      [DllImport("libproto", EntryPoint = "free_Proto_GameMessage_Details", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Free(System.IntPtr obj);
      /// <summary>
      /// Works on the object in place, so the handle value stays the same for later calls.
      /// </summary>
      [DllImport("libproto", EntryPoint = "clear_Proto_GameMessage_Details", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Clear(System.IntPtr obj);
      /// <summary>
      /// obj comes first and from second, in the order of the native entry point's parameters; both
      /// are untyped pointers, so a handle of another message class is not caught here.
      /// </summary>
      [DllImport("libproto", EntryPoint = "copyfrom_Proto_GameMessage_Details", CallingConvention = CallingConvention.Cdecl)]
      public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
      /// <summary>
      /// Takes a raw pointer and a byte count, so bytes held in a managed array have to be pinned
      /// or copied to unmanaged memory before the call. The int result is passed through unchanged,
      /// and its meaning is set by the native side.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Parse(System.IntPtr obj, IntPtr buf, int size);
      /// <summary>
      /// Same buffer convention as Parse in the other direction: the caller supplies memory at buf
      /// with room for size bytes, and the int result is returned without interpretation.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Serialize(System.IntPtr obj, IntPtr buf, int size);
      /// <summary>
      /// The raw int flag stays private; callers use has_player_a, which turns it into a bool.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_has_player_a", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_player_a(System.IntPtr obj);
      /// <summary>
      /// The string is marshalled as a null-terminated UTF-16 buffer for the length of the call,
      /// while get_player_a reads the value back as UTF-8 bytes, so the two directions do not use
      /// one encoding on the managed side.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_set_player_a", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_player_a(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] String str);
      /// <summary>
      /// Returns a pointer to the text bytes and writes their count into len. get_player_a never
      /// frees this pointer, so the memory stays with the native side.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_get_player_a", CallingConvention = CallingConvention.Cdecl)]
      private static extern System.IntPtr _get_player_a(System.IntPtr obj, ref int len);
      /// <summary>
      /// Only a native return of exactly 1 counts as present; 0 or any other value gives false.
      /// Every has_ wrapper in this document uses the same test.
      /// </summary>
      public static bool has_player_a(System.IntPtr obj) {
        return _has_player_a(obj) == 1;
      }
      /// <summary>
      /// Copies the native bytes into a managed array before decoding, so the returned string does
      /// not depend on the native buffer afterwards. For example, a reported len of 5 for a
      /// five-letter ASCII name fills a 5-byte array and decodes to a 5-character string, and a len
      /// of 0 yields an empty string.
      /// </summary>
      public static string get_player_a(System.IntPtr obj) {
        // len has to be initialised because it is passed by ref; its value after the call comes
        // from the native side alone.
        int len = 0;
        IntPtr buf = _get_player_a(obj, ref len);
        // A negative len would make this allocation throw OverflowException before any copy
        // happens.
        byte[] buffer = new byte[len];
        // Copies exactly len bytes starting at buf into the array from index 0.
        Marshal.Copy (buf, buffer, 0, len);
        // The count, not a terminator, decides where the text ends, so a zero byte inside the
        // range stays in the string as a U+0000 character.
        return System.Text.Encoding.UTF8.GetString(buffer);
      }
      /// <summary>
      /// player_a_sn is a plain int field: the has, set and get calls pass it by value, with no
      /// buffer or decoding step.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_has_player_a_sn", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_player_a_sn(System.IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_set_player_a_sn", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_player_a_sn(System.IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_get_player_a_sn", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_player_a_sn(System.IntPtr obj);
      public static bool has_player_a_sn(System.IntPtr obj) {
        return _has_player_a_sn(obj) == 1;
      }
      /// <summary>
      /// player_a_camp follows the same int pattern as player_a_sn.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_has_player_a_camp", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_player_a_camp(System.IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_set_player_a_camp", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_player_a_camp(System.IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_get_player_a_camp", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_player_a_camp(System.IntPtr obj);
      public static bool has_player_a_camp(System.IntPtr obj) {
        return _has_player_a_camp(obj) == 1;
      }
      /// <summary>
      /// player_b repeats the text-field layout of player_a: set marshals UTF-16, get copies len
      /// bytes and decodes them as UTF-8.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_has_player_b", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_player_b(System.IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_set_player_b", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_player_b(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] String str);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_get_player_b", CallingConvention = CallingConvention.Cdecl)]
      private static extern System.IntPtr _get_player_b(System.IntPtr obj, ref int len);
      public static bool has_player_b(System.IntPtr obj) {
        return _has_player_b(obj) == 1;
      }
      /// <summary>
      /// Same steps as get_player_a against the player_b entry points; player_a, player_b, player_c
      /// and player_d each have their own copy of this code, so a change to the decoding has to be
      /// repeated in all four.
      /// </summary>
      public static string get_player_b(System.IntPtr obj) {
        int len = 0;
        IntPtr buf = _get_player_b(obj, ref len);
        byte[] buffer = new byte[len];
        Marshal.Copy (buf, buffer, 0, len);
        return System.Text.Encoding.UTF8.GetString(buffer);
      }
      /// <summary>
      /// The sn and camp ints for player_b work like those for player_a.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_has_player_b_sn", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_player_b_sn(System.IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_set_player_b_sn", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_player_b_sn(System.IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_get_player_b_sn", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_player_b_sn(System.IntPtr obj);
      public static bool has_player_b_sn(System.IntPtr obj) {
        return _has_player_b_sn(obj) == 1;
      }
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_has_player_b_camp", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_player_b_camp(System.IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_set_player_b_camp", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_player_b_camp(System.IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_get_player_b_camp", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_player_b_camp(System.IntPtr obj);
      public static bool has_player_b_camp(System.IntPtr obj) {
        return _has_player_b_camp(obj) == 1;
      }
      /// <summary>
      /// player_c uses the same string set and length-prefixed UTF-8 get as the other player names.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_has_player_c", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_player_c(System.IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_set_player_c", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_player_c(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] String str);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_get_player_c", CallingConvention = CallingConvention.Cdecl)]
      private static extern System.IntPtr _get_player_c(System.IntPtr obj, ref int len);
      public static bool has_player_c(System.IntPtr obj) {
        return _has_player_c(obj) == 1;
      }
      /// <summary>
      /// Copies and decodes the player_c bytes in the same way as get_player_a, including the empty
      /// result for len 0.
      /// </summary>
      public static string get_player_c(System.IntPtr obj) {
        int len = 0;
        IntPtr buf = _get_player_c(obj, ref len);
        byte[] buffer = new byte[len];
        Marshal.Copy (buf, buffer, 0, len);
        return System.Text.Encoding.UTF8.GetString(buffer);
      }
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_has_player_c_sn", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_player_c_sn(System.IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_set_player_c_sn", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_player_c_sn(System.IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_get_player_c_sn", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_player_c_sn(System.IntPtr obj);
      public static bool has_player_c_sn(System.IntPtr obj) {
        return _has_player_c_sn(obj) == 1;
      }
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_has_player_c_camp", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_player_c_camp(System.IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_set_player_c_camp", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_player_c_camp(System.IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_get_player_c_camp", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_player_c_camp(System.IntPtr obj);
      public static bool has_player_c_camp(System.IntPtr obj) {
        return _has_player_c_camp(obj) == 1;
      }
      /// <summary>
      /// player_d is the last of the four text fields; everything after its sn and camp ints is
      /// numeric.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_has_player_d", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_player_d(System.IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_set_player_d", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_player_d(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] String str);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_get_player_d", CallingConvention = CallingConvention.Cdecl)]
      private static extern System.IntPtr _get_player_d(System.IntPtr obj, ref int len);
      public static bool has_player_d(System.IntPtr obj) {
        return _has_player_d(obj) == 1;
      }
      /// <summary>
      /// Same copy-then-decode steps as the other three text getters.
      /// </summary>
      public static string get_player_d(System.IntPtr obj) {
        int len = 0;
        IntPtr buf = _get_player_d(obj, ref len);
        byte[] buffer = new byte[len];
        Marshal.Copy (buf, buffer, 0, len);
        return System.Text.Encoding.UTF8.GetString(buffer);
      }
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_has_player_d_sn", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_player_d_sn(System.IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_set_player_d_sn", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_player_d_sn(System.IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_get_player_d_sn", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_player_d_sn(System.IntPtr obj);
      public static bool has_player_d_sn(System.IntPtr obj) {
        return _has_player_d_sn(obj) == 1;
      }
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_has_player_d_camp", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_player_d_camp(System.IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_set_player_d_camp", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_player_d_camp(System.IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_get_player_d_camp", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_player_d_camp(System.IntPtr obj);
      public static bool has_player_d_camp(System.IntPtr obj) {
        return _has_player_d_camp(obj) == 1;
      }
      /// <summary>
      /// From map_id on, every field follows the has/set/get pattern with a 32-bit int, except
      /// item_sn.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_has_map_id", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_map_id(System.IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_set_map_id", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_map_id(System.IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_get_map_id", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_map_id(System.IntPtr obj);
      public static bool has_map_id(System.IntPtr obj) {
        return _has_map_id(obj) == 1;
      }
      /// <summary>
      /// quest_id and npc_id are plain int fields with no check on their values on the managed
      /// side.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_has_quest_id", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_quest_id(System.IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_set_quest_id", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_quest_id(System.IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_get_quest_id", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_quest_id(System.IntPtr obj);
      public static bool has_quest_id(System.IntPtr obj) {
        return _has_quest_id(obj) == 1;
      }
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_has_npc_id", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_npc_id(System.IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_set_npc_id", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_npc_id(System.IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_get_npc_id", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_npc_id(System.IntPtr obj);
      public static bool has_npc_id(System.IntPtr obj) {
        return _has_npc_id(obj) == 1;
      }
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_has_item_id", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_item_id(System.IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_set_item_id", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_item_id(System.IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_get_item_id", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_item_id(System.IntPtr obj);
      public static bool has_item_id(System.IntPtr obj) {
        return _has_item_id(obj) == 1;
      }
      /// <summary>
      /// item_quality is an int like item_id; any range for it is not enforced here.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_has_item_quality", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_item_quality(System.IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_set_item_quality", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_item_quality(System.IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_get_item_quality", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_item_quality(System.IntPtr obj);
      public static bool has_item_quality(System.IntPtr obj) {
        return _has_item_quality(obj) == 1;
      }
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_has_item_sn", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_item_sn(System.IntPtr obj);
      /// <summary>
      /// item_sn is the only 64-bit field. long is 64 bits on every platform, so a value above the
      /// int range, such as 5000000000, passes through intact, while the int-based setters would
      /// not compile with such an argument.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_set_item_sn", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_item_sn(System.IntPtr obj, long val);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_get_item_sn", CallingConvention = CallingConvention.Cdecl)]
      public static extern long get_item_sn(System.IntPtr obj);
      public static bool has_item_sn(System.IntPtr obj) {
        return _has_item_sn(obj) == 1;
      }
      /// <summary>
      /// param and param2 are generic int fields with the same presence flag as the others.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_has_param", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_param(System.IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_set_param", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_param(System.IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_get_param", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_param(System.IntPtr obj);
      public static bool has_param(System.IntPtr obj) {
        return _has_param(obj) == 1;
      }
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_has_param2", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_param2(System.IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_set_param2", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_param2(System.IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_GameMessage_Details_get_param2", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_param2(System.IntPtr obj);
      public static bool has_param2(System.IntPtr obj) {
        return _has_param2(obj) == 1;
      }
    }
    /// <summary>
    /// Codes start at 1, so default(Type), which is 0, matches no named member. Details stores only
    /// plain ints, so a value of this enum has to be cast to int before it is passed to any setter.
    /// </summary>
    public enum Type {
      Player = 1,
      System = 2,
      Map = 3,
      MapHelp = 4,
      Event = 5,
      SubEvent = 6,
    }
    /// <summary>
    /// Values are explicit and not contiguous: 4 and 31 have no member, so a range check of 1
    /// through 36 would accept numbers that Enum.IsDefined rejects. Like Type, these values are
    /// cast to int when stored in a Details field.
    /// </summary>
    public enum SubType {
      item_obtained = 1,
      item_use = 2,
      arena_win_streak = 3,
      quest_get_item = 5,
      quest_get_npc = 6,
      quest_completed_one = 7,
      quest_completed_many = 8,
      activity_opened = 9,
      king_defence_success = 10,
      riding_alone_level = 11,
      riding_alone_success = 12,
      world_boss_victory = 13,
      world_boss_failed = 14,
      equip_star_to_100 = 15,
      equip_quality_to_yellow = 16,
      equip_quality_to_perfectyellow = 17,
      title_obtain_gold = 18,
      world_boss_first = 19,
      offline_arena_win_streak = 20,
      offline_arena_rank = 21,
      country_vote_begin = 22,
      country_vote_end = 23,
      question_all_right = 24,
      skybook_level_max = 25,
      warlords_end = 26,
      money_tree = 27,
      kill_player = 28,
      add_group_contribution = 29,
      vip_level_up = 30,
      kill_boss_npc = 32,
      provender_intercept = 33,
      group_territory_occupy = 34,
      provender_escort = 35,
      warlords_combo = 36,
    }
  }
}
