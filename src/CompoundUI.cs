using UnityEngine;

/// <summary>
/// Item compound window (CompoundUI): bag items listed as CompoundItem rows; one is selected, and
/// a double click puts it into the compound slot.
/// </summary>
public class CompoundUI : MonoBehaviour
{
	public UILabel SlotName;

	static CompoundUI instance_;
	static CompoundItem selected_;
	static ClientItem toCompound_;

	void Awake()
	{
		instance_ = this;
	}

	void OnDestroy()
	{
		instance_ = null;
		selected_ = null;
		toCompound_ = null;
	}

	/// <summary>
	/// The item in the compound slot.
	/// </summary>
	public static ClientItem ItemToCompound
	{
		get { return toCompound_; }
	}

	public static void SelectItem(CompoundItem item)
	{
		if (selected_ && selected_ != item)
			selected_.UnSelect();
		selected_ = item;
		if (item)
			item.SelectIt();
	}

	public static void UnSelectItem()
	{
		if (selected_)
			selected_.UnSelect();
		selected_ = null;
	}

	public static void ShowItemTips(ClientItem item)
	{
		ActivitysUI.ShowItemTips(item);
	}

	public static void SetItemToCompound(ClientItem item)
	{
		toCompound_ = item;
		if (instance_ && instance_.SlotName)
			instance_.SlotName.text = item == null || item.reference == null ? string.Empty : item.reference.Name;
	}
}
