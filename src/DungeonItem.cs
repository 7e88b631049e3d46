using UnityEngine;

/// <summary>
/// One dungeon slot of a story chapter: its name; a click opens the dungeon's info view.
/// </summary>
public class DungeonItem : MonoBehaviour
{
	public UILabel NameLabel;
	int mapId_ = -1;

	public void setItemInfo(int mapId)
	{
		mapId_ = mapId;
		MapReference mr = Global.mapr_mgr.GetReference(mapId);
		gameObject.SetActive(mr != null);
		if (mr != null && NameLabel)
			NameLabel.text = mr.Name;
	}

	void OnClick()
	{
		if (mapId_ > 0)
			StoryDumplicate.OpenDungeonInfoView(mapId_);
	}
}
