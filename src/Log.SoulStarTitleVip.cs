/*
 * Exposes five log record kinds from the native libproto library to C# as static wrappers over
 * opaque IntPtr handles. The classes hold no managed fields or state. Every class follows one
 * pattern: Create returns a native handle, and CopyFrom, Parse, Serialize and the field accessors
 * act on that handle. Free hands the handle back to the native side. Each field is reached through
 * a has/set/get trio: has reports presence, set stores an int or enum value, and get reads it
 * back. Native results, including the int returned by Parse and Serialize, are passed through
 * without checks or translation.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
    public partial class Log {
        /// <summary>
        /// Wraps one native Soul record. All members are static and take the handle explicitly, so
        /// one class serves any number of live records at once.
        /// </summary>
        public class Soul {
            /// <summary>
            /// Marshaled across P/Invoke as its underlying int. Numbering starts at 1, so 0 is not
            /// a named member; a zero value shows up only as an unnamed Type.
            /// </summary>
            public enum Type {
                UseItem = 1,
                Seal = 2,
                Obtain = 3,
            }
    
            /// <summary>
            /// Cdecl must match how the native exports were built. The library is resolved lazily
            /// at run time. A missing libproto surfaces as DllNotFoundException on the first call,
            /// and a missing export as EntryPointNotFoundException, rather than when the class
            /// loads.
            /// </summary>
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern IntPtr create_Proto_Log_Soul();
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void free_Proto_Log_Soul(IntPtr obj);
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void clear_Proto_Log_Soul(IntPtr obj);
            /// <summary>
            /// Returns a raw native pointer with no SafeHandle or finalizer around it. Nothing in
            /// this class releases it automatically; only Free passes it back, so every Create
            /// needs exactly one matching Free on every path, including exception paths.
            /// </summary>
            public static IntPtr Create() { return create_Proto_Log_Soul();}
            public static void Free(IntPtr obj) { free_Proto_Log_Soul(obj);}
            /// <summary>
            /// Unlike Free, Clear leaves the handle in the caller's hands, so the same handle can
            /// be reused for another record after it goes through the native clear routine.
            /// </summary>
            public static void Clear(IntPtr obj) { clear_Proto_Log_Soul(obj);}
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                copyfrom_Proto_Log_Soul(IntPtr obj, IntPtr from);
            /// <summary>
            /// The destination comes first and the source second; swapping them writes into the
            /// record meant to be read. Both are plain IntPtr values, so nothing in C# stops a
            /// handle from another class being passed here.
            /// </summary>
            public static void CopyFrom(IntPtr obj, IntPtr from) {
                copyfrom_Proto_Log_Soul(obj, from);
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_Soul_parse_from_buf(IntPtr obj, IntPtr buf, int size);
            /// <summary>
            /// buf is an unmanaged address and size a byte count. A managed byte[] must be pinned
            /// (fixed or GCHandle) or copied to unmanaged memory for the whole call. The int result
            /// is returned as the native side produced it.
            /// </summary>
            public static int Parse(IntPtr obj, IntPtr buf, int size) {
                return Proto_Log_Soul_parse_from_buf(obj, buf, size);
            }
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_Soul_serialize_to_buf(IntPtr obj, IntPtr buf, int size);
            /// <summary>
            /// The caller supplies both the buffer and its capacity in size, and must keep the
            /// buffer valid for the duration of the call. The int result is returned untouched, so
            /// its meaning is set natively.
            /// </summary>
            public static int Serialize(IntPtr obj, IntPtr buf, int size) {
                return Proto_Log_Soul_serialize_to_buf(obj, buf, size);
            }
        
            //////////////////////////////////////////////
            // Property: player_sn
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_Log_Soul_has_player_sn(IntPtr obj);
            /// <summary>
            /// Only an exact 1 maps to true; any other int, such as 2 or -1, yields false. The
            /// ternary is the same as writing the comparison alone.
            /// </summary>
            public static bool has_player_sn(IntPtr obj) {
                return Proto_Log_Soul_has_player_sn(obj) == 1 ? true : false;
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                Proto_Log_Soul_set_player_sn(IntPtr obj, int val);
            /// <summary>
            /// The int is copied by value into the native call, so later changes to the caller's
            /// variable do not reach the record.
            /// </summary>
            public static void set_player_sn(IntPtr obj, int val) {
                Proto_Log_Soul_set_player_sn(obj, val);
            } 
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_Soul_get_player_sn(IntPtr obj);
            /// <summary>
            /// Reads the stored value without any presence check. The returned number alone does
            /// not tell a set field from an unset one; has_player_sn does.
            /// </summary>
            public static int get_player_sn(IntPtr obj) {
                return Proto_Log_Soul_get_player_sn(obj);
            } 
        
            //////////////////////////////////////////////
            // Property: soul_ref
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_Log_Soul_has_soul_ref(IntPtr obj);
            /// <summary>
            /// Same exact-1 rule as has_player_sn, applied to the soul_ref field's own presence
            /// flag.
            /// </summary>
            public static bool has_soul_ref(IntPtr obj) {
                return Proto_Log_Soul_has_soul_ref(obj) == 1 ? true : false;
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                Proto_Log_Soul_set_soul_ref(IntPtr obj, int val);
            /// <summary>
            /// Setting soul_ref does not touch player_sn, type or param; each field is stored and
            /// queried independently.
            /// </summary>
            public static void set_soul_ref(IntPtr obj, int val) {
                Proto_Log_Soul_set_soul_ref(obj, val);
            } 
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_Soul_get_soul_ref(IntPtr obj);
            /// <summary>
            /// Passes the native int straight back; pair with has_soul_ref when absence matters.
            /// </summary>
            public static int get_soul_ref(IntPtr obj) {
                return Proto_Log_Soul_get_soul_ref(obj);
            } 
        
            //////////////////////////////////////////////
            // Property: type
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_Log_Soul_has_type(IntPtr obj);
            /// <summary>
            /// Reports presence only; it does not check whether the stored value is one of the
            /// named Type members.
            /// </summary>
            public static bool has_type(IntPtr obj) {
                return Proto_Log_Soul_has_type(obj) == 1 ? true : false;
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                Proto_Log_Soul_set_type(IntPtr obj, Proto.Log.Soul.Type val);
            /// <summary>
            /// The enum crosses as its int value. A cast such as (Type)7 compiles and is sent
            /// unvalidated, because C# enums accept any value of the underlying type.
            /// </summary>
            public static void set_type(IntPtr obj, Proto.Log.Soul.Type val) {
                Proto_Log_Soul_set_type(obj, val);
            } 
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern Proto.Log.Soul.Type 
                Proto_Log_Soul_get_type(IntPtr obj);
            /// <summary>
            /// The native int is converted to Type without a range check. A value other than 1, 2
            /// or 3 comes back as an unnamed Type, so a switch over the members should have a
            /// default branch, or use Enum.IsDefined.
            /// </summary>
            public static Proto.Log.Soul.Type get_type(IntPtr obj) {
                return Proto_Log_Soul_get_type(obj);
            } 
        
            //////////////////////////////////////////////
            // Property: param
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_Log_Soul_has_param(IntPtr obj);
            /// <summary>
            /// Exact-1 test on the param presence flag, as with the other has_ methods.
            /// </summary>
            public static bool has_param(IntPtr obj) {
                return Proto_Log_Soul_has_param(obj) == 1 ? true : false;
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                Proto_Log_Soul_set_param(IntPtr obj, int val);
            /// <summary>
            /// param is a bare int whose interpretation is left to the caller, alongside the chosen
            /// type.
            /// </summary>
            public static void set_param(IntPtr obj, int val) {
                Proto_Log_Soul_set_param(obj, val);
            } 
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_Soul_get_param(IntPtr obj);
            /// <summary>
            /// Returns param as stored natively; check has_param first if an unset param must be
            /// told apart.
            /// </summary>
            public static int get_param(IntPtr obj) {
                return Proto_Log_Soul_get_param(obj);
            } 
        }

        /// <summary>
        /// Wraps the native StarRecord with three int fields. It repeats the Soul lifecycle and is
        /// bound to its own StarRecord-named exports, so its handles belong with its own Free.
        /// </summary>
        public class StarRecord {
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern IntPtr create_Proto_Log_StarRecord();
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void free_Proto_Log_StarRecord(IntPtr obj);
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void clear_Proto_Log_StarRecord(IntPtr obj);
            /// <summary>
            /// Same ownership rule as Soul.Create: the returned pointer is released only through
            /// StarRecord.Free.
            /// </summary>
            public static IntPtr Create() { return create_Proto_Log_StarRecord();}
            public static void Free(IntPtr obj) { free_Proto_Log_StarRecord(obj);}
            public static void Clear(IntPtr obj) { clear_Proto_Log_StarRecord(obj);}
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                copyfrom_Proto_Log_StarRecord(IntPtr obj, IntPtr from);
            /// <summary>
            /// Destination first, source second; both handles are expected to come from
            /// StarRecord.Create.
            /// </summary>
            public static void CopyFrom(IntPtr obj, IntPtr from) {
                copyfrom_Proto_Log_StarRecord(obj, from);
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_StarRecord_parse_from_buf(IntPtr obj, IntPtr buf, int size);
            /// <summary>
            /// As with Soul.Parse, the buffer must stay pinned or unmanaged for the call, and the
            /// int result passes through unchanged.
            /// </summary>
            public static int Parse(IntPtr obj, IntPtr buf, int size) {
                return Proto_Log_StarRecord_parse_from_buf(obj, buf, size);
            }
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_StarRecord_serialize_to_buf(IntPtr obj, IntPtr buf, int size);
            /// <summary>
            /// Size is the capacity the caller reserved; the native return value is handed back as
            /// is.
            /// </summary>
            public static int Serialize(IntPtr obj, IntPtr buf, int size) {
                return Proto_Log_StarRecord_serialize_to_buf(obj, buf, size);
            }
        
            //////////////////////////////////////////////
            // Property: player_sn
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_Log_StarRecord_has_player_sn(IntPtr obj);
            /// <summary>
            /// True only when the native call returns exactly 1.
            /// </summary>
            public static bool has_player_sn(IntPtr obj) {
                return Proto_Log_StarRecord_has_player_sn(obj) == 1 ? true : false;
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                Proto_Log_StarRecord_set_player_sn(IntPtr obj, int val);
            public static void set_player_sn(IntPtr obj, int val) {
                Proto_Log_StarRecord_set_player_sn(obj, val);
            } 
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_StarRecord_get_player_sn(IntPtr obj);
            public static int get_player_sn(IntPtr obj) {
                return Proto_Log_StarRecord_get_player_sn(obj);
            } 
        
            //////////////////////////////////////////////
            // Property: star_pos
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_Log_StarRecord_has_star_pos(IntPtr obj);
            /// <summary>
            /// Presence of star_pos is tracked separately from star_lv, so one can be set without
            /// the other.
            /// </summary>
            public static bool has_star_pos(IntPtr obj) {
                return Proto_Log_StarRecord_has_star_pos(obj) == 1 ? true : false;
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                Proto_Log_StarRecord_set_star_pos(IntPtr obj, int val);
            /// <summary>
            /// Stores star_pos as a plain int with no range check on the C# side; negative values
            /// pass through too.
            /// </summary>
            public static void set_star_pos(IntPtr obj, int val) {
                Proto_Log_StarRecord_set_star_pos(obj, val);
            } 
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_StarRecord_get_star_pos(IntPtr obj);
            /// <summary>
            /// Reads star_pos without consulting has_star_pos.
            /// </summary>
            public static int get_star_pos(IntPtr obj) {
                return Proto_Log_StarRecord_get_star_pos(obj);
            } 
        
            //////////////////////////////////////////////
            // Property: star_lv
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_Log_StarRecord_has_star_lv(IntPtr obj);
            /// <summary>
            /// Exact-1 presence test for star_lv.
            /// </summary>
            public static bool has_star_lv(IntPtr obj) {
                return Proto_Log_StarRecord_has_star_lv(obj) == 1 ? true : false;
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                Proto_Log_StarRecord_set_star_lv(IntPtr obj, int val);
            /// <summary>
            /// Any int, including zero or negative, is forwarded unchanged to the native setter.
            /// </summary>
            public static void set_star_lv(IntPtr obj, int val) {
                Proto_Log_StarRecord_set_star_lv(obj, val);
            } 
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_StarRecord_get_star_lv(IntPtr obj);
            /// <summary>
            /// Returns star_lv as stored; use has_star_lv to tell an unset level apart.
            /// </summary>
            public static int get_star_lv(IntPtr obj) {
                return Proto_Log_StarRecord_get_star_lv(obj);
            } 
        }

        /// <summary>
        /// Wraps the native SwitchWorld record: a player, a world reference and an x/y pair, each
        /// an independent int field with its own presence flag.
        /// </summary>
        public class SwitchWorld {
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern IntPtr create_Proto_Log_SwitchWorld();
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void free_Proto_Log_SwitchWorld(IntPtr obj);
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void clear_Proto_Log_SwitchWorld(IntPtr obj);
            /// <summary>
            /// Pointer ownership passes to the caller; release it through SwitchWorld.Free only.
            /// </summary>
            public static IntPtr Create() { return create_Proto_Log_SwitchWorld();}
            public static void Free(IntPtr obj) { free_Proto_Log_SwitchWorld(obj);}
            public static void Clear(IntPtr obj) { clear_Proto_Log_SwitchWorld(obj);}
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                copyfrom_Proto_Log_SwitchWorld(IntPtr obj, IntPtr from);
            /// <summary>
            /// Copies between two SwitchWorld handles, destination first.
            /// </summary>
            public static void CopyFrom(IntPtr obj, IntPtr from) {
                copyfrom_Proto_Log_SwitchWorld(obj, from);
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_SwitchWorld_parse_from_buf(IntPtr obj, IntPtr buf, int size);
            /// <summary>
            /// Buffer and size are forwarded directly, so the caller must guarantee size readable
            /// bytes at buf.
            /// </summary>
            public static int Parse(IntPtr obj, IntPtr buf, int size) {
                return Proto_Log_SwitchWorld_parse_from_buf(obj, buf, size);
            }
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_SwitchWorld_serialize_to_buf(IntPtr obj, IntPtr buf, int size);
            /// <summary>
            /// The buffer must offer size writable bytes; the native int result is returned without
            /// interpretation.
            /// </summary>
            public static int Serialize(IntPtr obj, IntPtr buf, int size) {
                return Proto_Log_SwitchWorld_serialize_to_buf(obj, buf, size);
            }
        
            //////////////////////////////////////////////
            // Property: player_sn
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_Log_SwitchWorld_has_player_sn(IntPtr obj);
            /// <summary>
            /// Exact-1 test on the player_sn presence flag of a SwitchWorld record.
            /// </summary>
            public static bool has_player_sn(IntPtr obj) {
                return Proto_Log_SwitchWorld_has_player_sn(obj) == 1 ? true : false;
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                Proto_Log_SwitchWorld_set_player_sn(IntPtr obj, int val);
            public static void set_player_sn(IntPtr obj, int val) {
                Proto_Log_SwitchWorld_set_player_sn(obj, val);
            } 
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_SwitchWorld_get_player_sn(IntPtr obj);
            public static int get_player_sn(IntPtr obj) {
                return Proto_Log_SwitchWorld_get_player_sn(obj);
            } 
        
            //////////////////////////////////////////////
            // Property: world_ref
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_Log_SwitchWorld_has_world_ref(IntPtr obj);
            /// <summary>
            /// Presence of world_ref is independent of the coordinate fields.
            /// </summary>
            public static bool has_world_ref(IntPtr obj) {
                return Proto_Log_SwitchWorld_has_world_ref(obj) == 1 ? true : false;
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                Proto_Log_SwitchWorld_set_world_ref(IntPtr obj, int val);
            /// <summary>
            /// The world reference is stored as a plain int with no lookup or validation here.
            /// </summary>
            public static void set_world_ref(IntPtr obj, int val) {
                Proto_Log_SwitchWorld_set_world_ref(obj, val);
            } 
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_SwitchWorld_get_world_ref(IntPtr obj);
            /// <summary>
            /// Returns world_ref without a presence check.
            /// </summary>
            public static int get_world_ref(IntPtr obj) {
                return Proto_Log_SwitchWorld_get_world_ref(obj);
            } 
        
            //////////////////////////////////////////////
            // Property: x
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_Log_SwitchWorld_has_x(IntPtr obj);
            /// <summary>
            /// x and y have separate presence flags: set_x alone leaves has_y as it was, so code
            /// reading a position should test both.
            /// </summary>
            public static bool has_x(IntPtr obj) {
                return Proto_Log_SwitchWorld_has_x(obj) == 1 ? true : false;
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                Proto_Log_SwitchWorld_set_x(IntPtr obj, int val);
            /// <summary>
            /// Setting x does not imply y; callers writing a position need set_x and set_y both.
            /// </summary>
            public static void set_x(IntPtr obj, int val) {
                Proto_Log_SwitchWorld_set_x(obj, val);
            } 
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_SwitchWorld_get_x(IntPtr obj);
            /// <summary>
            /// Returns x as stored; a position is complete only when has_x and has_y are both true.
            /// </summary>
            public static int get_x(IntPtr obj) {
                return Proto_Log_SwitchWorld_get_x(obj);
            } 
        
            //////////////////////////////////////////////
            // Property: y
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_Log_SwitchWorld_has_y(IntPtr obj);
            /// <summary>
            /// Exact-1 presence test for y, checked independently of x.
            /// </summary>
            public static bool has_y(IntPtr obj) {
                return Proto_Log_SwitchWorld_has_y(obj) == 1 ? true : false;
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                Proto_Log_SwitchWorld_set_y(IntPtr obj, int val);
            /// <summary>
            /// Counterpart of set_x; the two are separate native calls with no atomic pairing.
            /// </summary>
            public static void set_y(IntPtr obj, int val) {
                Proto_Log_SwitchWorld_set_y(obj, val);
            } 
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_SwitchWorld_get_y(IntPtr obj);
            /// <summary>
            /// Reads y without consulting has_y.
            /// </summary>
            public static int get_y(IntPtr obj) {
                return Proto_Log_SwitchWorld_get_y(obj);
            } 
        }

        /// <summary>
        /// Wraps the native Title record with four int fields. It follows the same handle lifecycle
        /// as the other classes in Log.
        /// </summary>
        public class Title {
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern IntPtr create_Proto_Log_Title();
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void free_Proto_Log_Title(IntPtr obj);
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void clear_Proto_Log_Title(IntPtr obj);
            /// <summary>
            /// The caller owns the returned pointer until it is passed to Title.Free.
            /// </summary>
            public static IntPtr Create() { return create_Proto_Log_Title();}
            public static void Free(IntPtr obj) { free_Proto_Log_Title(obj);}
            public static void Clear(IntPtr obj) { clear_Proto_Log_Title(obj);}
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                copyfrom_Proto_Log_Title(IntPtr obj, IntPtr from);
            /// <summary>
            /// Destination first, source second; both handles are expected to come from
            /// Title.Create.
            /// </summary>
            public static void CopyFrom(IntPtr obj, IntPtr from) {
                copyfrom_Proto_Log_Title(obj, from);
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_Title_parse_from_buf(IntPtr obj, IntPtr buf, int size);
            /// <summary>
            /// The int result of the native parse is returned unchanged; the buffer must be
            /// unmanaged or pinned during the call.
            /// </summary>
            public static int Parse(IntPtr obj, IntPtr buf, int size) {
                return Proto_Log_Title_parse_from_buf(obj, buf, size);
            }
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_Title_serialize_to_buf(IntPtr obj, IntPtr buf, int size);
            /// <summary>
            /// The caller provides buffer capacity through size; no managed array is allocated
            /// here.
            /// </summary>
            public static int Serialize(IntPtr obj, IntPtr buf, int size) {
                return Proto_Log_Title_serialize_to_buf(obj, buf, size);
            }
        
            //////////////////////////////////////////////
            // Property: player_sn
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_Log_Title_has_player_sn(IntPtr obj);
            /// <summary>
            /// Exact-1 presence test for player_sn on a Title record.
            /// </summary>
            public static bool has_player_sn(IntPtr obj) {
                return Proto_Log_Title_has_player_sn(obj) == 1 ? true : false;
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                Proto_Log_Title_set_player_sn(IntPtr obj, int val);
            public static void set_player_sn(IntPtr obj, int val) {
                Proto_Log_Title_set_player_sn(obj, val);
            } 
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_Title_get_player_sn(IntPtr obj);
            public static int get_player_sn(IntPtr obj) {
                return Proto_Log_Title_get_player_sn(obj);
            } 
        
            //////////////////////////////////////////////
            // Property: title_id
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_Log_Title_has_title_id(IntPtr obj);
            /// <summary>
            /// title_id presence is tracked on its own, apart from title_from and param.
            /// </summary>
            public static bool has_title_id(IntPtr obj) {
                return Proto_Log_Title_has_title_id(obj) == 1 ? true : false;
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                Proto_Log_Title_set_title_id(IntPtr obj, int val);
            /// <summary>
            /// Stores title_id as a plain int; no lookup against any title table happens in this
            /// wrapper.
            /// </summary>
            public static void set_title_id(IntPtr obj, int val) {
                Proto_Log_Title_set_title_id(obj, val);
            } 
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_Title_get_title_id(IntPtr obj);
            /// <summary>
            /// Returns title_id without checking has_title_id.
            /// </summary>
            public static int get_title_id(IntPtr obj) {
                return Proto_Log_Title_get_title_id(obj);
            } 
        
            //////////////////////////////////////////////
            // Property: title_from
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_Log_Title_has_title_from(IntPtr obj);
            /// <summary>
            /// Exact-1 presence test for title_from.
            /// </summary>
            public static bool has_title_from(IntPtr obj) {
                return Proto_Log_Title_has_title_from(obj) == 1 ? true : false;
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                Proto_Log_Title_set_title_from(IntPtr obj, int val);
            /// <summary>
            /// title_from is an int here, not an enum, so no named values constrain it.
            /// </summary>
            public static void set_title_from(IntPtr obj, int val) {
                Proto_Log_Title_set_title_from(obj, val);
            } 
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_Title_get_title_from(IntPtr obj);
            /// <summary>
            /// Returns title_from as the native side holds it.
            /// </summary>
            public static int get_title_from(IntPtr obj) {
                return Proto_Log_Title_get_title_from(obj);
            } 
        
            //////////////////////////////////////////////
            // Property: param
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_Log_Title_has_param(IntPtr obj);
            /// <summary>
            /// Exact-1 presence test for Title's param.
            /// </summary>
            public static bool has_param(IntPtr obj) {
                return Proto_Log_Title_has_param(obj) == 1 ? true : false;
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                Proto_Log_Title_set_param(IntPtr obj, int val);
            /// <summary>
            /// Forwards param unchanged; this is a separate native field from Soul's or VIP's
            /// param.
            /// </summary>
            public static void set_param(IntPtr obj, int val) {
                Proto_Log_Title_set_param(obj, val);
            } 
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_Title_get_param(IntPtr obj);
            /// <summary>
            /// Reads Title's param with no presence check.
            /// </summary>
            public static int get_param(IntPtr obj) {
                return Proto_Log_Title_get_param(obj);
            } 
        }

        /// <summary>
        /// Wraps the native VIP record, the only class here with five fields.
        /// </summary>
        public class VIP {
            /// <summary>
            /// Distinct from Soul.Type even though both have UseItem: Soul.Type.UseItem is 1 while
            /// VIP.Type.UseItem is 2. The typed signatures keep the compiler from mixing them
            /// unless a cast is written.
            /// </summary>
            public enum Type {
                QuickVipCard = 1,
                UseItem = 2,
                LevelUp = 3,
                Expire = 4,
                PayAmount = 5,
            }
    
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern IntPtr create_Proto_Log_VIP();
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void free_Proto_Log_VIP(IntPtr obj);
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void clear_Proto_Log_VIP(IntPtr obj);
            /// <summary>
            /// Returns a native VIP pointer that must eventually reach VIP.Free.
            /// </summary>
            public static IntPtr Create() { return create_Proto_Log_VIP();}
            public static void Free(IntPtr obj) { free_Proto_Log_VIP(obj);}
            public static void Clear(IntPtr obj) { clear_Proto_Log_VIP(obj);}
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                copyfrom_Proto_Log_VIP(IntPtr obj, IntPtr from);
            /// <summary>
            /// Copies between two VIP handles, destination first.
            /// </summary>
            public static void CopyFrom(IntPtr obj, IntPtr from) {
                copyfrom_Proto_Log_VIP(obj, from);
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_VIP_parse_from_buf(IntPtr obj, IntPtr buf, int size);
            /// <summary>
            /// Forwards buffer and size; the int result is not checked here.
            /// </summary>
            public static int Parse(IntPtr obj, IntPtr buf, int size) {
                return Proto_Log_VIP_parse_from_buf(obj, buf, size);
            }
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_VIP_serialize_to_buf(IntPtr obj, IntPtr buf, int size);
            /// <summary>
            /// Size bounds what the native side may write; the result passes through unchanged.
            /// </summary>
            public static int Serialize(IntPtr obj, IntPtr buf, int size) {
                return Proto_Log_VIP_serialize_to_buf(obj, buf, size);
            }
        
            //////////////////////////////////////////////
            // Property: player_sn
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_Log_VIP_has_player_sn(IntPtr obj);
            /// <summary>
            /// Exact-1 presence test for player_sn on a VIP record.
            /// </summary>
            public static bool has_player_sn(IntPtr obj) {
                return Proto_Log_VIP_has_player_sn(obj) == 1 ? true : false;
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                Proto_Log_VIP_set_player_sn(IntPtr obj, int val);
            public static void set_player_sn(IntPtr obj, int val) {
                Proto_Log_VIP_set_player_sn(obj, val);
            } 
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_VIP_get_player_sn(IntPtr obj);
            public static int get_player_sn(IntPtr obj) {
                return Proto_Log_VIP_get_player_sn(obj);
            } 
        
            //////////////////////////////////////////////
            // Property: vip_level
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_Log_VIP_has_vip_level(IntPtr obj);
            /// <summary>
            /// vip_level presence is tracked independently of the other VIP fields.
            /// </summary>
            public static bool has_vip_level(IntPtr obj) {
                return Proto_Log_VIP_has_vip_level(obj) == 1 ? true : false;
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                Proto_Log_VIP_set_vip_level(IntPtr obj, int val);
            /// <summary>
            /// Stores vip_level as a plain int with no range check in C#.
            /// </summary>
            public static void set_vip_level(IntPtr obj, int val) {
                Proto_Log_VIP_set_vip_level(obj, val);
            } 
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_VIP_get_vip_level(IntPtr obj);
            /// <summary>
            /// Returns vip_level without a presence check.
            /// </summary>
            public static int get_vip_level(IntPtr obj) {
                return Proto_Log_VIP_get_vip_level(obj);
            } 
        
            //////////////////////////////////////////////
            // Property: type
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_Log_VIP_has_type(IntPtr obj);
            /// <summary>
            /// Reports presence only, not whether the value is a named VIP.Type member.
            /// </summary>
            public static bool has_type(IntPtr obj) {
                return Proto_Log_VIP_has_type(obj) == 1 ? true : false;
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                Proto_Log_VIP_set_type(IntPtr obj, Proto.Log.VIP.Type val);
            /// <summary>
            /// The enum is sent as its int, so a cast value outside 1 to 5 reaches the native
            /// setter unvalidated.
            /// </summary>
            public static void set_type(IntPtr obj, Proto.Log.VIP.Type val) {
                Proto_Log_VIP_set_type(obj, val);
            } 
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern Proto.Log.VIP.Type 
                Proto_Log_VIP_get_type(IntPtr obj);
            /// <summary>
            /// The native int becomes VIP.Type unchecked; an unnamed value such as 0 or 6 needs a
            /// default branch in any switch over the result.
            /// </summary>
            public static Proto.Log.VIP.Type get_type(IntPtr obj) {
                return Proto_Log_VIP_get_type(obj);
            } 
        
            //////////////////////////////////////////////
            // Property: param
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_Log_VIP_has_param(IntPtr obj);
            /// <summary>
            /// Exact-1 presence test for VIP's param.
            /// </summary>
            public static bool has_param(IntPtr obj) {
                return Proto_Log_VIP_has_param(obj) == 1 ? true : false;
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                Proto_Log_VIP_set_param(IntPtr obj, int val);
            /// <summary>
            /// param is forwarded as an int alongside whatever type the caller set.
            /// </summary>
            public static void set_param(IntPtr obj, int val) {
                Proto_Log_VIP_set_param(obj, val);
            } 
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_VIP_get_param(IntPtr obj);
            /// <summary>
            /// Reads param as stored; use has_param to tell it from an unset field.
            /// </summary>
            public static int get_param(IntPtr obj) {
                return Proto_Log_VIP_get_param(obj);
            } 
        
            //////////////////////////////////////////////
            // Property: remain_time
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int Proto_Log_VIP_has_remain_time(IntPtr obj);
            /// <summary>
            /// Exact-1 presence test for remain_time.
            /// </summary>
            public static bool has_remain_time(IntPtr obj) {
                return Proto_Log_VIP_has_remain_time(obj) == 1 ? true : false;
            }
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern void 
                Proto_Log_VIP_set_remain_time(IntPtr obj, int val);
            /// <summary>
            /// remain_time is an int, so its range is that of Int32; units are not fixed by this
            /// wrapper.
            /// </summary>
            public static void set_remain_time(IntPtr obj, int val) {
                Proto_Log_VIP_set_remain_time(obj, val);
            } 
        
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
            private static extern int 
                Proto_Log_VIP_get_remain_time(IntPtr obj);
            /// <summary>
            /// Returns remain_time without checking has_remain_time first.
            /// </summary>
            public static int get_remain_time(IntPtr obj) {
                return Proto_Log_VIP_get_remain_time(obj);
            } 
        }
    }
}
