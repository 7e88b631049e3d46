using UnityEngine;

/// <summary>
/// Story dialogue shown once, in the first story dungeon (guide flag 24). While it is up the
/// dungeon result waits (World.DungeonResultUIOpener).
/// </summary>
public class DialogueUI : MonoBehaviour
{
	const int GuideFlag = 24;
	static DialogueUI instance_;
	static bool doing_;

	void Awake()
	{
		instance_ = this;
	}

	void OnDestroy()
	{
		instance_ = null;
	}

	public static bool IsDoDialogueUI()
	{
		return doing_;
	}

	/// <summary>
	/// With no dialogue view to show, the dialogue counts as read at once.
	/// </summary>
	public static void OpenDialogueUI()
	{
		doing_ = true;
		GameObject go = UIManager.GetUIprefab("DialogueUI");
		if (go == null)
		{
			Finish();
			return;
		}
		go.SetActive(true);
	}

	/// <summary>
	/// Last line read (the view's close button).
	/// </summary>
	void OnClose()
	{
		gameObject.SetActive(false);
		Finish();
	}

	static void Finish()
	{
		doing_ = false;
		MainPlayer.Instance.SetGuidFlag(GuideFlag);
	}
}
