/*
 * Runs the sky-book panel: a bag grid and an equip row of SealedBookItem slots that mirror
 * MainPlayer's SkyBookStore and SkyBook arrays, plus the cost, fight value and award prompts.
 * While enabled it listens for sky changes and base property types 4 and 30 and redraws
 * everything, then unsubscribes in OnDisable. Drops arrive through OnDrop, which resolves the two
 * slots from DragDropItemInfo. Book-on-book drops go to the swallow dialog, and other moves go
 * through SendDropOperate as equip, unequip or eat requests. An eat result schedules a slot effect
 * that Update plays after a delay.
 */
using UnityEngine;
using System.Collections.Generic;

public class SealedBookUI : MonoBehaviour
{
    /// <summary>
    /// Container ids passed to EatSkyBook: main is the equip row and store is the bag.
    /// </summary>
    private const int main = 0;
    private const int store = 1;

    public static SealedBookUI instance;

    public UILabel fightValueLabel;
    public UILabel moneyLabel;

    public List<SealedBookItem> bagItemList;
    public List<SealedBookItem> equipItemList;

    public SealedTip sealedTip;
    public DialogBoxSkyBook dialogBoxSkyBook;
    public GameObject dialogBoxComment;

    public Transform book;

    private bool playEffectEnable;
    private long currentTime;

    private void Awake()
    {
        instance = this;
        // Switching the tip on and off runs its Awake, which sets SealedTip.instance before any
        // slot click needs it.
        sealedTip.gameObject.SetActive(true);
        sealedTip.gameObject.SetActive(false);

        XYSingleAssetLoader.AsyncLoad("res/effect/go_ui_eff_014.go", OnSkyBookEffectLoad);
    }

    public Camera Camera_;
    public GameObject StudyBtn;
    public GameObject CloseBtn;
    private void OnEnable()
    {
        MainPlayer.Instance.OnSkyChangedEvent += OnSkyChanged;
        // The property types registered here must match the unregister in OnDisable and the cases
        // in OnBasePropertyChanged.
        MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, 4, 30);

        UpdateBaseInfo();
        // Lock states are applied before UpdateEquip so the equip slots already know whether they
        // are locked.
        CheckOpenEquipBox();
        UpdateEquip();
        UpdateBag();

