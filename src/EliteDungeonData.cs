/*
 * Keeps the client's view of team dungeon rooms: the open teams and the member slots of the
 * player's own room, both held in static lists filled from server messages. OnDungeonRoomList
 * rebuilds the team list. OnTeamDungeon dispatches member listings, exits and invitations by
 * sub-id, and each handler raises a static event afterwards. Invitation details live on a private
 * lazily created instance so the message-box callback can read them when the player answers.
 * Member slot 0 is treated as the team leader.
 */
using System.Collections.Generic;
using System;
using static Proto;
using UnityEngine;

public class EliteDungeonData
{
    private static EliteDungeonData instance_;
	// 组件data
	public static List<STeamData> s_teamList = new List<STeamData>();
	public static List<SMemberData> s_memberList = new List<SMemberData>();
    public SInviteData mInviteData;

	// 事件
    public static event OnRoomListDelegate OnRoomList;
    public static event OnMemberListDelegate OnMemberList;
    public static event OmMemberExitDelegate OnMemberExit;

    private EliteDungeonData()
    {
        mInviteData = new SInviteData();
    }

    private static EliteDungeonData Instance
    {
        get
        {
            if (instance_ == null)
            {
                instance_ = new EliteDungeonData();
            }
            return instance_;
        }
    }

	public static void clearData()
	{
		s_teamList.Clear();
		s_memberList.Clear();
	}

	/// <summary>
	/// The team list is cleared first. If the dungeon map is unknown the list stays empty, yet
	/// OnRoomList still fires with the dungeon id.
	/// </summary>
	public static void OnDungeonRoomList(IntPtr ptr)
	{
        s_teamList.Clear();
		int roomSize = DungeonRoomList.room_list_size(ptr);
		int dungeonRef = DungeonRoomList.get_dungeon_ref(ptr);
		MapReference mapR = Global.mapr_mgr.GetReference(dungeonRef);
		if(mapR != null)
		{
			//若可进入的队伍为空至少也传回一队伍个数为0的描述
			for(int i = 0;i < roomSize;i++)
			{
				IntPtr info = DungeonRoomList.get_room_list(ptr, i);
				STeamData tem = new STeamData();
				tem.leaderSn = DungeonRoomList.RoomListInfo.get_owner_sn(info);
				tem.LeaderCamp = DungeonRoomList.RoomListInfo.get_owner_camp(info);
				tem.index = DungeonRoomList.RoomListInfo.get_index(info);
				tem.leaderName =  DungeonRoomList.RoomListInfo.get_owner_name(info);
				tem.count = DungeonRoomList.RoomListInfo.get_count(info);
				// Capacity comes from the map's MaxPlayer, not from the message.
				tem.maxCount = mapR.MaxPlayer;
				tem.hasPasw = DungeonRoomList.RoomListInfo.get_has_pasw(info);
				tem.fightValue = DungeonRoomList.RoomListInfo.get_fightvalue(info);
				s_teamList.Add(tem);
			}
		}
		if(OnRoomList != null) OnRoomList(dungeonRef);
	}

