/*
 * Exposes player records held in a native protocol library ("libproto") to C# as static helper
 * methods that take the native object as a raw IntPtr handle. PlayerInfo declares cdecl entry
 * points that create, free, clear, copy, parse and serialize a native PlayerInfo object, plus
 * has/set/get functions for each field. PlayerBase and PlayerInfo add public wrappers that turn
 * the native presence flags into bool and turn native string buffers into managed strings. No
 * managed state is kept: every call passes the same handle through to the native side, so the
 * handle returned by Create must stay valid for as long as any accessor uses it.
 */
using System;
using System.Runtime.InteropServices;


public partial class Proto {

public partial class PlayerBase {
        /// <summary>
        /// The constructor does nothing, and every member is static and works on a handle argument,
        /// so an instance of PlayerBase carries no data.
        /// </summary>
        public PlayerBase()
        {
        }

         /// <summary>
         /// Every has_ wrapper in this class works the same way: it asks the native side whether
         /// the field is present and compares the int result with exactly 1. A native return of 0
         /// gives false, but so would 2 or -1, because only the value 1 maps to true.
         /// </summary>
         public static bool has_occupation(IntPtr obj) {
            return _has_occupation(obj)==1;
        }

         public static bool has_level(IntPtr obj) {
            return _has_level(obj)==1;
        }

         public static bool has_exp(IntPtr obj) {
            return _has_exp(obj)==1;
        }

         public static bool has_money(IntPtr obj) {
            return _has_money(obj)==1;
        }

         public static bool has_camp(IntPtr obj) {
            return _has_camp(obj)==1;
        }

         public static bool has_hp(IntPtr obj) {
            return _has_hp(obj)==1;
        }

         public static bool has_cur_map_sn(IntPtr obj) {
            return _has_cur_map_sn(obj)==1;
        }

         public static bool has_x(IntPtr obj) {
            return _has_x(obj)==1;
        }

         public static bool has_y(IntPtr obj) {
            return _has_y(obj)==1;
        }

         /// <summary>
         /// movedata is only tested for presence here; this class has no wrapper that reads its
         /// content.
         /// </summary>
         public static bool has_movedata(IntPtr obj) {
            return _has_movedata(obj)==1;
        }

         public static bool has_bind_map_sn(IntPtr obj) {
            return _has_bind_map_sn(obj)==1;
        }

         public static bool has_bindx(IntPtr obj) {
            return _has_bindx(obj)==1;
        }

         public static bool has_bindy(IntPtr obj) {
            return _has_bindy(obj)==1;
        }

         public static bool has_skillpoint(IntPtr obj) {
            return _has_skillpoint(obj)==1;
        }

         public static bool has_bag_size(IntPtr obj) {
            return _has_bag_size(obj)==1;
        }

         public static bool has_storehouse_size(IntPtr obj) {
            return _has_storehouse_size(obj)==1;
        }

         public static bool has_storehouse_money(IntPtr obj) {
            return _has_storehouse_money(obj)==1;
        }

         public static bool has_last_login_ip(IntPtr obj) {
            return _has_last_login_ip(obj)==1;
        }

         public static bool has_last_login_time(IntPtr obj) {
            return _has_last_login_time(obj)==1;
        }

         public static bool has_last_logout_time(IntPtr obj) {
            return _has_last_logout_time(obj)==1;
        }

         public static bool has_fight_value(IntPtr obj) {
            return _has_fight_value(obj)==1;
        }

         public static bool has_title(IntPtr obj) {
            return _has_title(obj)==1;
        }

         public static bool has_honour(IntPtr obj) {
            return _has_honour(obj)==1;
        }

         /// <summary>
         /// Like the other wrappers, this one makes one native call per check and caches nothing,
         /// so repeated checks always see the current native state.
         /// </summary>
         public static bool has_vip_level(IntPtr obj) {
            return _has_vip_level(obj)==1;
        }

         public static bool has_vip_value(IntPtr obj) {
            return _has_vip_value(obj)==1;
        }

