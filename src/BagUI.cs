/*
 * Drives a paged inventory grid in which slot i of `Items_`, child i of `ItemIcons` and entry i of
 * `MainPlayer.Instance.Bag` always describe the same bag cell. `Awake` builds the slots across
 * five pages of 3×4 cells, wires their click, press and double-click callbacks, and subscribes to
 * the player's bag, size, amount and money events. Clicks open an item, equipment or comparison
 * tip. Double-clicks equip or use the item, store it, or hand it to the quick-sell window,
 * depending on which sibling window is active. While quick-sell mode is on, slots are blanked
 * locally, and `RefreshItems` redraws them from the bag when the mode ends. The novice-guide
 * helpers select a slot, jump to its page and attach a guide arrow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BagUI : MonoBehaviour
{
    /// <summary>
    /// Bag slot whose guide arrow `ShowUseItemArrow` draws when the panel is enabled; -1 means
    /// none. `HideUseItemArrow` resets it after the first use or tip.
    /// </summary>
    public static int useItemIndex = -1;
    public GameObject ItemIcons;
    public UILabel BagSize;
    public UILabel MoneyLabel;
    public UILabel AmountLabel;
    public Camera uiCamer;
    /// <summary>
    /// Set in `Awake` and cleared in `OnDestroy`, so static callers such as `DoNoviceGuide` can
    /// test it before use.
    /// </summary>
    public static BagUI Instance_;
    private UIPageScrollPanel ScrollPanel_;
    public GameObject ItemTemplate;
    /// <summary>
    /// Page shown by `OnEnable`; `OnDisable` resets it to 0, so a value set from outside only lasts
    /// for the next opening.
    /// </summary>
    public static int defaultPage;
    public float ListWidth;
    public float ListHeight;
    private int BagSize_;
    /// <summary>
    /// Count of occupied cells. It is kept in step incrementally by `OnItemChange` and reloaded
    /// from the player in the other refresh paths.
    /// </summary>
    private int CurBagSize_;
    public GameObject StoreHouseWnd;
    private TipControl CurTip_;
    /// <summary>
    /// Starts at 0, so the first `DealWithSelect` may unselect slot 0 even though nothing was
    /// selected.
    /// </summary>
    private int CurSelectItemIndex;
    public GameObject QuickSellWnd;
    public GameObject EquipWnd;
    public GameObject CollationBtn;
    public UILabel SellBtnLabel;
    public GameObject SellBtn;
    /// <summary>
    /// One entry per created slot, in bag-index order; clicks and player events index into it
    /// directly.
    /// </summary>
    private List<UIBagItem> Items_ = new List<UIBagItem>();
    public List<UISprite> PageIndexIcons_ = new List<UISprite>();

    // Use this for initialization
    private void Awake()
    {
        Instance_ = this;

        // Lights only the first page indicator before the scroll panel reports any page change.
        SetPageIndexIcon(0);
        ScrollPanel_ = ItemIcons.transform.GetComponent<UIPageScrollPanel>();
        ScrollPanel_.RegisterOnPageChange(OnPageIndexChange);


        MainPlayer.BagItemChanged += OnItemChange;
        MainPlayer.BagSizeChanged += OnBagSizeChange;
        MainPlayer.AmountChangedEvent += OnAmountChanged;
        if (MainPlayer.Instance != null)
        {
            // Property type 4 is the one `OnBasePropertyChanged` treats as money; the same id is
            // used to unregister.
            MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, new int[]{4});
        }

        // Slots are built only if the player already exists; otherwise `Items_` stays empty and
        // index-based handlers have nothing to update.
        InitBagItems();
    }

    private void OnDestroy()
    {
        // Callbacks are removed before each slot is destroyed, so no destroyed slot can call back
        // into this panel.
        for (int i = 0; i < Items_.Count; ++i)
        {
            Items_[i].OnItemDoubleClick -= OnBagItemDoubleClick;
            Items_[i].OnItemClick -= OnBagItemClick;
            Items_[i].OnItemPress -= OnBagItemPress;
            NGUITools.Destroy(Items_[i].gameObject);
        }

        MainPlayer.BagItemChanged -= OnItemChange;
        MainPlayer.BagSizeChanged -= OnBagSizeChange;
        MainPlayer.AmountChangedEvent -= OnAmountChanged;
        if (MainPlayer.Instance != null)
        {
            MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, new int[]{4});
        }

        Instance_ = null;
    }

    private void OnEnable()
    {
        if (ScrollPanel_ != null)
        {
            // `ScrollPanel_` is null if `OnEnable` runs before `Awake` has finished, so the page
            // jump is skipped then.
            ScrollPanel_.SetPageDirect(defaultPage);
        }

        var collationBtn = CollationBtn.GetComponent<DisAbleButtonWithBKChange>();
        // Reopening always re-enables both buttons, undoing any disabling done by
        // `UIChangeForQuickStoreFetch` or `OnSellItem`.
        collationBtn.SetEnabled(true, "btn1_unable");
        var sellBtn = SellBtn.GetComponent<DisAbleButtonWithBKChange>();
        sellBtn.SetEnabled(true, "btn1_unable");

        SellBtnLabel.text = ErrorCodes.GetText(ErrorCodes.ITEM_SALE_TEXT);

        NoviceEquipAndSoul();

        ShowUseItemArrow();
    }

    //装备与藏宝图的新手引导
    public void NoviceEquipAndSoul()
    {
        var item = MainPlayer.Instance.GetEquipItem();
        if (item != null && NoviceGuideUI.IsDoNoviceGuideAction(2))
        {
            SelectItem(item, delegate(UIBagItem bagitem)
            {
                NoviceGuideUI.SetGuideUI_static(uiCamer, bagitem.gameObject, "OnClick", bagitem.gameObject,
                                        NoviceGuideUI.ArrowDir.UP, false, "单击穿戴装备", true);
            });
            return;
        }

        var soul = MainPlayer.Instance.BagGetByRefid(566);
        if (soul != null && NoviceGuideUI.IsDoNoviceGuideAction(18))
        {
            SelectItem(soul, delegate (UIBagItem bagitem)
            {
                NoviceGuideUI.SetGuideUI_static(uiCamer, bagitem.gameObject, "OnClick", bagitem.gameObject,
                                        NoviceGuideUI.ArrowDir.UP, false, "单击藏宝图", true);
            });
            return;
        }
    }

    /// <summary>
    /// Returns true only when a matching item exists and a panel instance is live to select it and
    /// place the arrow. A missing item or a null `Instance_` gives false, although `ShowChild` has
    /// already run in the second case.
    /// </summary>
    public static bool DoNoviceGuide(short ik3)
    {
        var equip = MainPlayer.Instance.GetFirstPropByIK3(ik3);
        if (equip != null)
        {
            FuncUI.ShowChild(7);

            if (Instance_)
            {
                Instance_.SelectItem(equip, delegate(UIBagItem bagitem)
                {
                    GameMessgeUI.SetGuideUI(Instance_.uiCamer,
                                            bagitem.gameObject,
                                            NoviceGuideUI.ArrowDir.UP);
                });
                return true;
            }
        }

        return false;
    }

    private void OnDisable()
    {
        defaultPage = 0;

        // Leaving while quick-sell mode is on closes that window and redraws the slots it had
        // blanked, so the next opening shows the real bag.
        if (QuickSellWnd.activeInHierarchy)
        {
            QuickSellWnd.SetActive(false);
            RefreshItems();
        }

        if (EquipWnd != null)
        {
            // Restores the equipment window that `OnSellItem` hides when entering quick-sell mode.
            if (!EquipWnd.activeInHierarchy)
                EquipWnd.SetActive(true);
        }

        HideUseItemArrow();
    }

    private void OnBasePropertyChanged(ClientRole role, int type, object value)
    {
        if (type == 4)
        {
            MoneyLabel.text = MainPlayer.Instance.Money + string.Empty;
        }
    }

    private void OnAmountChanged()
    {
        AmountLabel.text = MainPlayer.Instance.amount + string.Empty;
    }

    private void OnItemChange(int index, ClientItem itemInfo)
    {
        // In quick-sell mode, removed items are shown blank on purpose, so only the counter is
        // refreshed from the player and the slot is left untouched.
        if (QuickSellWnd.activeInHierarchy)
        {
            BagSize_ = MainPlayer.Instance.bagSize;
            CurBagSize_ = MainPlayer.Instance.curBagSize;
            BagSize.text = CurBagSize_ + "/" + BagSize_;
            return;
        }

        UIBagItem bagItem = Items_[index];
        // "Locked" here means the slot showed no item before. The two branches count an
        // empty-to-filled change as +1 and a filled-to-empty change as -1; any other change leaves
        // the count alone.
        bool isLocked = bagItem.GetCurItemInfo() == null;
        bool isUnLock = itemInfo == null;
        if (isLocked && !isUnLock)
        {
            ++CurBagSize_;
            BagSize.text = CurBagSize_ + "/" + BagSize_;
        }
        else if (!isLocked && isUnLock)
        {
            --CurBagSize_;
            BagSize.text = CurBagSize_ + "/" + BagSize_;
        }

        int bagSize = MainPlayer.Instance.bagSize;
        // The slot is drawn locked when its index is at or beyond the purchased bag size.
        bagItem.SetItemInfo(index, index >=bagSize , itemInfo);
    }

    private void OnBagSizeChange(int oldSize, int newSize)
    {
        ClientItem[] items = MainPlayer.Instance.Bag;
        // Only the newly opened cells from `oldSize` up to `newSize - 1` are redrawn, and always
        // as unlocked, since `i >= newSize` never holds inside the loop. For example, going from
        // 24 to 30 redraws cells 24–29. A shrink redraws nothing.
        for (int i = oldSize; i < newSize; ++i)
        {
            UIBagItem bagItem = Items_[i];
            bagItem.SetItemInfo(i, i >= newSize, items[i]);
        }

        BagSize_ = newSize;
        CurBagSize_ = MainPlayer.Instance.curBagSize;
        BagSize.text = CurBagSize_ + "/" + newSize;
    }

    private void OnPageIndexChange(int index)
    {
        // The selection highlight and any open tip are dropped whenever the page changes.
        Items_[CurSelectItemIndex].UnSelect();
        SetPageIndexIcon(index);

        if (CurTip_)
        {
            CurTip_.BreakOffTipShow();
        }
    }

    private int GetItemIndexInPage(int index)
    {
        int indexInPage = index / 16;
        int indexInGrid = index % 16;
        int realY = indexInGrid / 4;
        int realX = indexInGrid - 4 * realY;

        return indexInPage * 4 + realX;
    }

    private void InitBagItems()
    {
        if (MainPlayer.Instance == null)
        {
            return;
        }

        ClientItem[] items = MainPlayer.Instance.Bag;
        int bagSize = MainPlayer.Instance.bagSize;

        // Tears down any earlier slots so the grid can be rebuilt without duplicating children or
        // callbacks.
        for (int i = 0; i < Items_.Count; ++i)
        {
            Items_[i].OnItemDoubleClick -= OnBagItemDoubleClick;
            Items_[i].OnItemClick -= OnBagItemClick;
            Items_[i].OnItemPress -= OnBagItemPress;
            NGUITools.Destroy(Items_[i].gameObject);
        }
        Items_.Clear();

        int idx = 0;
        // Builds at most 5 × 3 × 4 = 60 slots in bag order, which is the order `GetChild(index)`
        // in `OnBagItemClick` depends on.
        for (int page = 0; page < 5; ++page)
        {
            for (int row = 0; row < 3; ++row)
            {
                for (int column = 0; column < 4; ++column)
                {
                    var itemObj = NGUITools.AddChild(ItemIcons.gameObject, ItemTemplate);
                    Transform item = itemObj.transform;
                    // Pages sit side by side, each four columns wide. For example, page 1, row 2,
                    // column 3 lands at x = 7 × `ListWidth`, y = -2 × `ListHeight`.
                    item.localPosition = new Vector3(page * 4 * ListWidth + column * ListWidth,
                                                     -1 * row * ListHeight, ItemIcons.transform.localPosition.z);
                    UIBagItem bagItem = itemObj.GetComponent<UIBagItem>();
                    // If the bag array is shorter than the grid, building stops here, and the
                    // money, amount and size labels below are not set.
                    if (idx >= items.Length)
                    {
                        LOG.Trace("背包中格子数据不够：{0}", idx);
                        return;
                    }

                    bagItem.SetItemInfo(idx, idx >= bagSize, items[idx]);
                    bagItem.RegisterOnDoubleClick(OnBagItemDoubleClick);
                    bagItem.RegisterOnClick(OnBagItemClick);
                    bagItem.RegisterOnPress(OnBagItemPress);
                    bagItem.UnSelect();
                    Items_.Add(bagItem);

                    var scrollContent = itemObj.GetComponent<UIPageScorllContent>();
                    // Lets each slot forward drags to the shared scroll panel, so a drag that
                    // starts on an item still turns pages.
                    scrollContent.PanelObj = ItemIcons;
                    scrollContent.ScrollUIObj = ItemIcons;
                    scrollContent.uiCamera = uiCamer;

                    ++idx;
                }
            }
        }

        MoneyLabel.text = MainPlayer.Instance.Money + string.Empty;
        AmountLabel.text = MainPlayer.Instance.amount + string.Empty;
        BagSize_ = MainPlayer.Instance.bagSize;
        CurBagSize_ = MainPlayer.Instance.curBagSize;
        BagSize.text = CurBagSize_ + "/" + BagSize_;
    }


    //添加SelectItem函数，把背包中的已有物品选中，当返还购买物品时可以用他
    public UIBagItem SelectItem(ClientItem item, Action<UIBagItem> action)
    {
        if (item == null)
            return null;

        //理论上MainPlayer.Instance.Bag.Length和Items_.Count的值是一样的，但由于某种未知的原因Items_.Count变为0
        //为了不让该值为0导致上面报错改用MainPlayer.Instance.Bag.Length
        int iIndex = -1;
        // Matches by serial number over the whole bag array rather than `Items_`. If several cells
        // match, the last one wins.
        for (var i = 0; i < MainPlayer.Instance.Bag.Length; i++)
        {
            if (MainPlayer.Instance.Bag[i] == null) continue;

            if (item.sn == MainPlayer.Instance.Bag[i].sn)
            {
                iIndex = i;
            }
        }

        // Returns null when the item is not in the bag or its cell has no slot object.
        if (iIndex == -1 || iIndex >= Items_.Count)
            return null;

        DealWithSelect(iIndex);
        // With 12 cells per page, bag index 27 gives page 2.
        int page = iIndex / 12;
        ScrollPanel_.SetPageDirect(page);

        if (iIndex < Items_.Count && action != null)
        {
            action(Items_[iIndex]);
        }

        return Items_[iIndex];
    }

    public void RecoverItemInfo(int index)
    {
        var items = MainPlayer.Instance.Bag;
        // Redraws the slot from the bag as unlocked, regardless of the purchased bag size.
        ClientItem item = items[index];
        UIBagItem bagItem = Items_[index];
        bagItem.SetItemInfo(index, false, item);
    }

    private void RefreshItems()
    {
        if (MainPlayer.Instance == null)
        {
            return;
        }

        ClientItem[] items = MainPlayer.Instance.Bag;
        int bagSize = MainPlayer.Instance.bagSize;
        for (int i = 0; i < Items_.Count; ++i)
        {
            // Redraws every slot from the bag and recomputes its locked state.
            Items_[i].SetItemInfo(i, i >= bagSize, items[i]);
        }
    }

    private void OnBagItemPress(int index)
    {
        DealWithSelect(index);
    }

    public void SetQuickFetchStore()
    {
        UIChangeForQuickStoreFetch();
    }

    private void UIChangeForQuickStoreFetch()
    {
        var collationBtn = CollationBtn.GetComponent<DisAbleButtonWithBKChange>();
        var sellBtn = SellBtn.GetComponent<DisAbleButtonWithBKChange>();

        // While quick store/fetch is on, sorting and selling are disabled so the bag layout cannot
        // change under the storehouse.
        if (StoreHouseUI.QuickStoreFetchStates)
        {
            collationBtn.SetEnabled(false, "btn1_unable");
            sellBtn.SetEnabled(false, "btn1_unable");
        }
        else
        {
            collationBtn.SetEnabled(true, "btn1_unable");
            sellBtn.SetEnabled(true, "btn1_unable");
        }
    }

    private void OnBagItemDoubleClick(int index)
    {
        UIBagItem bagItem = Items_[index];
        ClientItem[] items = MainPlayer.Instance.Bag;

        if (CurTip_)
        {
            CurTip_.BreakOffTipShow();
        }

        if (QuickSellWnd.activeInHierarchy)
        {
            // Empty slots cannot be queued for sale. A queued item is blanked here while it stays
            // in the bag, so it cannot be added twice.
            if (bagItem.GetCurItemInfo() == null)
            {
                return;
            }

            bagItem.SetItemInfo(index, false, null);

            var obj = QuickSellWnd;
            var quickSellUI = obj.GetComponent<QuickSellUI>();
            quickSellUI.AddItem(index, items[index]);
            return;
        }

        //如果处于仓库界面，则直接双击存入仓库。
        if (StoreHouseWnd != null && StoreHouseWnd.gameObject.activeInHierarchy)
        {
            // With the storehouse open, a double-click stores the item without checking whether
            // the cell is empty.
            MainPlayer.Instance.StoreItem(index);
            return;
        }
        if(items[index] == null)   return ;      
        int retcode = -1;  //服务器的ErrorCode  
        // `IK1` 0 items go through `EquipItem` with their `IK3` value; every other item is used in
        // place.
        if (items[index].reference.IK1 == 0)
        {
            retcode = MainPlayer.Instance.EquipItem(index, items[index].reference.IK3);
        }
        else
        {
            retcode = MainPlayer.Instance.BagUseItem(index);
        }

        // The prompt receives whatever code the equip or use call returned; the -1 default is
        // always overwritten before this line.
        GameMessgeUI.ShowItemUseFailPrompt(retcode, items[index]);
        HideUseItemArrow();
    }

    private void OnBagItemClick(int index)
    {
        // In quick store/fetch mode, a single click stores the item at once, with no tip; an empty
        // slot or a click that ends a page drag stores nothing.
        if ((StoreHouseWnd != null) && StoreHouseUI.QuickStoreFetchStates &&
                StoreHouseWnd.gameObject.activeInHierarchy)
        {
            if (MainPlayer.Instance.Bag[index] == null || ItemIcons.transform.GetChild(index).GetComponent<UIPageScorllContent>().IsOnScroll())
                return;
            MainPlayer.Instance.StoreItem(index); 
            return;
        }

        if (CurTip_)
        {
            CurTip_.BreakOffTipShow();
        }

        ClientItem item = MainPlayer.Instance.Bag[index];
        // Relies on the child order of `ItemIcons` matching bag index, as set up by
        // `InitBagItems`.
        var itemObj = ItemIcons.gameObject.transform.GetChild(index);
        var itemDragCheck = itemObj.GetComponent<UIPageScorllContent>();
        if (itemDragCheck == null)
        {
            return;
        }

        // A click that ends a page drag opens nothing.
        if (itemDragCheck.IsOnScroll())
        {
            return;
        }

        if (item == null)
        {
            // An empty purchased cell does nothing. Only a locked cell beyond `bagSize` offers to
            // buy more cells.
            if (index < MainPlayer.Instance.bagSize)
            {
                return;
            }
            int quick_buy_grids = Global.config.quick_buygrids_config.BagBuyCount;
            // The offer is capped at the cells left up to 60. For example, a configured batch of 5
            // with `bagSize` 58 offers 2 cells at twice the unit price.
            int count = 60 - MainPlayer.Instance.bagSize;
            quick_buy_grids = quick_buy_grids < count ? quick_buy_grids : count;
            CommonMsgBoxUI.CreateCommonMsgBox(OnConfirmBuyGrids,
                                      ErrorCodes.GetText(ErrorCodes.BAG_GREIDS_BUY_TITLE),
                                      string.Format(ErrorCodes.GetText(ErrorCodes.BAG_GREIDS_BUY), Global.config.quick_buygrids_config.BagBuyPrice * quick_buy_grids,
                                      quick_buy_grids),
                                      ErrorCodes.GetText(ErrorCodes.COMMON_OK),
                                      ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
            return;
        }

        // Tells the tip which action its right button should offer, based on the window that is
        // open; quick sell is checked before the storehouse.
        string rightButtonText = "UseInBag";
        if (QuickSellWnd.activeInHierarchy)
        {
            rightButtonText = "UseInQuickSell";
        }
        else if ((StoreHouseWnd != null) && StoreHouseWnd.gameObject.activeInHierarchy)
        {
            rightButtonText = "UseInStoreHouse";
        }

        if (item.reference.IK1 == 1)
        {
            // `IK1` 1 gets a plain item tip. Any other item is treated as equipment and compared
            // with what is worn in the same `IK3` slot, if anything is.
            GameObject itemTipObj = MianFaceUI.ShowItemTip();
            ItemTipUI itemTip = itemTipObj.GetComponent<ItemTipUI>();
            itemTip.UpdateItemInfo(item, index, rightButtonText);

            TipControl tipControl = itemTipObj.GetComponent<TipControl>();
            tipControl.SetTipPos(uiCamer.WorldToScreenPoint(itemObj.position));
            // Kept so the next click, double-click or page change can cancel this tip.
            CurTip_ = tipControl;
        }
        else
        {
            ClientItem equip = MainPlayer.Instance.GetEquipByIK3FromEquips(item.reference.IK3);
            if (equip != null)
            {
                GameObject compareTipObj = MianFaceUI.ShowCompareEquipTip();
                CompareEquipTipUI compareEquipTip = compareTipObj.GetComponent<CompareEquipTipUI>();
                compareEquipTip.UpdateEquipsInfo(item, equip, index, rightButtonText);

                TipControl tipControl = compareTipObj.GetComponent<TipControl>();
                tipControl.SetTipPos(uiCamer.WorldToScreenPoint(itemObj.position));
                CurTip_ = tipControl;
            }
            else
            {
                GameObject equipTipObj = MianFaceUI.ShowEquipTip();
                EquipTipUI equipTip = equipTipObj.GetComponent<EquipTipUI>();
                equipTip.UpdateEquipInfo(item, index, rightButtonText);

                TipControl tipControl = equipTipObj.GetComponent<TipControl>();
                tipControl.SetTipPos(uiCamer.WorldToScreenPoint(itemObj.position));
                CurTip_ = tipControl;
            }
        }
        HideUseItemArrow();
    }

    private void OnConfirmBuyGrids(CommonMsgBoxUI.CommonMsg om)
    {
        // Only the first button, the confirm button, buys cells; the result arrives through
        // `OnBagSizeChange` and an error code shows as a prompt.
        if (om.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            int error = MainPlayer.Instance.QuickBuyGrids(BagType.BAG);
            if (error != ErrorCodes.NONE)
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.GetText(error), false, 0, 40, 1.5f);
                return;
            }
        }
    }

    private void DealWithSelect(int index)
    {
        // Skipping the unselect when the index is unchanged avoids unselecting and reselecting the
        // same slot.
        if (CurSelectItemIndex != index)
        {
            Items_[CurSelectItemIndex].UnSelect();
        }
        CurSelectItemIndex = index;

        Items_[CurSelectItemIndex].Select();
    }

    private void SetPageIndexIcon(int index)
    {
        // Enables only the indicator at `index`; an index past the list leaves all indicators off.
        // The flag is written only when it actually changes.
        for (int i = 0; i < PageIndexIcons_.Count; ++i)
        {
            if (index != i)
            {
                if (PageIndexIcons_[i].enabled)
                {
                    PageIndexIcons_[i].enabled = false;
                }
            }
            else
            {
                if (!PageIndexIcons_[i].enabled)
                {
                    PageIndexIcons_[i].enabled = true;
                }
            }
        }
    }

    //快速出售
    public void OnSellItem()
    {
        // Toggles quick-sell mode. Entering it hides the equipment and storehouse windows and
        // disables sorting. Leaving it restores them and redraws the blanked slots with
        // `RefreshItems`.
        if (!QuickSellWnd.activeInHierarchy)
        {
            QuickSellWnd.SetActive(true);
            var quick = QuickSellWnd.GetComponent<QuickSellUI>();
            quick.RefreshItems();
            if (EquipWnd != null)
            {
                if (EquipWnd.activeInHierarchy)
                    EquipWnd.SetActive(false);
            }

            if (StoreHouseWnd != null)
            {
                if (StoreHouseWnd.activeInHierarchy)
                    StoreHouseWnd.SetActive(false);
            }

            var collationBtn = CollationBtn.GetComponent<DisAbleButtonWithBKChange>();
            collationBtn.SetEnabled(false, "btn1_unable");

            SellBtnLabel.text = ErrorCodes.GetText(ErrorCodes.ITEM_CANCEL_SALE_TEXT);
        }
        else
        {
            QuickSellWnd.SetActive(false);
            if (EquipWnd != null)
            {
                if (!EquipWnd.activeInHierarchy)
                    EquipWnd.SetActive(true);
            }

            if (StoreHouseWnd != null)
            {
                if (!StoreHouseWnd.activeInHierarchy)
                    StoreHouseWnd.SetActive(true);
            }

            RefreshItems();

            var collationBtn = CollationBtn.GetComponent<DisAbleButtonWithBKChange>();
            collationBtn.SetEnabled(true, "btn1_unable");

            SellBtnLabel.text = ErrorCodes.GetText(ErrorCodes.ITEM_SALE_TEXT);
        }
    }

    //整理背包
    private void OnCollationBag()
    {

        // Rate-limited under the key "OnCollationBag"; requests inside the cooldown are dropped.
        if (!OperateCD.IsOperate("OnCollationBag", 500))
            return;

        int[] newIndexs = new int[MainPlayer.Instance.bagSize];
        Dictionary<int, ArrayList> stackItemIndex = new Dictionary<int, ArrayList>();
        // Fills the new index order and the stacking groups for the purchased cells. The
        // rearranged bag then comes back through the bag events, not through a local redraw.
        MainPlayer.GetStackItemsIndex(MainPlayer.Instance.Bag, MainPlayer.Instance.bagSize, ref newIndexs, ref stackItemIndex);
        MainPlayer.Instance.SendArrangeBagRequestToServer(newIndexs, stackItemIndex, BagType.BAG);

        if (ScrollPanel_ != null)
        {
            ScrollPanel_.ReSet();
        }
    }



    private void ShowUseItemArrow()
    {
        if (useItemIndex > -1 && useItemIndex < Items_.Count)
        {
            GameObject obj = Items_[useItemIndex].gameObject;
            GameMessgeUI.SetGuideUI(uiCamer, obj, NoviceGuideUI.ArrowDir.UP);
        }
    }

    private void HideUseItemArrow()
    {
        // Hiding clears `useItemIndex`, so the arrow shows at most once per time it is set.
        if (useItemIndex > -1 && useItemIndex < Items_.Count)
        {
            Items_[useItemIndex].HideUseArrow();
            useItemIndex = -1;
        }
    }
}
