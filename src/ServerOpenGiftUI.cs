/*
 * Drives the server-opening gift window: a row of day tiles, the selected day's reward slots, a
 * loaded effect and half-body picture, and a receive button. Awake wires each tile to
 * OnSelectItems and starts the asset loads, and OnEnable selects the current pass day and sets
 * each tile's status. OnSelectItems fills the reward slots and records what the bag must hold, and
 * OnReceive uses that list together with the curDayItem set during OnEnable.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ServerOpenGiftUI : MonoBehaviour {

    public UITexture bodyHead;
    public UIImageButton btnReceive;

    public ThingItem[] awardItems;

    public ServerOpenGiftItem[] daysItem;

    public UIDraggablePanel dragPanel;

    public Transform effectRoot;

    /// <summary>
    /// The tile of the day whose status is 0. It is assigned in OnEnable and marked received after
    /// a successful claim.
    /// </summary>
    private ServerOpenGiftItem curDayItem;

    private OpenServerGiftConfig giftConfig;

    private int nowSelectDay = 1;

    private static ServerOpenGiftUI instance = null;

    
    /// <summary>
    /// Holds the rewards of the selected day, filled only when that day is the current pass day;
    /// OnReceive uses it for the bag-space check.
    /// </summary>
    private List<ItemCheck> itemChecks = new List<ItemCheck>();

    public static void OpenUI()
    {
        WindowControl.ShowWindowWithCheckCoExist((int)Window.OpenServerGift, true, true, true);
    }

	void Awake () {

        instance = this;
        for (int i = 0; i < daysItem.Length; ++i)
        {
            daysItem[i].SetItem(OnSelectItems, i, Color.white, " " );
        }
        giftConfig = Global.config.open_server_gift;
        if(giftConfig != null && !string.IsNullOrEmpty(giftConfig.path))
            XYSingleAssetLoader.AsyncLoad(giftConfig.path, OnEffectLoad);

        bodyHead.enabled = false;
        XYSingleAssetLoader.AsyncLoad("res/gui/half_npc_006.tex", OnImgLoaded);
        effectRoot.gameObject.SetActive(false);
	}

    void OnDestroy()
    {
        instance = null;
    }
	
	void OnEnable () {
        // OSGPassDay is 1-based: day 3 selects tile 2, and day 1 or less selects tile 0.
        int selecteID = MainPlayer.Instance.OSGPassDay - 1;
        if (selecteID > 0)
            OnSelectItems(selecteID);
        else
            OnSelectItems(0);
        // Day status works as follows: above 0 is not yet open (yellow), 0 is the current day
        // (green if claimable, grey if received), and below 0 has timed out (red). The loop covers
        // seven days, so daysItem needs at least seven tiles.
        for (int i = 0; i < 7; ++i)
        {
            int sta = MainPlayer.Instance.GetOSGDayGiftStatus(i + 1);
            if (sta > 0)
            {
                string stat = ErrorCodes.GetText(ErrorCodes.SERVER_OPEN_GIFT_NOTOPEN);
                daysItem[i].SetItem(OnSelectItems, i, Color.yellow, stat);
                continue;
            }
            if (sta == 0)
            {
                curDayItem = daysItem[i];
                if (MainPlayer.Instance.CanGetOpenServerGift(i + 1))
                {
                    string stat = ErrorCodes.GetText(ErrorCodes.SERVER_OPEN_GIFT_CRCV);
                    daysItem[i].SetItem(OnSelectItems, i, Color.green, stat);
                }
                else
                {
                    string stat = ErrorCodes.GetText(ErrorCodes.SERVER_OPEN_GIFT_RCVD);
                    daysItem[i].SetItem(OnSelectItems, i, Color.grey, stat);
                }
            }
            else
            {
                string stat = ErrorCodes.GetText(ErrorCodes.SERVER_OPEN_GIFT_TOUT);
                daysItem[i].SetItem(OnSelectItems, i, Color.red, stat);
            }
        }

        if (nowSelectDay > 0 && (nowSelectDay - 1) < daysItem.Length)
        {
            dragPanel.RestrictSpecifyObject(daysItem[nowSelectDay-1].transform, 10f);
        }
	}


    void OnImgLoaded(object context, UnityEngine.Object res)
    {
        // The load may finish after the window is destroyed; instance is null then and the texture
        // is dropped.
        if (instance != null && bodyHead)
        {
            bodyHead.enabled = true;
            bodyHead.mainTexture = res as Texture;
        }
    }


    void OnEffectLoad(object context, UnityEngine.Object res)
    {
        GameObject go = res as GameObject;
        if (go != null)
        {
            go.transform.parent = effectRoot;
            go.transform.localPosition = new Vector3(0, 0, -500);
            go.transform.localRotation = Quaternion.identity;
            go.transform.localScale = Vector3.one * 200;
            go.transform.localEulerAngles = Vector3.zero;
            // Parented under effectRoot, which Awake hid and OnSelectItems shows only for days
            // with a valid first item.
            XYClientCommon.ChangeLayer(go, 11);
        }
    }

    void OnSelectItems(int selectID)
    {
        if (giftConfig == null || giftConfig.Days == null)
            return;
        if (selectID < 0 || selectID >= giftConfig.Days.Length)
            return;
        nowSelectDay = selectID + 1;
        OpenServerGiftDayItem dayInfo = giftConfig.Days[selectID];
        bool have = false;
        int ids = 0, nums = 0, nSize = dayInfo.Items.Length, index = 0;
        itemChecks.Clear();
        for (int i = 0; i < nSize; ++i)
        {
            ids = dayInfo.Items[i].id;
            nums = dayInfo.Items[i].count;
            // The effect shows only when the first listed item has a positive id and count, even
            // if later items are valid.
            if (i == 0 && ids > 0 && nums > 0)
                have = true;
            // Valid items fill the slots in order, skipping invalid ones; with items {0,5},
            // {101,2} and {102,1}, slots 0 and 1 are filled and the rest are hidden and cleared.
            // Items beyond the slot count are dropped.
            if (index < awardItems.Length && ids > 0 && nums > 0)
            {
                ItemReference itemRef = Global.item_mgr.GetReference(ids);
                awardItems[index].gameObject.SetActive(true);
                awardItems[index++].SetItemInfor(itemRef, nums);
                if (nowSelectDay == MainPlayer.Instance.OSGPassDay)
                {
                    ItemCheck temp;
                    temp = new ItemCheck();
                    temp.itemRef = ids;
                    temp.itemCnt = nums;
                    itemChecks.Add(temp);
                }
            }
            
        }
        for (; index < awardItems.Length; ++index)
        {
            awardItems[index].gameObject.SetActive(false);
            awardItems[index].Clear();
        }
        if (have)
            effectRoot.gameObject.SetActive(true);
        else
            effectRoot.gameObject.SetActive(false);

        if (selectID >= 0 && selectID < daysItem.Length)
            daysItem[selectID].SetSelecte();

        // Only the current pass day can be claimed here, and only while CanGetOpenServerGift
        // allows it.
        if(nowSelectDay == MainPlayer.Instance.OSGPassDay && MainPlayer.Instance.CanGetOpenServerGift(nowSelectDay))

            btnReceive.isEnabled = true;
        else
            btnReceive.isEnabled = false;
    }

    void OnDragLeft()
    {
        dragPanel.Scroll(-1);
    }

    void OnDragRight()
    {
        dragPanel.Scroll(1);
    }

    void OnReceive()
    {
        LOG.Trace("收取奖励");
        // The claim is sent only when the bag can hold itemChecks and the selected day is
        // claimable; otherwise the bag-space prompt is shown.
        if (itemChecks != null && MainPlayer.Instance.HasEmptyPosInBag(itemChecks)
            && MainPlayer.Instance.CanGetOpenServerGift(nowSelectDay))
        {
            MainPlayer.Instance.SendGetOpenServerGift();
            // The button and tile change as soon as the request is sent.
            btnReceive.isEnabled = false;
            if (curDayItem)
                curDayItem.SetItem(Color.gray, ErrorCodes.GetText(ErrorCodes.SERVER_OPEN_GIFT_RCVD));
        }
        else
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_BAG_SPACE);
        }
    }

}