	public static void OnTeamDungeon(IntPtr ptr)
	{
		int subid = TeamDungeon.get_subid(ptr);
		switch(subid)
		{
		case TeamDungeon.room_member:
		{
			// 查看队伍信息
			IntPtr info = TeamDungeon.get_room_member(ptr);
			int dungeonRef = TeamDungeon.RoomMember.get_dungeon_ref(info);
			TeamView.MapId_ = dungeonRef;
			int memberX = TeamDungeon.RoomMember.member_list_size(info);
			MapReference mapR = Global.mapr_mgr.GetReference(dungeonRef);
			s_memberList.Clear();
			if(mapR != null)
			{
				// Pre-fills one null slot per MaxPlayer so that members land at fixed positions
				// and empty seats stay null. Members at positions beyond MaxPlayer fall outside
				// the list and the indexer throws.
				for(int j = 0;j < mapR.MaxPlayer;j++)
				{
					s_memberList.Add(null);
				}
				for(int i = 0;i < memberX;i++)
				{
					IntPtr varray = TeamDungeon.RoomMember.get_member_list(info, i);
					SMemberData tmd = new SMemberData();
					tmd.Sn = TeamDungeon.MemberInfo.get_sn(varray);
					tmd.Occupation = TeamDungeon.MemberInfo.get_occupation(varray);
					tmd.Name = TeamDungeon.MemberInfo.get_name(varray);
					tmd.Camp = TeamDungeon.MemberInfo.get_camp(varray);
					tmd.Level = TeamDungeon.MemberInfo.get_level(varray);
					tmd.IsReady = TeamDungeon.MemberInfo.get_ready(varray);
					tmd.FightValue = TeamDungeon.MemberInfo.get_fightvalue(varray);
					s_memberList[i] = tmd;
				}
			}
			if(OnMemberList != null)
				OnMemberList(dungeonRef);
		}
			break;
		case TeamDungeon.member_exit:
		{
			// 有人退出队伍
			IntPtr prt = TeamDungeon.get_member_exit(ptr);
			int sn = Proto.SN.get_sn(prt);
			// If the leaver is the local player, every slot is cleared and the loop below has
			// nothing to scan.
			if (sn == MainPlayer.Instance.Sn)
				s_memberList.Clear();
			for(int i = 0;i < s_memberList.Count;i++)
			{
				if(s_memberList[i] != null && s_memberList[i].Sn == sn)
				{
					// Any other leaver leaves a null slot behind, so the remaining members keep
					// their positions.
					s_memberList[i] = null;
				}
			}
			if(OnMemberExit != null)
				OnMemberExit(sn);
		}
			break;
		case TeamDungeon.invite:
		{
			// 有人邀请你入队
			IntPtr inviteP = TeamDungeon.get_invite(ptr);
			Instance.mInviteData.inviter_name = TeamDungeon.Invite.get_name(inviteP);
			Instance.mInviteData.dungeon_ref = TeamDungeon.Invite.get_dungeon_ref(inviteP);
				Instance.mInviteData.owner_sn = TeamDungeon.Invite.get_owner(inviteP);
				Instance.mInviteData.teamid = TeamDungeon.Invite.get_index(inviteP);
			Debug.Log("somebody invite you");
			// Each new invitation overwrites the stored details, and the answer is read from them
			// later. A second invitation that arrives before the reply therefore changes which
			// invitation is accepted or refused.
			Instance.OnInviteRequest();
		}
			break;
		default:
			break;
		}	
	}

	#region  "Data"


	public static int GetMemberCount()
	{
		int count = 0;
		for(int i = 0;i < s_memberList.Count;i++)
		{
			if(s_memberList[i] != null)
			{
				count++;
			}
		}
		return count;
	}

	// 队伍相关
	public static bool IsSelfLeader()
	{
		// Leader means the local player occupies slot 0. An empty list, or an empty slot 0, means
		// not leader.
		if (s_memberList.Count == 0 || s_memberList[0] == null || s_memberList[0].Sn != MainPlayer.Instance.Sn)
			return false;
		return true;
	}
	
	public static bool IsSelfInTeam()
	{
		// True while the list has slots, even if every slot is null after other members have left.
		return s_memberList.Count != 0;
	}
	
	// 队伍信息
	public class STeamData
	{
		public int leaderSn;
		public int LeaderCamp;
		public int index;
		public string leaderName;
		public int count;
		public int maxCount;
		public bool hasPasw;
		public int fightValue;
	}
	
	// 队伍人员
	public class SMemberData
	{
		public int Sn;
		public int Occupation;
		public string Name;
		public int Camp;
		public int Level;
		public bool IsReady;
		public int FightValue;
	}

    public class SInviteData
    {
        public string inviter_name;
        public int dungeon_ref;
        public int owner_sn;
        public int teamid;
    }

	// 事件
	public delegate void OnRoomListDelegate(int mapId);
	public delegate void OnMemberListDelegate(int mapId);
	public delegate void OmMemberExitDelegate(int sn);

	#endregion

	#region "method"

    void OnInviteRequest()
    {
        // An unknown dungeon id means no prompt is shown.
        MapReference mr = Global.mapr_mgr.GetReference(mInviteData.dungeon_ref);
        if(mr == null) return;
        string content = string.Format(ErrorCodes.GetText(ErrorCodes.DUNGEON_INVITE_YOU_COME_IN), mInviteData.inviter_name, mr.Name);
        CommonMsgBoxUI.CreateCommonMsgBox(OnHandleInvite, ErrorCodes.GetText(ErrorCodes.DUNGEON_INVITE_FRIEND), content, ErrorCodes.GetText(ErrorCodes.COMMON_ACCEPT), ErrorCodes.GetText(ErrorCodes.COMMON_REFUSE), 0, UIWidget.Pivot.Center);
    }

    void OnHandleInvite(CommonMsgBoxUI.CommonMsg om)
    {
        // The first button accepts and joins using the stored room details; any other click
        // refuses the inviter.
        if (om.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            MainPlayer.Instance.JoinDungeonRoom(mInviteData.dungeon_ref, mInviteData.teamid, mInviteData.owner_sn, null);
        }
        else
        {
            MainPlayer.Instance.RefuseInvite(mInviteData.owner_sn);
        }
    }
	#endregion
}
