using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Guild window (Group, window 48). Out of a guild it shows the guilds the server lists (a page at a time) to
/// apply to; in one (the player's own entry among the members), the guild's page with its members. The pages
/// follow the player's group events: list pages, entering, the full info and member syncs.
/// </summary>
public class GroupView : MonoBehaviour
{
	public GameObject ListPage;
	public UIGrid ListGrid;
	/// <summary>A guild row: labels Name, Level, Leader, Count and the Join button.</summary>
	public GameObject ListItem;
	public GameObject InfoPage;
	public UILabel LabelName;
	public UILabel LabelLevel;
	public UILabel LabelMoney;
	public UILabel LabelNotice;
	public UIGrid MemberGrid;
	/// <summary>A member row: labels Name, Level, Post, State.</summary>
	public GameObject MemberItem;

	List<GameObject> rows_ = new List<GameObject>();
	List<GameObject> members_ = new List<GameObject>();

	public static void OpenGroupWindow()
	{
		WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.GROUP_VIEW);
	}

	/// <summary>The player is in a guild when its own entry is among the members (a kick or exit empties them).</summary>
	static bool InGroup
	{
		get { return MainPlayer.Instance.GroupSn != -1 && MainPlayer.Instance.GetGroupMemberBySn(MainPlayer.Instance.Sn) != null; }
	}

	void OnEnable()
	{
		MainPlayer.GroupListDataGetted += ShowList;
		MainPlayer.GroupEnterSucces += Refresh;
		MainPlayer.GroupInfoUpdate += Refresh;
		MainPlayer.Instance.OnEventGroup += OnGroupChanged;
		Refresh();
	}

	void OnDisable()
	{
		MainPlayer.GroupListDataGetted -= ShowList;
		MainPlayer.GroupEnterSucces -= Refresh;
		MainPlayer.GroupInfoUpdate -= Refresh;
		if (MainPlayer.Instance != null)
			MainPlayer.Instance.OnEventGroup -= OnGroupChanged;
	}

	/// <summary>
	/// The full info sets the guild's sn and name before its members are read, so the page is drawn a frame later.
	/// </summary>
	void OnGroupChanged()
	{
		Invoke("Refresh", 0f);
	}

	void Refresh()
	{
		bool inGroup = InGroup;
		ListPage.SetActive(!inGroup);
		InfoPage.SetActive(inGroup);
		if (inGroup)
			ShowInfo();
		else
			MainPlayer.Instance.RequestGroupList(0);
	}

	void ShowList()
	{
		List<GroupInfoData> groups = MainPlayer.Instance.groupsInfo;
		ListItem.SetActive(false);
		for (int i = 0; i < groups.Count; i++)
		{
			if (i == rows_.Count)
				rows_.Add(NGUITools.AddChild(ListGrid.gameObject, ListItem));
			GameObject row = rows_[i];
			GroupInfoData info = groups[i];
			row.name = i.ToString("000");
			row.SetActive(true);
			SetLabel(row, "Name", info.Name);
			SetLabel(row, "Level", string.Format(ErrorCodes.GetText(ErrorCodes.GROUP_LEVEL), info.Level));
			SetLabel(row, "Leader", info.LeaderName);
			SetLabel(row, "Count", info.MemberCount.ToString());
			int sn = info.Sn;
			UIEventListener.Get(row.transform.Find("Join").gameObject).onClick = delegate { MainPlayer.Instance.JoinGroup(sn); };
		}
		for (int i = groups.Count; i < rows_.Count; i++)
			rows_[i].SetActive(false);
		ListGrid.repositionNow = true;
	}

	/// <summary>The next page is asked for when the list is scrolled to its end, until the last page.</summary>
	void OnNextPage()
	{
		if (!MainPlayer.Instance.IsGroupListLastPage())
			MainPlayer.Instance.RequestGroupList(MainPlayer.Instance.CurrentGroupListPageIndex + 1);
	}

	void ShowInfo()
	{
		MainPlayer mp = MainPlayer.Instance;
		LabelName.text = mp.GroupName;
		LabelLevel.text = string.Format(ErrorCodes.GetText(ErrorCodes.GROUP_LEVEL), mp.GroupLevel);
		LabelMoney.text = ErrorCodes.GetText(ErrorCodes.GROUP_MONEY) + mp.GroupMoney;
		LabelNotice.text = mp.GroupNoice;
		MemberItem.SetActive(false);
		// Online members first, then by post (leader first).
		List<GroupMemberData> list = new List<GroupMemberData>(mp.groupMembersInfo.Values);
		list.Sort(delegate(GroupMemberData a, GroupMemberData b) {
			if (a.isOnline != b.isOnline) return a.isOnline ? -1 : 1;
			return b.Post.CompareTo(a.Post);
		});
		for (int i = 0; i < list.Count; i++)
		{
			if (i == members_.Count)
				members_.Add(NGUITools.AddChild(MemberGrid.gameObject, MemberItem));
			GameObject row = members_[i];
			row.name = i.ToString("000");
			row.SetActive(true);
			SetLabel(row, "Name", list[i].Name);
			SetLabel(row, "Level", list[i].Level.ToString());
			SetLabel(row, "Post", GroupMemberType.ToString(list[i].Post));
			SetLabel(row, "State", list[i].isOnline ? ErrorCodes.GetText(ErrorCodes.RELATION_ONLINE) : ErrorCodes.GetText(ErrorCodes.RELATION_OFFLINE));
		}
		for (int i = list.Count; i < members_.Count; i++)
			members_[i].SetActive(false);
		MemberGrid.repositionNow = true;
	}

	/// <summary>
	/// The leader may not leave while other members remain; anyone else confirms before the request goes out.
	/// </summary>
	void OnLeave()
	{
		MainPlayer mp = MainPlayer.Instance;
		if (mp.GetGroupMemberBySn(mp.Sn).Post == GroupMemberType.LEADER && mp.GetGroupMemberCount() > 1)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.GROUP_LEADER_LEAVE_PROMPT));
			return;
		}
		CommonMsgBoxUI.CreateCommonMsgBox(delegate(CommonMsgBoxUI.CommonMsg om) {
			if (om.ct_ == CommonMsgBoxUI.ClickType.First)
				MainPlayer.Instance.ExitGroup();
		}, null, string.Format(ErrorCodes.GetText(ErrorCodes.GROUP_EXIT_NOTICE), mp.GroupName), ErrorCodes.GetText(ErrorCodes.COMMON_OK), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
	}

	void OnClose()
	{
		gameObject.SetActive(false);
	}

	static void SetLabel(GameObject row, string child, string text)
	{
		row.transform.Find(child).GetComponent<UILabel>().text = text;
	}
}
