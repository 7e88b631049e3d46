using UnityEngine;

/// <summary>
/// Friends window: the friend list or the black list (MainPlayer.Friends / Blacks, asked for once from the
/// server), a row opens the removal sub-window; the list shown now decides which relation a removal takes away.
/// </summary>
public class FriendsUI : MonoBehaviour
{
	public enum ListTypes
	{
		leagueMem,
		Black,
	}

	public static ListTypes CurListTypes = ListTypes.leagueMem;

	public UIGrid grid_;
	/// <summary>
	/// Row template, copied into the grid once per member.
	/// </summary>
	public UIFriendListItem itemTemplate_;

	void OnEnable()
	{
		MainPlayer.RelationShipChanged += ShowList;
		if (MainPlayer.Instance.GetReletionList())
			ShowList();
	}

	void OnDisable()
	{
		MainPlayer.RelationShipChanged -= ShowList;
	}

	/// <summary>
	/// Tab buttons: the friend list and the black list.
	/// </summary>
	void OnFriendList()
	{
		CurListTypes = ListTypes.leagueMem;
		ShowList();
	}

	void OnBlackList()
	{
		CurListTypes = ListTypes.Black;
		ShowList();
	}

	void OnOpenAddFriend()
	{
		FriendSubwndMgr.OpenGeneralWnd(FriendSubwndMgr.WndType.AddFrined);
	}

	void OnOpenLookUp()
	{
		FriendSubwndMgr.OpenGeneralWnd(FriendSubwndMgr.WndType.LookUp);
	}

	void OnOpenFindPlayer()
	{
		FindPlayerForRelation.ShowDialog();
		FindPlayerForRelation.SetDlgInfo();
	}

	void ShowList()
	{
		UIManager.DestroyChildren(grid_.gameObject);
		var mems = CurListTypes == ListTypes.leagueMem ? MainPlayer.Instance.Friends : MainPlayer.Instance.Blacks;
		foreach (ClientRelationMem mem in mems.Values)
		{
			GameObject go = NGUITools.AddChild(grid_.gameObject, itemTemplate_.gameObject);
			go.name = mem.YourSN.ToString();
			go.GetComponent<UIFriendListItem>().SetInfo(mem);
		}
		grid_.Reposition();
	}
}

/// <summary>
/// A row of the friend list: name, level, online state; a click opens the removal sub-window for the member.
/// </summary>
public class UIFriendListItem : MonoBehaviour
{
	public UILabel name_;
	public UILabel level_;
	ClientRelationMem mem_;

	public void SetInfo(ClientRelationMem mem)
	{
		mem_ = mem;
		name_.text = mem.YourName;
		name_.color = mem.OnLine ? Color.white : Color.gray;
		level_.text = mem.YourLevel.ToString();
		gameObject.SetActive(true);
	}

	void OnClick()
	{
		if (mem_ == null)
			return;
		FriendSubwndMgr.WndType type = FriendsUI.CurListTypes == FriendsUI.ListTypes.Black ? FriendSubwndMgr.WndType.Black : FriendSubwndMgr.WndType.Del;
		FriendSubwndMgr.setPlayerInformation(type, FriendsUI.CurListTypes, mem_);
		FriendSubwndMgr.OpenGeneralWnd(type);
	}
}
