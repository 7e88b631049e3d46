using UnityEngine;

/// <summary>
/// One row of a list (quests, warp points, soul previews): a name and a state icon; a click sends
/// the row index to the owner's method.
/// </summary>
public class PlayerQuestItemUI : MonoBehaviour
{
	public enum ItemType
	{
		Quest,
		WarpPoint,
		InProgress,
		Active,
	}

	public UILabel label;
	public UISprite icon;
	public UICheckbox check;
	/// <summary>
	/// Whether the owner's list uses this row; the owner shows or hides rows by it.
	/// </summary>
	public bool active_;

	QuestReference quest_;
	int index_;
	GameObject receiver_;
	string function_;

	public void SetQuest(QuestReference quest, int index, GameObject receiver, string function, string name, ItemType type)
	{
		quest_ = quest;
		index_ = index;
		receiver_ = receiver;
		function_ = function;
		if (label)
			label.text = name;
		if (icon)
			icon.spriteName = "quest_item_" + type.ToString();
	}

	public QuestReference Quest
	{
		get { return quest_; }
	}

	/// <summary>
	/// Marks the row as the selected one. Selected from code (an owner picking its first row), it also sends
	/// the row index as a click does; a checkbox's own state change (UICheckbox.current set) leaves that to OnClick.
	/// </summary>
	public void OnActivate(bool active)
	{
		if (label)
			label.color = active ? Color.yellow : Color.white;
		if (active && UICheckbox.current == null)
			OnClick();
	}

	void OnClick()
	{
		if (receiver_)
			receiver_.SendMessage(function_, index_, SendMessageOptions.DontRequireReceiver);
	}
}
