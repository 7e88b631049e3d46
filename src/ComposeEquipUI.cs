/*
 * Shows the selected equipment's upgrade into the item from GetComposeEquip: a stat comparison,
 * the material and money cost, and a button that sends the upgrade request. OnEnable reads the
 * selection from the EquipEnchanceMainUI on MainWnd and passes it to SetEquipInfo. SetEquipInfo
 * stores cur_item, CurType_ and CurIndex_, then runs UpdateComposeDisplay, ShowEquipCompare and
 * UpdateCostDisplay. A ConvertEquipId of 0 is shown as the top level, with the cost area hidden.
 * UpdateCostDisplay sets three affordability flags that OnComposeHandler checks before
 * SendEquipCompose, and bag events recompute them while the panel is active. The novice guide runs
 * in a chain: DoNoviceCombine, then OnNoviceClick, then OnComposeHandler, then the close button.
 */
using UnityEngine;
using System.Collections.Generic;

public class ComposeEquipUI : MonoBehaviour
{
    public GameObject MainWnd;

    public UILabel fightValueLabel;
    public UILabel probabilityValueLabel;

    public UILabel nextEquipNameLabel;
    public UISprite nextEquipIcon;
    public UISprite nextEquipFrameIcon;
    public ConverEquipItemUI converItemUI;

    public GameObject moneyContainer;
    public GameObject useMaterialContainer1;
    public UILabel useMaterialLabel0;
    public UILabel useMaterialLabel1;
    public UILabel useMoneyLabel;

    public UILabel equipNameLabel;
    public UISprite equipIcon;
    public UISprite equipFrameIcon;

    public UILabel NoEquipTip;

    public GameObject Content;

    public QualityIconEffect qualityEffect;

    public GameObject costContainer;
    public GameObject limitLabel;
    public UILabel qualityStep;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it refers to the most recently awakened instance
    /// until that one is destroyed.
    /// </summary>
    public static ComposeEquipUI Instance_;
    public GameObject ComposeBtn;
    public GameObject CloseBtn;

    /// <summary>
    /// Written only by SetEquipInfo. Every Update and Show method returns early while it is null.
    /// </summary>
    private ClientItem cur_item;
    private int CurType_;
    /// <summary>
    /// Kept from SetEquipInfo and passed to SendEquipCompose as (index, type), the reverse of the
    /// order in which they are stored.
    /// </summary>
    private int CurIndex_;

    // 装备对比界面
    public UILabel QualityValueLabel;
    public UILabel BaseEquipValueLabel;
    public List<UILabel> QualityEquipValuesLabel;
    public GameObject EquipCompare;

    // 消耗道具
    private int costItem0 = 0;
    /// <summary>
    /// Item ids from the cost table, kept so that OnComposeHandler can look up the reference of a
    /// missing material when it prompts.
    /// </summary>
    private int costItem1 = 0;
    private string materialName0 = string.Empty;
    private string materialName1 = string.Empty;

    /// <summary>
    /// These start false, so OnComposeHandler refuses to upgrade until UpdateCostDisplay has run
    /// for an item. UpdateCostDisplay resets them on every call.
    /// </summary>
    private bool isMaterialEnough0 = false;
    private bool isMaterialEnough1 = false;
    private bool isMoneyEnough = false;

    void Awake()
    {
        Instance_ = this;
    }

    void OnDestroy()
    {
        Instance_ = null;
    }

    void OnEnable()
    {
        // These subscriptions are paired with the removals in OnDisable, so bag events reach this
        // panel only while it is enabled.
        MainPlayer.BagItemChanged += OnItemChange;
        MainPlayer.OnRemoveItemAction += OnRemoveItem;
        PushStrongerIcon.SetPushShortCutActive_static(PushStrongerIcon.UIPushType.EquipCobine, false);

        // 框架里面表现初始化
        EquipEnchanceMainUI mainWndUI = MainWnd.GetComponent<EquipEnchanceMainUI>();
        int type, index;
        ClientItem item;
        // GetEquipSelect returns false when nothing is selected. The branch then shows the tip and
        // deactivates this object, which runs OnDisable and removes the handlers added just above.
        bool ret = mainWndUI.GetEquipSelect(out item, out type, out index);

        if (!ret) // 没有选中装备
        {
            if(! NoEquipTip.gameObject.activeInHierarchy)
                NoEquipTip.gameObject.SetActive(true);

            if(gameObject.activeInHierarchy)
                gameObject.SetActive(false);

            return;
        }
        else
        {
            SetEquipInfo(item, type, index);
        }

        // Reached only when an equipment item was selected.
        DoNoviceCombine();
    }


