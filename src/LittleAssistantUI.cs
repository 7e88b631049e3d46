using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Little assistant window (LittleAssistant): the assist categories of AssistConfigManager (one tab
/// each, named by AssistCategory); a tab lists its entries (name, level, comment), and an entry's go
/// button runs its action (AssistActionContainer).
/// </summary>
public class LittleAssistantUI : MonoBehaviour
{
	/// <summary>The category tabs, one for each AssistCategory value, with a child Label.</summary>
	public GameObject[] categories;
	/// <summary>Template of an entry (labels Name, Level, Comment; button Go), cloned into entryGrid.</summary>
	public GameObject entryItem;
	public UIGrid entryGrid;

	int category_ = -1;
	readonly List<GameObject> entries_ = new List<GameObject>();
	readonly List<AssistConfig> configs_ = new List<AssistConfig>();

	public static void OpenUI()
	{
		MainPlayer.Instance.ClickAssistant2Log();
		WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.LITTLEASSISTANT_UI);
	}

	void OnEnable()
	{
		for (int i = 0; i < categories.Length; i++)
			categories[i].transform.Find("Label").GetComponent<UILabel>().text = AssistCategoryDisplay.getAssistCategory2Name(i);
		ShowCategory(category_ < 0 ? AssistCategory.LEVELUP : category_);
	}

	void OnCategory(GameObject tab)
	{
		int category = System.Array.IndexOf(categories, tab);
		if (category < 0)
			return;
		MainPlayer.Instance.OperateAssistant2Log(category);
		ShowCategory(category);
	}

	void ShowCategory(int category)
	{
		category_ = category;
		configs_.Clear();
		AssistConfigManager.ForEachCategroy(category, c => configs_.Add(c));
		entryItem.SetActive(false);
		for (int i = 0; i < configs_.Count; i++)
		{
			if (i >= entries_.Count)
			{
				GameObject go = NGUITools.AddChild(entryGrid.gameObject, entryItem);
				go.name = "Entry_" + i;
				entries_.Add(go);
			}
			GameObject row = entries_[i];
			row.SetActive(true);
			row.transform.Find("Name").GetComponent<UILabel>().text = configs_[i].Name;
			row.transform.Find("Level").GetComponent<UILabel>().text = string.Format(ErrorCodes.GetText(ErrorCodes.LEVEL), configs_[i].Level);
			row.transform.Find("Comment").GetComponent<UILabel>().text = configs_[i].Comment;
		}
		for (int i = configs_.Count; i < entries_.Count; i++)
			entries_[i].SetActive(false);
		entryGrid.Reposition();
	}

	/// <summary>
	/// An entry's go button: its action runs and the window closes.
	/// </summary>
	void OnGo(GameObject button)
	{
		int index = entries_.IndexOf(button.transform.parent.gameObject);
		if (index < 0 || index >= configs_.Count)
			return;
		MainPlayer.Instance.OperateAssistant2Log(category_, configs_[index].AType);
		OnClose();
		AssistActionContainer.Excute(configs_[index].AType);
	}

	void OnClose()
	{
		gameObject.SetActive(false);
	}
}
