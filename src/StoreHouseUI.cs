/*
 * Drives the storehouse grid. Start builds 32 slot views, two pages of four rows by four, from the
 * player's storehouse array and hooks page changes. OnEnable and OnDisable attach and detach the
 * item and size events that refresh single slots and the used/total label. A click shows an item
 * or equipment tip, fetches the item in quick-fetch mode, or offers to buy slots when an empty
 * locked slot is hit; a double-click fetches. Quick-fetch mode is a static flag toggled together
 * with the bag window's own mode.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoreHouseUI : MonoBehaviour
{
    public GameObject ItemIcons;
    public UILabel BagSize;

    /// <summary>
    /// Static, so it is shared by every instance and keeps its value while the window is closed.
    /// </summary>
    public static bool QuickStoreFetchStates = false;

    /// <summary>
    /// Slot views in creation order, so a list index equals the storehouse array index;
    /// OnBagItemClick assumes it also addresses the child under ItemIcons.
    /// </summary>
    private List<UIBagItem> Items_ = new List<UIBagItem>();
    private Vector3 BeginPos;
    public BagUI Instance_;
    private UIPageScrollPanel ScrollPanel_;
    public Camera uiCamera;
    public Camera DragCamera;
    public GameObject ItemTemplate;
    public float ListWidth;            // 列间距离
    public float ListHeight;           // 行间距离
    private int CurSelectItemIndex = 0;
    public List<UISprite> PageIndexIcons_ = new List<UISprite>();

    TipControl CurTip_ = null;
    public GameObject BagWnd;
    public UILabel QuickStoreFetchBtnLabel;
    public GameObject SortBtn;

    void Start()
    {
        SetPageIndexIcon(0);
        InitBagItems();
        ScrollPanel_ = this.ItemIcons.transform.GetComponent<UIPageScrollPanel>();
        ScrollPanel_.RegisterOnPageChange(this.OnPageIndexChange);
    }

    void OnDisable() 
    {
        MainPlayer.StorehouseChanged -= OnItemChange;
        MainPlayer.StorehouseSizeChanged -= OnStoreHouseSizeChange;
    }

    void OnEnable()
    {
        MainPlayer.StorehouseChanged += OnItemChange;
        MainPlayer.StorehouseSizeChanged += OnStoreHouseSizeChange;
        // A quick-fetch mode left on from a previous opening is switched off here, because
        // SetQuickFetchStore toggles the flag.
        if (QuickStoreFetchStates)
            SetQuickFetchStore();
    }

    void OnItemChange(int index, ClientItem itemInfo)
    {
        // Redraws only the changed slot; a slot at or beyond storehouseSize is drawn as locked.
        UIBagItem Item = Items_[index];
        int storeHoustSize = MainPlayer.Instance.storehouseSize;
        Item.SetItemInfo(index, (index >= storeHoustSize), itemInfo);
        BagSize.text = MainPlayer.Instance.curStoreHosueSize + "/" + MainPlayer.Instance.storehouseSize;
    }

    void OnStoreHouseSizeChange(int oldSize, int newSize) 
    {
        ClientItem[] itemList = MainPlayer.Instance.storeHouseItem_;
        // Only the newly unlocked range is redrawn, e.g. growing from 16 to 20 redraws slots 16 to
        // 19.
        for (int index = oldSize; index < newSize; index++)
        {
            UIBagItem Item = Items_[index];
            Item.SetItemInfo(index, (index >= newSize), itemList[index]);        
        }
        BagSize.text = MainPlayer.Instance.curStoreHosueSize + "/" + newSize;
    }

    void InitBagItems()
    {
        // if not check is init
        if (!MainPlayer.Instance.CheckStoreHouseItemListInit())
            MainPlayer.Instance.StorehouseCheckPassWord();

        ClientItem[] storeHouseItemList = MainPlayer.Instance.storeHouseItem_;
        int storeHoustSize = MainPlayer.Instance.storehouseSize;

        int itemindex = 0;
        // 每页 列数
        for (int colCount = 0; colCount < 2; ++colCount)
        {
            // 每页 行数
            for (int rowCount = 0; rowCount < 4; ++rowCount)
            {
                // 每行个数
                for (int i = 0; i < 4; ++i)
                {
                    GameObject subItem = NGUITools.AddChild(ItemIcons.gameObject, ItemTemplate);

                    Transform TF = subItem.transform;
                    // x advances one ListWidth per slot and four per page, and y steps down one
                    // ListHeight per row; page 1, row 2, slot 3 sits at (7*ListWidth,
                    // -2*ListHeight).
                    TF.localPosition = new Vector3(colCount * 4 * ListWidth + i * ListWidth, -1 * rowCount * ListHeight, this.ItemIcons.transform.localPosition.z);
    
                    UIBagItem itemUI = subItem.GetComponent<UIBagItem>();
                    // Reads entries 0 to 31, so the storehouse array needs at least 32 entries;
                    // slots at or past storehouseSize are marked locked.
                    itemUI.SetItemInfo(itemindex, (itemindex >= storeHoustSize), storeHouseItemList[itemindex]);

                    itemUI.RegisterOnDoubleClick(OnBagItemDoubleClick);
                    itemUI.RegisterOnClick(OnBagItemClick);
                    itemUI.RegisterOnPress(OnBagItemPress);
                    itemUI.UnSelect();

                    Items_.Add(itemUI);

                    // Each slot gets a scroll helper bound to the shared panel, so that
                    // OnBagItemClick can ignore clicks while IsOnScroll reports a scroll.
                    UIPageScorllContent pageScroll = subItem.GetComponent<UIPageScorllContent>();
                    pageScroll.PanelObj = ItemIcons;
                    pageScroll.ScrollUIObj = ItemIcons;
                    pageScroll.uiCamera = uiCamera;

                    itemindex++;
                }
            }
        }

        BagSize.text = MainPlayer.Instance.curStoreHosueSize + "/" + MainPlayer.Instance.storehouseSize;
    }

    void OnPageIndexChange(int index)
    {
        Items_[CurSelectItemIndex].UnSelect();
        SetPageIndexIcon(index);
    }

    void SetPageIndexIcon(int index)
    {
        // Only the indicator whose position equals index is enabled, and an index past the list
        // enables none; enabled is written only when it differs.
        for (int i = 0; i < PageIndexIcons_.Count; ++i)
        {
            if (index != i)
            {
                if (PageIndexIcons_[i].enabled)
                    PageIndexIcons_[i].enabled = false;
            }
            else
            {
                if (!PageIndexIcons_[i].enabled)
                    PageIndexIcons_[i].enabled = true;
            }
        }
    }

    void OnBagItemPress(int index)
    {
        DealWithSelect(index);
    }

    void OnBagItemDoubleClick(int index)
    {
        // Closes any open tip first, then fetches only if the slot holds an item.
        if (CurTip_)
            CurTip_.BreakOffTipShow();           //< Close if any show

        UIBagItem Item = Items_[index];
        if (Item.GetCurItemInfo() == null)
            return;

        MainPlayer.Instance.FetchItem(index);
    }

    void OnBagItemClick(int index)
    {
        if (StoreHouseUI.QuickStoreFetchStates == true)
        {
            // In quick-fetch mode a click fetches at once, but empty slots and clicks during a
            // scroll are ignored.
            if (MainPlayer.Instance.storeHouseItem_[index] == null || this.ItemIcons.transform.GetChild(index).GetComponent<UIPageScorllContent>().IsOnScroll())
                return;
            MainPlayer.Instance.FetchItem(index);
            return;
        }

        ClientItem itemInfo = MainPlayer.Instance.storeHouseItem_[index];
        Transform itemTF = this.ItemIcons.transform.GetChild(index);

        UIPageScorllContent pageScroll = itemTF.GetComponent<UIPageScorllContent>();
        if (pageScroll.IsOnScroll())
            return;
        // An empty locked slot opens a purchase box for more slots instead of a tip.
        if(index >= MainPlayer.Instance.storehouseSize && itemInfo == null)  
        {           
            int GridsCount = Global.config.quick_buygrids_config.StoreBuyCount;
            int TotalGridsCount = 32;
            // The offer is the configured batch capped by the slots still locked out of the 32
            // built in InitBagItems; a batch of 8 with storehouseSize 28 offers 4, priced at 4
            // times StoreBuyPrice.
            int CanBuyGridsMaxNumber = TotalGridsCount - MainPlayer.Instance.storehouseSize;
            GridsCount = GridsCount < CanBuyGridsMaxNumber ? GridsCount : CanBuyGridsMaxNumber;

            CommonMsgBoxUI.CreateCommonMsgBox(OnConfirmBuyGrids,
                ErrorCodes.GetText(ErrorCodes.STORE_GREIDS_BUY_TITLE),
                string.Format(ErrorCodes.GetText(ErrorCodes.STORE_GREIDS_BUY), Global.config.quick_buygrids_config.StoreBuyPrice * GridsCount, GridsCount),
                ErrorCodes.GetText(ErrorCodes.COMMON_OK),
                ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL),
                0);

            return;
        }       
        if (itemInfo == null)
            return;
        // IK1 of 1 selects the plain item tip; any other value is treated as equipment and
        // compared against the equipped item found by the same IK3 when there is one.
        if (itemInfo.reference.IK1 == 1)     
        {
            GameObject tip = MianFaceUI.ShowItemTip();
            ItemTipUI tipUI = tip.GetComponent<ItemTipUI>();
            tipUI.UpdateItemInfo(itemInfo, index, "UseInStoreHouse");

            TipControl tipCtrol = tip.GetComponent<TipControl>();
            // The tip is placed at the slot's screen point as seen by DragCamera and kept in
            // CurTip_ so that a double-click can close it.
            tipCtrol.SetTipPos(DragCamera.WorldToScreenPoint(itemTF.position));

            CurTip_ = tipCtrol;
        }
        else
        {
            ClientItem EquipedItem = MainPlayer.Instance.GetEquipByIK3FromEquips(itemInfo.reference.IK3);

            if (null != EquipedItem)
            {
                GameObject tip = MianFaceUI.ShowCompareEquipTip();
                CompareEquipTipUI tipUI = tip.GetComponent<CompareEquipTipUI>();
                tipUI.UpdateEquipsInfo(itemInfo, EquipedItem, index, "UseInStoreHouse");

                TipControl tipCtrol = tip.GetComponent<TipControl>();
                tipCtrol.SetTipPos(DragCamera.WorldToScreenPoint(itemTF.position));

                CurTip_ = tipCtrol;
            }
            else
            {
                GameObject tip = MianFaceUI.ShowEquipTip();
                EquipTipUI tipUI = tip.GetComponent<EquipTipUI>();
                tipUI.UpdateEquipInfo(itemInfo, index, "UseInStoreHouse");

                TipControl tipCtrol = tip.GetComponent<TipControl>();
                tipCtrol.SetTipPos(DragCamera.WorldToScreenPoint(itemTF.position));

                CurTip_ = tipCtrol;
            }
        }
    }
    void OnConfirmBuyGrids(CommonMsgBoxUI.CommonMsg om)
    {
        // Only the first button, passed as OK above, triggers the purchase.
        if (om.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            int errCode = MainPlayer.Instance.QuickBuyGrids(BagType.STOREHOUSE);
            if (errCode != ErrorCodes.NONE)
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.GetText(errCode), false, 0, 40, 1.5f);
                return;
            }
        }
    }

    void DealWithSelect(int index)
    {
        // Unselects the previous slot only when it differs, so pressing the same slot keeps it
        // selected.
        if (CurSelectItemIndex != index)
        {
            Items_[CurSelectItemIndex].UnSelect();
        }
        CurSelectItemIndex = index;
        Items_[CurSelectItemIndex].Select();
        
    }

    void OnQuickStoreFetch()
    {
        SetQuickFetchStore();
    }

    public void SetQuickFetchStore()
    {
        // Flips the shared flag, relabels this window's button, and tells the bag window to switch
        // its own mode as well.
        QuickStoreFetchStates = !QuickStoreFetchStates;

        UIChangeForQuickStoreFetch();
        BagUI BagWndUI = BagWnd.GetComponent<BagUI>();
        BagWndUI.SetQuickFetchStore();
    }

    void UIChangeForQuickStoreFetch()
    {
        DisAbleButtonWithBKChange sortBtn = SortBtn.GetComponent<DisAbleButtonWithBKChange>();               
        // While quick-fetch is on, the button reads Cancel and sorting is disabled.
        if (QuickStoreFetchStates)
        {
            QuickStoreFetchBtnLabel.text = ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL);
            sortBtn.SetEnabled(false, "btn1_unable");
        }
        else
        {
            QuickStoreFetchBtnLabel.text = ErrorCodes.GetText(ErrorCodes.ITEM_QUICKLY_SAVE);
            sortBtn.SetEnabled(true, "btn1_unable");
        }
    }
    void OnCollationStoreHouse()
    {
        // Sized to the unlocked capacity; GetStackItemsIndex fills it and the change map from the
        // current items, and both go into the arrange request, after which the scroll panel is
        // reset.
        int[] StoreHouseArray = new int[MainPlayer.Instance.storehouseSize];
        Dictionary<int, System.Collections.ArrayList> StoreHouse_Change = new Dictionary<int, System.Collections.ArrayList>();
        //把背包里的东西进行重新排序，把同样的几组排列在一起 StoreHouseArray实际上只是给出了前多少个变化的。
        MainPlayer.GetStackItemsIndex(MainPlayer.Instance.storeHouseItem_, MainPlayer.Instance.storehouseSize, ref StoreHouseArray, ref StoreHouse_Change);

        MainPlayer.Instance.SendArrangeBagRequestToServer(StoreHouseArray, StoreHouse_Change, BagType.STOREHOUSE);

        if (ScrollPanel_ != null)
            ScrollPanel_.ReSet();
    }
}
