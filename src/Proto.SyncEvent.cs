/*
 * Declares P/Invoke bindings from managed code onto the C exports of the native libproto library
 * for SyncEvent and its nested AIAction, Buff and CastList types. Every object is an opaque IntPtr
 * handle. Create produces one, and each other method takes a handle as its first argument. The
 * caller holds the handle from Create until it passes it to Free. Fields follow fixed shapes:
 * scalars get has_/set_/get_, repeated fields get a _size count, add_ and an indexed get_, and
 * sub-object fields return another handle. Only the bool and string fields go through managed
 * wrappers; the rest are direct externs.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

public partial class Proto {
  public partial class SyncEvent {
// c++ interface wrap
    [DllImport("libproto", EntryPoint = "create_Proto_SyncEvent", CallingConvention = CallingConvention.Cdecl)]
    public static extern System.IntPtr Create();

    /// <summary>
    /// Nothing on the managed side records whether a handle has already been passed to Free, so a
    /// freed pointer reused with any method here is not caught before the native call.
    /// </summary>
    [DllImport("libproto", EntryPoint = "free_Proto_SyncEvent", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Free(System.IntPtr obj);

    [DllImport("libproto", EntryPoint = "clear_Proto_SyncEvent", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Clear(System.IntPtr obj);

    /// <summary>
    /// The first argument is the destination and from is the source. Both are plain IntPtr, so
    /// nothing stops a caller from passing a handle created by a different nested class.
    /// </summary>
    [DllImport("libproto", EntryPoint = "copyfrom_Proto_SyncEvent", CallingConvention = CallingConvention.Cdecl)]
    public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

    /// <summary>
    /// buf is a raw unmanaged pointer and no array is marshalled. A managed byte[] must be pinned
    /// (with fixed or a GCHandle) or copied into Marshal.AllocHGlobal memory first, and size must
    /// not exceed what that memory holds. The Int32 result is passed back unchanged.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 Parse(System.IntPtr obj, System.IntPtr buf, Int32 size);

    /// <summary>
    /// Serialize mirrors Parse with buf as the output area of size bytes. The caller allocates that
    /// area, and the returned Int32 reaches the caller without any interpretation here.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 Serialize(System.IntPtr obj, System.IntPtr buf, Int32 size);

    /// <summary>
    /// Repeated scalar fields use three entry points: the _size count, add_ taking the Int32 to
    /// store, and get_ reading by index. No managed code checks index against the count, so bound
    /// it with value_type_size yourself.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_size_value_type", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 value_type_size(System.IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_add_value_type", CallingConvention = CallingConvention.Cdecl)]
    public static extern void add_value_type(System.IntPtr obj, Int32 val);
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_get_value_type", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 get_value_type(System.IntPtr obj, Int32 index);
    /// <summary>
    /// value has the same count/add/get shape as value_type. The two counts are read separately,
    /// and nothing here keeps the two lists the same length.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_size_value", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 value_size(System.IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_add_value", CallingConvention = CallingConvention.Cdecl)]
    public static extern void add_value(System.IntPtr obj, Int32 val);
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_get_value", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 get_value(System.IntPtr obj, Int32 index);
    /// <summary>
    /// For repeated sub-object fields such as pos, add_ takes no value and returns a handle for the
    /// element. The caller fills that element through its own type's setters, and get_ likewise
    /// yields a handle rather than a managed object.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_size_pos", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 pos_size(System.IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_add_pos", CallingConvention = CallingConvention.Cdecl)]
    public static extern System.IntPtr add_pos(System.IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_get_pos", CallingConvention = CallingConvention.Cdecl)]
    public static extern System.IntPtr get_pos(System.IntPtr obj, Int32 index);
    /// <summary>
    /// equip uses the same handle-returning size/add/get trio as pos.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_size_equip", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 equip_size(System.IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_add_equip", CallingConvention = CallingConvention.Cdecl)]
    public static extern System.IntPtr add_equip(System.IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_get_equip", CallingConvention = CallingConvention.Cdecl)]
    public static extern System.IntPtr get_equip(System.IntPtr obj, Int32 index);
    /// <summary>
    /// buff uses the same handle-returning trio. The index-free get_buff on the nested Buff class
    /// is a different entry point with the same name.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_size_buff", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 buff_size(System.IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_add_buff", CallingConvention = CallingConvention.Cdecl)]
    public static extern System.IntPtr add_buff(System.IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_get_buff", CallingConvention = CallingConvention.Cdecl)]
    public static extern System.IntPtr get_buff(System.IntPtr obj, Int32 index);
    /// <summary>
    /// Presence checks are imported as Int32 and kept private, so the public wrapper, not the
    /// default bool marshaller, decides what counts as true.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_has_action", CallingConvention = CallingConvention.Cdecl)]
    private static extern Int32 _has_action(System.IntPtr obj);

    public static bool has_action(System.IntPtr obj) {
      // Only an exact 1 counts as present. A return of 0, 2 or -1 all read as false, which is
      // stricter than the C rule that any nonzero value is true.
      return _has_action(obj) == 1;
    }
    /// <summary>
    /// action has no setter here, and get_action returns an IntPtr whether or not the field is set.
    /// Call has_action first when absence matters.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_get_action", CallingConvention = CallingConvention.Cdecl)]
    public static extern System.IntPtr get_action(System.IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_has_chat", CallingConvention = CallingConvention.Cdecl)]
    private static extern Int32 _has_chat(System.IntPtr obj);

    public static bool has_chat(System.IntPtr obj) {
      return _has_chat(obj) == 1;
    }
    /// <summary>
    /// The string is marshalled as a null-terminated UTF-16 (LPWStr) buffer for the length of the
    /// call, and a null string goes across as a null pointer.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_set_chat", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_chat(System.IntPtr obj, [MarshalAs (UnmanagedType.LPWStr)] string str);

    /// <summary>
    /// The native side returns a pointer to the text and writes its length in bytes into len
    /// through the ref parameter. len starts at 0 in the caller, so a value that is never written
    /// stays 0.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_get_chat", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr _get_chat(System.IntPtr obj, ref Int32 len);

    /// <summary>
    /// Reads the text in two steps: first the pointer and byte count, then a copy of exactly that
    /// many bytes. The result therefore depends on len, not on any terminator in native memory.
    /// </summary>
    public static string get_chat(System.IntPtr obj) {
      Int32 len = 0;
      var ptr = _get_chat(obj, ref len);
      // len sizes the managed copy. With 0 the array is empty and the decoded string is "". A
      // negative len makes this allocation throw OverflowException before anything is copied.
      byte[] buff = new byte[len];
      Marshal.Copy(ptr, buff, 0, len);
      // The bytes are decoded as UTF-8, while set_chat sends UTF-16. For example, a len of 6
      // holding "héllo" gives five characters, because é takes two bytes in UTF-8.
      return System.Text.Encoding.UTF8.GetString(buff);
    }
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_has_cast_list", CallingConvention = CallingConvention.Cdecl)]
    private static extern Int32 _has_cast_list(System.IntPtr obj);

    public static bool has_cast_list(System.IntPtr obj) {
      return _has_cast_list(obj) == 1;
    }
    /// <summary>
    /// cast_list is a sub-object field reached only through has_cast_list and this handle-returning
    /// getter.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_get_cast_list", CallingConvention = CallingConvention.Cdecl)]
    public static extern System.IntPtr get_cast_list(System.IntPtr obj);
    /// <summary>
    /// relive is a boolean field. Its presence check, setter and getter all cross the boundary as
    /// Int32 and are wrapped.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_has_relive", CallingConvention = CallingConvention.Cdecl)]
    private static extern Int32 _has_relive(System.IntPtr obj);

    public static bool has_relive(System.IntPtr obj) {
      return _has_relive(obj) == 1;
    }
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_set_relive", CallingConvention = CallingConvention.Cdecl)]
    private static extern void _set_relive(System.IntPtr obj, Int32 val);

    public static void set_relive(System.IntPtr obj, bool val) {
      // Writes 1 for true and 0 for false, so any value set here reads back correctly through
      // get_relive, which treats only 1 as true.
      _set_relive(obj, val ? 1 : 0);
    }
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_get_relive", CallingConvention = CallingConvention.Cdecl)]
    private static extern Int32 _get_relive(System.IntPtr obj);

    public static bool get_relive(System.IntPtr obj) {
      // A native value other than 0 or 1 reads as false here.
      return _get_relive(obj) == 1;
    }
    /// <summary>
    /// ai_show_role follows the same wrapped boolean pattern as relive: 1/0 on the way in, exactly
    /// 1 for true on the way out.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_has_ai_show_role", CallingConvention = CallingConvention.Cdecl)]
    private static extern Int32 _has_ai_show_role(System.IntPtr obj);

    public static bool has_ai_show_role(System.IntPtr obj) {
      return _has_ai_show_role(obj) == 1;
    }
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_set_ai_show_role", CallingConvention = CallingConvention.Cdecl)]
    private static extern void _set_ai_show_role(System.IntPtr obj, Int32 val);

    public static void set_ai_show_role(System.IntPtr obj, bool val) {
      _set_ai_show_role(obj, val ? 1 : 0);
    }
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_get_ai_show_role", CallingConvention = CallingConvention.Cdecl)]
    private static extern Int32 _get_ai_show_role(System.IntPtr obj);

    public static bool get_ai_show_role(System.IntPtr obj) {
      return _get_ai_show_role(obj) == 1;
    }
    /// <summary>
    /// official_position, sn and stall_changed are integer fields, so their setters and getters are
    /// public externs with no wrapper. stall_changed is an Int32 here, not a bool.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_has_official_position", CallingConvention = CallingConvention.Cdecl)]
    private static extern Int32 _has_official_position(System.IntPtr obj);

    public static bool has_official_position(System.IntPtr obj) {
      return _has_official_position(obj) == 1;
    }
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_set_official_position", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_official_position(System.IntPtr obj, Int32 val);

    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_get_official_position", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 get_official_position(System.IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_has_sn", CallingConvention = CallingConvention.Cdecl)]
    private static extern Int32 _has_sn(System.IntPtr obj);

    public static bool has_sn(System.IntPtr obj) {
      return _has_sn(obj) == 1;
    }
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_set_sn", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_sn(System.IntPtr obj, Int32 val);

    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_get_sn", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 get_sn(System.IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_has_stall_changed", CallingConvention = CallingConvention.Cdecl)]
    private static extern Int32 _has_stall_changed(System.IntPtr obj);

    public static bool has_stall_changed(System.IntPtr obj) {
      return _has_stall_changed(obj) == 1;
    }
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_set_stall_changed", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_stall_changed(System.IntPtr obj, Int32 val);

    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_get_stall_changed", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 get_stall_changed(System.IntPtr obj);
    /// <summary>
    /// hp_change is a repeated sub-object field with the handle-returning add_/get_ pair, read by
    /// index up to hp_change_size.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_size_hp_change", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 hp_change_size(System.IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_add_hp_change", CallingConvention = CallingConvention.Cdecl)]
    public static extern System.IntPtr add_hp_change(System.IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_get_hp_change", CallingConvention = CallingConvention.Cdecl)]
    public static extern System.IntPtr get_hp_change(System.IntPtr obj, Int32 index);
    /// <summary>
    /// group, like action and cast_list, has only a presence check and a handle-returning getter,
    /// with no setter.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_has_group", CallingConvention = CallingConvention.Cdecl)]
    private static extern Int32 _has_group(System.IntPtr obj);

    public static bool has_group(System.IntPtr obj) {
      return _has_group(obj) == 1;
    }
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_get_group", CallingConvention = CallingConvention.Cdecl)]
    public static extern System.IntPtr get_group(System.IntPtr obj);
    /// <summary>
    /// AIAction repeats the outer lifecycle set under its own entry points. Its handles differ from
    /// SyncEvent handles only by convention, since every one is an IntPtr.
    /// </summary>
    public class AIAction {
// c++ interface wrap
    [DllImport("libproto", EntryPoint = "create_Proto_SyncEvent_AIAction", CallingConvention = CallingConvention.Cdecl)]
      public static extern System.IntPtr Create();

    [DllImport("libproto", EntryPoint = "free_Proto_SyncEvent_AIAction", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Free(System.IntPtr obj);

    [DllImport("libproto", EntryPoint = "clear_Proto_SyncEvent_AIAction", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Clear(System.IntPtr obj);

    [DllImport("libproto", EntryPoint = "copyfrom_Proto_SyncEvent_AIAction", CallingConvention = CallingConvention.Cdecl)]
      public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_AIAction_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern Int32 Parse(System.IntPtr obj, System.IntPtr buf, Int32 size);

    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_AIAction_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern Int32 Serialize(System.IntPtr obj, System.IntPtr buf, Int32 size);

    /// <summary>
    /// begin is the only boolean field of AIAction; actionid, p1 and p2 are plain Int32 externs.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_AIAction_has_begin", CallingConvention = CallingConvention.Cdecl)]
      private static extern Int32 _has_begin(System.IntPtr obj);

      public static bool has_begin(System.IntPtr obj) {
        return _has_begin(obj) == 1;
      }
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_AIAction_set_begin", CallingConvention = CallingConvention.Cdecl)]
      private static extern void _set_begin(System.IntPtr obj, Int32 val);

      public static void set_begin(System.IntPtr obj, bool val) {
        // Same 1/0 encoding as the outer boolean setters, so get_begin reads back what this
        // writes.
        _set_begin(obj, val ? 1 : 0);
      }
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_AIAction_get_begin", CallingConvention = CallingConvention.Cdecl)]
      private static extern Int32 _get_begin(System.IntPtr obj);

      public static bool get_begin(System.IntPtr obj) {
        return _get_begin(obj) == 1;
      }
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_AIAction_has_actionid", CallingConvention = CallingConvention.Cdecl)]
      private static extern Int32 _has_actionid(System.IntPtr obj);

      public static bool has_actionid(System.IntPtr obj) {
        return _has_actionid(obj) == 1;
      }
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_AIAction_set_actionid", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_actionid(System.IntPtr obj, Int32 val);

    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_AIAction_get_actionid", CallingConvention = CallingConvention.Cdecl)]
      public static extern Int32 get_actionid(System.IntPtr obj);
    /// <summary>
    /// get_p1 returns a bare Int32 with no presence information, so has_p1 is the only way here to
    /// tell a stored value from an unset one. The same holds for p2 below.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_AIAction_has_p1", CallingConvention = CallingConvention.Cdecl)]
      private static extern Int32 _has_p1(System.IntPtr obj);

      public static bool has_p1(System.IntPtr obj) {
        return _has_p1(obj) == 1;
      }
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_AIAction_set_p1", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_p1(System.IntPtr obj, Int32 val);

    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_AIAction_get_p1", CallingConvention = CallingConvention.Cdecl)]
      public static extern Int32 get_p1(System.IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_AIAction_has_p2", CallingConvention = CallingConvention.Cdecl)]
      private static extern Int32 _has_p2(System.IntPtr obj);

      public static bool has_p2(System.IntPtr obj) {
        return _has_p2(obj) == 1;
      }
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_AIAction_set_p2", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_p2(System.IntPtr obj, Int32 val);

    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_AIAction_get_p2", CallingConvention = CallingConvention.Cdecl)]
      public static extern Int32 get_p2(System.IntPtr obj);
    };
    /// <summary>
    /// Buff combines a boolean add flag, an integer ref_id and a buff sub-object reached only
    /// through has_buff and get_buff.
    /// </summary>
    public class Buff {
// c++ interface wrap
    [DllImport("libproto", EntryPoint = "create_Proto_SyncEvent_Buff", CallingConvention = CallingConvention.Cdecl)]
      public static extern System.IntPtr Create();

    [DllImport("libproto", EntryPoint = "free_Proto_SyncEvent_Buff", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Free(System.IntPtr obj);

    [DllImport("libproto", EntryPoint = "clear_Proto_SyncEvent_Buff", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Clear(System.IntPtr obj);

    [DllImport("libproto", EntryPoint = "copyfrom_Proto_SyncEvent_Buff", CallingConvention = CallingConvention.Cdecl)]
      public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Buff_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern Int32 Parse(System.IntPtr obj, System.IntPtr buf, Int32 size);

    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Buff_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern Int32 Serialize(System.IntPtr obj, System.IntPtr buf, Int32 size);

    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Buff_has_add", CallingConvention = CallingConvention.Cdecl)]
      private static extern Int32 _has_add(System.IntPtr obj);

      public static bool has_add(System.IntPtr obj) {
        return _has_add(obj) == 1;
      }
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Buff_set_add", CallingConvention = CallingConvention.Cdecl)]
      private static extern void _set_add(System.IntPtr obj, Int32 val);

      public static void set_add(System.IntPtr obj, bool val) {
        // add is sent as 1 or 0, and get_add accepts only 1 as true, so values written here
        // round-trip.
        _set_add(obj, val ? 1 : 0);
      }
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Buff_get_add", CallingConvention = CallingConvention.Cdecl)]
      private static extern Int32 _get_add(System.IntPtr obj);

      public static bool get_add(System.IntPtr obj) {
        return _get_add(obj) == 1;
      }
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Buff_has_ref_id", CallingConvention = CallingConvention.Cdecl)]
      private static extern Int32 _has_ref_id(System.IntPtr obj);

      public static bool has_ref_id(System.IntPtr obj) {
        return _has_ref_id(obj) == 1;
      }
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Buff_set_ref_id", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_ref_id(System.IntPtr obj, Int32 val);

    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Buff_get_ref_id", CallingConvention = CallingConvention.Cdecl)]
      public static extern Int32 get_ref_id(System.IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Buff_has_buff", CallingConvention = CallingConvention.Cdecl)]
      private static extern Int32 _has_buff(System.IntPtr obj);

      public static bool has_buff(System.IntPtr obj) {
        return _has_buff(obj) == 1;
      }
    /// <summary>
    /// This get_buff takes only the Buff handle and returns its single sub-object.
    /// SyncEvent.get_buff instead takes an index into a repeated list; the two share a name but not
    /// a signature.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Buff_get_buff", CallingConvention = CallingConvention.Cdecl)]
      public static extern System.IntPtr get_buff(System.IntPtr obj);
    };
    /// <summary>
    /// CastList has one repeated sub-object field, cast, with the count/add/get-by-index trio and
    /// no scalar fields.
    /// </summary>
    public class CastList {
// c++ interface wrap
    [DllImport("libproto", EntryPoint = "create_Proto_SyncEvent_CastList", CallingConvention = CallingConvention.Cdecl)]
      public static extern System.IntPtr Create();

    [DllImport("libproto", EntryPoint = "free_Proto_SyncEvent_CastList", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Free(System.IntPtr obj);

    [DllImport("libproto", EntryPoint = "clear_Proto_SyncEvent_CastList", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Clear(System.IntPtr obj);

    [DllImport("libproto", EntryPoint = "copyfrom_Proto_SyncEvent_CastList", CallingConvention = CallingConvention.Cdecl)]
      public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_CastList_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern Int32 Parse(System.IntPtr obj, System.IntPtr buf, Int32 size);

    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_CastList_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern Int32 Serialize(System.IntPtr obj, System.IntPtr buf, Int32 size);

    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_CastList_size_cast", CallingConvention = CallingConvention.Cdecl)]
      public static extern Int32 cast_size(System.IntPtr obj);
    /// <summary>
    /// add_cast returns a handle for the element instead of taking a value, so the caller fills it
    /// afterwards. get_cast indexes must stay below cast_size, which nothing here enforces.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_CastList_add_cast", CallingConvention = CallingConvention.Cdecl)]
      public static extern System.IntPtr add_cast(System.IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_SyncEvent_CastList_get_cast", CallingConvention = CallingConvention.Cdecl)]
      public static extern System.IntPtr get_cast(System.IntPtr obj, Int32 index);
    };
  };
};
