/*
 * Shows pending compensation entries from MainPlayer.Instance.CompensateCache as a reused list of
 * CompensationButtonItem buttons, plus the selected entry's details and up to six reward slots.
 * Selection reaches OnSelectedItem through the static selectedItemEvent. Claiming sends a request
 * for CompensationButtonItem.currentItem, and the result event rebuilds the list and reselects the
 * first entry. Each OnEnable also rebuilds the list, and an empty cache closes the window.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameCompensationUI : MonoBehaviour {

    public Camera uiCamer;
	public UIDraggablePanel dragListPanel;
    /// <summary>
    /// 基准活动
    /// </summary>
    public GameObject activityList;
	/// <summary>
	/// 活动列表容器
	/// </summary>
	public CompensationGrid grid;
	/// <summary>
	/// 活动按钮
	/// </summary>
	public CompensationButtonItem activityButtonItem;
	
	/// <summary>
	/// 活动按钮列表
	/// </summary>
	private List<CompensationButtonItem> itemList = new List<CompensationButtonItem>();

    /// <summary>
    /// Must hold at least six slots, since Awake and OnSelectedItem index 0 to 5 without checking.
    /// </summary>
    public List<UIBagItem> bagItemList = new List<UIBagItem>();

    public UILabel Label_Name;

    public UILabel Label_DaoQiTime;

    public UILabel Label_Des;

    public UILabel gold_text;

    public UILabel money_text;

    TipControl CurTip_;
    void Awake()
    {
		CompensationButtonItem.selectedItemEvent += OnSelectedItem;

        activityButtonItem.gameObject.SetActive(false);
        // The hidden template becomes button 0, so the first entry reuses it and CreateItem clones
        // it for the rest.
        itemList.Add(activityButtonItem);

        for (int i = 0; i < 6; i++)
        {
            bagItemList[i].RegisterOnClick(OnBagItemClick);
        }
    }

    void OnEnable() {
        // Subscribed only while enabled, so a closed window ignores claim results.
        MainPlayer.ResponseCompensateResultEvent += OnResponseCompensateResultEvent;

        ShowList();
        ShowFirstItem();
    }
    void OnDisable() {
        MainPlayer.ResponseCompensateResultEvent -= OnResponseCompensateResultEvent;
    }

    void OnDestroy () {
		CompensationButtonItem.selectedItemEvent -= OnSelectedItem;
	}

	void ShowList(){
        int curCount = 0;
        int count = 0;

        // Entry i reuses button i or clones a new one, and the surplus is hidden, so itemList only
        // grows: 3 entries with 5 buttons leave buttons 3 and 4 hidden.
        for (int i = 0; i < MainPlayer.Instance.CompensateCache.Count; i++)
        {
            var mailData = MainPlayer.Instance.CompensateCache.GetByIndex(i);
            CompensationButtonItem buttonItem;
            if (curCount < itemList.Count)
            {
                buttonItem = itemList[curCount];
            }
            else
            {
                buttonItem = CreateItem();
            }
            buttonItem.ID = mailData.id;
            buttonItem.SetName(mailData.id);
            buttonItem.gameObject.SetActive(true);
            curCount++;
            count++;
        }
        for (; curCount < itemList.Count; curCount++)
        {
            CompensationButtonItem buttonItem = itemList[curCount];
            buttonItem.gameObject.SetActive(false);
        }

        grid.repositionNow = true;

        // Dragging is enabled only for more than six entries.
        dragListPanel.enabled = count > 6;

        if (count == 0)
        {
            CompensateIcon.Instance.Hide();
            Close();
        }
	}

	void ShowFirstItem(){
		if (itemList.Count >= 1) {
			CompensationButtonItem item = itemList [0];
			// Select(true) raises no event when this button is already selected, which is why the
			// result handler calls OnSelectedItem itself.
			if (item.gameObject.activeInHierarchy) {
				item.Select(true);
			}
		}
	}


    private CompensationButtonItem CreateItem()
    {
	    GameObject itemNew = GameObject.Instantiate(activityButtonItem.gameObject, activityList.transform.position, activityList.transform.rotation) as GameObject;
        // Reparenting keeps the world scale, so the local scale is reset to 1 afterwards.
        itemNew.transform.parent = activityList.transform;
        itemNew.transform.localScale = new Vector3(1,1,1);
		
		CompensationButtonItem item = itemNew.GetComponent<CompensationButtonItem>();
		
		itemList.Add(item);
		
		return item;
    }

    void OnSelectedItem(string ID)
    {
        MainPlayer.CompensateData data = MainPlayer.Instance.CompensateCache.Get(ID);
        // An ID missing from the cache leaves the panel unchanged; the expiry date is shown as
        // year-month-day without zero padding.
        if (data != null)
        {
            Label_Name.text = data.id;
	        System.DateTime dateTime = GlobalFun.GetDateTime(data.expire_time);
	        Label_DaoQiTime.text = "到期时间："+dateTime.Year+"-" +dateTime.Month+"-"+dateTime.Day+"";
            Label_Des.text = data.comment;
            gold_text.text = data.amount.ToString();
            money_text.text = data.money.ToString();
            for (int i = 0; i < 6; i++)
            {
                bagItemList[i].gameObject.SetActive(false);
            }
            Debug.Log("GameCompensationUI.OnSelectedItem item_ref_list.Count=" + data.item_ref_list.Count);
            for (int i = 0; i < data.item_ref_list.Count; i++)
            {
                int itemRef = data.item_ref_list[i];
                int itemCnt = data.item_cnt_list[i];
                // Rewards past the sixth are skipped, and a slot whose reference is not found
                // stays hidden.
                if (i < 6)
                {
                ItemReference itemReference = Global.item_mgr.GetReference(itemRef);

                    if (itemReference != null)
                    {
                        bagItemList[i].SetItemInfo(itemReference, itemCnt);
                        bagItemList[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        LOG.Debug("not find");
                    }
                }
            }
        }

    }
    void OnBagItemClick(int index)
    {
        // The slot index equals the reward index because OnSelectedItem fills slot i from entry i;
        // the tip uses the selected entry's data.
        MainPlayer.CompensateData data = MainPlayer.Instance.CompensateCache.Get(CompensationButtonItem.currentItem.ID);
        int itemRef = data.item_ref_list[index];
        int itemCnt = data.item_cnt_list[index];
        ItemReference itemReference = Global.item_mgr.GetReference(itemRef);
        if (itemReference != null)
        {
           MianFaceUI.ShowTip(itemReference.ID, itemCnt, Input.mousePosition);
        }
        else
        {
            LOG.Debug("not find");
        }
    }

    void Close()
    {
        gameObject.SetActive(false);
    }

    void OnGetClick()
    {
        using (MsgPacket.RequestCompensateBase req = new MsgPacket.RequestCompensateBase())
        {
            // Claims the selected entry; the using block disposes the request after sending.
            req.setID(CompensationButtonItem.currentItem.ID);
            req.Send();
            LOG.Debug("GameCompensationUI.OnGetClick "+CompensationButtonItem.currentItem.ID);
        }
    }

    void OnResponseCompensateResultEvent(string id)
    {
        ShowList();
        ShowFirstItem();

        // Refreshes the details for button 0 directly, since ShowFirstItem may not have raised the
        // selection event.
        if (itemList.Count >= 1)
        {
            CompensationButtonItem item = itemList[0];
            OnSelectedItem(item.ID);
        }
    }

    public static void ShowUI()
    {
        WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.GAME_COMPENSATION, true, true, true);
    }
}
