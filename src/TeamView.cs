using UnityEngine;

/// <summary>
/// Team window (TeamView) with the invite-a-friend panel for a team dungeon: the room's members
/// (EliteDungeonData, the leader in slot 0), Leave, the leader's Kick on a member row, and the invite panel
/// listing the friends, a row of which invites that friend (InvitiFrientInfo).
/// </summary>
public class TeamView : MonoBehaviour
{
	static TeamView instance_;

	/// <summary>
	/// Dungeon the team room is for (the room's member list names it, EliteDungeonData); friends are invited into it.
	/// </summary>
	public static int MapId_ = -1;

	public GameObject InviteView;
	public UIGrid memberGrid_;
	/// <summary>
	/// Member row template: labels Name and Level, the button Kick.
	/// </summary>
	public GameObject memberTemplate_;
	public UIGrid friendGrid_;
	public InvitiFrientInfo friendTemplate_;

	void Awake()
	{
		instance_ = this;
	}

	void OnDestroy()
	{
		instance_ = null;
	}

	void OnEnable()
	{
		EliteDungeonData.OnMemberList += OnMemberList;
		EliteDungeonData.OnMemberExit += OnMemberExit;
		MainPlayer.RelationShipChanged += ShowFriends;
		ShowMembers();
	}

	void OnDisable()
	{
		EliteDungeonData.OnMemberList -= OnMemberList;
		EliteDungeonData.OnMemberExit -= OnMemberExit;
		MainPlayer.RelationShipChanged -= ShowFriends;
	}

	void OnMemberList(int mapId)
	{
		ShowMembers();
	}

	void OnMemberExit(int sn)
	{
		ShowMembers();
	}

	void ShowMembers()
	{
		UIManager.DestroyChildren(memberGrid_.gameObject);
		bool leader = EliteDungeonData.IsSelfLeader();
		foreach (EliteDungeonData.SMemberData member in EliteDungeonData.s_memberList)
		{
			if (member == null)
				continue;
			GameObject go = NGUITools.AddChild(memberGrid_.gameObject, memberTemplate_);
			go.name = member.Sn.ToString();
			go.transform.Find("Name").GetComponent<UILabel>().text = member.Name;
			go.transform.Find("Level").GetComponent<UILabel>().text = member.Level.ToString();
			GameObject kick = go.transform.Find("Kick").gameObject;
			kick.SetActive(leader && member.Sn != MainPlayer.Instance.Sn);
			UIEventListener.Get(kick).onClick = OnKick;
			go.SetActive(true);
		}
		memberGrid_.Reposition();
	}

	void OnKick(GameObject kick)
	{
		MainPlayer.Instance.KickDungeon(MapId_, int.Parse(kick.transform.parent.name));
	}

	void OnLeave()
	{
		MainPlayer.Instance.ExitDungeonRoom(MapId_);
	}

	/// <summary>
	/// Opens the invite panel on the friend list (asked for from the server the first time).
	/// </summary>
	void OnOpenInvite()
	{
		InviteView.SetActive(true);
		if (MainPlayer.Instance.GetReletionList())
			ShowFriends();
	}

	void ShowFriends()
	{
		if (!InviteView.activeInHierarchy)
			return;
		UIManager.DestroyChildren(friendGrid_.gameObject);
		foreach (ClientRelationMem mem in MainPlayer.Instance.Friends.Values)
		{
			GameObject go = NGUITools.AddChild(friendGrid_.gameObject, friendTemplate_.gameObject);
			go.name = mem.YourSN.ToString();
			go.GetComponent<InvitiFrientInfo>().FriendInfo = mem;
			go.SetActive(true);
		}
		friendGrid_.Reposition();
	}

	public static void OnCloseIniteView()
	{
		if (instance_ && instance_.InviteView)
			instance_.InviteView.SetActive(false);
	}
}
