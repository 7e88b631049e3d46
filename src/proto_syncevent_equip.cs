/*
 * Exposes the native Proto.SyncEvent.Equip message from libproto to C# as static functions over an
 * IntPtr handle. Create returns that handle, and every other call takes it as its first argument,
 * so Create has to run before any field is read or written. The managed side keeps no state of its
 * own and does not check the pointer, so whatever handle is passed goes straight to native code.
 * Parse and Serialize move the message between the handle and a caller-supplied buffer of the
 * given size, and CopyFrom reads from a second handle. Scalar fields are grouped as has/set/get,
 * and repeated fields as size/add/get.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
    public partial class SyncEvent
    {
        /// <summary>
        /// Static-only holder with no instance members, so an Equip instance gives access to
        /// nothing and all work goes through the handle.
        /// </summary>
        public class Equip
        {
            /// <summary>
            /// Returns the native handle that every other member of this class takes as obj.
            /// </summary>
            [DllImport("libproto", EntryPoint = "create_Proto_SyncEvent_Equip", CallingConvention = CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();
            /// <summary>
            /// Counterpart to Create; the handle is passed on as is, with no managed null check.
            /// </summary>
            [DllImport("libproto", EntryPoint = "free_Proto_SyncEvent_Equip", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);
            [DllImport("libproto", EntryPoint = "clear_Proto_SyncEvent_Equip", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);
            [DllImport("libproto", EntryPoint = "copyfrom_Proto_SyncEvent_Equip", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            /// <summary>
            /// buf is an unmanaged pointer and size is its byte count; the int result comes back
            /// from native code without any managed interpretation.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Equip_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            /// <summary>
            /// Writes into buf, given size bytes of room; as with Parse, the int result is passed
            /// through untouched, so callers must read it themselves.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Equip_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

            // equip {
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Equip_has_equip", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_equip(System.IntPtr obj);
            /// <summary>
            /// The native presence flag is an int, and only exactly 1 maps to true, so 0 or any
            /// other value such as 2 reads as false.
            /// </summary>
            public static bool has_equip(System.IntPtr obj) { return _has_equip(obj) == 1; }
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Equip_set_equip", CallingConvention = CallingConvention.Cdecl)]
            private static extern void _set_equip(System.IntPtr obj, int val);
            /// <summary>
            /// The bool is sent as 1 for true and 0 for false, so set_equip(obj, true) passes 1 to
            /// the native setter.
            /// </summary>
            public static void set_equip(System.IntPtr obj, bool val) { _set_equip(obj, val ? 1 : 0); }
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Equip_get_equip", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _get_equip(System.IntPtr obj);
            /// <summary>
            /// Compares with 1 like has_equip, but it reports the stored flag value, not whether
            /// the field was set; has_equip answers that.
            /// </summary>
            public static bool get_equip(System.IntPtr obj) { return _get_equip(obj) == 1; }
            // equip }
            // part {
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Equip_size_part", CallingConvention = CallingConvention.Cdecl)]
            public static extern int part_size(System.IntPtr obj);
            /// <summary>
            /// Together with part_size and get_part, this forms the repeated part list of ints; the
            /// managed side does no bounds check on index, so callers should keep it below
            /// part_size(obj).
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Equip_add_part", CallingConvention = CallingConvention.Cdecl)]
            public static extern void add_part(System.IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Equip_get_part", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_part(System.IntPtr obj, int index);
            // part }
            // index {
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Equip_size_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern int index_size(System.IntPtr obj);
            /// <summary>
            /// Same size/add/get pattern as part, over a separate int list; in get_index the
            /// parameter index is the list position and has nothing to do with the field name.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Equip_add_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern void add_index(System.IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Equip_get_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_index(System.IntPtr obj, int index);
            // index }
            // equip_ref {
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Equip_has_equip_ref", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_equip_ref(System.IntPtr obj);
            /// <summary>
            /// Only the presence check is wrapped here, while set_equip_ref and get_equip_ref bind
            /// straight to native ints with no conversion.
            /// </summary>
            public static bool has_equip_ref(System.IntPtr obj) { return _has_equip_ref(obj) == 1; }
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Equip_set_equip_ref", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_equip_ref(System.IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Equip_get_equip_ref", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_equip_ref(System.IntPtr obj);
            // equip_ref }
            // star {
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Equip_has_star", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_star(System.IntPtr obj);
            public static bool has_star(System.IntPtr obj) { return _has_star(obj) == 1; }
            /// <summary>
            /// The value crosses as a plain 32-bit int, and no range is enforced on the managed
            /// side.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Equip_set_star", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_star(System.IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Equip_get_star", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_star(System.IntPtr obj);
            // star }
            // quality {
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Equip_has_quality", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_quality(System.IntPtr obj);
            public static bool has_quality(System.IntPtr obj) { return _has_quality(obj) == 1; }
            /// <summary>
            /// Same int pass-through as star; has_quality is the only call that reports whether the
            /// field was set.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Equip_set_quality", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_quality(System.IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_SyncEvent_Equip_get_quality", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_quality(System.IntPtr obj);
            // quality }
        }
    }
}

// END
