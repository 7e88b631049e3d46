/*
 * Shows one reward slot: an item icon taken from the item manager's reference, and a count.
 * Clicking the slot shows a tip for that item. SetItemAward with null hides the slot.
 */
using UnityEngine;

public class VIPAwardItem : MonoBehaviour {
    public UISprite icon;
    public UILabel countLabel;
    ItemReference itemRef;
    private int _count;

    void OnDestroy()
    {
        itemRef = null;
    }
	//设置奖励
	public void SetItemAward(OneVipDayItemReward reward)
    {
        if (reward != null)
        {
            // The reference is kept so OnClick can pass its ID to the tip.
            itemRef = Global.item_mgr.GetReference(reward.id);
            SetIcon(itemRef.Icon);
            SetCount(reward.count);
            Show();
        }
        else
        {
            Hide();
        }
    }

    //设置图标
    public void SetIcon(string spriteName)
    {
        icon.spriteName = spriteName;
        icon.gameObject.SetActive(true);
    }

    //设置个数:<=0就不显示
    public void SetCount(int count)
    {
        _count = count;
        if (count > 0)
        {
            countLabel.text = count.ToString();
        } else
        {
            countLabel.text = string.Empty;
        }
    }

    //清空现在的奖励信息
	public void Clear()
    {
        // Hides the icon and text only; the stored reference and count stay for OnClick.
        icon.gameObject.SetActive(false);
        countLabel.text = string.Empty;
    }

	//显示该奖励
	public void Show()
    {
        this.gameObject.SetActive(true);
    }

	//隐藏该奖励
	public void Hide()
    {
        this.gameObject.SetActive(false);
    }

    private void OnClick()
    {
        // Passes the last count that was set, even when it was hidden for being 0 or less.
        MianFaceUI.ShowTip(itemRef.ID, _count, Input.mousePosition);
    }
}
