/*
 * Shows a shop window whose tabs filter the player's store entries by cost type and flags. It
 * keeps a pool of ShopItem views that grows as needed and shows them six per page. OnEnable picks
 * the opening tab and subscribes to loot, purchase and money events. A tab change sets the static
 * tabName, and UpdateList then rebuilds the visible list, the paging, the arrows and the money
 * display. The static isFindVipTab and defaultTab are one-shot requests set before opening and
 * cleared in OnDisable.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class ShopUI : MonoBehaviour
{
    public const string PAY_BUTTON = "PayButton";
    public const string HONOR_BUTTON = "HonorButton";
    public const string COPPER_BUTTON = "CopperButton";
    public const string HOT_BUTTON = "HotButton";
    public const string PROP_BUTTON = "PropButton";
    public const string LOOT_BUTTON = "LootButton";

    public ShopItem shopItem;
    public GameObject shopList;
    public BuyPropTip buyPropTip;
    public ButtonGroup buttonGroup;
    public UIDraggablePanel dragPanel;
    public UILabel amountLabel;
    public UIPageScrollPanel pageScrollPanel;
    public UIButton leftMoveBtn;
    public UIButton rightMoveBtn;
    public UIButton payButton;
    public UISprite moneyIcon;
    public GameObject awaitIcon;
    /// <summary>
    /// When true, the next opening selects the prop tab, and UpdateList jumps to the page holding
    /// the red-quality helmet entry.
    /// </summary>
    public static bool isFindVipTab = false;
    
    /// <summary>
    /// Number of entries in the current tab; zero hides both scroll arrows.
    /// </summary>
    private int _propCount = 0;
    /// <summary>
    /// Pool of item views; index 0 is the scene template itself, added in Awake, and entries past
    /// _propCount are kept but hidden.
    /// </summary>
    private List<ShopItem> shopItems = new List<ShopItem>();

    public static string tabName = HOT_BUTTON;
    /// <summary>
    /// Starts as the hot tab, but OnDisable empties it, so only the first opening, or one after
    /// OpenRushShopping, uses it; later openings fall back to the loot-or-hot choice in OnEnable.
    /// </summary>
    public static string defaultTab = HOT_BUTTON;

    public static void Initialize()
    {
        // The name check keeps repeated Initialize calls from subscribing ShowUI more than once.
        if (!MainPlayer.hasOnUpdateStoreEvent("ShowUI"))
            MainPlayer.OnUpdateStoreEvent += ShowUI;
    }

    private void Awake()
    {
        shopItems.Add(shopItem);
        pageScrollPanel.OnPageIndexChange += OnPageIndexChange;
    }

    void Start()
    {
        List<UITabCheckbox> btnList = buttonGroup.buttons;
        for (int i = 0; i < btnList.Count; ++i)
        {
            if (btnList[i])
            {
                // Lets the window set the waiting icon for an empty tab as the tab is about to
                // switch.
                btnList[i].onPreStateChange = onTabPreStateChange;
            }
        }
    }

    public void Close()
    {
        this.gameObject.SetActive(false);
    }

    void OnEnable()
    {
        // Subscribes only when no UpdateLootStore handler is registered, so re-enabling adds no
        // duplicate handlers; property types 4 and 32 are the ones OnBasePropertyChanged reacts
        // to.
        if (!MainPlayer.hasOnLootStoreEvent("UpdateLootStore"))
        {
            MainPlayer.OnLootStoreEvent += UpdateLootStore;
            MainPlayer.AmountChangedEvent += OnBuySucHandler;
            if (MainPlayer.Instance != null)
                MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, new int[] { 4, 32 });
        }

        awaitIcon.SetActive(false);
        // Clearing the current tab makes the next TabChangedHandler call rebuild the list, even
        // when the same tab is chosen again.
        tabName = string.Empty;
        if (isFindVipTab)
        {
            buttonGroup.selectedName = PROP_BUTTON;
        }
        else if (string.Empty != defaultTab)
        {
            buttonGroup.selectedName = defaultTab;
            // The await icon shows when the requested tab has no entry on sale right now.
            awaitIcon.SetActive(!HasPropType(defaultTab));
        }
        else
        {
            if (HasPropType(LOOT_BUTTON))
            {
                buttonGroup.selectedName = LOOT_BUTTON;
            }
            else
            {
                buttonGroup.selectedName = HOT_BUTTON;
            }
        }
        buyPropTip.gameObject.SetActive(false);
    }

    void OnDisable()
    {
        MainPlayer.OnLootStoreEvent -= UpdateLootStore;
        MainPlayer.AmountChangedEvent -= OnBuySucHandler;
        if (MainPlayer.Instance != null)
            MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, new int[] { 4, 32 });
        // Resetting these makes VIP and default-tab requests last for one opening only.
        isFindVipTab = false;
        defaultTab = string.Empty;
    }

    public void LeftScroll()
    {
        pageScrollPanel.forwardPage();
        hideArrow();
    }
    public void RightScroll()
    {
        pageScrollPanel.backwardPage();
        hideArrow();
    }

    private void hideArrow()
    {
        // The left arrow hides on the first page and the right arrow on the last; with one page
        // both hide, and an empty list hides both regardless.
        if (pageScrollPanel.isFirstPage)
        {
           leftMoveBtn.gameObject.SetActive(false);
        }
        else
        {
            leftMoveBtn.gameObject.SetActive(true);
        }
        if (pageScrollPanel.isLastPage)
        {
            rightMoveBtn.gameObject.SetActive(false);
        }
        else
        {
            rightMoveBtn.gameObject.SetActive(true);
        }
        if (_propCount == 0)
        {
            leftMoveBtn.gameObject.SetActive(false);
            rightMoveBtn.gameObject.SetActive(false);
        }
    }

    void OnPageIndexChange(int curPageIndex)
    {
        hideArrow();
    }

    public void TabChangedHandler(string tabName)
    {
        // Rebuilds only on a real change; because OnEnable clears tabName, a reopened window still
        // rebuilds.
        if (ShopUI.tabName != tabName)
        {
            ShopUI.tabName = tabName;
            UpdateList();
        }
    }

    ShopItem createItem()
    {
        // Clones the template at the list's position and parents it under the list; localScale is
        // reset because reparenting keeps the world scale, which would be wrong under a scaled
        // parent.
        GameObject obj = UnityEngine.Object.Instantiate(shopItem.gameObject, shopList.transform.position, shopList.transform.rotation) as GameObject;
        obj.transform.parent = shopList.transform;
        obj.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
        ShopItem newShopItem = obj.GetComponent<ShopItem>();
        shopItems.Add(newShopItem);
        return newShopItem;
    }

    /// <summary>
    /// Orders entries by ascending Sort; List.Sort is not stable, so entries with equal Sort may
    /// appear in any order.
    /// </summary>
    private int CompareStoreRef(StoreReference a, StoreReference b)
    {
        if (a.Sort < b.Sort)
            return -1;
        if (a.Sort == b.Sort)
            return 0;
        return 1;
    }

    void UpdateList()
    {
        if (MainPlayer.Instance == null) return;

        int shopItemsCount = shopItems.Count;
        ShopItem shopItem;
        // Whole seconds since the store data was received, compared against each entry's show_tick
        // and end_tick.
        int currTime = (int)(Time.time - MainPlayer.Instance.receiveTime);

        Dictionary<int, StoreReference> allStoreData = MainPlayer.Instance.storeData;
        List<StoreReference> storeDataList = new List<StoreReference>();
        foreach (StoreReference storeReference in allStoreData.Values)
        {
            if (IsPropType(storeReference, tabName))
            {
                // Limited entries appear only inside their window: with show_tick 10 and end_tick
                // 70, they show for currTime 10 through 69.
                if (storeReference.limited_count > 0)
                {
                    if (currTime >= storeReference.show_tick && currTime < storeReference.end_tick)
                    {
                        storeDataList.Add(storeReference);
                    }
                }
                else
                {
                    storeDataList.Add(storeReference);
                }
            }
        }
        storeDataList.Sort(CompareStoreRef);

        int halfIndex = 0;
        _propCount = storeDataList.Count;
        {
            for (int i = 0; i < _propCount; ++i)
            {
                StoreReference storeReference = storeDataList[i];
                // Reuses pooled views first and instantiates a new one only when the tab has more
                // entries than the pool has ever held.
                if (i < shopItemsCount)
                {
                    shopItem = shopItems[i];
                }
                else
                {
                    shopItem = createItem();
                }
                shopItem.storeReference = storeReference;
                shopItem.gameObject.SetActive(true);

                ItemReference itemRef = Global.item_mgr.GetReference(storeReference.Item);
                // Records the page of a red-quality helmet entry at six entries per page, so index
                // 13 gives page 2; if several match, the last one wins.
                if (itemRef != null && itemRef.IK3 == (int) ItemSubKind.ItemSubKindHelmet && itemRef.Quality == (int) ItemQualityType.ItemQualityTypeRed)
                {
                    halfIndex = i/6;
                }
            }
        }
        // Views beyond the entry count are hidden, which keeps the active ones together at the
        // front of the pool; UpdateLootStore relies on this.
        for (int i = _propCount; i < shopItemsCount; ++i)
        {
            shopItem = shopItems[i];
            shopItem.gameObject.SetActive(false);
        }

        shopList.GetComponent<PropGrid>().repositionNow = true;
        // Six entries per page: 13 entries give ceil(2.17) = 3 pages, and 0 entries give 0 pages.
        int pageCount = UnityEngine.Mathf.CeilToInt(_propCount / 6.0f);
        pageScrollPanel.PageCount = pageCount;
        // The VIP jump is used up here, so other tabs and later rebuilds reset to the first page.
        if (tabName == PROP_BUTTON && isFindVipTab)
        {
            isFindVipTab = false;
            pageScrollPanel.SetPage(halfIndex);
        }
        else
            pageScrollPanel.ReSet();
        hideArrow();

        // Only the three tabs whose entries use cost type 1 show the pay button.
        if (tabName == LOOT_BUTTON || tabName == HOT_BUTTON || tabName == PROP_BUTTON)
        {
            payButton.gameObject.SetActive(true);
        }
        else
        {
            payButton.gameObject.SetActive(false);
        }
        UpdateSurplusMoney();
    }

    /// <summary>
    /// Tabs can overlap: an unlimited hot entry with cost type 1 matches both the hot and the prop
    /// tab. An unknown or empty tab name matches nothing, so an emptied tabName lists no entries.
    /// </summary>
    private bool IsPropType(StoreReference oneRef, string type)
    {
        bool isRightType = false;
        switch (type)
        {
            case HOT_BUTTON:
                if (oneRef.CostType == 1 && oneRef.Hot)
                {
                    isRightType = true;
                }
                break;
            case PROP_BUTTON:
                if (oneRef.CostType == 1 && oneRef.limited_count == 0)
                {
                    isRightType = true;
                }
                break;
            case LOOT_BUTTON:
                if (oneRef.CostType == 1 && oneRef.limited_count > 0 && oneRef.end_tick > 0)
                {
                    isRightType = true;
                }
                break;
            case HONOR_BUTTON:
                if (oneRef.CostType == 2)
                {
                    isRightType = true;
                }
                break;
            case COPPER_BUTTON:
                if (oneRef.CostType == 0)
                {
                    isRightType = true;
                }
                break;
            default:
                break;
        }
        return isRightType;
    }

    private bool HasPropType(string type)
    {
        bool hasType = false;
        // Uses the same visibility window as UpdateList, with entries whose limited_count is zero
        // or below always counting, and returns on the first visible match.
        int currTime = (int)(Time.time - MainPlayer.Instance.receiveTime);
        Dictionary<int, StoreReference> allStoreData = MainPlayer.Instance.storeData;
        foreach (StoreReference storeReference in allStoreData.Values)
        {
            if (IsPropType(storeReference, type) && (storeReference.limited_count <= 0
                || (currTime >= storeReference.show_tick && currTime < storeReference.end_tick)))
            {
                hasType = true;
                break;
            }
        }
        return hasType;
    }

    void UpdateSurplusMoney()
    {
        // The copper tab shows Money and the honor tab shows Honor; every other tab, including an
        // empty one, shows amount.
        if (tabName == COPPER_BUTTON)
        {
            moneyIcon.spriteName = "icon_tongqian";
            amountLabel.text = MainPlayer.Instance.Money.ToString();
        }
        else if (tabName == HONOR_BUTTON)
        {
            moneyIcon.spriteName = "icon_rongyu";
            amountLabel.text = MainPlayer.Instance.Honor.ToString();
        }
        else
        {
            moneyIcon.spriteName = "icon_yuanbao";
            amountLabel.text = MainPlayer.Instance.amount.ToString();
        }
    }

    void UpdateLootStore(int storeId)
    {
        if (tabName == LOOT_BUTTON)
        {
            // Walks the pool in order and stops at the first hidden view, since UpdateList keeps
            // active views at the front; only the view whose storeId matches is refreshed.
            int shopItemsCount = shopItems.Count;
            ShopItem shopItem;
            for (int i = 0; i < shopItemsCount; ++i)
            {
                shopItem = shopItems[i];
                if (shopItem.gameObject.activeInHierarchy)
                {
                    if (shopItem.storeId == storeId)
                    {
                        shopItem.updateInfo();
                        break;
                    }
                }
                else
                {
                    break;
                }
            }
        }
    }

    void UpdateLoot()
    {
        int shopItemsCount = shopItems.Count;
        ShopItem shopItem;
        for (int i = 0; i < shopItemsCount; ++i)
        {
            shopItem = shopItems[i];
            shopItem.UpdateItem();
        }
    }

    void OnBuySucHandler()
    {
        UpdateSurplusMoney();
    }

    void OnBasePropertyChanged(ClientRole role, int type, object value)
    {
        // Handlers stay registered between OnEnable and OnDisable, so this guard skips updates
        // while the window is inactive in the hierarchy.
        if (!this.gameObject.activeInHierarchy)
            return;
        switch (type)
        {
            // These are the two property types registered in OnEnable.
            case 4:
            case 32:
                UpdateSurplusMoney();
                break;
            default:
                break;
        }
    }

    bool onTabPreStateChange(string checkName)
    {
        // Always returns true, so the tab switch is never cancelled; HasPropType runs twice, once
        // for the log line and once for the icon.
        Debug.Log("ShopUI checkName=" + checkName + ", has=" + HasPropType(checkName));
        awaitIcon.SetActive(!HasPropType(checkName));
        return true;
    }

    public static void ShowUI()
    {
        WindowControl.ShowWindowWithCheckCoExistDelay(FuncUnit.FunctionId.icon_shop);
    }

    public static void OpenRushShopping()
    {
        // Set before opening so that OnEnable selects the loot tab.
        defaultTab = LOOT_BUTTON;
        FuncUI.instance_.OpenShopUI();
    }

    void OnHandleRecharge()
    {
        RechargeView.OpenRechargeView();
    }
}
