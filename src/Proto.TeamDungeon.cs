using System;
using System.Runtime.InteropServices;
using System.Text;

// Bindings of the TeamDungeon envelope and its parts.
public partial class Proto
{
    /// <summary>
    /// Team dungeon room envelope.
    /// </summary>
    public class TeamDungeon
    {
        /// <summary>
        /// Field numbers of the parts, which are also the subid values OnTeamDungeon switches on.
        /// </summary>
        public const int room_member = 2;
        public const int member_exit = 3;
        public const int invite = 9;
        [DllImport("libproto", EntryPoint="create_Proto_TeamDungeon", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint="free_Proto_TeamDungeon", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint="clear_Proto_TeamDungeon", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint="copyfrom_Proto_TeamDungeon", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
        [DllImport("libproto", EntryPoint="Proto_TeamDungeon_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_TeamDungeon_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_TeamDungeon_get_subid", CallingConvention=CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_TeamDungeon_get_room_member", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_room_member(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_TeamDungeon_get_member_exit", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_member_exit(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_TeamDungeon_get_invite", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_invite(IntPtr obj);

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
        }

        public class RoomMember
        {
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_RoomMember_get_dungeon_ref", CallingConvention=CallingConvention.Cdecl)] public static extern int get_dungeon_ref(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_RoomMember_size_member_list", CallingConvention=CallingConvention.Cdecl)] public static extern int member_list_size(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_RoomMember_get_member_list", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_member_list(IntPtr obj, int index);
        }

        public class MemberInfo
        {
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_get_sn", CallingConvention=CallingConvention.Cdecl)] public static extern int get_sn(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_get_occupation", CallingConvention=CallingConvention.Cdecl)] public static extern int get_occupation(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_get_name", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr _get_name(IntPtr obj, ref int len);
            public static string get_name(IntPtr obj)
            {
                int len = 0;
                IntPtr p = _get_name(obj, ref len);
                byte[] buff = new byte[len];
                Marshal.Copy(p, buff, 0, len);
                return Encoding.UTF8.GetString(buff);
            }
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_get_camp", CallingConvention=CallingConvention.Cdecl)] public static extern int get_camp(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_get_level", CallingConvention=CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_get_ready", CallingConvention=CallingConvention.Cdecl)] private static extern int _get_ready(IntPtr obj);
            public static bool get_ready(IntPtr obj) { return _get_ready(obj) == 1; }
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_MemberInfo_get_fightvalue", CallingConvention=CallingConvention.Cdecl)] public static extern int get_fightvalue(IntPtr obj);
        }

        public class Invite
        {
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_Invite_get_name", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr _get_name(IntPtr obj, ref int len);
            public static string get_name(IntPtr obj)
            {
                int len = 0;
                IntPtr p = _get_name(obj, ref len);
                byte[] buff = new byte[len];
                Marshal.Copy(p, buff, 0, len);
                return Encoding.UTF8.GetString(buff);
            }
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_Invite_get_dungeon_ref", CallingConvention=CallingConvention.Cdecl)] public static extern int get_dungeon_ref(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_Invite_get_owner", CallingConvention=CallingConvention.Cdecl)] public static extern int get_owner(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_TeamDungeon_Invite_get_index", CallingConvention=CallingConvention.Cdecl)] public static extern int get_index(IntPtr obj);
        }
    }
}