        // Novice guide step 16 points at the study button here; OnSavvy then moves the pointer to
        // the close button, and OnDisable ends the step.
        if (NoviceGuideUI.IsDoNoviceGuideAction(16)) {
            NoviceGuideUI.SetGuideUI_static(Camera_, StudyBtn, "OnClick", StudyBtn,
                                   NoviceGuideUI.ArrowDir.UP, false, "单击领悟", true, null);
        }
    }

    void OnDisable()
    {
        MainPlayer.Instance.OnSkyChangedEvent -= OnSkyChanged;
        MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, 4, 30);

        sealedTip.gameObject.SetActive(false);
        dialogBoxSkyBook.gameObject.SetActive(false);
        dialogBoxComment.SetActive(false);
        // Ends any drag still recorded in the shared DragDropItemInfo, so a slot held while the
        // panel closes is released through its DragDropItem.
        ResetPosition();

        if (NoviceGuideUI.IsDoNoviceGuideAction(16)) {
            NoviceGuideUI.SetNoviceAction(-1);
        }
    }

    void Update()
    {
        // Fires once, on the first frame where more than 5 timestamp units have passed since
        // DelayPlayEatEffect, and then clears the flag. For example, if the stamp is 100, the
        // effect plays when the timestamp reaches 106.
        if (playEffectEnable && (GlobalFun.GetTimestamp() - currentTime) > 5 * 1)
        {
            PlayEatEffect();
            playEffectEnable = false;
        }
    }

    void Close()
    {
        gameObject.SetActive(false);
    }

    void OnSkyBookEffectLoad(object context, Object res)
    {
        GameObject prefab = res as GameObject;
        // The loaded effect is placed beside the book under the same parent, and that parent's
        // hierarchy is moved to layer 11.
        prefab.transform.parent = book.parent;
        XYClientCommon.ChangeLayer(book.parent.gameObject, 11, true);

        Transform[] trans = prefab.GetComponentsInChildren<Transform>(true);
        for (int i = 0; i < trans.Length; ++i)
        {
            // Only the first child with this name is shifted; the search stops after it.
            if (trans[i].name == "C1_shuimian01")
            {
                trans[i].localPosition = new Vector3(-3, 0, 0);
                break;
            }
        }

        Vector3 localPosition = book.localPosition;
        // The effect sits at the book's position but at z -5.
        localPosition.z = -5;

        prefab.transform.localPosition = localPosition;
        prefab.transform.localScale = new Vector3(1, 1, 1);
    }



    public int GetNumSpaceOfBag()
    {
        // Counts the empty bag slots; OnSavvy needs at least 3.
        int sum = 0;
        for (int i = 0, length = bagItemList.Count; i < length; ++i)
        {
            SealedBookItem item = bagItemList[i];
            if (!item.HasSkyBook())
            {
                ++sum;
            }
        }
        return sum;
    }

    /// <summary>
    /// Picks the equip slot a new book should go to, scanning from the start and stopping at the
    /// first locked slot. It returns the first empty unlocked slot; otherwise it returns the book
    /// with the lowest quality, with ties broken by lower level and the earlier slot kept on a full
    /// tie. For example, (quality, level) slots (2, 5), (1, 3), (1, 1) followed by a locked slot
    /// give the third slot. It returns null when the first slot is locked or the list is empty.
    /// </summary>
    public SealedBookItem GetPoorEquipItem()
    {
        SealedBookItem poorItem = null;

        for (int i = 0, length = equipItemList.Count; i < length; ++i)
        {
            SealedBookItem item = equipItemList[i];

            if (!item.isLock)
            {
                if (!item.HasSkyBook())
                {
                    //空
                    poorItem = item;
                    break;
                }
                else if (null == poorItem)
                {
                    poorItem = item;
                }
                else
                {
                    int poorQuality = poorItem.clientSkyBookWithIndex.skybook.Prop.Quality;
                    int poorLevel = poorItem.clientSkyBookWithIndex.skybook.level;

                    int tmpQuality = item.clientSkyBookWithIndex.skybook.Prop.Quality;
                    int tmpLevel = item.clientSkyBookWithIndex.skybook.level;
                    if (tmpQuality < poorQuality)
                    {
                        poorItem = item;
                    }
                    else if (tmpQuality == poorQuality && tmpLevel < poorLevel)
                    {
                        poorItem = item;
                    }
                }
            }
            else
            {
                break;
            }
        }

        return poorItem;
    }

    public void OnDrop(DragDropItemInfo info)
    {
        Debug.Log("DragItem type=" + info.drapItemType + ", index=" + info.drapItemIndex
             + " -> DropItem type=" + info.dropItemType + ", index=" + info.dropItemIndex);
        SealedBookItem dragItem = null;
        SealedBookItem dropItem = null;

        DragDropItem(info, out dragItem, out dropItem);

        // A book dropped on another book is decided by the dialog in mode 0, which receives the
        // drop info; nothing is sent from here in that case.
        if (IsSwallow(info))
        {
            dialogBoxSkyBook.dragDropItemInfo = info;
            dialogBoxSkyBook.Show(0);
            return;
        }

        // All other moves need a book in the dragged slot, an unlocked target and a quality above
        // 0.
        if (dragItem.HasSkyBook() && (!dropItem.isLock))
        {
            if (dragItem.clientSkyBookWithIndex.skybook.Prop.Quality > 0)
            {
                SendDropOperate(info);
            }
        }
    }

    /// <summary>
    /// Maps the drag and drop types to the equip or bag list and indexes that list with the
    /// recorded indices; for any other type the output stays null.
    /// </summary>
    public void DragDropItem(DragDropItemInfo info, out SealedBookItem dragItem, out SealedBookItem dropItem)
    {
        dragItem = null;
        dropItem = null;

        if (info.drapItemType == DragDropItemType.EquipItem)
        {
            dragItem = equipItemList[info.drapItemIndex];
        }
        else if (info.drapItemType == DragDropItemType.BagItem)
        {
            dragItem = bagItemList[info.drapItemIndex];
        }

        if (info.dropItemType == DragDropItemType.EquipItem)
        {
            dropItem = equipItemList[info.dropItemIndex];
        }
        else if (info.dropItemType == DragDropItemType.BagItem)
        {
            dropItem = bagItemList[info.dropItemIndex];
        }
    }

    private void ResetPosition()
    {
        SealedBookItem dragItem = null;
        SealedBookItem dropItem = null;

        // Reads the shared instance rather than a passed-in info, so it sees whatever drag was
        // last started.
        DragDropItemInfo info = DragDropItemInfo.GetInstance();
        DragDropItem(info, out dragItem, out dropItem);

        if (null != dragItem)
        {
            Debug.Log("SealedBookUI ResetPosition()");
            dragItem.GetComponent<DragDropItem>().OnPress(false);
        }
    }

    /// <summary>
    /// Finds the slot holding MainPlayer.eatBook by == comparison. It walks the bag and equip lists
    /// with one index, checking an equip slot only while i is below the equip count and the slot is
    /// unlocked. Returns null when no eat book is set or none matches.
    /// </summary>
    private SealedBookItem GetEatBookItem()
    {
        SealedBookItem ret = null;
        ClientSkyBook eatBook = MainPlayer.Instance.eatBook;
        if (eatBook == null)
        {
            return null;
        }

        int bagCount = bagItemList.Count;
        int equipCount = equipItemList.Count;

        for (int i = 0; i < bagCount; ++i)
        {
            SealedBookItem bagItem = bagItemList[i];
            if (null != bagItem && bagItem.HasSkyBook())
            {
                if (bagItem.clientSkyBookWithIndex.skybook == eatBook)
                {
                    ret = bagItem;
                    break;
                }
            }

            if (i < equipCount)
            {
                SealedBookItem equipItem = equipItemList[i];
                if (null != equipItem && !equipItem.isLock && equipItem.HasSkyBook())
                {
                    if (equipItem.clientSkyBookWithIndex.skybook == eatBook)
                    {
                        ret = equipItem;
                        break;
                    }
                }
            }
        }
        return ret;
    }

    private bool IsSwallow(DragDropItemInfo info)
    {
        bool ret = false;

        SealedBookItem dragItem = null;
        SealedBookItem dropItem = null;
        DragDropItem(info, out dragItem, out dropItem);

        if (dragItem.HasSkyBook() && dropItem.HasSkyBook())
        {
            ret = true;
        }
        return ret;
    }

    public void SendDropOperate(DragDropItemInfo info)
    {
        SealedBookItem dragItem = null;
        SealedBookItem dropItem = null;

        DragDropItem(info, out dragItem, out dropItem);

        // For a drop on an empty equip slot the target is its gridIndex, because index returns -1
        // for an empty slot.
        int dropGridIndex = dropItem.gridIndex;
        int fromIndex = dragItem.index;
        int toIndex = dropItem.index;

        // Bag to equip: eat when the target is occupied, otherwise equip into that grid position.
        if (info.drapItemType == DragDropItemType.BagItem
            && info.dropItemType == DragDropItemType.EquipItem)
        {
            if (dropItem.HasSkyBook())
            {
                MainPlayer.Instance.EatSkyBook(store, fromIndex, main, toIndex);
            }
            else
            {
                MainPlayer.Instance.EquipSkyBook(fromIndex, dropGridIndex);
            }
        }
        else if (info.drapItemType == DragDropItemType.EquipItem
            && info.dropItemType == DragDropItemType.BagItem)
        {
            // Equip to bag: eat into the bag book when the target is occupied, otherwise unequip
            // without naming a target slot.
            if (dropItem.HasSkyBook())
            {
                MainPlayer.Instance.EatSkyBook(main, fromIndex, store, toIndex);
            }
            else
            {
                MainPlayer.Instance.UnEquipSkyBook(fromIndex);
            }
        }
        else if (info.drapItemType == DragDropItemType.BagItem
            && info.dropItemType == DragDropItemType.BagItem)
        {
            // Within the same container only eating is sent; a drop onto an empty slot of the same
            // list does nothing.
            if (dropItem.HasSkyBook())
            {
                MainPlayer.Instance.EatSkyBook(store, fromIndex, store, toIndex);
            }
        }
        else if (info.drapItemType == DragDropItemType.EquipItem
            && info.dropItemType == DragDropItemType.EquipItem)
        {
            if (dropItem.HasSkyBook())
            {
                Debug.Log("Equip Eat: fromIndex=" + fromIndex + ", toIndex=" + toIndex);
                MainPlayer.Instance.EatSkyBook(main, fromIndex, main, toIndex);
            }
        }
    }

    private void CheckOpenEquipBox()
    {
        // Requires SkyBookHoleOpen to have an entry for every equip slot. Slot i stays locked
        // while the player level is below entry i; for example, an entry of 50 locks the slot for
        // a level 45 player.
        int[] SkyBookHoleOpen = Global.config.sky_book_config.SkyBookHoleOpen;
        if (SkyBookHoleOpen != null)
        {
            for (int i = 0, length = equipItemList.Count; i < length; ++i)
            {
                SealedBookItem item = equipItemList[i];
                int level = SkyBookHoleOpen[i];
                item.SetOpenLevel(level);
                item.isLock = MainPlayer.Instance.Level < level;
                Debug.Log("SkyBookHoleOpen[" + i + "]=" + level);
            }
        }
        else
        {
            Debug.Log("未配置天书装备栏开放等级");
        }
    }

    void OnSavvy()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction(16))
        {
            NoviceGuideUI.SetGuideUI_static(Camera_, CloseBtn, "OnClick", CloseBtn,
                                   NoviceGuideUI.ArrowDir.UP, false, "单击关闭", true, null);
        }

        SkyBookConfigProperty skyBookConfigProperty = Global.config.sky_book_config;
        int money = skyBookConfigProperty.money;
        // Grasping needs the configured money and at least 3 empty bag slots; each failure shows
        // its own prompt and sends nothing.
        if (MainPlayer.Instance.Money >= money)
        {
            if (GetNumSpaceOfBag() >= 3)
            {
                MainPlayer.Instance.GraspSkyBook();
            }
            else
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.SKY_BOOK_BAG_NO_ENOUGH));
            }
        }
        else
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.COMMON_NOT_ENOUGH_MONEY));
        }
    }

    void OnAutoSwallow()
    {
        Debug.Log("SealedBookUI OnAutoSwallow()");
        // Mode 1 of the dialog handles swallowing in bulk.
        dialogBoxSkyBook.Show(1);
    }

    void OnAutoSale()
    {
        // Selling everything needs at least one bag book and a passing auto-sell check; each
        // failure shows a prompt and stops.
        if (!MainPlayer.Instance.HasBookOfBag())
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.SKY_BOOK_BAG_NOT_BOOK));
            return;
        }

        if (!MainPlayer.Instance.IsAutoSell())
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.SKY_BOOK_AUTO_SELL_PROMPT));
            return;
        }

        MainPlayer.Instance.SellAllSkyBook();
    }

    void UpdateBaseInfo()
    {
        fightValueLabel.text = MainPlayer.Instance.FightValue.ToString();
        SkyBookConfigProperty skyBookConfigProperty = Global.config.sky_book_config;
        int money = skyBookConfigProperty.money;
        int myMoney = MainPlayer.Instance.Money;
        // Shows the colour-tagged cost followed by the owned amount, red when short and green
        // otherwise. A cost of 500 with 300 owned shows [FF0000]500(300).
        if (myMoney < money)
        {
            moneyLabel.text = "[FF0000]" + money + "(" + myMoney + ")";
        }
        else
        {
            moneyLabel.text = "[00FF00]" + money + "(" + myMoney + ")";
        }

        //CNST_SKY_SAVVY
        List<string> savvyAwardDesList = MainPlayer.Instance.GetSavvyAwardDes();
        for (int i = 0; i < savvyAwardDesList.Count; ++i)
        {
            string text = savvyAwardDesList[i];
            GameMessgeUI.ShowGamePromptInfo(text, GameMessgeUI.EnumGamePromptType.EnumGamePromptType_Exp);
        }
        // Each award line is shown once, and the returned list is emptied afterwards.
        savvyAwardDesList.Clear();

        //CNST_SKY_EAT_EXP
        LOG.Trace("isRemoveBookBack={0}, isEatBook={1}", MainPlayer.Instance.isRemoveBookBack, MainPlayer.Instance.isEatBook);
        // The eat result is announced only when both flags are set. The message is the book name
        // wrapped in its quality colour tag and closed by [-], followed by the gained exp, and
        // then the slot effect is scheduled.
        if (MainPlayer.Instance.isRemoveBookBack && MainPlayer.Instance.isEatBook)
        {
            if (MainPlayer.Instance.eatBook != null)
            {
                string typeQualityStr = ItemReference.GetColorStrByQulity(MainPlayer.Instance.eatBook.Prop.Quality);
                string typeNameStr = MainPlayer.Instance.eatBook.Prop.Name + "[-]";
                string typeExp = typeQualityStr + typeNameStr + string.Format(ErrorCodes.GetText(ErrorCodes.SKY_BOOK_GET_OUT_EXP), MainPlayer.Instance.outExp);
                GameMessgeUI.ShowGamePromptInfo(typeExp, GameMessgeUI.EnumGamePromptType.EnumGamePromptType_Exp);
            }
            DelayPlayEatEffect();
        }
    }

    void UpdateEquip()
    {
        // The player's array must be at least as long as the slot list, since slot i takes entry
        // i.
        ClientSkyBookWithIndex[] skyBookList = MainPlayer.Instance.SkyBook;

        for (int i = 0, length = equipItemList.Count; i < length; ++i)
        {
            SealedBookItem item = equipItemList[i];
            ClientSkyBookWithIndex skyBook = skyBookList[i];
            item.SetInfo(skyBook);
        }
    }

    void UpdateBag()
    {
        ClientSkyBookWithIndex[] skyBookStoreList = MainPlayer.Instance.SkyBookStore;

        for (int i = 0, length = bagItemList.Count; i < length; ++i)
        {
            SealedBookItem item = bagItemList[i];
            ClientSkyBookWithIndex skyBook = skyBookStoreList[i];
            item.SetInfo(skyBook);
        }
    }

    void ShowHelp()
    {
        dialogBoxComment.SetActive(true);
    }

    void OnSkyChanged()
    {
        Debug.Log("OnSkyChanged()");
        UpdateEquip();
        UpdateBag();
        UpdateBaseInfo();
    }

    void OnBasePropertyChanged(ClientRole role, int type, object value)
    {
        // Ignored while the panel is hidden, since OnEnable redraws everything anyway.
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        switch (type)
        {
            case 4: // 天书悟性
            case 30:// 吞噬经验
                UpdateBaseInfo();
                break;
        }
    }

    void DelayPlayEatEffect()
    {
        currentTime = GlobalFun.GetTimestamp();
        playEffectEnable = true;
    }

    void PlayEatEffect()
    {
        SealedBookItem item = GetEatBookItem();
        if (null != item)
        {
            LOG.Trace("Play PlayerItemEffect()");
            item.itemEffect.PlayerItemEffect();
        }
        // Cleared whether or not a slot was found, so the effect plays at most once per eat.
        MainPlayer.Instance.eatBook = null;
    }

    public static void ShowUI()
    {
        // Below level 40 only a prompt is shown, and the window stays closed.
        if (MainPlayer.Instance.Level < 40)
        {
            string text = string.Format(ErrorCodes.GetText(ErrorCodes.SKY_BOOK_SYSTEM_OPEN_PROMPT), 40);
            GameMessgeUI.ShowPrompt(text);
            return;
        }
        WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.SKY_BOOK_UI, true, true);
    }
}
