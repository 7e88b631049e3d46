/*
 * Drives an equipment upgrade window: it builds a paged grid of 96 item slots, fills it with the
 * player's equipped items and qualifying bag items in sorted order, and sends the chosen item to
 * whichever of four child panels is active. After RefreshBagItems, slot i shows ItemInfos_[i], so
 * CurSelectItemIndex indexes both lists. Awake builds and fills the grid and hooks the tab
 * checkboxes. OnEnable subscribes to MainPlayer item events, refills the grid and selects
 * defaultTab, and OnDisable unsubscribes and resets defaultTab. Static openers set defaultTab
 * before showing the window, and Prompt spawns floating result labels with optional
 * spin-and-shrink effects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
 
public class EquipEnchanceMainUI : MonoBehaviour
{
	/// <summary>
	/// Tab ids double as positions in the UITabCheckbox array and in ChildWindows, so their values,
	/// not their names, give the order: Btn1 is TAB0 (0), Btn2 is TAB3 (1), Btn3 is TAB1 (2) and
	/// Btn4 is TAB2 (3).
	/// </summary>
	public const int TAB0 = 0;
    public const int TAB1 = 2;
    public const int TAB2 = 3;
    public const int TAB3 = 1;
    /// <summary>
    /// Position of the RandomPropertyUI panel in ChildWindows; it shares the value 2 with TAB1.
    /// </summary>
    public const int RANDOM_WIN = 2;

	/// <summary>
	/// Slot components in creation order: page, then row, then column. A slot's index is page*16 +
	/// row*4 + column.
	/// </summary>
	public List< UIBagItem >Items_ = new List<UIBagItem>();
	public List< UISprite >PageIndexIcons_ = new List<UISprite>();
    public List<GameObject> panels = new List<GameObject>();
    /// <summary>
    /// Equipped and bag entries after sorting; entry i is shown in Items_[i], and entries past the
    /// slot count have no slot.
    /// </summary>
    private List<ClientItemWithIndex> ItemInfos_ = new List<ClientItemWithIndex>();

    public GameObject ItemIcons;
	private UIPageScrollPanel ScrollPanel_;
	public Camera uiCamera;
    public List<GameObject> ChildWindows;
    public GameObject itemEffect;
    public EnchanceItemEffect itemConverEffect;
    public EnchanceItemEffect itemConverEffectTop;
    public UILabel promptLabel;

    public GameObject qiangHuaBtn;

    public GameObject radioButtonRoot;

	/// <summary>
	/// Tab chosen when the window is enabled. It is static so openers can set it before the window
	/// is shown, and OnDisable resets it to TAB0.
	/// </summary>
	public static int defaultTab = TAB0;

	public int currentTab = 0;
    public GameObject QualityBtn;

    public GameObject ComposeBtn;
    public GameObject RandomBtn;
    public GameObject ItemTemplate;

    /// <summary>
    /// Position of the highlighted slot, used for both Items_ and ItemInfos_; it starts at 0 and is
    /// kept across refreshes and page changes.
    /// </summary>
    [HideInInspector]
    private int CurSelectItemIndex = 0;
    /// <summary>
    /// Set while the spin-and-shrink effect plays, so Update turns it each frame.
    /// </summary>
    private bool driveItemEff = false;
    private Vector3 rVec = new Vector3();
	/// <summary>
	/// Slot objects instantiated by CreateBagItems; a rebuild destroys the listed ones before
	/// adding new ones.
	/// </summary>
	private List<GameObject> ItemClones = new List<GameObject>();
    /// <summary>
    /// Builds 6 pages of 4 rows by 4 columns, 96 slots. Each page is 4 slot widths wide and pages
    /// sit side by side, so page 1, row 2, column 3 becomes Items_[27] at x = 7*ListWidth, y =
    /// -2*ListHeight. Each slot reports presses to OnBagItemPress and scrolls ItemIcons through
    /// uiCamera.
    /// </summary>
    void CreateBagItems()
    {
        Items_.Clear();

		for( int i = 0; i < ItemClones.Count; ++ i )
		{
			NGUITools.Destroy(ItemClones[i]);
		}
        int itemIndex = 0;
        for (int i = 0; i < 6; ++i)
        {
            for (int j = 0; j < 4; ++j)
            {
                for (int k = 0; k < 4; ++k)
                {
					GameObject NewObj = NGUITools.AddChild( ItemIcons.gameObject,ItemTemplate) as GameObject;
					ItemClones.Add( NewObj );
                    Transform tran = NewObj.transform;
                    tran.localPosition = new Vector3(i*4*ListWidth + k*ListWidth, -1 * j* ListHeight,ItemIcons.transform.localPosition.z  );
                    UIBagItem bagItem = NewObj.GetComponent<UIBagItem>();
                    bagItem.RegisterOnPress( OnBagItemPress );
                    Items_.Add( bagItem );


                    UIPageScorllContent contetnt = NewObj.GetComponent<UIPageScorllContent>();
                    contetnt.PanelObj = ItemIcons;
                    contetnt.ScrollUIObj = ItemIcons;
                    contetnt.uiCamera = uiCamera;
					itemIndex ++;
                }
            }
        }
    }

    
    /// <summary>
    /// Creates the grid before filling it, since RefreshBagItems only writes into slots that
    /// already exist.
    /// </summary>
    void InitBagItems( )
    {

			CreateBagItems();
			RefreshBagItems();
    }

    public static EquipEnchanceMainUI instance_ = null;
	public float ListWidth;
	public float ListHeight;


	/// <summary>
	/// Veto hook called before a tab checkbox changes; returning false keeps the current tab. Btn2
	/// and Btn3 need their opening quest completed at least once, and Btn4 needs level 45. An
	/// unknown name keeps currentTab but still refreshes the arrows.
	/// </summary>
	private bool onTabPreStateChange(string checkName)
	{
		switch( checkName )
		{
		case "Btn1":
			currentTab = TAB0;
			break;
		case "Btn2":
			currentTab = TAB3;
            QuestReference StrongtQuest = FuncOpenDefine.GetOpenQuest(FuncOpenDefine.Tab_EquipConbine);
            if (StrongtQuest != null && MainPlayer.Instance.GetQuestCompleteCount(StrongtQuest) <= 0)
            {
                GameMessgeUI.ShowPrompt(String.Format(ErrorCodes.GetText(ErrorCodes.EEUIP_COMBINE_QUEST_PROMPT), StrongtQuest.Name), false, 0, 40);
                return false;
            }
			break;
		case "Btn3":
            QuestReference QualityQuest = FuncOpenDefine.GetOpenQuest(FuncOpenDefine.Tab_EquipForge);
            if (QualityQuest != null && MainPlayer.Instance.GetQuestCompleteCount(QualityQuest) <= 0)
            {
                GameMessgeUI.ShowPrompt(String.Format(ErrorCodes.GetText(ErrorCodes.QUALITY_LEVEL_QUEST_PROMPT), QualityQuest.Name), false, 0, 40);
                return false;
            }
            currentTab = TAB1;
            break;
        case "Btn4":
            // The check and the prompt text both use level 45, so change them together.
            if (MainPlayer.Instance.Level < 45)
            {
                GameMessgeUI.ShowPrompt(String.Format(ErrorCodes.GetText(ErrorCodes.RANDOM_EQUIP_PROMPT), 45), false, 0, 40);
                return false;
            }
                currentTab = TAB2;
			break;
        }
		// Arrows switch to the flags of the new tab at once.
		BagEquipMark(currentTab);

		return true;
	}

	/// <summary>
	/// Opens the window only if the player has equipment on the body or in the bag; otherwise it
	/// shows a prompt and returns null. defaultTab is used as it stands.
	/// </summary>
	public static GameObject OpenEquipEnchance()
	{
        if (MainPlayer.Instance.HasEquipBodyOrBag())
        {
            return WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.EQUIP_ENCHANGE_MAIN, true, true, true);
        }
        else
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.EQUIP_NO_EQUIP), false, 0, 40);
            return null;
        }
	}

	public static EquipEnchanceMainUI GetInstance()
	{
		return instance_;
	}


    void OnEnable()
    {
		MainPlayer.ItemEffectEvent += Prompt;
        MainPlayer.EquipPropertyChanged += OnEquipItemChange;
		MainPlayer.BagItemChanged += OnBagItemChange;
        MainPlayer.OnEquipConvertEvent += OnEquipConvert;
        // Reads defaultTab every time the window is shown, so a choice made by a static opener
        // takes effect here.
        currentTab = defaultTab;

        if (!ReferenceEquals(ScrollPanel_,null))
        {
            ScrollPanel_.ReSet();
        }
		RefreshBagItems();
		SelectedTab(currentTab);

        // Each active novice guide step points an arrow at its tab button.
        if (NoviceGuideUI.IsDoNoviceGuideAction(NoviceGuide_Opt.NOVICETYPE30))
        {
            NoviceGuideUI.SetGuideUI_static(uiCamera.camera, QualityBtn, "OnClick", QualityBtn, NoviceGuideUI.ArrowDir.UP, false, "单击锻造标签");
        }
        if (NoviceGuideUI.IsDoNoviceGuideAction(NoviceGuide_Opt.NOVICETYPE28))
        {
            NoviceGuideUI.SetGuideUI_static(uiCamera.camera, ComposeBtn, "OnClick", ComposeBtn, NoviceGuideUI.ArrowDir.UP, false, "单击进阶");
        }
        if (NoviceGuideUI.IsDoNoviceGuideAction(NoviceGuide_Opt.NOVICETYPE37))
        {
            NoviceGuideUI.SetGuideUI_static(uiCamera.camera, RandomBtn, "OnClick", RandomBtn, NoviceGuideUI.ArrowDir.UP, false, "单击洗练");
        }
    }

    /// <summary>
    /// Runs before OnEnable. It builds and fills the grid, links page changes to the page dots and
    /// installs the tab veto on every checkbox, inactive ones included.
    /// </summary>
    void Awake()
    {
        instance_ = this;
        Debug.Log("EquipEnchanceMainUI Awake() defaultTab=" + defaultTab);
        InitBagItems();
		ScrollPanel_ = (ItemIcons.transform.GetComponent<UIPageScrollPanel>() as UIPageScrollPanel);
        ScrollPanel_.RegisterOnPageChange(OnPageIndexChange);
        UITabCheckbox[] tabs = radioButtonRoot.GetComponentsInChildren<UITabCheckbox>(true);
        for (int i = 0; i < tabs.Length; i++)
        {
            if (tabs[i])
            {
                tabs[i].onPreStateChange = onTabPreStateChange;
            }
        }
        SelectedTab(defaultTab);
    }

    /// <summary>
    /// Unhooks slot presses and destroys the slot objects, then clears the static instance so
    /// CheckEquipEnchanceMainShow returns false.
    /// </summary>
    void OnDestroy()
    {
        for (int i = 0; i < Items_.Count; ++i)
        {
            Items_[i].OnItemPress -= this.OnBagItemPress;
            NGUITools.Destroy(Items_[i].gameObject);
        }
        instance_ = null;
    }

    /// <summary>
    /// Rebuilds ItemInfos_ from equipped items (RESOLVE_BAGTYPE, index = equip slot) and from bag
    /// items whose reference.IK1 is 0 (BAG_BAGTYPE, index = bag slot). It sorts the list and writes
    /// entry i into slot i; slots past the list get null. Only the first 96 entries get a slot.
    /// </summary>
    void RefreshBagItems()
    {


        if (MainPlayer.Instance == null) return;
        ItemInfos_.Clear();
        ClientItem[] EquipItems = MainPlayer.Instance.Equip;
        for (int i = 0; i < EquipItems.Length; ++i )
        {
            if (EquipItems[i] != null)
            {
                ItemInfos_.Add(new ClientItemWithIndex(EquipItems[i], i, EquipEnchanceUI.RESOLVE_BAGTYPE));
            }
        }

        ClientItem[] BagItems = MainPlayer.Instance.Bag;
        for (int i = 0; i < BagItems.Length; ++i)
        {
            if (BagItems[i] != null && BagItems[i].reference.IK1 == 0 )
            {
                ItemInfos_.Add(new ClientItemWithIndex(BagItems[i], i, EquipEnchanceUI.BAG_BAGTYPE));
            }
        }
        // List.Sort is not stable, so entries that compare equal may change order between
        // refreshes.
        ItemInfos_.Sort(OnBagComparison);
        int itemIndex = 0;
        for (int i = 0; i < 6; ++i)
        {
            for (int j = 0; j < 4; ++j)
            {
                for (int k = 0; k < 4; ++k)
                {
                    if (itemIndex >= Items_.Count)
                        break;
                    UIBagItem temp = Items_[itemIndex].GetComponent<UIBagItem>();
                    if (temp == null)
                        break;
                    ClientItemWithIndex itemInfo = null;
                    if (itemIndex < ItemInfos_.Count)
                        itemInfo = ItemInfos_[itemIndex];
                    temp.SetItemInfoExt(itemIndex, false, itemInfo);
                    temp.UnSelect();

                    ++itemIndex;
                }
            }
        }
        // Selects the first slot and loads it into the active panel. With no entries,
        // OnBagItemPress returns at once and the previous CurSelectItemIndex stays.
        OnBagItemPress(0);

        BagEquipMark(currentTab);

    }
    public static bool CheckEquipEnchanceMainShow()
    {
        if (instance_ != null && instance_.gameObject.activeSelf)
        {
            return true;
        }
        return false;

    }
    /// <summary>
    /// Returns the selected entry's item, bag type and index. The outputs stay null/0/0 and the
    /// result is false when the selection is past the list or its item is null.
    /// </summary>
    public bool GetEquipSelect(out ClientItem itemInfo,out int bagType,out int index)
    {
        itemInfo = null;
        bagType = 0;
        index = 0;
        if (CurSelectItemIndex >= ItemInfos_.Count)
        {
            return false;
        }
        itemInfo = ItemInfos_[CurSelectItemIndex].itemInfo;
        if (itemInfo == null)
        {
            return false;
        }
        bagType = ItemInfos_[CurSelectItemIndex].bagType;
        index = ItemInfos_[CurSelectItemIndex].index;
        return true;
    }
    
    /// <summary>
    /// Forwards a random result to the RandomPropertyUI panel, but skips it when the selection is
    /// past the end of ItemInfos_.
    /// </summary>
    public void OnEquipRandomResult(int equipPos, int bagType, int[] randomValue)
    {
        GameObject childWindow = ChildWindows[RANDOM_WIN];
        RandomPropertyUI randomUI = childWindow.GetComponent<RandomPropertyUI>();

        if (CurSelectItemIndex >= ItemInfos_.Count)
        {
            return;
        }
        randomUI.OnEquipRandomResult(equipPos, bagType, randomValue);
		
    }
    /// <summary>
    /// tab is used as a position in the checkbox array, inactive checkboxes included, and the
    /// arrows are remarked for that tab.
    /// </summary>
    public void SelectedTab(int tab) {
        UITabCheckbox[] tabs = radioButtonRoot.GetComponentsInChildren<UITabCheckbox>(true);
        tabs[tab].startsChecked = true;
        tabs[tab].isChecked = true;
		BagEquipMark( tab );	
    }


    /// <summary>
    /// Turns the effect 15 degrees per frame while it plays; at 60 fps that is 900 degrees a
    /// second, so the speed follows the frame rate.
    /// </summary>
    void Update()
    {
        if (driveItemEff)
            ItemEffectRotation();
    }


    /// <summary>
    /// Clears any of the guide steps this window drives, and resets defaultTab so the next plain
    /// open starts on TAB0.
    /// </summary>
    void OnDisable()
    {
        MainPlayer.EquipPropertyChanged -= OnEquipItemChange;
        MainPlayer.BagItemChanged -= OnBagItemChange;
		MainPlayer.ItemEffectEvent -= Prompt;
        MainPlayer.OnEquipConvertEvent -= OnEquipConvert;
        if (NoviceGuideUI.IsDoNoviceGuideAction(NoviceGuide_Opt.NOVICETYPE28) ||
			NoviceGuideUI.IsDoNoviceGuideAction(NoviceGuide_Opt.NOVICETYPE30) ||
			NoviceGuideUI.IsDoNoviceGuideAction(NoviceGuide_Opt.NOVICETYPE37) ||
			NoviceGuideUI.IsDoNoviceGuideAction(NoviceGuide_Opt.NOVICETYPE6))
        {
            NoviceGuideUI.SetNoviceAction(NoviceGuide_Opt.NONE);
        }

        defaultTab = TAB0;
    }


    /// <summary>
    /// Shows only the dot at index; the activeSelf checks avoid needless SetActive calls.
    /// </summary>
    private void SetPageIndexIcon(int index)
    {
        for (int i = 0; i < PageIndexIcons_.Count; ++i)
        {
            if (index == i)
            {
                if (!PageIndexIcons_[i].gameObject.activeSelf)
                    PageIndexIcons_[i].gameObject.SetActive(true);
            }
            else
            {
                if (PageIndexIcons_[i].gameObject.activeSelf)
                    PageIndexIcons_[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Removes the highlight when the page turns. CurSelectItemIndex is kept, so the panels and
    /// GetEquipSelect still use that item.
    /// </summary>
    private void OnPageIndexChange( int index )
    {
        Items_[CurSelectItemIndex].UnSelect();
        SetPageIndexIcon(index);
    }

    /// <summary>
    /// Puts the larger bagType first, then orders by the rank EquiSort[IK3], smallest first. IK3
    /// must be 0 to 9 to index the table. For example, IK3 3 ranks 1 and IK3 0 ranks 10, so with
    /// equal bagType the IK3 3 item sorts first.
    /// </summary>
    public int OnBagComparison(ClientItemWithIndex itemA, ClientItemWithIndex itemB)
   {

		int[] EquiSort = { 10, 3, 5, 1 ,7, 9 ,4 , 8, 6, 2 };
       if (itemA.bagType > itemB.bagType)
           return -1;
       else if (itemA.bagType < itemB.bagType)
           return 1;
		if(EquiSort[itemA.itemInfo.reference.IK3] < EquiSort[itemB.itemInfo.reference.IK3])
			return -1;
		else if(EquiSort[itemA.itemInfo.reference.IK3] > EquiSort[itemB.itemInfo.reference.IK3])
			return 1;
       return 0;
   }
    /// <summary>
    /// For each unlocked slot, sets its arrow from the entry at the same position for the given
    /// tab. Empty slots have the arrow hidden, and locked slots are left as they are.
    /// </summary>
    public void BagEquipMark(int tab)
    {
        int nMaxCount = Items_.Count;
        int nItemlength = ItemInfos_.Count;
        for (int i = 0; i < nMaxCount; ++i)
        {
            if (!Items_[i].IsLock)
            {
                if (i < nItemlength)
                {
                    ClientItemWithIndex iteminfo = ItemInfos_[i];
                    if (iteminfo != null && iteminfo.itemInfo != null)
                    {
                        EquipArrowMark(tab, iteminfo.itemInfo, i);
                    }
                    else
                    {
                        EquipArrowMark(tab, null, i);
                    }
                }
                else
                {
                    EquipArrowMark(tab, null, i);
                }
            }

        }
    }

    /// <summary>
    /// TAB0 shows isEnchance, TAB1 shows isQualityLevelUp and TAB3 shows isCompose; TAB2 or a null
    /// item hides the arrow.
    /// </summary>
    private void EquipArrowMark(int tab, ClientItem itemInfo, int bagIndex)
    {
        if (bagIndex >= Items_.Count)
            return;
        UIBagItem BagItem = Items_[bagIndex];
        if (null != BagItem)
        {
            if (itemInfo != null)
            {
                switch (tab)
                {
                    case TAB0:
                        BagItem.ArrowIcon.gameObject.SetActive(itemInfo.isEnchance);
                        break;
                    case TAB1:
                        BagItem.ArrowIcon.gameObject.SetActive(itemInfo.isQualityLevelUp);
                        break;

                    case TAB3:
                        BagItem.ArrowIcon.gameObject.SetActive(itemInfo.isCompose);
                        break;

                    default:
                        BagItem.ArrowIcon.gameObject.SetActive(false);
                        break;
                }
            }
            else
            {
                BagItem.ArrowIcon.gameObject.SetActive(false);
            }

        }
    }

    /// <summary>
    /// Finds the slot whose item has the same sn, highlights it, scrolls to its page and runs
    /// action on it. For example, a match at slot 27 turns to page 27/16 = 1. Returns null if item
    /// is null or no slot matches.
    /// </summary>
    public UIBagItem SelectItem(ClientItem item, Action<UIBagItem> action)
    {
        if (item == null) return null;
        int selectIndex = -1;
        for (int i = 0; i < Items_.Count; ++i)
        {
            if (Items_[i] == null || Items_[i].GetCurItemInfo() == null) continue;
            if (item.sn == Items_[i].GetCurItemInfo().sn)
            {
                selectIndex = i;
                break;
            }
        }
        if (selectIndex == -1)
            return null;
        DealWithSelect(selectIndex);
        // Each page holds 16 slots.
        int page = selectIndex / 16;
        ScrollPanel_.SetPage(page);
        if (selectIndex < Items_.Count && action != null)
            action(Items_[selectIndex]);
        return Items_[selectIndex];
    }

    /// <summary>
    /// Slot press handler, also called with 0 after each refill; presses past the end of the list
    /// are ignored.
    /// </summary>
    public  void OnBagItemPress(int index)
    {
        if (index >= ItemInfos_.Count)
            return;

        // With the random panel open, the selection moves only when
        // RandomPropertyUI.CompareFightValue agrees; it gets the entry's own index and the slot
        // position.
        if (ChildWindows[RANDOM_WIN].activeInHierarchy)
        {
            RandomPropertyUI RandomRresultUI = ChildWindows[RANDOM_WIN].GetComponent<RandomPropertyUI>() as RandomPropertyUI;
            if (RandomRresultUI.CompareFightValue(ItemInfos_[index].index, index))
            {
                DealWithSelect(index);
                RefreshEquipInfoInChildWindow(index);
            }
        }
        else
        {
            DealWithSelect(index);
            RefreshEquipInfoInChildWindow(index);
        }
    }
    //是装备网络更新
    private void OnEquipItemChange(int index,ClientItem item)
    {
        // Arrows are remarked on every change. The selected slot's panel is refreshed only when
        // the slot holds an equipped entry at the same equip index with the same sn as item.
        if (!enabled) return;
        BagEquipMark(currentTab);
        
        if (CurSelectItemIndex >= Items_.Count || Items_[CurSelectItemIndex] == null || Items_[CurSelectItemIndex].CurExtItemInfo == null || Items_[CurSelectItemIndex].CurItemInfo_ == null || item == null)
        {
            return;
        }
        if (Items_[CurSelectItemIndex].CurExtItemInfo.bagType == EquipEnchanceUI.BAG_BAGTYPE)
        {
            return;
        }
        if (Items_[CurSelectItemIndex].CurExtItemInfo.index != index)
        {
            return;
        }

        if (Items_[CurSelectItemIndex].CurItemInfo_.sn != item.sn)  //这里防止拾取装备引起问题
        {
            return;
        }
        RefreshEquipInfoInChildWindowForNetWork(item, EquipEnchanceUI.RESOLVE_BAGTYPE, index);
    }

    //背包网络更新
    private void OnBagItemChange(int index, ClientItem item)
    {
        // Mirrors OnEquipItemChange for bag slots: it refreshes only when the selected entry is a
        // bag entry at this bag index with the same sn.
        if (!enabled) return;
        BagEquipMark(currentTab);
        if (CurSelectItemIndex >= Items_.Count || Items_[CurSelectItemIndex] == null || Items_[CurSelectItemIndex].CurExtItemInfo == null || Items_[CurSelectItemIndex].CurItemInfo_ == null || item == null)
        {
            return;
        }
        if (Items_[CurSelectItemIndex].CurExtItemInfo.bagType == EquipEnchanceUI.RESOLVE_BAGTYPE)
        {
            return;
        }
        if (Items_[CurSelectItemIndex].CurExtItemInfo.index != index)
        {
            return;
        }
        if (Items_[CurSelectItemIndex].CurItemInfo_.sn != item.sn)
        {
            return;
        }
        RefreshEquipInfoInChildWindowForNetWork(item, EquipEnchanceUI.BAG_BAGTYPE, index);
    }
    
    /// <summary>
    /// Puts item into the selected slot, marks the slot equipped for RESOLVE_BAGTYPE, and hands
    /// item to the first active panel, checked in order 0, 1, 2, 3. ItemInfos_ is not changed here.
    /// </summary>
    private void RefreshEquipInfoInChildWindowForNetWork(ClientItem item, int bagType, int index)
    {
         
		 if( CurSelectItemIndex >= Items_.Count )
		 {
			return;
		 }
		 
		 Items_[CurSelectItemIndex].SetItemInfo(CurSelectItemIndex, false, item);

		 if( bagType == EquipEnchanceUI.RESOLVE_BAGTYPE )
        {
            Items_[CurSelectItemIndex].SetShowEquiped();
        }

        if (ChildWindows[TAB0].activeSelf)
        {
            EnchanceLeveUpUI childwindow = ChildWindows[TAB0].GetComponent<EnchanceLeveUpUI>();
            childwindow.SetEquipInfo(item, bagType, index);
        }
        else if (ChildWindows[TAB3].activeSelf)
        {
            QualityLevelUpUI childwindow = ChildWindows[TAB3].GetComponent<QualityLevelUpUI>();
            childwindow.SetEquipInfo(item, bagType, index);
        }
        else if (ChildWindows[RANDOM_WIN].activeSelf)
        {
            RandomPropertyUI childwindow = ChildWindows[RANDOM_WIN].GetComponent<RandomPropertyUI>();
            childwindow.SetEquipInfo(item, bagType, index);
        }
        else if (ChildWindows[TAB2].activeSelf)
        {
            ComposeEquipUI childwindow = ChildWindows[TAB2].GetComponent<ComposeEquipUI>();
            childwindow.SetEquipInfo(item,  bagType,  index);
        }
    }

    /// <summary>
    /// Uses the same panel order as the network refresh, but feeds the panel from
    /// ItemInfos_[index]; an index past the list does nothing.
    /// </summary>
    private void RefreshEquipInfoInChildWindow(int index)
    {
        if (index >= ItemInfos_.Count)
        {
            return;
        }
        if (ChildWindows[TAB0].activeSelf)
        {
            EnchanceLeveUpUI childwindow = ChildWindows[TAB0].GetComponent<EnchanceLeveUpUI>();
            childwindow.SetEquipInfo(ItemInfos_[index].itemInfo, ItemInfos_[index].bagType, ItemInfos_[index].index);
        }
        else if (ChildWindows[TAB3].activeSelf)
        {
            QualityLevelUpUI childwindow = ChildWindows[TAB3].GetComponent<QualityLevelUpUI>();
            childwindow.SetEquipInfo(ItemInfos_[index].itemInfo, ItemInfos_[index].bagType, ItemInfos_[index].index);
        }
        else if (ChildWindows[RANDOM_WIN].activeSelf)
        {
            RandomPropertyUI childwindow = ChildWindows[RANDOM_WIN].GetComponent<RandomPropertyUI>();
            childwindow.SetEquipInfo(ItemInfos_[index].itemInfo, ItemInfos_[index].bagType, ItemInfos_[index].index);
        }
        else if (ChildWindows[TAB2].activeSelf)
        {
            ComposeEquipUI childwindow = ChildWindows[TAB2].GetComponent<ComposeEquipUI>();
            childwindow.SetEquipInfo(ItemInfos_[index].itemInfo, ItemInfos_[index].bagType, ItemInfos_[index].index);
        }
    }

    /// <summary>
    /// Moves the highlight; index is not checked and must be inside Items_.
    /// </summary>
    public void DealWithSelect(int index)
    {
        if (CurSelectItemIndex != index)
        {
            Items_[CurSelectItemIndex].UnSelect();
        }
        CurSelectItemIndex = index;
        Items_[CurSelectItemIndex].Select();

    }

    void OnCloseBtnClick()
    {
        gameObject.SetActive(false);
    }



    /// <summary>
    /// Starts the effect at scale 100 with z rotation 0 and shrinks it to 1 over 0.5 seconds.
    /// Update spins it until OnEffFinished hides it.
    /// </summary>
    void PlayerItemEffect()
    {
        rVec = itemEffect.transform.eulerAngles;
        rVec.z = 0;
        itemEffect.transform.eulerAngles = rVec;
        itemEffect.transform.localScale = new Vector3(100, 100, 1);
        TweenScale tween = TweenScale.Begin(itemEffect, 0.5f, new Vector3(1, 1, 1));
        tween.method = UITweener.Method.EaseInOut;
        tween.onFinished = OnEffFinished;
        driveItemEff = true;
		itemEffect.SetActive(true);
    }

    void ItemEffectRotation()
    {
        rVec = itemEffect.transform.eulerAngles;
        rVec.z += 15f;
        itemEffect.transform.eulerAngles = rVec;

    }


    void OnEffFinished(UITweener tween)
    {
        itemEffect.SetActive(false);
        driveItemEff = false;
    }
   
    /// <summary>
    /// Every convert event shows the convert success prompt; its arguments are not used.
    /// </summary>
    void OnEquipConvert(ClientItem item, int type,int index)
    {
        Prompt(ErrorCodes.EQUIP_CONVERT_SUCCESS);
    }
    /// <summary>
    /// Clones promptLabel under the same parent as a green label at scale 18 showing the code's
    /// text, then restyles it by code. Enchant success 2 is orange at scale 30, and failures are
    /// red. Enchant and forge successes play the spin effect, and a convert success plays both
    /// convert effects.
    /// </summary>
    private void Prompt(int code)
    {
        GameObject prompt = UnityEngine.Object.Instantiate(promptLabel.gameObject, promptLabel.transform.position, promptLabel.transform.rotation) as GameObject;

        prompt.transform.parent = promptLabel.gameObject.transform.parent;
        prompt.transform.localScale = new Vector3(18f, 18f, 1f);
        UILabel tempLable = prompt.GetComponent<UILabel>();
        tempLable.color = new Color(0.0f, 1f, 0f);
        tempLable.text = ErrorCodes.GetText(code);
        if (code == ErrorCodes.ENCH_ENCH_EQUIP_SUCCESS1)
        {
            PlayerItemEffect();
        }
        else if (code == ErrorCodes.ENCH_ENCH_EQUIP_SUCCESS2)
        {
            prompt.transform.localScale = new Vector3(30f, 30f, 1f);
            tempLable.color = new Color(0.894f, 0.517f, 0.027f);
            tempLable.text = ErrorCodes.GetText(ErrorCodes.ENCH_ENCH_EQUIP_SUCCESS2);
            PlayerItemEffect();
        }
        else if (code == ErrorCodes.ENCH_ENCH_EQUIP_FAILED)
        {
            tempLable.color = new Color(1f, 0f, 0f);
            tempLable.text = ErrorCodes.GetText(ErrorCodes.ENCH_ENCH_EQUIP_FAILED);
        }
        else if (code == ErrorCodes.EQUIP_CONVERT_SUCCESS)
        {
            itemConverEffect.PlayerItemEffect();
            itemConverEffectTop.PlayerItemEffect();
        }
        else if (code == ErrorCodes.EQUIP_COMPOSE_FAILED)
        {
            tempLable.color = new Color(1f, 0f, 0f);
            tempLable.text = ErrorCodes.GetText(ErrorCodes.EQUIP_COMPOSE_FAILED);
        }
        else if (code == ErrorCodes.FORGE_EQUIP_SUCCESS)
        {
            PlayerItemEffect();
        }
        prompt.SetActive(true);
    }

    /// <summary>
    /// Destroys the object the finished tween runs on; its signature fits a tween finish callback.
    /// </summary>
    public void DestroyPrompt(UITweener tween)
    {
        NGUITools.Destroy(tween.gameObject);
    }

    /// <summary>
    /// Sets defaultTab to TAB3 before showing the window, so OnEnable opens the Btn2 tab; when the
    /// player has no equipment, defaultTab is left unchanged.
    /// </summary>
    public static GameObject OpenComposeEquipUI()
    {
        if (MainPlayer.Instance.HasEquipBodyOrBag())
        {
            defaultTab = TAB3;
            return WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.EQUIP_ENCHANGE_MAIN, true, true, true);
        }
        else
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.EQUIP_NO_EQUIP), false, 0, 40);
            return null;
        }
    }

}
