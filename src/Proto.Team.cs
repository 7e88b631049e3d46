/*
 * Exposes the native Team envelope and its parts to managed code as static cdecl P/Invoke methods
 * that operate on IntPtr handles into libproto objects. An envelope handle from Team.Create is
 * filled by Parse or setters. When reading, subid is read first, has_ confirms that a part is
 * present, and that part's get_ returns a handle for the nested class describing it. TeamInfo and
 * UpdateMemberInfo hold lists whose entries are reached by index through handle-returning getters.
 * Names cross the boundary as text, converted by small managed wrappers. The other scalar fields
 * are plain ints, floats or the LeaveType enum.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

// Bindings of the Team envelope (protocol 14) and its parts.
public partial class Proto
{
    /// <summary>
    /// Team envelope, protocol 14: subid (a SessionID.TeamMessage_* value) selects the part that is set.
    /// </summary>
    public class Team
    {
        /// <summary>
        /// Returns a new native Team as an opaque IntPtr. Every other Team member takes such a
        /// handle as obj, and Free is the counterpart bound to release it.
        /// </summary>
        [DllImport("libproto", EntryPoint="create_Proto_Team", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
        /// <summary>
        /// No managed code tracks this handle, so after Free it must not be passed again; the
        /// IntPtr value itself is not cleared.
        /// </summary>
        [DllImport("libproto", EntryPoint="free_Proto_Team", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint="clear_Proto_Team", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint="copyfrom_Proto_Team", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
        /// <summary>
        /// After Parse, read get_subid, then test the has_ method of the part it names before
        /// calling that part's get_. buf must be pinned or unmanaged memory of at least size bytes.
        /// The int result is returned unchanged from native code.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Team_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        /// <summary>
        /// Writes into a caller-supplied buffer whose capacity is size; native code receives no
        /// other bound, so size must match the real allocation.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Team_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_Team_has_subid", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_subid(IntPtr obj);
        /// <summary>
        /// Only an exact native 1 counts as present; 0 or any other value yields false.
        /// </summary>
        public static bool has_subid(IntPtr obj) { return _has_subid(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Team_set_subid", CallingConvention=CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
        /// <summary>
        /// subid is a plain int, not an enum, so any value the native side holds is returned. Code
        /// dispatching on it needs a branch for values it does not recognise.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Team_get_subid", CallingConvention=CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Team_has_team_info", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_team_info(IntPtr obj);
        /// <summary>
        /// Presence and subid are separate native calls; checking both before using a part avoids
        /// acting on an envelope whose subid and content disagree.
        /// </summary>
        public static bool has_team_info(IntPtr obj) { return _has_team_info(obj) == 1; }
        /// <summary>
        /// No setter is bound for any part. The IntPtr returned by each get_ is the only shown
        /// route to that part's fields, through the static methods of the nested class that
        /// describes it.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Team_get_team_info", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_team_info(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Team_has_update_member_info", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_update_member_info(IntPtr obj);
        public static bool has_update_member_info(IntPtr obj) { return _has_update_member_info(obj) == 1; }
        /// <summary>
        /// Returns a handle, not copied data; member values are fetched through later calls on that
        /// handle.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Team_get_update_member_info", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_update_member_info(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Team_has_member_online", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_member_online(IntPtr obj);
        public static bool has_member_online(IntPtr obj) { return _has_member_online(obj) == 1; }
        /// <summary>
        /// Like the other part getters, this takes only the envelope handle; guard it with
        /// has_member_online.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Team_get_member_online", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_member_online(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Team_has_member_offline", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_member_offline(IntPtr obj);
        public static bool has_member_offline(IntPtr obj) { return _has_member_offline(obj) == 1; }
        /// <summary>
        /// Same pattern: test has_member_offline first, then pass the returned IntPtr on.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Team_get_member_offline", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_member_offline(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Team_has_leave_result", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_leave_result(IntPtr obj);
        public static bool has_leave_result(IntPtr obj) { return _has_leave_result(obj) == 1; }
        /// <summary>
        /// Whether get_ on an absent part gives a usable handle is decided natively. Guarding with
        /// has_leave_result keeps callers off that path.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Team_get_leave_result", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_leave_result(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Team_has_change_captain", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_change_captain(IntPtr obj);
        public static bool has_change_captain(IntPtr obj) { return _has_change_captain(obj) == 1; }
        /// <summary>
        /// Handle-returning getter for the captain-change part; nothing on the managed side checks
        /// it against subid.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Team_get_change_captain", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_change_captain(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Team_has_dismiss", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_dismiss(IntPtr obj);
        public static bool has_dismiss(IntPtr obj) { return _has_dismiss(obj) == 1; }
        /// <summary>
        /// Handle-returning getter for the dismiss part, used after has_dismiss returns true.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Team_get_dismiss", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_dismiss(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Team_has_add_member", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_add_member(IntPtr obj);
        public static bool has_add_member(IntPtr obj) { return _has_add_member(obj) == 1; }
        /// <summary>
        /// Handle-returning getter for the add-member part; the last of the part getters, all
        /// following the same has_ then get_ order.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Team_get_add_member", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_add_member(IntPtr obj);

        /// <summary>
        /// Marshalled as its underlying int. A value the native side returns outside 1 and 2 still
        /// arrives as a LeaveType without a name, so a switch over it needs a default branch.
        /// </summary>
        public enum LeaveType
        {
            Quit = 1,
            Kickoff = 2,
        }

        /// <summary>
        /// Describes a whole team: its id, the captain's sn, and two separate member lists, online
        /// and offline, each reached by index.
        /// </summary>
        public class TeamInfo
        {
            [DllImport("libproto", EntryPoint="create_Proto_Team_TeamInfo", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Team_TeamInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Team_TeamInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Team_TeamInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_Team_TeamInfo_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Team_TeamInfo_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Team_TeamInfo_has_teamid", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_teamid(IntPtr obj);
            /// <summary>
            /// Only a native 1 counts as present; the wrapper adds nothing beyond that comparison.
            /// </summary>
            public static bool has_teamid(IntPtr obj) { return _has_teamid(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Team_TeamInfo_set_teamid", CallingConvention=CallingConvention.Cdecl)] public static extern void set_teamid(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Team_TeamInfo_get_teamid", CallingConvention=CallingConvention.Cdecl)] public static extern int get_teamid(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_TeamInfo_has_captain_sn", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_captain_sn(IntPtr obj);
            public static bool has_captain_sn(IntPtr obj) { return _has_captain_sn(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Team_TeamInfo_set_captain_sn", CallingConvention=CallingConvention.Cdecl)] public static extern void set_captain_sn(IntPtr obj, int val);
            /// <summary>
            /// captain_sn is a plain int; relating it to a member is left to the caller.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Team_TeamInfo_get_captain_sn", CallingConvention=CallingConvention.Cdecl)] public static extern int get_captain_sn(IntPtr obj);
            /// <summary>
            /// Counts online entries; indexes passed to get_online_member should stay below this
            /// count, because no managed range check happens.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Team_TeamInfo_size_online_member", CallingConvention=CallingConvention.Cdecl)] public static extern int online_member_size(IntPtr obj);
            /// <summary>
            /// Appends an online entry and returns its handle for filling in; the binding types
            /// entries only as IntPtr.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Team_TeamInfo_add_online_member", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr add_online_member(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_TeamInfo_get_online_member", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_online_member(IntPtr obj, int index);
            [DllImport("libproto", EntryPoint="Proto_Team_TeamInfo_size_offline_member", CallingConvention=CallingConvention.Cdecl)] public static extern int offline_member_size(IntPtr obj);
            /// <summary>
            /// Offline entries live in their own list with their own size, add and get, so an
            /// online count says nothing about offline indexes.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Team_TeamInfo_add_offline_member", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr add_offline_member(IntPtr obj);
            /// <summary>
            /// Index goes to native code unchecked; read offline_member_size first.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Team_TeamInfo_get_offline_member", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_offline_member(IntPtr obj, int index);
        }

        /// <summary>
        /// A member's full record: sn, name, occupation, camp, level, hp, maxhp and an x/y
        /// position.
        /// </summary>
        public class MemberInfo
        {
            [DllImport("libproto", EntryPoint="create_Proto_Team_MemberInfo", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Team_MemberInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Team_MemberInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Team_MemberInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_has_sn", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_sn(IntPtr obj);
            public static bool has_sn(IntPtr obj) { return _has_sn(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_set_sn", CallingConvention=CallingConvention.Cdecl)] public static extern void set_sn(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_get_sn", CallingConvention=CallingConvention.Cdecl)] public static extern int get_sn(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_has_name", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_name(IntPtr obj);
            public static bool has_name(IntPtr obj) { return _has_name(obj) == 1; }
            /// <summary>
            /// LPWStr marshalling passes a pointer to a null-terminated UTF-16 copy of val that is
            /// valid only for the call; a null string is passed as a null pointer.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_set_name", CallingConvention=CallingConvention.Cdecl)] public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string val);
            /// <summary>
            /// Returns a pointer to the name's bytes and writes their count into len through the
            /// ref parameter.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_get_name", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr _get_name(IntPtr obj, ref int len);
            /// <summary>
            /// Turns the native pointer-and-length pair into a managed string by copying exactly
            /// len bytes and decoding them as UTF-8, so the bytes need no terminator.
            /// </summary>
            public static string get_name(IntPtr obj)
            {
                // Must be a variable because it is passed by ref; the native call replaces the 0.
                int len = 0;
                IntPtr p = _get_name(obj, ref len);
                // len sizes the array exactly. A negative len would make this allocation throw
                // OverflowException, and 0 gives an empty array.
                byte[] buff = new byte[len];
                // Copies out of native memory, so the returned string no longer depends on that
                // memory after this line.
                Marshal.Copy(p, buff, 0, len);
                // Decoding goes by byte count, not character count: a 2-character name whose
                // characters take 3 UTF-8 bytes each arrives with len 6 and returns a string of
                // length 2. len 0 returns an empty string.
                return Encoding.UTF8.GetString(buff);
            }
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_has_occupation", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_occupation(IntPtr obj);
            public static bool has_occupation(IntPtr obj) { return _has_occupation(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_set_occupation", CallingConvention=CallingConvention.Cdecl)] public static extern void set_occupation(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_get_occupation", CallingConvention=CallingConvention.Cdecl)] public static extern int get_occupation(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_has_camp", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_camp(IntPtr obj);
            public static bool has_camp(IntPtr obj) { return _has_camp(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_set_camp", CallingConvention=CallingConvention.Cdecl)] public static extern void set_camp(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_get_camp", CallingConvention=CallingConvention.Cdecl)] public static extern int get_camp(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_has_level", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_level(IntPtr obj);
            public static bool has_level(IntPtr obj) { return _has_level(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_set_level", CallingConvention=CallingConvention.Cdecl)] public static extern void set_level(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_get_level", CallingConvention=CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_has_hp", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_hp(IntPtr obj);
            public static bool has_hp(IntPtr obj) { return _has_hp(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_set_hp", CallingConvention=CallingConvention.Cdecl)] public static extern void set_hp(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_get_hp", CallingConvention=CallingConvention.Cdecl)] public static extern int get_hp(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_has_maxhp", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_maxhp(IntPtr obj);
            public static bool has_maxhp(IntPtr obj) { return _has_maxhp(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_set_maxhp", CallingConvention=CallingConvention.Cdecl)] public static extern void set_maxhp(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_get_maxhp", CallingConvention=CallingConvention.Cdecl)] public static extern int get_maxhp(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_has_x", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_x(IntPtr obj);
            public static bool has_x(IntPtr obj) { return _has_x(obj) == 1; }
            /// <summary>
            /// Coordinates are 32-bit floats on both sides; a double value needs an explicit cast
            /// before set_x or set_y.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_set_x", CallingConvention=CallingConvention.Cdecl)] public static extern void set_x(IntPtr obj, float val);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_get_x", CallingConvention=CallingConvention.Cdecl)] public static extern float get_x(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_has_y", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_y(IntPtr obj);
            public static bool has_y(IntPtr obj) { return _has_y(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_set_y", CallingConvention=CallingConvention.Cdecl)] public static extern void set_y(IntPtr obj, float val);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_get_y", CallingConvention=CallingConvention.Cdecl)] public static extern float get_y(IntPtr obj);
        }

        /// <summary>
        /// Holds the changing values of a member (hp, maxhp, level and x/y position) with its sn,
        /// and has no name, occupation or camp fields.
        /// </summary>
        public class MemberCurrentInfo
        {
            [DllImport("libproto", EntryPoint="create_Proto_Team_MemberCurrentInfo", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Team_MemberCurrentInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Team_MemberCurrentInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Team_MemberCurrentInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_has_sn", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_sn(IntPtr obj);
            /// <summary>
            /// Only a native 1 counts as present, as in the other has_ wrappers.
            /// </summary>
            public static bool has_sn(IntPtr obj) { return _has_sn(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_set_sn", CallingConvention=CallingConvention.Cdecl)] public static extern void set_sn(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_get_sn", CallingConvention=CallingConvention.Cdecl)] public static extern int get_sn(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_has_hp", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_hp(IntPtr obj);
            public static bool has_hp(IntPtr obj) { return _has_hp(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_set_hp", CallingConvention=CallingConvention.Cdecl)] public static extern void set_hp(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_get_hp", CallingConvention=CallingConvention.Cdecl)] public static extern int get_hp(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_has_maxhp", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_maxhp(IntPtr obj);
            public static bool has_maxhp(IntPtr obj) { return _has_maxhp(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_set_maxhp", CallingConvention=CallingConvention.Cdecl)] public static extern void set_maxhp(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_get_maxhp", CallingConvention=CallingConvention.Cdecl)] public static extern int get_maxhp(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_has_level", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_level(IntPtr obj);
            public static bool has_level(IntPtr obj) { return _has_level(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_set_level", CallingConvention=CallingConvention.Cdecl)] public static extern void set_level(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_get_level", CallingConvention=CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_has_x", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_x(IntPtr obj);
            public static bool has_x(IntPtr obj) { return _has_x(obj) == 1; }
            /// <summary>
            /// x and y are set separately, so a position update takes two calls; a reader between
            /// them on the same handle would see one new and one old coordinate.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_set_x", CallingConvention=CallingConvention.Cdecl)] public static extern void set_x(IntPtr obj, float val);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_get_x", CallingConvention=CallingConvention.Cdecl)] public static extern float get_x(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_has_y", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_y(IntPtr obj);
            public static bool has_y(IntPtr obj) { return _has_y(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_set_y", CallingConvention=CallingConvention.Cdecl)] public static extern void set_y(IntPtr obj, float val);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_get_y", CallingConvention=CallingConvention.Cdecl)] public static extern float get_y(IntPtr obj);
        }

        /// <summary>
        /// A slim member record for the offline list: sn, name and occupation only, without level,
        /// hp or position.
        /// </summary>
        public class OfflineMemberInfo
        {
            [DllImport("libproto", EntryPoint="create_Proto_Team_OfflineMemberInfo", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Team_OfflineMemberInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Team_OfflineMemberInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Team_OfflineMemberInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_Team_OfflineMemberInfo_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Team_OfflineMemberInfo_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Team_OfflineMemberInfo_has_sn", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_sn(IntPtr obj);
            public static bool has_sn(IntPtr obj) { return _has_sn(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Team_OfflineMemberInfo_set_sn", CallingConvention=CallingConvention.Cdecl)] public static extern void set_sn(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Team_OfflineMemberInfo_get_sn", CallingConvention=CallingConvention.Cdecl)] public static extern int get_sn(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_OfflineMemberInfo_has_name", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_name(IntPtr obj);
            public static bool has_name(IntPtr obj) { return _has_name(obj) == 1; }
            /// <summary>
            /// Same LPWStr marshalling as MemberInfo.set_name: a temporary null-terminated UTF-16
            /// copy lives only for the call.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Team_OfflineMemberInfo_set_name", CallingConvention=CallingConvention.Cdecl)] public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string val);
            [DllImport("libproto", EntryPoint="Proto_Team_OfflineMemberInfo_get_name", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr _get_name(IntPtr obj, ref int len);
            /// <summary>
            /// Same byte-count-and-UTF-8 conversion as MemberInfo.get_name, repeated here because
            /// each class binds its own native entry point.
            /// </summary>
            public static string get_name(IntPtr obj)
            {
                // Filled by the native call through ref; the starting 0 is replaced.
                int len = 0;
                IntPtr p = _get_name(obj, ref len);
                // Exact-size buffer; a negative len throws OverflowException here and 0 gives an
                // empty array.
                byte[] buff = new byte[len];
                Marshal.Copy(p, buff, 0, len);
                // Decodes the copied bytes as UTF-8; for example, 5 ASCII bytes give a 5-character
                // string.
                return Encoding.UTF8.GetString(buff);
            }
            [DllImport("libproto", EntryPoint="Proto_Team_OfflineMemberInfo_has_occupation", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_occupation(IntPtr obj);
            public static bool has_occupation(IntPtr obj) { return _has_occupation(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Team_OfflineMemberInfo_set_occupation", CallingConvention=CallingConvention.Cdecl)] public static extern void set_occupation(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Team_OfflineMemberInfo_get_occupation", CallingConvention=CallingConvention.Cdecl)] public static extern int get_occupation(IntPtr obj);
        }

        /// <summary>
        /// Carries only a list of entries; the binding types each entry as IntPtr and leaves its
        /// class to the caller.
        /// </summary>
        public class UpdateMemberInfo
        {
            [DllImport("libproto", EntryPoint="create_Proto_Team_UpdateMemberInfo", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Team_UpdateMemberInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Team_UpdateMemberInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Team_UpdateMemberInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_Team_UpdateMemberInfo_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Team_UpdateMemberInfo_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            /// <summary>
            /// Counts entries; stay below it when calling get_info.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Team_UpdateMemberInfo_size_info", CallingConvention=CallingConvention.Cdecl)] public static extern int info_size(IntPtr obj);
            /// <summary>
            /// Appends an entry and returns its handle, which is the only way shown to fill it.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Team_UpdateMemberInfo_add_info", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr add_info(IntPtr obj);
            /// <summary>
            /// Index goes to native code with no managed range check.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Team_UpdateMemberInfo_get_info", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_info(IntPtr obj, int index);
        }

        /// <summary>
        /// Describes a member leaving: that member's sn and a LeaveType saying how they left.
        /// </summary>
        public class Leave
        {
            [DllImport("libproto", EntryPoint="create_Proto_Team_Leave", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_Team_Leave", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_Team_Leave", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_Team_Leave", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_Team_Leave_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Team_Leave_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_Team_Leave_has_sn", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_sn(IntPtr obj);
            public static bool has_sn(IntPtr obj) { return _has_sn(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_Team_Leave_set_sn", CallingConvention=CallingConvention.Cdecl)] public static extern void set_sn(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_Team_Leave_get_sn", CallingConvention=CallingConvention.Cdecl)] public static extern int get_sn(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_Leave_has_type", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_type(IntPtr obj);
            public static bool has_type(IntPtr obj) { return _has_type(obj) == 1; }
            /// <summary>
            /// Takes the enum directly and the native function receives its int value, so
            /// (LeaveType)3 would pass 3 without any managed check.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Team_Leave_set_type", CallingConvention=CallingConvention.Cdecl)] public static extern void set_type(IntPtr obj, LeaveType val);
            /// <summary>
            /// The returned int is cast to LeaveType without validation; compare against Quit and
            /// Kickoff, and handle any other value separately.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_Team_Leave_get_type", CallingConvention=CallingConvention.Cdecl)] public static extern LeaveType get_type(IntPtr obj);
        }
    }
}
