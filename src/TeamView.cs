using UnityEngine;

/// <summary>
/// Team window (TeamView) with the invite-a-friend panel for a team dungeon.
/// </summary>
public class TeamView : MonoBehaviour
{
	static TeamView instance_;

	/// <summary>
	/// Dungeon the team room is for; friends are invited into it.
	/// </summary>
	public static int MapId_ = -1;

	public GameObject InviteView;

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
	}

	void OnDisable()
	{
		EliteDungeonData.OnMemberList -= OnMemberList;
	}

	/// <summary>
	/// The room's member list names the dungeon the room is for.
	/// </summary>
	void OnMemberList(int mapId)
	{
		MapId_ = mapId;
	}

	public static void OnCloseIniteView()
	{
		if (instance_ && instance_.InviteView)
			instance_.InviteView.SetActive(false);
	}
}