         public static bool has_reputation(IntPtr obj) {
            return _has_reputation(obj)==1;
        }

         public static bool has_official_position(IntPtr obj) {
            return _has_official_position(obj)==1;
        }

         public static bool has_military_orders(IntPtr obj) {
            return _has_military_orders(obj)==1;
        }

         public static bool has_last_military_orders_time(IntPtr obj) {
            return _has_last_military_orders_time(obj)==1;
        }

         public static bool has_military_orders_buy_count(IntPtr obj) {
            return _has_military_orders_buy_count(obj)==1;
        }

         public static bool has_skillpoint_append(IntPtr obj) {
            return _has_skillpoint_append(obj)==1;
        }

         public static bool has_emperor_level(IntPtr obj) {
            return _has_emperor_level(obj)==1;
        }

         /// <summary>
         /// The trailing underscore in has_emperor_times_ is part of the public name, so callers
         /// must spell it the same way.
         /// </summary>
         public static bool has_emperor_times_(IntPtr obj) {
            return _has_emperor_times_(obj)==1;
        }

         public static bool has_emperor_quest(IntPtr obj) {
            return _has_emperor_quest(obj)==1;
        }

         public static bool has_emperor_refresh_times(IntPtr obj) {
            return _has_emperor_refresh_times(obj)==1;
        }

         /// <summary>
         /// Checking presence before calling get_group_name below lets a caller tell an unset group
         /// name apart from an empty one.
         /// </summary>
         public static bool has_group_name(IntPtr obj) {
            return _has_group_name(obj)==1;
        }

        /// <summary>
        /// Reads the group name in two steps. The native function returns a pointer to its bytes
        /// and writes the byte count into len. Those len bytes are then copied into a managed array
        /// and decoded as UTF-8. For example, a native reply of len 5 yields a 5-byte array and,
        /// for ASCII content, a 5-character string. If len comes back as 0, the result is an empty
        /// string.
        /// </summary>
        public static string get_group_name(IntPtr obj) {
           // len has to start at a value because C# requires a ref argument to be definitely
           // assigned. The native call overwrites it with the real length.
           int len=0;
           IntPtr ptr = _get_group_name(obj, ref len);
           // A negative len from the native side would make this array allocation throw an
           // OverflowException before any copy takes place.
           byte[] buf = new byte[len];
            // The copy into managed memory must happen before the string is built. After that, the
            // returned string no longer depends on the native buffer.
            Marshal.Copy(ptr, buf, 0, len);
           return System.Text.Encoding.UTF8.GetString(buf);
        }

         public static bool has_accumulate_pay(IntPtr obj) {
            return _has_accumulate_pay(obj)==1;
        }

         public static bool has_accumulate_cost(IntPtr obj) {
            return _has_accumulate_cost(obj)==1;
        }

         /// <summary>
         /// This is the last presence check in PlayerBase. Like the others, it returns only a bool
         /// and reads no value.
         /// </summary>
         public static bool has_tl_accumulate_pay(IntPtr obj) {
            return _has_tl_accumulate_pay(obj)==1;
        }
    }

public partial class PlayerInfo {
   

