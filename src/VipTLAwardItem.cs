/*
 * One row of the VIP level-up reward list, bound to the VIP level in config.value. SetItem fills
 * the amount, description and item slots. OnEnable and OnReposition query MainPlayer for that
 * level's status and hide the row once it has been claimed. OnRcvGift checks bag space before
 * asking MainPlayer to claim. RcvdGift is hooked to actionRcvVipUpTLAward from Awake to OnDestroy;
 * it marks the row claimed and sends OnReceivedAward up the hierarchy.
 */
using UnityEngine;
using System.Collections.Generic;

public class VipTLAwardItem : MonoBehaviour
{
    public UILabel awardDesc;
    public List<ThingItem> items;
    public GameObject canReceiveObj;
    public GameObject receivedObj;
    public UISprite spriteAmount;
    public UILabel lblAmount;

    private ItemsConfig[] itemsConfigs;
    /// <summary>
    /// This stays -1 until SetItem runs, and OnReposition does nothing while it is negative.
    /// </summary>
    private int specifyVipLevel = -1;

    void Awake()
    {
        MainPlayer.actionRcvVipUpTLAward += RcvdGift;
    }

    void OnDestroy()
    {
        MainPlayer.actionRcvVipUpTLAward -= RcvdGift;
    }


    public void SetItem(TLVipLvUpConfig config)
    {
        lblAmount.text = config.amount.ToString();
        specifyVipLevel = config.value;
        awardDesc.text = string.Format(ErrorCodes.GetText(ErrorCodes.VIP_LIMIT_GET), config.value.ToString());
        itemsConfigs = config.award;
        // Fills only as many slots as both arrays allow; items with no reference leave their slot
        // as it was.
        for (int i = 0; i < itemsConfigs.Length && i < items.Count; ++i)
        {
            ItemReference itemRef = Global.item_mgr.GetReference(itemsConfigs[i].id);
            if (itemRef != null)
            {
                items[i].SetItemInfor (itemRef, itemsConfigs[i].count, true);
                    }
                }
            }

    public void OnEnable()
    {
        OnReposition();
    }

    public void OnReposition()
    {
        if (specifyVipLevel < 0)
            return;

        AwardStatus status = MainPlayer.Instance.GetVipTLAwardStatus(specifyVipLevel);
        SetAwardStatus(status);
        if (status == AwardStatus.RECEIVED)
                {
            gameObject.SetActive(false);//隐藏已领取的条目，实现自动重排序效果
            GameObject parent = gameObject.transform.parent.gameObject;
            UIGrid grid = parent.GetComponent<UIGrid>();
            if (grid) grid.repositionNow = true;
        }
    }
    
    public void SetAwardStatus(AwardStatus status)
            {
        switch (status)
                {
            case AwardStatus.PREMISSION_NOT_OK:
                canReceiveObj.SetActive(false);
                receivedObj.SetActive(false);
                break;

            case AwardStatus.CAN_RECEIVE:
                canReceiveObj.SetActive(true);
                receivedObj.SetActive(false);
                    break;

            case AwardStatus.RECEIVED:
                canReceiveObj.SetActive(false);
                receivedObj.SetActive(true);
                // Claimed rows are hidden here too, so any caller passing RECEIVED removes the
                // row.
                gameObject.SetActive(false);
                    break;
                }
            }

    public void OnRcvGift()
    {
        List<ItemCheck> itmschk = new List<ItemCheck>();
        for (int i = 0; i < itemsConfigs.Length; ++i)
            {
            ItemCheck itmchk;
            itmchk = new ItemCheck();
            itmchk.itemRef = this.itemsConfigs[i].id;
            itmchk.itemCnt = this.itemsConfigs[i].count;
            itmschk.Add(itmchk);
        }

        // All configured award items are passed as one list to the bag-space check; if it fails, a
        // prompt shows and no claim is sent.
        if (!MainPlayer.Instance.HasEmptyPosInBag(itmschk))
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_BAG_SPACE, false, 0, 40, 1.5f);
            return;
        }

        MainPlayer.Instance.RcvVipTLAward(this.specifyVipLevel);
    }

    public void RcvdGift()
    {
        // The event carries no level, so each row checks whether its own level is now claimed.
        if (MainPlayer.Instance.IsRcvdVipTLAward(specifyVipLevel))
            {
            this.SetAwardStatus(AwardStatus.RECEIVED);
            SendMessageUpwards("OnReceivedAward", SendMessageOptions.DontRequireReceiver);
            }
        }

}
