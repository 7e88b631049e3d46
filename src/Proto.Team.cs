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
        [DllImport("libproto", EntryPoint="create_Proto_Team", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint="free_Proto_Team", CallingConvention=CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint="clear_Proto_Team", CallingConvention=CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint="copyfrom_Proto_Team", CallingConvention=CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
        [DllImport("libproto", EntryPoint="Proto_Team_parse_from_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_Team_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint="Proto_Team_get_subid", CallingConvention=CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Team_get_team_info", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_team_info(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Team_get_update_member_info", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_update_member_info(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Team_get_member_online", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_member_online(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Team_get_member_offline", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_member_offline(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Team_get_leave_result", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_leave_result(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Team_get_change_captain", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_change_captain(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Team_get_dismiss", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_dismiss(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_Team_get_add_member", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_add_member(IntPtr obj);

        public enum LeaveType
        {
            Quit = 1,
            Kickoff = 2,
        }

        public class TeamInfo
        {
            [DllImport("libproto", EntryPoint="Proto_Team_TeamInfo_get_teamid", CallingConvention=CallingConvention.Cdecl)] public static extern int get_teamid(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_TeamInfo_get_captain_sn", CallingConvention=CallingConvention.Cdecl)] public static extern int get_captain_sn(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_TeamInfo_size_online_member", CallingConvention=CallingConvention.Cdecl)] public static extern int online_member_size(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_TeamInfo_get_online_member", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_online_member(IntPtr obj, int index);
            [DllImport("libproto", EntryPoint="Proto_Team_TeamInfo_size_offline_member", CallingConvention=CallingConvention.Cdecl)] public static extern int offline_member_size(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_TeamInfo_get_offline_member", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_offline_member(IntPtr obj, int index);
        }

        public class MemberInfo
        {
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_get_sn", CallingConvention=CallingConvention.Cdecl)] public static extern int get_sn(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_get_name", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr _get_name(IntPtr obj, ref int len);
            public static string get_name(IntPtr obj)
            {
                int len = 0;
                IntPtr p = _get_name(obj, ref len);
                byte[] buff = new byte[len];
                Marshal.Copy(p, buff, 0, len);
                return Encoding.UTF8.GetString(buff);
            }
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_get_occupation", CallingConvention=CallingConvention.Cdecl)] public static extern int get_occupation(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_get_camp", CallingConvention=CallingConvention.Cdecl)] public static extern int get_camp(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_get_level", CallingConvention=CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_get_hp", CallingConvention=CallingConvention.Cdecl)] public static extern int get_hp(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_get_maxhp", CallingConvention=CallingConvention.Cdecl)] public static extern int get_maxhp(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_get_x", CallingConvention=CallingConvention.Cdecl)] public static extern float get_x(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberInfo_get_y", CallingConvention=CallingConvention.Cdecl)] public static extern float get_y(IntPtr obj);
        }

        public class MemberCurrentInfo
        {
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_get_sn", CallingConvention=CallingConvention.Cdecl)] public static extern int get_sn(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_get_hp", CallingConvention=CallingConvention.Cdecl)] public static extern int get_hp(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_get_maxhp", CallingConvention=CallingConvention.Cdecl)] public static extern int get_maxhp(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_get_level", CallingConvention=CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_get_x", CallingConvention=CallingConvention.Cdecl)] public static extern float get_x(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_MemberCurrentInfo_get_y", CallingConvention=CallingConvention.Cdecl)] public static extern float get_y(IntPtr obj);
        }

        public class OfflineMemberInfo
        {
            [DllImport("libproto", EntryPoint="Proto_Team_OfflineMemberInfo_get_sn", CallingConvention=CallingConvention.Cdecl)] public static extern int get_sn(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_OfflineMemberInfo_get_name", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr _get_name(IntPtr obj, ref int len);
            public static string get_name(IntPtr obj)
            {
                int len = 0;
                IntPtr p = _get_name(obj, ref len);
                byte[] buff = new byte[len];
                Marshal.Copy(p, buff, 0, len);
                return Encoding.UTF8.GetString(buff);
            }
            [DllImport("libproto", EntryPoint="Proto_Team_OfflineMemberInfo_get_occupation", CallingConvention=CallingConvention.Cdecl)] public static extern int get_occupation(IntPtr obj);
        }

        public class UpdateMemberInfo
        {
            [DllImport("libproto", EntryPoint="Proto_Team_UpdateMemberInfo_size_info", CallingConvention=CallingConvention.Cdecl)] public static extern int info_size(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_UpdateMemberInfo_get_info", CallingConvention=CallingConvention.Cdecl)] public static extern IntPtr get_info(IntPtr obj, int index);
        }

        public class Leave
        {
            [DllImport("libproto", EntryPoint="Proto_Team_Leave_get_sn", CallingConvention=CallingConvention.Cdecl)] public static extern int get_sn(IntPtr obj);
            [DllImport("libproto", EntryPoint="Proto_Team_Leave_get_type", CallingConvention=CallingConvention.Cdecl)] public static extern LeaveType get_type(IntPtr obj);
        }
    }
}
