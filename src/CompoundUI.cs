using UnityEngine;

/// <summary>
/// Item compound window (CompoundUI): bag items listed as CompoundItem rows; one is selected, and
/// a double click puts it into the compound slot; the compound button asks the server to compound
/// the slot's item by its Product row.
/// </summary>
public class CompoundUI : MonoBehaviour
{
	public UILabel SlotName;
	public GameObject ItemGrid;
	public GameObject ItemTemplate;

	static CompoundUI instance_;
	static CompoundItem selected_;
	static ClientItem toCompound_;

	void Awake()
	{
		instance_ = this;
	}

	/// <summary>
	/// One row a bag item, in bag order; the slot starts empty.
	/// </summary>
	void OnEnable()
	{
		UIManager.DestroyChildren(ItemGrid);
		SetItemToCompound(null);
		ClientItem[] bag = MainPlayer.Instance.Bag;
		for (int i = 0; i < bag.Length; i++)
		{
			if (bag[i] == null)
				continue;
			GameObject row = NGUITools.AddChild(ItemGrid, ItemTemplate);
			row.SetActive(true);
			CompoundItem ci = row.GetComponent<CompoundItem>();
			ci.BagIndex = i;
			ci.SetCompoundItem(bag[i]);
		}
	}

	/// <summary>
	/// Compound button: the slot's item must be the product of a Product row.
	/// </summary>
	void OnCompound()
	{
		if (toCompound_ == null)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.PRODUCT_COMPOUND_NEED), false);
			return;
		}
		int productId = Global.product_mgr.GetProductReferenceIdByItemID(toCompound_.refid);
		if (productId == -1)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.PRODUCT_COMPOUND_NOT), false);
			return;
		}
		using (var msg = new MsgPacket.CompoundMessage())
		{
			msg.SetCompoundData(Proto.Product.ItemCompound.Type.Compound, productId);
			msg.Send();
		}
	}

	void Close()
	{
		gameObject.SetActive(false);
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