    /// <summary>
    /// Finds the first bag slot whose item has isCompose set and selects it. The callback then
    /// points a guide arrow at that slot, with OnNoviceClick on this object as the message target.
    /// If no slot qualifies, no guide step is shown.
    /// </summary>
    void DoNoviceCombine()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction((int)NoviceGuideUI.TriggerAction.EquipEnchance))
        {
            UIBagItem item = null;
            for (int i = 0; i < EquipEnchanceMainUI.instance_.Items_.Count; i++)
            {
                // The list is walked in order, so the first composable item wins.
                if (EquipEnchanceMainUI.instance_.Items_ == null || EquipEnchanceMainUI.instance_.Items_[i].CurItemInfo_ == null
                    || !EquipEnchanceMainUI.instance_.Items_[i].CurItemInfo_.isCompose)
                    continue;

                item = EquipEnchanceMainUI.instance_.Items_[i];
                break;
            }

            if (item == null)
                return;

            EquipEnchanceMainUI.instance_.SelectItem(item.CurItemInfo_, (UIBagItem bagitem) =>
            {
                NoviceGuideUI.SetGuideUI_static(EquipEnchanceMainUI.instance_.uiCamera.camera, bagitem.gameObject, "OnNoviceClick", gameObject,
                    NoviceGuideUI.ArrowDir.UP, false, "单击装备", true);
            });
        }
    }

    /// <summary>
    /// Second guide step. It moves the arrow to ComposeBtn and routes the click to
    /// OnComposeHandler.
    /// </summary>
    void OnNoviceClick()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction((int)NoviceGuideUI.TriggerAction.EquipEnchance))
        {
            NoviceGuideUI.SetGuideUI_static(EquipEnchanceMainUI.instance_.uiCamera.camera, ComposeBtn, "OnComposeHandler", gameObject,
        NoviceGuideUI.ArrowDir.DOWN, false, "单击进阶", true);
        }
    }

    void OnDisable()
    {
        MainPlayer.BagItemChanged -= OnItemChange;
        MainPlayer.OnRemoveItemAction -= OnRemoveItem;
        // Resets the quality effect so it does not carry over to the next time the panel opens.
        qualityEffect.SetQuality(0);
    }

    void OnItemChange(int index, ClientItem itemInfo)
    {
        // Changes made while the panel is hidden are ignored. OnEnable rebuilds the display
        // through SetEquipInfo anyway.
        if (!this.gameObject.activeInHierarchy)
            return;

        UpdateCostDisplay();        // 刷新消耗道具显示
    }

    void OnRemoveItem(ClientItem item, int count, int logtype)
    {
        // Refreshes only when the removed item's IK3 equals ItemEnum.EquipConvert. Other changes
        // arrive through BagItemChanged.
        if (item != null && item.reference != null && item.reference.IK3 == (int)ItemEnum.EquipConvert)
        {
            UpdateCostDisplay();        // 刷新消耗道具显示
        }
    }

    public void SetEquipInfo(ClientItem item, int type, int index)
    {
        // Stored before the null check, so a null item clears cur_item and turns the later
        // refreshes into no-ops. CurType_ and CurIndex_ keep their previous values in that case.
        cur_item = item;

        Debug.Log("ComposeEquipUI SetEquipInfo() item=" + item + ", type="+ type + ", index=" + index);

        if (item == null)
            return;

        CurType_ = type;
        CurIndex_ = index;

        ItemReference cur_item_ref = cur_item.reference;

        this.equipIcon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(cur_item_ref.IconFile));
        this.equipIcon.spriteName = UIManager.GetUISprintname(cur_item_ref.IconFile);

        // Stars are appended to the name, for example stars 3 gives "Name+3".
        if (item.stars > 0)
            equipNameLabel.text = item.reference.Name + "+" + item.stars;
        else
            equipNameLabel.text = item.reference.Name;

        equipNameLabel.color = ItemReference.GetColorByQuality(item.quality);
        equipFrameIcon.color = ItemReference.GetColorByQuality(item.quality);
        
        int quality = item.quality;
        this.qualityEffect.SetQuality(quality);

        // A ConvertEquipId of 0 means there is no upgrade target. The comparison is drawn without
        // increase arrows, the cost labels are reset, and limitLabel replaces the cost area.
        if (cur_item_ref.ConvertEquipId == 0) // 特殊状态：最大级
        {
            UpdateComposeDisplay(false);
            ShowEquipCompare(false);

            ClearCostDisplay();
            costContainer.SetActive(false);
            limitLabel.gameObject.SetActive(true);
        }
        else
        {
            ClientItem composeEquip = cur_item.GetComposeEquip();
            
            UpdateComposeDisplay();
            ShowEquipCompare();

            UpdateCostDisplay();
            costContainer.SetActive(true);
            limitLabel.gameObject.SetActive(false);
        }
    }

    void ClearEquipCompare()
    {
        if (EquipCompare.activeSelf)
            EquipCompare.SetActive(false);
    }

    /// <summary>
    /// Builds three parts: a quality line going from the current quality to quality + 1, a base
    /// value line from the first HoldEffect entry, and one line per quality effect. With
    /// showIncrease false, the arrow values are left out.
    /// </summary>
    void ShowEquipCompare(bool showIncrease = true)
    {
        if (cur_item == null)
            return;

        ClientItem composeEquip = cur_item.GetComposeEquip();

        if (!EquipCompare.activeSelf)
            EquipCompare.SetActive(true);

        QualityValueLabel.text = "[FFE4C7]" + ErrorCodes.GetText(ErrorCodes.EQUIP_PINZHI_SHANGXIAN_TIP) + "：[-]";
        QualityValueLabel.text += ItemReference.GetColorStrByQulity(cur_item.quality)
            + ItemReference.GetColorDisplayByQuality(cur_item.quality) + "[-]";
        QualityValueLabel.text += " [00FF00]↑[-]"
            + ItemReference.GetColorStrByQulity(cur_item.quality + 1) + ItemReference.GetColorDisplayByQuality(cur_item.quality + 1) + "[-]";

        BaseEquipValueLabel.text = HoldEffect.GetDisplayCaption(cur_item.reference.HoldEffect[0].funcid) + "：";
        // Base value is GetHoldValue(quality, p1), plus GetEnchanceAddValue when stars > 0. The
        // compose item is computed the same way, and the arrow shows the difference, for example
        // 150 - 120 gives 30.
        int curEquipBaseHoldValue = ClientItem.GetHoldValue(cur_item.quality, cur_item.reference.HoldEffect[0].p1);
        if (cur_item.stars > 0)
        {
            int enhance_add = HoldEffect.GetEnchanceAddValue(ClientItem.GetHoldValue(cur_item.quality, cur_item.reference.HoldEffect[0].p1)
                , cur_item.stars, cur_item.reference.HoldEffect[0].enchanceFuncId);
            curEquipBaseHoldValue += enhance_add;
        }
        BaseEquipValueLabel.text += curEquipBaseHoldValue.ToString();
        int composeEquipBaseHoldValue = ClientItem.GetHoldValue(composeEquip.quality, composeEquip.reference.HoldEffect[0].p1);
        if (composeEquip.stars > 0)
        {
            int enhance_add = HoldEffect.GetEnchanceAddValue(ClientItem.GetHoldValue(composeEquip.quality, composeEquip.reference.HoldEffect[0].p1)
                , composeEquip.stars, composeEquip.reference.HoldEffect[0].enchanceFuncId);
            composeEquipBaseHoldValue += enhance_add;
        }
        if(showIncrease)
            BaseEquipValueLabel.text += string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_UP_ARROW_VALUE), composeEquipBaseHoldValue - curEquipBaseHoldValue);


        string[] qualityStrs = cur_item.GetQualityEffectDisplay();

        // Labels past the end of qualityStrs are blanked. Label i is filled only when
        // cur_item.quality >= i. For example, quality 2 with four labels fills labels 0 to 2 and
        // blanks label 3.
        for (int i = 0; i < QualityEquipValuesLabel.Count; i++)
        {
            if (i < qualityStrs.Length)
            {
                QualityEquipValuesLabel[i].text = qualityStrs[i];

                // 如果todo_item品阶 > 第i品阶，则设置颜色为todo_item该品阶颜色，
                // 并且如果next_item该品阶 > todo_item该品阶，则显示"↑"
                if (cur_item.quality >= i)    // 有品阶效果
                {
                    // The increase for step i is the p1 of the compose item's QualityEffect[i]. It
                    // is added only when that array has index i and the compose item's quality
                    // reaches i.
                    if (showIncrease && i < composeEquip.reference.QualityEffect.Length && composeEquip.quality >= i)   // next_equip有该品阶，设置颜色为todo_equip该品阶颜色
                    {
                        QualityEquipValuesLabel[i].text += string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_UP_ARROW_VALUE), composeEquip.reference.QualityEffect[i].p1);
                    }
                    // The color follows step i, not the item's own quality.
                    QualityEquipValuesLabel[i].color = ItemReference.GetColorByQuality(i);
                }
                else
                {
                    QualityEquipValuesLabel[i].text = string.Empty;
                }
            }
            else
            {
                QualityEquipValuesLabel[i].text = string.Empty;
            }
        }
    }

    void ClearComposeDisplay()
    {
        // 品阶
        qualityStep.text = string.Empty;

        fightValueLabel.text = string.Empty;
        probabilityValueLabel.text = string.Empty;

        // 晋级将获得
        nextEquipNameLabel.text = string.Empty;
        converItemUI.InitEquipForItem(null);
    }

    /// <summary>
    /// Fills the "next item" side: the icon slot, the level line, the fight value, the success rate
    /// and the name. showIncrease controls only the up arrows.
    /// </summary>
    void UpdateComposeDisplay(bool showIncrease = true)
    {
        if (cur_item == null)
            return;

        ClientItem next_equip = cur_item.GetComposeEquip();

        converItemUI.InitEquipForItem(next_equip);

        qualityStep.text = "品阶：[FFE4C7]" + GlobalFun.getQualityLevelZh(cur_item.reference.ItemLevel);
        if(showIncrease)
            qualityStep.text += string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_UP_ARROW_VALUE), GlobalFun.getQualityLevelZh(next_equip.reference.ItemLevel));

        int curFightValue = cur_item.GetFightValue();
        int nextFightValue = next_equip.GetFightValue();
        int deltaFightValue = nextFightValue - curFightValue;
        // The next item's fight value is always shown. A gain gets an up arrow only when
        // showIncrease is set, while a loss always gets the down arrow with the negative delta.
        // For example, 500 to 450 passes -50.
        if (deltaFightValue >= 0)
        {
            fightValueLabel.text = nextFightValue.ToString();
            if(showIncrease)
                fightValueLabel.text += string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_UP_ARROW_VALUE), deltaFightValue);
        }
        else
        {
            fightValueLabel.text = nextFightValue + string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_DOWN_ARROW_VALUE), deltaFightValue);
        }

        // EquipConvertPer is divided by 100 before the percent sign, for example 5000 gives "50%".
        probabilityValueLabel.text = cur_item.reference.EquipConvertPer / 100 + "%";

        // When there is no upgrade target, the name is blanked and the icon slot is cleared again.
        if (cur_item.reference.ConvertEquipId != 0)
        {
            if (next_equip.stars > 0)
                nextEquipNameLabel.text = next_equip.reference.Name + "+" + next_equip.stars;
            else
                nextEquipNameLabel.text = next_equip.reference.Name;
        }
        else
        {
            nextEquipNameLabel.text = string.Empty;
            converItemUI.InitEquipForItem(null);
        } 


        nextEquipNameLabel.color = ItemReference.GetColorByQuality(next_equip.quality);
    }

    /// <summary>
    /// Puts COMMON_NONE in red into all three cost labels. Used only in the top level branch of
    /// SetEquipInfo.
    /// </summary>
    void ClearCostDisplay()
    {
        useMaterialLabel0.text = ErrorCodes.GetText(ErrorCodes.COMMON_NONE);
        useMaterialLabel1.text = ErrorCodes.GetText(ErrorCodes.COMMON_NONE);
        useMoneyLabel.text = ErrorCodes.GetText(ErrorCodes.COMMON_NONE);

        useMaterialLabel0.color = Color.red;
        useMaterialLabel1.color = Color.red;
        useMoneyLabel.color = Color.red;
    }

    /// <summary>
    /// Reads at most two EquipConvertCost entries and ignores any beyond that. Each entry shows
    /// "name x need (owned)", green when owned &gt;= need. For example, need 3 with 2 owned shows
    /// "Namex3(2)" in red and leaves the flag false. An entry that is absent counts as enough.
    /// </summary>
    void UpdateCostDisplay()
    {
        if (cur_item == null)
            return;

        isMaterialEnough0 = false;
        isMaterialEnough1 = false;
        isMoneyEnough = false;

        // A null array means no material cost, so both material flags become true.
        EquipConvertCostConf[] costs = cur_item.reference.EquipConvertCost;

        if (costs != null)
        {
            if (costs.Length >= 1)
            {
                EquipConvertCostConf cost = costs[0];
                costItem0 = cost.costItem;
                int bagItemCounts = MainPlayer.Instance.BagGetItemCountsByRef(cost.costItem);
                materialName0 = Global.item_mgr.GetReference(cost.costItem).Name;
                useMaterialLabel0.text = materialName0 + "x" + cost.costCount + "(" + bagItemCounts + ")";
                isMaterialEnough0 = cost.costCount <= bagItemCounts;
                useMaterialLabel0.color = isMaterialEnough0 ? Color.green : Color.red;
            }
            else
            {
                isMaterialEnough0 = true;
                useMaterialLabel0.text = ErrorCodes.GetText(ErrorCodes.COMMON_NONE);
                useMaterialLabel0.color = Color.red;
            }

            if (costs.Length >= 2)
            {
                EquipConvertCostConf cost = costs[1];
                costItem1 = cost.costItem;
                int bagItemCounts = MainPlayer.Instance.BagGetItemCountsByRef(cost.costItem);
                materialName1 = Global.item_mgr.GetReference(cost.costItem).Name;
                useMaterialLabel1.text = materialName1 + "x" + cost.costCount + "(" + bagItemCounts + ")";
                isMaterialEnough1 = cost.costCount <= bagItemCounts;
                useMaterialLabel1.color = isMaterialEnough1 ? Color.green : Color.red;

                useMaterialContainer1.SetActive(true);
                moneyContainer.transform.localPosition = new Vector3(0f, 0f, 0f);
            }
            else
            {
                useMaterialContainer1.SetActive(false);
                // With no second material, its row is hidden and the money row moves up to y 28 to
                // fill the gap.
                moneyContainer.transform.localPosition = new Vector3(0f, 28f, 0f);

                isMaterialEnough1 = true;
                useMaterialLabel1.text = ErrorCodes.GetText(ErrorCodes.COMMON_NONE);
                useMaterialLabel1.color = Color.red;
            }
        }
        else
        {
            useMaterialLabel0.text = ErrorCodes.GetText(ErrorCodes.COMMON_NONE);
            useMaterialLabel1.text = ErrorCodes.GetText(ErrorCodes.COMMON_NONE);

            useMaterialLabel0.color = Color.red;
            useMaterialLabel1.color = Color.red;

            isMaterialEnough0 = true;
            isMaterialEnough1 = true;
        }

        int moneyNum = cur_item.reference.EquipConvertMoneyCost;

        // A money cost of 0 or less counts as enough and hides the money row.
        if (moneyNum > 0)
        {
            useMoneyLabel.text = moneyNum.ToString() + "(" + MainPlayer.Instance.Money + ")";   // 需求:强化显示的消耗属性都要 红 绿 区分
            isMoneyEnough = moneyNum <= MainPlayer.Instance.Money;
            useMoneyLabel.color = isMoneyEnough ? Color.green : Color.red;
            moneyContainer.SetActive(true);
        }
        else
        {
            isMoneyEnough = true;
            moneyContainer.SetActive(false);
        }
    }

    /// <summary>
    /// The guide step runs first, whatever the outcome. Then a top level item gets a prompt.
    /// Otherwise the flags are checked in the order material 0, material 1, money, and the first
    /// failure prompts and returns. Only when all three pass is the request sent. The response is
    /// not handled here, but bag events refresh the costs.
    /// </summary>
    public void OnComposeHandler()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction((int)NoviceGuideUI.TriggerAction.EquipEnchance))
        {
            NoviceGuideUI.SetGuideUI_static(EquipEnchanceMainUI.instance_.uiCamera.camera, CloseBtn, "OnCloseBtnClick", 
                EquipEnchanceMainUI.instance_.gameObject,
            NoviceGuideUI.ArrowDir.RIGHT, false, "单击关闭", true);
        }
        if (cur_item != null)
        {
            if (cur_item.reference.ConvertEquipId == 0)
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.EQUIP_COMPOSE_MAX_LEVEL)
                        , false, 0, 40, 1.5f);
            }
            else
            {
                if(!isMaterialEnough0)
                {
                    ItemReference item = Global.item_mgr.GetReference(costItem0);
                    MainPlayer.Instance.PromptItemNotEnough(item);
                    return;
                }

                if(!isMaterialEnough1)
                {
                    ItemReference item = Global.item_mgr.GetReference(costItem1);
                    MainPlayer.Instance.PromptItemNotEnough(item);
                    return;
                }

                if(!isMoneyEnough)
                {
                    MainPlayer.Instance.PromptMoneyNotEnough();
                    return;
                }

                MainPlayer.Instance.SendEquipCompose(CurIndex_, CurType_);
            }
            
        }
    }
}
