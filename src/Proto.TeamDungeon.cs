/*
 * Binds a native protocol library to C# for a team dungeon envelope and three nested parts: room
 * membership, member details and an invite. Every message lives in native memory as an IntPtr
 * handle. Create makes a handle, and Parse or the setters fill it. The has_ and get_ calls read
 * it, Serialize writes it out, and Free releases it. The envelope getters return handles to its
 * parts, which are then read with the matching nested class. Booleans and strings are converted in
 * small managed wrappers; everything else passes straight through to the native entry points.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

// Bindings of the TeamDungeon envelope and its parts.
public partial class Proto
{
    /// <summary>
    /// Team dungeon room envelope.
    /// </summary>
    public partial class TeamDungeon
    {
        /// <summary>
        /// Field numbers of the parts, which are also the subid values OnTeamDungeon switches on.
        /// </summary>
        public const int room_member = 2;
        /// <summary>
        /// Pairs with has_member_exit and get_member_exit below, just as room_member pairs with
        /// has_room_member and get_room_member.
        /// </summary>
        public const int member_exit = 3;
        /// <summary>
        /// Pairs with has_invite and get_invite; the number 9 is not contiguous with 2 and 3.
        /// </summary>
        public const int invite = 9;
        /// <summary>
        /// Returns a fresh native handle that every other call in this class takes as obj; it must
        /// later go to Free, since nothing here releases it automatically.
        /// </summary>
        [DllImport("libproto", EntryPoint="create_Proto_TeamDungeon", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
        /// <summary>
        /// After this call the handle must not be passed to any other function here.
        /// </summary>
        [DllImport("libproto", EntryPoint="free_Proto_TeamDungeon", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
        /// <summary>
        /// Takes a handle that already exists, so the same native object can be reused for the next
        /// message without a Free and Create pair.
        /// </summary>
        [DllImport("libproto", EntryPoint="clear_Proto_TeamDungeon", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
        /// <summary>
        /// The destination comes first and the source second, so CopyFrom(a, b) fills a from b.
        /// </summary>
        [DllImport("libproto", EntryPoint="copyfrom_Proto_TeamDungeon", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
        /// <summary>
        /// Reads size bytes starting at buf into obj; the int result comes straight from the native
        /// function and this wrapper does not check it.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_TeamDungeon_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        /// <summary>
        /// The caller owns buf and passes its capacity as size; the returned int is handed back
        /// unchecked, just as with Parse.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_TeamDungeon_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_TeamDungeon_has_subid", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_subid(IntPtr obj);
        /// <summary>
        /// Only a native result of exactly 1 counts as present, so 0, -1 or any other value all
        /// give false; every has_ wrapper in this document follows this rule.
        /// </summary>
        public static bool has_subid(IntPtr obj) { return _has_subid(obj) == 1; }
        /// <summary>
        /// Callers can set subid to one of the field-number constants above to mark which part the
        /// envelope carries.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_TeamDungeon_set_subid", CallingConvention=CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint="Proto_TeamDungeon_get_subid", CallingConvention=CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_TeamDungeon_has_room_member", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_room_member(IntPtr obj);
        public static bool has_room_member(IntPtr obj) { return _has_room_member(obj) == 1; }
        /// <summary>
        /// Returns a handle into the envelope's room_member part, to be read through the RoomMember
        /// functions; call has_room_member first to learn whether the part is set.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_TeamDungeon_get_room_member", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_room_member(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_TeamDungeon_has_member_exit", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_member_exit(IntPtr obj);
        public static bool has_member_exit(IntPtr obj) { return _has_member_exit(obj) == 1; }
        /// <summary>
        /// Returns a handle to be read through the MemberExit functions; nothing in this document
        /// binds that type.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_TeamDungeon_get_member_exit", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_member_exit(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_TeamDungeon_has_invite", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_invite(IntPtr obj);
        public static bool has_invite(IntPtr obj) { return _has_invite(obj) == 1; }
        /// <summary>
        /// Returns a handle to be read through Invite.get_name, get_dungeon_ref, get_owner and
        /// get_index.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_TeamDungeon_get_invite", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_invite(IntPtr obj);

        /// <summary>
        /// Its values run from 1 to 9 with no zero member, so default(ClientMessageType) is 0 and
        /// names no value. The shown code does not link this enum to subid, so Refuse = 9 matches
        /// invite = 9 only as a number.
        /// </summary>
        public enum ClientMessageType
        {
            List = 1,
            Exit = 2,
            Join = 3,
            InviteFriend = 4,
            Ready = 5,
            Create = 6,
            Start = 7,
            Kick = 8,
            Refuse = 9,
        }

        /// <summary>
        /// Holds a single dungeon_ref together with a repeated member_list, accessed by count,
        /// append and index.
        /// </summary>
        public class RoomMember
        {
            /// <summary>
            /// These lifecycle calls work exactly like the envelope's, but on RoomMember handles.
            /// </summary>
            [DllImport("libproto", EntryPoint="create_Proto_TeamDungeon_RoomMember", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_TeamDungeon_RoomMember", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_TeamDungeon_RoomMember", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_TeamDungeon_RoomMember", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_RoomMember_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_RoomMember_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_RoomMember_has_dungeon_ref", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_dungeon_ref(IntPtr obj);
            public static bool has_dungeon_ref(IntPtr obj) { return _has_dungeon_ref(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_RoomMember_set_dungeon_ref", CallingConvention=CallingConvention.Cdecl)] public static extern void set_dungeon_ref(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_RoomMember_get_dungeon_ref", CallingConvention=CallingConvention.Cdecl)] public static extern int get_dungeon_ref(IntPtr obj);
            /// <summary>
            /// The C# name reverses the native one (size_member_list); it returns how many entries
            /// are currently in the list.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_RoomMember_size_member_list", CallingConvention=CallingConvention.Cdecl)] public static extern int member_list_size(IntPtr obj);
            /// <summary>
            /// Appends an entry and returns its handle for the caller to fill with setters; for
            /// example, with a size of 2, the new entry is the one at index 2.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_RoomMember_add_member_list", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr add_member_list(IntPtr obj);
            /// <summary>
            /// Valid indexes run from 0 to member_list_size(obj) - 1; this wrapper passes index
            /// through without any bounds check of its own.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_RoomMember_get_member_list", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_member_list(IntPtr obj, int index);
        }

        /// <summary>
        /// Describes one member, with fields sn, occupation, name, camp, level, ready and
        /// fightvalue. Each field has a has_ test, a setter and a getter.
        /// </summary>
        public class MemberInfo
        {
            /// <summary>
            /// These lifecycle calls work exactly like the envelope's, but on MemberInfo handles.
            /// </summary>
            [DllImport("libproto", EntryPoint="create_Proto_TeamDungeon_MemberInfo", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_TeamDungeon_MemberInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_TeamDungeon_MemberInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_TeamDungeon_MemberInfo", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_has_sn", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_sn(IntPtr obj);
            public static bool has_sn(IntPtr obj) { return _has_sn(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_set_sn", CallingConvention=CallingConvention.Cdecl)] public static extern void set_sn(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_get_sn", CallingConvention=CallingConvention.Cdecl)] public static extern int get_sn(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_has_occupation", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_occupation(IntPtr obj);
            public static bool has_occupation(IntPtr obj) { return _has_occupation(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_set_occupation", CallingConvention=CallingConvention.Cdecl)] public static extern void set_occupation(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_get_occupation", CallingConvention=CallingConvention.Cdecl)] public static extern int get_occupation(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_has_name", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_name(IntPtr obj);
            public static bool has_name(IntPtr obj) { return _has_name(obj) == 1; }
            /// <summary>
            /// The string is marshalled as a null-terminated UTF-16 wide string, while get_name
            /// decodes bytes as UTF-8, so the encodings differ between the two directions.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_set_name", CallingConvention=CallingConvention.Cdecl)] public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string val);
            /// <summary>
            /// Returns a pointer to the name's bytes and writes their count into len; the text is
            /// not null-terminated for the caller, which is why the length comes back separately.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_get_name", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr _get_name(IntPtr obj, ref int len);
            /// <summary>
            /// Makes a managed copy before decoding, so the returned string no longer depends on
            /// the native pointer. For example, if the native side reports len = 5, five bytes are
            /// copied from p and decoded as UTF-8 into a string of up to five characters.
            /// </summary>
            public static string get_name(IntPtr obj)
            {
                // len must start as an int for the ref parameter; the native call overwrites it
                // with the byte count.
                int len = 0;
                IntPtr p = _get_name(obj, ref len);
                // The buffer is sized exactly to len, so Marshal.Copy reads no byte past the
                // native string's end.
                byte[] buff = new byte[len];
                Marshal.Copy(p, buff, 0, len);
                // Multi-byte UTF-8 sequences collapse into single characters, so the string's
                // Length can be smaller than len.
                return Encoding.UTF8.GetString(buff);
            }
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_has_camp", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_camp(IntPtr obj);
            public static bool has_camp(IntPtr obj) { return _has_camp(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_set_camp", CallingConvention=CallingConvention.Cdecl)] public static extern void set_camp(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_get_camp", CallingConvention=CallingConvention.Cdecl)] public static extern int get_camp(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_has_level", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_level(IntPtr obj);
            public static bool has_level(IntPtr obj) { return _has_level(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_set_level", CallingConvention=CallingConvention.Cdecl)] public static extern void set_level(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_get_level", CallingConvention=CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_has_ready", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_ready(IntPtr obj);
            public static bool has_ready(IntPtr obj) { return _has_ready(obj) == 1; }
            /// <summary>
            /// The native setter and getter exchange the flag as an int, so both stay private
            /// behind bool wrappers.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_set_ready", CallingConvention=CallingConvention.Cdecl)] private static extern void _set_ready(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_get_ready", CallingConvention=CallingConvention.Cdecl)] private static extern int _get_ready(IntPtr obj);
            /// <summary>
            /// Maps true to 1 and false to 0, so the native side only ever receives those two
            /// values.
            /// </summary>
            public static void set_ready(IntPtr obj, bool val) { _set_ready(obj, val ? 1 : 0); }
            /// <summary>
            /// Only a stored 1 reads back as true, which matches what set_ready writes.
            /// </summary>
            public static bool get_ready(IntPtr obj) { return _get_ready(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_has_fightvalue", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_fightvalue(IntPtr obj);
            /// <summary>
            /// Follows the same has_ rule as the other fields: a native result of exactly 1 counts
            /// as set.
            /// </summary>
            public static bool has_fightvalue(IntPtr obj) { return _has_fightvalue(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_set_fightvalue", CallingConvention=CallingConvention.Cdecl)] public static extern void set_fightvalue(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_get_fightvalue", CallingConvention=CallingConvention.Cdecl)] public static extern int get_fightvalue(IntPtr obj);
        }

        /// <summary>
        /// Carries name, dungeon_ref, owner and index; its name accessors follow the same pattern
        /// as MemberInfo's.
        /// </summary>
        public class Invite
        {
            /// <summary>
            /// These lifecycle calls work exactly like the envelope's, but on Invite handles.
            /// </summary>
            [DllImport("libproto", EntryPoint="create_Proto_TeamDungeon_Invite", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint="free_Proto_TeamDungeon_Invite", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint="clear_Proto_TeamDungeon_Invite", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint="copyfrom_Proto_TeamDungeon_Invite", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_Invite_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_Invite_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_Invite_has_name", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_name(IntPtr obj);
            public static bool has_name(IntPtr obj) { return _has_name(obj) == 1; }
            /// <summary>
            /// The string is marshalled as UTF-16, while get_name decodes UTF-8 bytes, just as in
            /// MemberInfo.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_Invite_set_name", CallingConvention=CallingConvention.Cdecl)] public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string val);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_Invite_get_name", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr _get_name(IntPtr obj, ref int len);
            /// <summary>
            /// Reads the byte count through the ref parameter, copies exactly that many bytes out
            /// of native memory and decodes them as UTF-8. For example, a reported len of 0
            /// allocates an empty array and returns a zero-length string.
            /// </summary>
            public static string get_name(IntPtr obj)
            {
                int len = 0;
                IntPtr p = _get_name(obj, ref len);
                byte[] buff = new byte[len];
                Marshal.Copy(p, buff, 0, len);
                return Encoding.UTF8.GetString(buff);
            }
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_Invite_has_dungeon_ref", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_dungeon_ref(IntPtr obj);
            public static bool has_dungeon_ref(IntPtr obj) { return _has_dungeon_ref(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_Invite_set_dungeon_ref", CallingConvention=CallingConvention.Cdecl)] public static extern void set_dungeon_ref(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_Invite_get_dungeon_ref", CallingConvention=CallingConvention.Cdecl)] public static extern int get_dungeon_ref(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_Invite_has_owner", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_owner(IntPtr obj);
            public static bool has_owner(IntPtr obj) { return _has_owner(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_Invite_set_owner", CallingConvention=CallingConvention.Cdecl)] public static extern void set_owner(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_Invite_get_owner", CallingConvention=CallingConvention.Cdecl)] public static extern int get_owner(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_Invite_has_index", CallingConvention=CallingConvention.Cdecl)] private static extern int _has_index(IntPtr obj);
            public static bool has_index(IntPtr obj) { return _has_index(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_Invite_set_index", CallingConvention=CallingConvention.Cdecl)] public static extern void set_index(IntPtr obj, int val);
            /// <summary>
            /// index is a plain int field of the invite and is unrelated to the member_list index
            /// used by RoomMember.get_member_list.
            /// </summary>
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_Invite_get_index", CallingConvention=CallingConvention.Cdecl)] public static extern int get_index(IntPtr obj);
        }
    }
}
