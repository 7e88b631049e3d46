/*
 * Declares the managed side of a native member-event message. Every operation is a static P/Invoke
 * into libproto using the Cdecl convention. The message itself lives in native memory and is
 * reached only through the IntPtr handle that Create returns. Callers pass that handle as obj to
 * each setter, getter, Parse, Serialize, Clear and CopyFrom, and Free takes the same handle. Each
 * of the five fields has a has, set and get entry point, and the private has calls are wrapped so
 * they return bool.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
    public partial class GroupSync
    {
        /// <summary>
        /// Numbering starts at 1 with no member for 0, so default(MemberEventType) is an unnamed
        /// value. Because get_event_type returns whatever integer the native side holds, a switch
        /// on it should keep a default branch for values outside 1 to 5.
        /// </summary>
        public enum MemberEventType
        {
            Online = 1,
            Offline = 2,
            Exit = 3,
            Kicked = 4,
            UpdateInfo = 5,
        }

        public class MemberEvent
        {
            /// <summary>
            /// The returned pointer is the only link to the native message. Nothing in this class
            /// tracks or releases it, so ownership stays with the caller, who passes it to Free.
            /// </summary>
            [DllImport("libproto", EntryPoint = "create_Proto_GroupSync_MemberEvent", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();

            [DllImport("libproto", EntryPoint = "free_Proto_GroupSync_MemberEvent", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);

            [DllImport("libproto", EntryPoint = "clear_Proto_GroupSync_MemberEvent", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);

            [DllImport("libproto", EntryPoint = "copyfrom_Proto_GroupSync_MemberEvent", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);

            /// <summary>
            /// Parse and Serialize take a raw pointer plus a byte count rather than a managed
            /// array, so a byte[] must first be pinned or copied into unmanaged memory. The int
            /// result comes back to the caller unchanged.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_GroupSync_MemberEvent_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);

            [DllImport("libproto", EntryPoint = "Proto_GroupSync_MemberEvent_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);


            /// <summary>
            /// Private: callers reach it only through has_event_type, which turns the native int
            /// into a bool.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_GroupSync_MemberEvent_has_event_type", CallingConvention = CallingConvention.Cdecl)]
            static extern int _has_event_type(IntPtr obj);

            /// <summary>
            /// The enum crosses the boundary as its underlying int, so any cast integer, named or
            /// not, is passed through as is.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_GroupSync_MemberEvent_set_event_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_event_type(IntPtr obj, GroupSync.MemberEventType val);

            [DllImport("libproto", EntryPoint = "Proto_GroupSync_MemberEvent_get_event_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern GroupSync.MemberEventType get_event_type(IntPtr obj);


            [DllImport("libproto", EntryPoint = "Proto_GroupSync_MemberEvent_has_member_sn", CallingConvention = CallingConvention.Cdecl)]
            static extern int _has_member_sn(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_GroupSync_MemberEvent_set_member_sn", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_member_sn(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_GroupSync_MemberEvent_get_member_sn", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_member_sn(IntPtr obj);


            [DllImport("libproto", EntryPoint = "Proto_GroupSync_MemberEvent_has_member_type", CallingConvention = CallingConvention.Cdecl)]
            static extern int _has_member_type(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_GroupSync_MemberEvent_set_member_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_member_type(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_GroupSync_MemberEvent_get_member_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_member_type(IntPtr obj);


            [DllImport("libproto", EntryPoint = "Proto_GroupSync_MemberEvent_has_member_level", CallingConvention = CallingConvention.Cdecl)]
            static extern int _has_member_level(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_GroupSync_MemberEvent_set_member_level", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_member_level(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_GroupSync_MemberEvent_get_member_level", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_member_level(IntPtr obj);


            [DllImport("libproto", EntryPoint = "Proto_GroupSync_MemberEvent_has_member_contribution", CallingConvention = CallingConvention.Cdecl)]
            static extern int _has_member_contribution(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_GroupSync_MemberEvent_set_member_contribution", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_member_contribution(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_GroupSync_MemberEvent_get_member_contribution", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_member_contribution(IntPtr obj);


            /// <summary>
            /// Only a native result of exactly 1 gives true, while 0, 2 or a negative value all
            /// read as false. The same rule holds for the four wrappers below.
            /// </summary>
            public static bool has_event_type(IntPtr obj)
            {
                return _has_event_type(obj) == 1;
            }

            public static bool has_member_sn(IntPtr obj)
            {
                return _has_member_sn(obj) == 1;
            }

            public static bool has_member_type(IntPtr obj)
            {
                return _has_member_type(obj) == 1;
            }

            public static bool has_member_level(IntPtr obj)
            {
                return _has_member_level(obj) == 1;
            }

            public static bool has_member_contribution(IntPtr obj)
            {
                return _has_member_contribution(obj) == 1;
            }
        }
    }
}
