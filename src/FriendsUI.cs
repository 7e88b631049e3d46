using UnityEngine;

/// <summary>
/// Friends window: the list shown now decides which relation a removal takes away.
/// </summary>
public class FriendsUI : MonoBehaviour
{
	public enum ListTypes
	{
		leagueMem,
		Black,
	}

	public static ListTypes CurListTypes = ListTypes.leagueMem;

	/// <summary>
	/// Tab buttons: the friend list and the black list.
	/// </summary>
	void OnFriendList()
	{
		CurListTypes = ListTypes.leagueMem;
	}

	void OnBlackList()
	{
		CurListTypes = ListTypes.Black;
	}
}

/// <summary>
/// A row of the friend list (a template shown or hidden by FriendSubwndMgr).
/// </summary>
public class UIFriendListItem : MonoBehaviour
{
}
