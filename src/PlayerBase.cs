/*
 * Declares P/Invoke bindings to the native libproto library for a player record that lives
 * entirely in unmanaged memory. The managed side keeps no state: every member is a static extern
 * that takes the native object as an IntPtr and forwards it to the exported cdecl symbol named in
 * its EntryPoint. Lifecycle calls and byte-buffer Parse and Serialize come first, followed by a
 * has/set/get triple for each field. The group_name field differs, with a wide-string setter and a
 * pointer-and-length getter. Nothing here tracks, checks or releases the object pointer, so
 * callers carry it from call to call.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
  public partial class PlayerBase {
    /// <summary>
    /// The returned IntPtr is passed back unchanged to the caller. No IntPtr.Zero check happens
    /// here, so a zero result only surfaces when the caller tests for it or a later call receives
    /// it. The library is resolved by name on first use, and a missing libproto throws
    /// DllNotFoundException at that first call rather than at startup.
    /// </summary>
    [DllImport("libproto", EntryPoint = "create_Proto_PlayerBase", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr Create();
    /// <summary>
    /// The pointer is passed by value, so the caller's variable keeps the same address after this
    /// returns. Clearing or discarding that variable is up to the caller, and nothing here stops
    /// the address from being passed to other entry points afterwards.
    /// </summary>
    [DllImport("libproto", EntryPoint = "free_Proto_PlayerBase", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Free(IntPtr obj);
    /// <summary>
    /// This takes only the object pointer and returns nothing, so the managed side gets no signal
    /// about what changed. Callers that need a field afterwards must read it again through the
    /// getters.
    /// </summary>
    [DllImport("libproto", EntryPoint = "clear_Proto_PlayerBase", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Clear(IntPtr obj);
    /// <summary>
    /// Both parameters are IntPtr, so swapping obj and from still compiles and binds. The argument
    /// order is kept only by callers matching this declaration: obj is the first argument and from
    /// the second.
    /// </summary>
    [DllImport("libproto", EntryPoint = "copyfrom_Proto_PlayerBase", CallingConvention = CallingConvention.Cdecl)]
    public static extern void CopyFrom(IntPtr obj, IntPtr from);
    /// <summary>
    /// buf and size together describe one byte range in unmanaged memory, and the native code
    /// receives only the address and the count. For a managed byte[], the array has to be pinned
    /// (fixed or GCHandle) or copied to allocated memory for the whole call, or the GC may move it.
    /// The int result is returned raw; this declaration neither checks it nor throws.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Parse(IntPtr obj, IntPtr buf, int size);
    /// <summary>
    /// This uses the same buffer contract as Parse, but here size is the capacity of memory the
    /// caller owns and the native side writes into it. Because size is a signed int, a buffer
    /// larger than int.MaxValue bytes cannot be described. The int result comes back unchanged for
    /// the caller to inspect.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
    /// <summary>
    /// The result is declared as int rather than bool, so the raw 32-bit value comes back with no
    /// BOOL-to-bool conversion. The method is private, so only code inside PlayerBase can reach it;
    /// the same holds for every _has_ declaration below.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_occupation", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_occupation(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_occupation", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_occupation(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_occupation", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_occupation(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_level", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_level(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_level", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_level(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_level", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_level(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_exp", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_exp(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_exp", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_exp(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_exp", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_exp(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_money", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_money(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_money", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_money(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_money", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_money(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_camp", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_camp(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_camp", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_camp(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_camp", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_camp(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_hp", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_hp(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_hp", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_hp(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_hp", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_hp(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_cur_map_sn", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_cur_map_sn(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_cur_map_sn", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_cur_map_sn(IntPtr obj, long val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_cur_map_sn", CallingConvention = CallingConvention.Cdecl)]
    public static extern long get_cur_map_sn(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_x", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_x(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_x", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_x(IntPtr obj, float val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_x", CallingConvention = CallingConvention.Cdecl)]
    public static extern float get_x(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_y", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_y(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_y", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_y(IntPtr obj, float val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_y", CallingConvention = CallingConvention.Cdecl)]
    public static extern float get_y(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_movedata", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_movedata(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_movedata", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_movedata(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_movedata", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_movedata(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_bind_map_sn", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_bind_map_sn(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_bind_map_sn", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_bind_map_sn(IntPtr obj, long val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_bind_map_sn", CallingConvention = CallingConvention.Cdecl)]
    public static extern long get_bind_map_sn(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_bindx", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_bindx(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_bindx", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_bindx(IntPtr obj, float val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_bindx", CallingConvention = CallingConvention.Cdecl)]
    public static extern float get_bindx(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_bindy", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_bindy(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_bindy", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_bindy(IntPtr obj, float val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_bindy", CallingConvention = CallingConvention.Cdecl)]
    public static extern float get_bindy(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_skillpoint", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_skillpoint(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_skillpoint", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_skillpoint(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_skillpoint", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_skillpoint(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_bag_size", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_bag_size(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_bag_size", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_bag_size(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_bag_size", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_bag_size(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_storehouse_size", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_storehouse_size(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_storehouse_size", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_storehouse_size(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_storehouse_size", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_storehouse_size(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_storehouse_money", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_storehouse_money(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_storehouse_money", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_storehouse_money(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_storehouse_money", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_storehouse_money(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_last_login_ip", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_last_login_ip(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_last_login_ip", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_last_login_ip(IntPtr obj, uint val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_last_login_ip", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint get_last_login_ip(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_last_login_time", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_last_login_time(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_last_login_time", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_last_login_time(IntPtr obj, uint val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_last_login_time", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint get_last_login_time(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_last_logout_time", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_last_logout_time(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_last_logout_time", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_last_logout_time(IntPtr obj, uint val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_last_logout_time", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint get_last_logout_time(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_fight_value", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_fight_value(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_fight_value", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_fight_value(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_fight_value", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_fight_value(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_title", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_title(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_title", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_title(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_title", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_title(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_honour", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_honour(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_honour", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_honour(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_honour", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_honour(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_vip_level", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_vip_level(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_vip_level", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_vip_level(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_vip_level", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_vip_level(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_vip_value", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_vip_value(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_vip_value", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_vip_value(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_vip_value", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_vip_value(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_reputation", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_reputation(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_reputation", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_reputation(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_reputation", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_reputation(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_official_position", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_official_position(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_official_position", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_official_position(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_official_position", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_official_position(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_military_orders", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_military_orders(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_military_orders", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_military_orders(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_military_orders", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_military_orders(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_last_military_orders_time", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_last_military_orders_time(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_last_military_orders_time", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_last_military_orders_time(IntPtr obj, uint val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_last_military_orders_time", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint get_last_military_orders_time(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_military_orders_buy_count", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_military_orders_buy_count(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_military_orders_buy_count", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_military_orders_buy_count(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_military_orders_buy_count", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_military_orders_buy_count(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_skillpoint_append", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_skillpoint_append(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_skillpoint_append", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_skillpoint_append(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_skillpoint_append", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_skillpoint_append(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_emperor_level", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_emperor_level(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_emperor_level", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_emperor_level(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_emperor_level", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_emperor_level(IntPtr obj);
    /// <summary>
    /// The trailing underscore in emperor_times_ is part of both the C# name and the exported
    /// symbol, and it must match the export exactly for binding to succeed.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_emperor_times_", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_emperor_times_(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_emperor_times_", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_emperor_times_(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_emperor_times_", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_emperor_times_(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_emperor_quest", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_emperor_quest(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_emperor_quest", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_emperor_quest(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_emperor_quest", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_emperor_quest(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_emperor_refresh_times", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_emperor_refresh_times(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_emperor_refresh_times", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_emperor_refresh_times(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_emperor_refresh_times", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_emperor_refresh_times(IntPtr obj);
    /// <summary>
    /// This has-check covers group_name, the only field here whose value is text.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_group_name", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_group_name(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_group_name", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_group_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_group_name", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr _get_group_name(IntPtr obj, ref int len);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_accumulate_pay", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_accumulate_pay(IntPtr obj);
    /// <summary>
    /// From here the fields return to plain 32-bit int has/set/get triples.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_accumulate_pay", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_accumulate_pay(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_accumulate_pay", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_accumulate_pay(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_accumulate_cost", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_accumulate_cost(IntPtr obj);
    /// <summary>
    /// This is an int like accumulate_pay; large totals are bounded by int.MaxValue at this
    /// boundary.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_accumulate_cost", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_accumulate_cost(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_accumulate_cost", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_accumulate_cost(IntPtr obj);
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_has_tl_accumulate_pay", CallingConvention = CallingConvention.Cdecl)]
    private static extern int _has_tl_accumulate_pay(IntPtr obj);
    /// <summary>
    /// This triple is the same as accumulate_pay but binds to separate exports, so the two values
    /// are set and read independently.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_set_tl_accumulate_pay", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_tl_accumulate_pay(IntPtr obj, int val);
    /// <summary>
    /// This is the last binding in the class. A new field would need a matching has/set/get triple
    /// whose EntryPoint strings match the library's exports exactly.
    /// </summary>
    [DllImport("libproto", EntryPoint = "Proto_PlayerBase_get_tl_accumulate_pay", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_tl_accumulate_pay(IntPtr obj);
  }
}
