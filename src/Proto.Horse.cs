/*
 * Declares P/Invoke bindings that let managed code work with message objects held in the native
 * libproto library: a health-change record, a horse record with a nested training-stats record,
 * and a horse appearance record. Each object is an opaque IntPtr that comes from Create and must
 * be released with Free. In between, fields are read and written with has_/set_/get_ calls, and a
 * whole object is converted to and from a byte buffer with Parse and Serialize. Every member is
 * static, so the classes keep no state of their own and all data lives in native memory. Native
 * int flags become C# bools by comparing with 1, and bool arguments are sent as 1 or 0.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
  /// <summary>
  /// Static bindings for the native HPChange object. An IntPtr carries no type, so a Horse or
  /// HorseAppear handle would compile here just as well; the entry point decides how the memory is
  /// read, so only pass handles made by HPChange.Create.
  /// </summary>
  public class HPChange
  {
    /// <summary>
    /// The returned pointer is not tracked by the garbage collector. Each handle needs exactly one
    /// matching HPChange.Free, or its native memory stays allocated for the rest of the process.
    /// The library is loaded on the first call, so a missing libproto or entry point shows up then
    /// as DllNotFoundException or EntryPointNotFoundException, not at startup.
    /// </summary>
    [DllImport("libproto", EntryPoint = "create_Proto_HPChange", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr Create();
    /// <summary>
    /// After this call the IntPtr still holds the old address but points at released memory. Any
    /// later use of it, including a second Free, touches freed native memory, so drop or zero the
    /// variable right away.
    /// </summary>
    [DllImport("libproto", EntryPoint = "free_Proto_HPChange", CallingConvention = CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
    /// <summary>
    /// The handle stays live after Clear, so one object can be reused for several messages instead
    /// of being freed and created again.
    /// </summary>
    [DllImport("libproto", EntryPoint = "clear_Proto_HPChange", CallingConvention = CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
    /// <summary>
    /// Going by the parameter names, obj is the target and from is the source. Both must be live
    /// handles of this same native type.
    /// </summary>
    [DllImport("libproto", EntryPoint = "copyfrom_Proto_HPChange", CallingConvention = CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
    /// <summary>
    /// buf must point to at least size readable bytes in unmanaged or pinned memory, for example
    /// from Marshal.AllocHGlobal or a fixed byte array; a managed byte[] cannot be passed as an
    /// IntPtr directly. size is an int, so a buffer is limited to int.MaxValue bytes. The int
    /// result is passed back unchanged from native code.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_HPChange_parse_from_buf", CallingConvention = CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
    /// <summary>
    /// buf must point to size writable bytes that stay pinned for the whole call. The int result
    /// comes straight from the native function and is not interpreted here.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_HPChange_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
    /// <summary>
    /// The raw int form of the presence check stays private, so callers only see the bool wrapper
    /// below.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_HPChange_has_value", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_value(IntPtr obj);
    /// <summary>
    /// Only a native result of exactly 1 gives true. A result of 0 gives false, and so would any
    /// other value such as 2 or -1.
    /// </summary>
    public static bool has_value(IntPtr obj) { return _has_value(obj) == 1; }
    /// <summary>
    /// Int fields are marshalled as plain 32-bit values, so the whole range from -2147483648 to
    /// 2147483647 passes without conversion.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_HPChange_set_value", CallingConvention = CallingConvention.Cdecl)] public static extern void set_value(IntPtr obj, int val);
    /// <summary>
    /// The getter returns whatever native code reports. Call has_value first when an absent field
    /// must be told apart from a stored value.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_HPChange_get_value", CallingConvention = CallingConvention.Cdecl)] public static extern int get_value(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_HPChange_has_sys", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_sys(IntPtr obj);
    public static bool has_sys(IntPtr obj) { return _has_sys(obj) == 1; }
    [DllImport("libproto", EntryPoint = "Proto_HPChange_set_sys", CallingConvention = CallingConvention.Cdecl)] public static extern void set_sys(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_HPChange_get_sys", CallingConvention = CallingConvention.Cdecl)] public static extern int get_sys(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_HPChange_has_refid", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_refid(IntPtr obj);
    public static bool has_refid(IntPtr obj) { return _has_refid(obj) == 1; }
    [DllImport("libproto", EntryPoint = "Proto_HPChange_set_refid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_refid(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_HPChange_get_refid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_refid(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_HPChange_has_role_sn", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_role_sn(IntPtr obj);
    public static bool has_role_sn(IntPtr obj) { return _has_role_sn(obj) == 1; }
    [DllImport("libproto", EntryPoint = "Proto_HPChange_set_role_sn", CallingConvention = CallingConvention.Cdecl)] public static extern void set_role_sn(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_HPChange_get_role_sn", CallingConvention = CallingConvention.Cdecl)] public static extern int get_role_sn(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_HPChange_has_caster_sn", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_caster_sn(IntPtr obj);
    public static bool has_caster_sn(IntPtr obj) { return _has_caster_sn(obj) == 1; }
    [DllImport("libproto", EntryPoint = "Proto_HPChange_set_caster_sn", CallingConvention = CallingConvention.Cdecl)] public static extern void set_caster_sn(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_HPChange_get_caster_sn", CallingConvention = CallingConvention.Cdecl)] public static extern int get_caster_sn(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_HPChange_has_mhp", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_mhp(IntPtr obj);
    public static bool has_mhp(IntPtr obj) { return _has_mhp(obj) == 1; }
    [DllImport("libproto", EntryPoint = "Proto_HPChange_set_mhp", CallingConvention = CallingConvention.Cdecl)] public static extern void set_mhp(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_HPChange_get_mhp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_mhp(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_HPChange_has_is_chr", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_is_chr(IntPtr obj);
    public static bool has_is_chr(IntPtr obj) { return _has_is_chr(obj) == 1; }
    /// <summary>
    /// The native setter takes an int, so this raw form stays private and set_is_chr does the bool
    /// conversion.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_HPChange_set_is_chr", CallingConvention = CallingConvention.Cdecl)] private static extern void _set_is_chr(IntPtr obj, int val);
    /// <summary>
    /// true is sent as 1 and false as 0, the encoding that get_is_chr checks for on the way back.
    /// </summary>
    public static void set_is_chr(IntPtr obj, bool val) { _set_is_chr(obj, val ? 1 : 0); }
    [DllImport("libproto", EntryPoint = "Proto_HPChange_get_is_chr", CallingConvention = CallingConvention.Cdecl)] private static extern int _get_is_chr(IntPtr obj);
    /// <summary>
    /// Like the has_ wrappers, only a native 1 reads as true. So set_is_chr(true) followed by
    /// get_is_chr returns true.
    /// </summary>
    public static bool get_is_chr(IntPtr obj) { return _get_is_chr(obj) == 1; }
    [DllImport("libproto", EntryPoint = "Proto_HPChange_has_is_dead", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_is_dead(IntPtr obj);
    public static bool has_is_dead(IntPtr obj) { return _has_is_dead(obj) == 1; }
    [DllImport("libproto", EntryPoint = "Proto_HPChange_set_is_dead", CallingConvention = CallingConvention.Cdecl)] private static extern void _set_is_dead(IntPtr obj, int val);
    /// <summary>
    /// Same mapping as set_is_chr: true becomes 1 and false becomes 0.
    /// </summary>
    public static void set_is_dead(IntPtr obj, bool val) { _set_is_dead(obj, val ? 1 : 0); }
    [DllImport("libproto", EntryPoint = "Proto_HPChange_get_is_dead", CallingConvention = CallingConvention.Cdecl)] private static extern int _get_is_dead(IntPtr obj);
    /// <summary>
    /// Any stored value other than 1 reads as false.
    /// </summary>
    public static bool get_is_dead(IntPtr obj) { return _get_is_dead(obj) == 1; }
  }
  /// <summary>
  /// Static bindings for the native Horse object. Its scalar fields are passed as int, or uint for
  /// equip_level, and its training stats are a nested object reached through a handle.
  /// </summary>
  public class Horse
  {
    /// <summary>
    /// A Horse handle must be released with Horse.Free. Each type has its own free entry point, so
    /// releasing it through another class's Free hands the wrong object type to native code.
    /// </summary>
    [DllImport("libproto", EntryPoint = "create_Proto_Horse", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr Create();
    [DllImport("libproto", EntryPoint = "free_Proto_Horse", CallingConvention = CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
    [DllImport("libproto", EntryPoint = "clear_Proto_Horse", CallingConvention = CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
    /// <summary>
    /// Both arguments must be Horse handles. A HorseTrain or HPChange handle would still compile,
    /// because every parameter is an untyped IntPtr.
    /// </summary>
    [DllImport("libproto", EntryPoint = "copyfrom_Proto_Horse", CallingConvention = CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
    [DllImport("libproto", EntryPoint = "Proto_Horse_parse_from_buf", CallingConvention = CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint = "Proto_Horse_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint = "Proto_Horse_has_refid", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_refid(IntPtr obj);
    public static bool has_refid(IntPtr obj) { return _has_refid(obj) == 1; }
    [DllImport("libproto", EntryPoint = "Proto_Horse_set_refid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_refid(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_Horse_get_refid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_refid(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_Horse_has_advance_level", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_advance_level(IntPtr obj);
    public static bool has_advance_level(IntPtr obj) { return _has_advance_level(obj) == 1; }
    [DllImport("libproto", EntryPoint = "Proto_Horse_set_advance_level", CallingConvention = CallingConvention.Cdecl)] public static extern void set_advance_level(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_Horse_get_advance_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_advance_level(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_Horse_has_equip_level", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_equip_level(IntPtr obj);
    public static bool has_equip_level(IntPtr obj) { return _has_equip_level(obj) == 1; }
    /// <summary>
    /// This field alone is marshalled as uint, so it holds 0 to 4294967295. Passing an int variable
    /// needs a cast: in an unchecked context, -1 cast to uint becomes 4294967295 and is stored as
    /// that value.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_Horse_set_equip_level", CallingConvention = CallingConvention.Cdecl)] public static extern void set_equip_level(IntPtr obj, uint val);
    [DllImport("libproto", EntryPoint = "Proto_Horse_get_equip_level", CallingConvention = CallingConvention.Cdecl)] public static extern uint get_equip_level(IntPtr obj);
    /// <summary>
    /// Check this before reading horse_train when an absent sub-object must be told apart from one
    /// that is present.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_Horse_has_horse_train", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_horse_train(IntPtr obj);
    public static bool has_horse_train(IntPtr obj) { return _has_horse_train(obj) == 1; }
    /// <summary>
    /// Only a getter is declared for horse_train, and it returns a raw IntPtr rather than a C#
    /// value. Its fields are read or written with the Horse.HorseTrain methods. Nothing in this
    /// declaration says who owns the pointer or how long it stays valid, so do not pass it to
    /// HorseTrain.Free or keep it past the life of its Horse without knowing the native rules.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_Horse_get_horse_train", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_horse_train(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_Horse_has_horse_avatar", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_horse_avatar(IntPtr obj);
    public static bool has_horse_avatar(IntPtr obj) { return _has_horse_avatar(obj) == 1; }
    /// <summary>
    /// The avatar is a plain int here. HorseAppear has its own horse_avatar field behind separate
    /// entry points, so setting one object's field does not touch the other object.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_Horse_set_horse_avatar", CallingConvention = CallingConvention.Cdecl)] public static extern void set_horse_avatar(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_Horse_get_horse_avatar", CallingConvention = CallingConvention.Cdecl)] public static extern int get_horse_avatar(IntPtr obj);
    /// <summary>
    /// Bindings for the training-stats record nested in Horse. It has the same
    /// Create/Free/Clear/CopyFrom/Parse/Serialize set as the top-level types, and every stat is an
    /// int.
    /// </summary>
    public class HorseTrain
    {
      /// <summary>
      /// A handle made here is a standalone object with its own Free. Because Horse declares no
      /// setter for horse_train, such a handle is not linked to any Horse by this code.
      /// </summary>
      [DllImport("libproto", EntryPoint = "create_Proto_Horse_HorseTrain", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr Create();
      [DllImport("libproto", EntryPoint = "free_Proto_Horse_HorseTrain", CallingConvention = CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
      [DllImport("libproto", EntryPoint = "clear_Proto_Horse_HorseTrain", CallingConvention = CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
      /// <summary>
      /// This can copy values between two HorseTrain handles, for example a standalone one and one
      /// returned by Horse.get_horse_train, as long as both are live.
      /// </summary>
      [DllImport("libproto", EntryPoint = "copyfrom_Proto_Horse_HorseTrain", CallingConvention = CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_parse_from_buf", CallingConvention = CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
      /// <summary>
      /// The thirteen stats from max_hp to fire_def all follow one pattern: has_ reports presence
      /// through the equals-1 check, and set_ and get_ pass an int unchanged.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_has_max_hp", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_max_hp(IntPtr obj);
      public static bool has_max_hp(IntPtr obj) { return _has_max_hp(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_set_max_hp", CallingConvention = CallingConvention.Cdecl)] public static extern void set_max_hp(IntPtr obj, int val);
      /// <summary>
      /// Nothing here limits the range, so a negative or zero max_hp is stored as given; any limits
      /// are set by native code or by the caller.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_get_max_hp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_max_hp(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_has_atk", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_atk(IntPtr obj);
      public static bool has_atk(IntPtr obj) { return _has_atk(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_set_atk", CallingConvention = CallingConvention.Cdecl)] public static extern void set_atk(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_get_atk", CallingConvention = CallingConvention.Cdecl)] public static extern int get_atk(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_has_def", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_def(IntPtr obj);
      public static bool has_def(IntPtr obj) { return _has_def(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_set_def", CallingConvention = CallingConvention.Cdecl)] public static extern void set_def(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_get_def", CallingConvention = CallingConvention.Cdecl)] public static extern int get_def(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_has_hit", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_hit(IntPtr obj);
      public static bool has_hit(IntPtr obj) { return _has_hit(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_set_hit", CallingConvention = CallingConvention.Cdecl)] public static extern void set_hit(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_get_hit", CallingConvention = CallingConvention.Cdecl)] public static extern int get_hit(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_has_dodge", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_dodge(IntPtr obj);
      public static bool has_dodge(IntPtr obj) { return _has_dodge(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_set_dodge", CallingConvention = CallingConvention.Cdecl)] public static extern void set_dodge(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_get_dodge", CallingConvention = CallingConvention.Cdecl)] public static extern int get_dodge(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_has_crit", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_crit(IntPtr obj);
      public static bool has_crit(IntPtr obj) { return _has_crit(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_set_crit", CallingConvention = CallingConvention.Cdecl)] public static extern void set_crit(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_get_crit", CallingConvention = CallingConvention.Cdecl)] public static extern int get_crit(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_has_crit_avoid", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_crit_avoid(IntPtr obj);
      public static bool has_crit_avoid(IntPtr obj) { return _has_crit_avoid(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_set_crit_avoid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_crit_avoid(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_get_crit_avoid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_crit_avoid(IntPtr obj);
      /// <summary>
      /// The three elemental attack stats (wind, thunder, fire) are independent fields, each with
      /// its own presence flag. Setting one does not mark the others present.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_has_wind_atk", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_wind_atk(IntPtr obj);
      public static bool has_wind_atk(IntPtr obj) { return _has_wind_atk(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_set_wind_atk", CallingConvention = CallingConvention.Cdecl)] public static extern void set_wind_atk(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_get_wind_atk", CallingConvention = CallingConvention.Cdecl)] public static extern int get_wind_atk(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_has_thunder_atk", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_thunder_atk(IntPtr obj);
      public static bool has_thunder_atk(IntPtr obj) { return _has_thunder_atk(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_set_thunder_atk", CallingConvention = CallingConvention.Cdecl)] public static extern void set_thunder_atk(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_get_thunder_atk", CallingConvention = CallingConvention.Cdecl)] public static extern int get_thunder_atk(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_has_fire_atk", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_fire_atk(IntPtr obj);
      public static bool has_fire_atk(IntPtr obj) { return _has_fire_atk(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_set_fire_atk", CallingConvention = CallingConvention.Cdecl)] public static extern void set_fire_atk(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_get_fire_atk", CallingConvention = CallingConvention.Cdecl)] public static extern int get_fire_atk(IntPtr obj);
      /// <summary>
      /// The elemental defence stats mirror the attack ones above, field for field, and are
      /// likewise independent.
      /// </summary>
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_has_wind_def", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_wind_def(IntPtr obj);
      public static bool has_wind_def(IntPtr obj) { return _has_wind_def(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_set_wind_def", CallingConvention = CallingConvention.Cdecl)] public static extern void set_wind_def(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_get_wind_def", CallingConvention = CallingConvention.Cdecl)] public static extern int get_wind_def(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_has_thunder_def", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_thunder_def(IntPtr obj);
      public static bool has_thunder_def(IntPtr obj) { return _has_thunder_def(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_set_thunder_def", CallingConvention = CallingConvention.Cdecl)] public static extern void set_thunder_def(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_get_thunder_def", CallingConvention = CallingConvention.Cdecl)] public static extern int get_thunder_def(IntPtr obj);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_has_fire_def", CallingConvention = CallingConvention.Cdecl)]
      private static extern int _has_fire_def(IntPtr obj);
      public static bool has_fire_def(IntPtr obj) { return _has_fire_def(obj) == 1; }
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_set_fire_def", CallingConvention = CallingConvention.Cdecl)] public static extern void set_fire_def(IntPtr obj, int val);
      [DllImport("libproto", EntryPoint = "Proto_Horse_HorseTrain_get_fire_def", CallingConvention = CallingConvention.Cdecl)] public static extern int get_fire_def(IntPtr obj);
    }
  }
  public partial class HorseAppear
  {
    /// <summary>
    /// Same lifecycle as the other types: each handle from this Create needs exactly one
    /// HorseAppear.Free, and it must not be mixed with Horse handles.
    /// </summary>
    [DllImport("libproto", EntryPoint = "create_Proto_HorseAppear", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr Create();
    [DllImport("libproto", EntryPoint = "free_Proto_HorseAppear", CallingConvention = CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
    [DllImport("libproto", EntryPoint = "clear_Proto_HorseAppear", CallingConvention = CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
    [DllImport("libproto", EntryPoint = "copyfrom_Proto_HorseAppear", CallingConvention = CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
    /// <summary>
    /// The same buffer rules apply as for the other Parse bindings: size readable bytes in
    /// unmanaged or pinned memory, with the int result passed through unchanged.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_HorseAppear_parse_from_buf", CallingConvention = CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint = "Proto_HorseAppear_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint = "Proto_HorseAppear_has_horse_avatar", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_horse_avatar(IntPtr obj);
    /// <summary>
    /// Sets the avatar on this appearance object only. The value is an int with no range check on
    /// the managed side.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_HorseAppear_set_horse_avatar", CallingConvention = CallingConvention.Cdecl)] public static extern void set_horse_avatar(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_HorseAppear_get_horse_avatar", CallingConvention = CallingConvention.Cdecl)] public static extern int get_horse_avatar(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_HorseAppear_has_horse_advance_level", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_horse_advance_level(IntPtr obj);
    /// <summary>
    /// This advance level belongs to HorseAppear and uses its own entry points, so it is stored
    /// apart from Horse's advance_level even when both describe the same horse.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_HorseAppear_set_horse_advance_level", CallingConvention = CallingConvention.Cdecl)] public static extern void set_horse_advance_level(IntPtr obj, int val);
    /// <summary>
    /// Returns the int held by native code. The set_/get_ pair round-trips any int value unchanged
    /// on the managed side.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_HorseAppear_get_horse_advance_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_horse_advance_level(IntPtr obj);
  }
}
