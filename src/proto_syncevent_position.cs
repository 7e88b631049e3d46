/*
 * Binds the native Proto.SyncEvent.Position message from libproto, which carries an event kind
 * from Type, current and new x/y coordinates, a speed, an int data field and a teleport kind. As
 * with the other message wrappers, Create yields an IntPtr handle that every other static member
 * takes first, and nothing is cached on the managed side. Coordinates and speed are 32-bit floats
 * passed by value, and the two enum fields cross the boundary as their int underlying values. Each
 * field has a has_ check that maps a native 1 to true, so callers can test a field before calling
 * its get_.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
    public partial class SyncEvent
    {
        /// <summary>
        /// Static-only class: the handle carries all the state, and the nested enums give the
        /// values used by the type and teleport_type fields.
        /// </summary>
        public class Position
        {
            [DllImport("libproto", EntryPoint = "create_Proto_SyncEvent_Position", CallingConvention = CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();
            [DllImport("libproto", EntryPoint = "free_Proto_SyncEvent_Position", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);
            [DllImport("libproto", EntryPoint = "clear_Proto_SyncEvent_Position", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);
            [DllImport("libproto", EntryPoint = "copyfrom_Proto_SyncEvent_Position", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            /// <summary>
            /// Fills the handle from size bytes at buf; the int result is returned exactly as
            /// native code gives it.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

            // type {
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_has_type", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_type(System.IntPtr obj);
            /// <summary>
            /// Only a native result of exactly 1 counts as present, and every other value gives
            /// false.
            /// </summary>
            public static bool has_type(System.IntPtr obj) { return _has_type(obj) == 1; }
            /// <summary>
            /// The enum is marshalled as its underlying int, so set_type(obj, Type.Jump) sends 4; a
            /// cast value outside 1 to 5 is not rejected here.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_set_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_type(System.IntPtr obj, Proto.SyncEvent.Position.Type val);
            /// <summary>
            /// An int that Type does not name comes back as an unnamed Type value rather than an
            /// error, so a switch over the result needs a default case.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_get_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern Proto.SyncEvent.Position.Type get_type(System.IntPtr obj);
            // type }
            // cur_x {
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_has_cur_x", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_cur_x(System.IntPtr obj);
            public static bool has_cur_x(System.IntPtr obj) { return _has_cur_x(obj) == 1; }
            /// <summary>
            /// The float is passed by value as a 32-bit single; NaN and infinity are not filtered
            /// on the managed side.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_set_cur_x", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_cur_x(System.IntPtr obj, float val);
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_get_cur_x", CallingConvention = CallingConvention.Cdecl)]
            public static extern float get_cur_x(System.IntPtr obj);
            // cur_x }
            // cur_y {
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_has_cur_y", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_cur_y(System.IntPtr obj);
            public static bool has_cur_y(System.IntPtr obj) { return _has_cur_y(obj) == 1; }
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_set_cur_y", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_cur_y(System.IntPtr obj, float val);
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_get_cur_y", CallingConvention = CallingConvention.Cdecl)]
            public static extern float get_cur_y(System.IntPtr obj);
            // cur_y }
            // speed {
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_has_speed", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_speed(System.IntPtr obj);
            public static bool has_speed(System.IntPtr obj) { return _has_speed(obj) == 1; }
            /// <summary>
            /// This class defines no unit or range for speed, and the value is passed through
            /// unchanged.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_set_speed", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_speed(System.IntPtr obj, float val);
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_get_speed", CallingConvention = CallingConvention.Cdecl)]
            public static extern float get_speed(System.IntPtr obj);
            // speed }
            // data {
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_has_data", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_data(System.IntPtr obj);
            public static bool has_data(System.IntPtr obj) { return _has_data(obj) == 1; }
            /// <summary>
            /// A plain int whose meaning is not fixed by this class; it is stored and returned as
            /// is.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_set_data", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_data(System.IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_get_data", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_data(System.IntPtr obj);
            // data }
            // new_x {
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_has_new_x", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_new_x(System.IntPtr obj);
            public static bool has_new_x(System.IntPtr obj) { return _has_new_x(obj) == 1; }
            /// <summary>
            /// new_x and new_y form a second coordinate pair beside cur_x and cur_y, each with its
            /// own presence flag, so one can be set without the other.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_set_new_x", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_new_x(System.IntPtr obj, float val);
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_get_new_x", CallingConvention = CallingConvention.Cdecl)]
            public static extern float get_new_x(System.IntPtr obj);
            // new_x }
            // new_y {
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_has_new_y", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_new_y(System.IntPtr obj);
            public static bool has_new_y(System.IntPtr obj) { return _has_new_y(obj) == 1; }
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_set_new_y", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_new_y(System.IntPtr obj, float val);
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_get_new_y", CallingConvention = CallingConvention.Cdecl)]
            public static extern float get_new_y(System.IntPtr obj);
            // new_y }
            // teleport_type {
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_has_teleport_type", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_teleport_type(System.IntPtr obj);
            public static bool has_teleport_type(System.IntPtr obj) { return _has_teleport_type(obj) == 1; }
            /// <summary>
            /// Marshalled like set_type, so TeleportType.BreakTrap goes across as 2.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_set_teleport_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_teleport_type(System.IntPtr obj, Proto.SyncEvent.Position.TeleportType val);
            /// <summary>
            /// As with get_type, an int outside the named members comes back as an unnamed
            /// TeleportType value.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Position_get_teleport_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern Proto.SyncEvent.Position.TeleportType get_teleport_type(System.IntPtr obj);
            // teleport_type }

            public enum TeleportType
            {
                // 移动传送
                Normal = 1,
                // 堵塞传送
                BreakTrap = 2,
            }
            /// <summary>
            /// Numbered from 1 with no zero member, so default(Type) is 0 and matches no name;
            /// check has_type instead of relying on a default.
            /// </summary>
            public enum Type
            {
                /// <summary>
                /// Each number is the exact int passed to and returned from native code through
                /// set_type and get_type, so changing one changes what native code receives.
                /// </summary>
                Move = 1,
                MoveDone = 2,
                MoveFailed = 3,
                Jump = 4,
                Teleport = 5,
            }
        }
    }
}

// END
