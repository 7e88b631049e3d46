/*
 * Shows one item icon with a quality-colored background and an optional count, and on release of a
 * press shows that item's tip at the pointer.
 */
using UnityEngine;

public class DungeonGoodsItem : MonoBehaviour {

    public UISprite Bg;
	public UISprite Icon;
	public UILabel LblNum;

    private int mItemId;

    public void setIcon(int itemId, int count=0)
	{
        // Stored before the lookup, so a press still shows a tip for this id even when no
        // reference is found.
        mItemId = itemId;

		ItemReference itemRef = Global.item_mgr.GetReference(itemId);
		if (itemRef == null)
		{
			return ;
		}

		Icon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(itemRef.IconFile));
		Icon.spriteName = UIManager.GetUISprintname(itemRef.IconFile);
        Bg.gameObject.SetActive(true);
        Bg.color = ItemReference.GetColorByQuality(itemRef.Quality);

		// The count label is optional; without it, setup ends after the icon.
		if (LblNum == null)
		{
			return ;
		}

		LblNum.text = string.Empty;

		// With the default count of 0, the label stays empty.
		if (count > 0)
		{
			LblNum.text = count.ToString();
		}
	}

    private void OnPress(bool isPrssed)
	{
        // Reacts only on release, not on the initial press.
        if (!isPrssed)
        {
            MianFaceUI.ShowTip (mItemId, UIManager.Magic.itemtype_new, Input.mousePosition);
        }
	}
}