        /// <summary>
        /// Allocates a new native PlayerInfo and returns its handle. That handle is the obj
        /// argument for every other method in this class.
        /// </summary>
        [DllImport("libproto", EntryPoint = "create_Proto_PlayerInfo", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Create();
        /// <summary>
        /// Releases the native object behind the handle. The handle must not be passed to any
        /// accessor after this call.
        /// </summary>
        [DllImport("libproto", EntryPoint = "free_Proto_PlayerInfo", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);
        /// <summary>
        /// Acts on the existing native object in place, so the handle stays the same after the
        /// call.
        /// </summary>
        [DllImport("libproto", EntryPoint = "clear_Proto_PlayerInfo", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);
        /// <summary>
        /// Both arguments are native handles: obj is the target and from is the source. No managed
        /// copy of the data is made.
        /// </summary>
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_PlayerInfo", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);
        /// <summary>
        /// Parses size bytes starting at the unmanaged address buf into obj. A managed byte[] must
        /// first be pinned or copied to unmanaged memory to get such an address. The int result is
        /// returned unchanged to the caller.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        /// <summary>
        /// Writes obj into a caller-supplied unmanaged buffer of at most size bytes. The int result
        /// comes straight from the native side with no interpretation here.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

        /// <summary>
        /// The private _has_ externs return a raw int, and the public has_ wrappers turn it into
        /// bool by comparing it with 1.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_name", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_name(IntPtr obj);

        /// <summary>
        /// The managed string is marshalled as a null-terminated wide-character (LPWStr) pointer
        /// for the duration of the call.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_name", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
        /// <summary>
        /// Returns a pointer into native memory and reports the byte length through len. The public
        /// get_name wrapper copies the bytes out, so callers never see this raw pointer.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_name", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _get_name(IntPtr obj, ref int len);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_sn", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_sn(IntPtr obj);

        /// <summary>
        /// Integer setters pass the value by value across the boundary. Each field follows the same
        /// has/set/get triple with cdecl, which must match how libproto exports these functions.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_sn", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_sn(IntPtr obj, int val);
        /// <summary>
        /// Integer getters return whatever the native side holds and do not check presence, so
        /// has_sn is the only way to tell an unset field from a stored value.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_sn", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_sn(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_apprid", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_apprid(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_apprid", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_apprid(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_apprid", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_apprid(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_occupation", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_occupation(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_occupation", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_occupation(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_occupation", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_occupation(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_level", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_level(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_level", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_level(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_level", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_level(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_camp", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_camp(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_camp", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_camp(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_camp", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_camp(IntPtr obj);


        /// <summary>
        /// maxhp and hp are separate native fields, each with its own presence flag. Setting one
        /// does not set the other through this binding.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_maxhp", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_maxhp(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_maxhp", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_maxhp(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_maxhp", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_maxhp(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_hp", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_hp(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_hp", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_hp(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_hp", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_hp(IntPtr obj);


        /// <summary>
        /// next_level_exp and exp are two distinct stored values. Nothing here derives one from the
        /// other.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_next_level_exp", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_next_level_exp(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_next_level_exp", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_next_level_exp(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_next_level_exp", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_next_level_exp(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_exp", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_exp(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_exp", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_exp(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_exp", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_exp(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_normalattack", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_normalattack(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_normalattack", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_normalattack(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_normalattack", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_normalattack(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_normaldef", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_normaldef(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_normaldef", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_normaldef(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_normaldef", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_normaldef(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_normalhit", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_normalhit(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_normalhit", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_normalhit(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_normalhit", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_normalhit(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_normaldodge", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_normaldodge(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_normaldodge", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_normaldodge(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_normaldodge", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_normaldodge(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_normalcrit", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_normalcrit(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_normalcrit", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_normalcrit(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_normalcrit", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_normalcrit(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_normalcritvoid", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_normalcritvoid(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_normalcritvoid", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_normalcritvoid(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_normalcritvoid", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_normalcritvoid(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_windattack", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_windattack(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_windattack", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_windattack(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_windattack", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_windattack(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_winddef", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_winddef(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_winddef", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_winddef(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_winddef", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_winddef(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_fireattack", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_fireattack(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_fireattack", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_fireattack(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_fireattack", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_fireattack(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_firedef", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_firedef(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_firedef", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_firedef(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_firedef", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_firedef(IntPtr obj);


        /// <summary>
        /// The thuder spelling is part of the native entry-point names. Changing it on the C# side
        /// alone would break the binding at call time, not at compile time.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_thuderattack", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_thuderattack(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_thuderattack", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_thuderattack(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_thuderattack", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_thuderattack(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_thuderdef", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_thuderdef(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_thuderdef", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_thuderdef(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_thuderdef", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_thuderdef(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_fightvalue", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_fightvalue(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_fightvalue", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_fightvalue(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_fightvalue", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_fightvalue(IntPtr obj);


        /// <summary>
        /// equip has no setter here; it is reached only through a presence check and a pointer
        /// getter.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_equip", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_equip(IntPtr obj);

        /// <summary>
        /// Returns a handle to a nested native object instead of a value. The handle points into
        /// obj, so it must not be used after obj is freed.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_equip", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_equip(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_vip_level", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_vip_level(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_vip_level", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_vip_level(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_vip_level", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_vip_level(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_soul", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_soul(IntPtr obj);

        /// <summary>
        /// soul, like equip, is exposed only as a nested handle. Its fields are read through
        /// whichever wrapper takes that handle.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_soul", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_soul(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_honor", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_honor(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_honor", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_honor(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_honor", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_honor(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_title", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_title(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_title", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_title(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_title", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_title(IntPtr obj);


        /// <summary>
        /// group_name follows the string pattern: a private length-reporting getter, with a public
        /// wrapper that decodes the bytes.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_group_name", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_group_name(IntPtr obj);

        /// <summary>
        /// As with set_name, the group name crosses the boundary as a wide-character string
        /// pointer.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_group_name", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_group_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
        /// <summary>
        /// Returns the group name as a native pointer and writes the byte count into len. The
        /// public get_group_name wrapper defined in PlayerBase calls a function of the same name.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_group_name", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _get_group_name(IntPtr obj, ref int len);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_group_position", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_group_position(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_set_group_position", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_group_position(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_group_position", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_group_position(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_has_deloy", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_deloy(IntPtr obj);

        /// <summary>
        /// deloy is exposed only as a nested native handle tied to the lifetime of obj, the same as
        /// equip and soul.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_PlayerInfo_get_deloy", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_deloy(IntPtr obj);
 /// <summary>
 /// The instance constructor has no effect. All PlayerInfo behaviour goes through the static
 /// methods and the native handle.
 /// </summary>
 public PlayerInfo()
        {
        }

        /// <summary>
        /// Presence is true only when the native flag is exactly 1.
        /// </summary>
        public static bool has_name(IntPtr obj) {
            return _has_name(obj)==1;
        }

        /// <summary>
        /// Same two-step read as the group name: the native call supplies a pointer and writes the
        /// byte count into len, then len bytes are copied and decoded as UTF-8. A length of 0
        /// yields an empty string.
        /// </summary>
        public static string get_name(IntPtr obj) {
           int len=0;
           IntPtr ptr = _get_name(obj, ref len);
           byte[] buf = new byte[len];
            Marshal.Copy(ptr, buf, 0, len);
           return System.Text.Encoding.UTF8.GetString(buf);
        }
        /// <summary>
        /// Wrappers like this one give sn the same bool-style presence check as the string fields.
        /// The integer getter remains a direct extern.
        /// </summary>
        public static bool has_sn(IntPtr obj) {
            return _has_sn(obj)==1;
        }

        public static bool has_apprid(IntPtr obj) {
            return _has_apprid(obj)==1;
        }

        public static bool has_occupation(IntPtr obj) {
            return _has_occupation(obj)==1;
        }

        public static bool has_level(IntPtr obj) {
            return _has_level(obj)==1;
        }

        public static bool has_camp(IntPtr obj) {
            return _has_camp(obj)==1;
        }

        /// <summary>
        /// The maxhp check is separate from the hp check, so a player can report hp without maxhp
        /// or the other way round.
        /// </summary>
        public static bool has_maxhp(IntPtr obj) {
            return _has_maxhp(obj)==1;
        }

        public static bool has_hp(IntPtr obj) {
            return _has_hp(obj)==1;
        }

        public static bool has_next_level_exp(IntPtr obj) {
            return _has_next_level_exp(obj)==1;
        }

        public static bool has_exp(IntPtr obj) {
            return _has_exp(obj)==1;
        }

        /// <summary>
        /// normalattack is the last field here with a public bool wrapper. Presence of the later
        /// fields is reached through their private _has_ externs.
        /// </summary>
        public static bool has_normalattack(IntPtr obj) {
            return _has_normalattack(obj)==1;
        }
}
}
