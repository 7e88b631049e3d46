/*
 * Shows the enchant level-up panel for the equipment selected in the EquipEnchanceMainUI on
 * MainWnd, and sends the level-up request. OnEnable reads the current selection. With no selection
 * it shows NoEquipTip and hides this panel; otherwise SetEquipInfo stores the item, its type and
 * its index and fills the labels. While the panel is enabled, a money handler on MainPlayer keeps
 * the cost labels current through UpdateCostDisplay, and OnDisable removes it. Both buttons go
 * through SendEnchance, which checks limits and costs before calling SendEnchanceLevelUp, and a
 * novice-guide chain leads from the item to the button to the close button.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnchanceLeveUpUI : MonoBehaviour
{
    public UISprite EquipIcon;
    public UILabel EquipName;
    public UILabel EquipType;
    public UISprite IconFrame;
    public UILabel EnchanceLevel;

    public List<UILabel> PropertyTip;

    public UILabel SuccessPer;

    public UILabel NeedItem;

    public UILabel NeedYin;

    public UILabel NeedAmount;

    public Vector3 propertyPos;

    public Vector3 propertyAddPos;

    public UILabel FightValue;

    public GameObject MainWnd;

    public UILabel NoEquipTip;

    public GameObject Content;

    public QualityIconEffect qualityEffect;
    public GameObject costContainer;
    public GameObject limitLabel;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is null whenever no panel exists and callers
    /// elsewhere must check it.
    /// </summary>
    public static EnchanceLeveUpUI Instance_ = null;

    public GameObject LevelUpBtn;

    public GameObject CloseBtn;

    /// <summary>
    /// These three are written only by SetEquipInfo and read by UpdateCostDisplay and SendEnchance;
    /// until a non-null item has been set, both of those return at once.
    /// </summary>
    private ClientItem cur_item;
    private int CurType_;
    private int CurIndex_;

    void Awake()
    {
        Instance_ = this;
    }

    void OnDestroy()
    {
        Instance_ = null;
    }

    private void OnBasePropertyChanged(ClientRole role, int type, object value)
    {
        // Only dwMoney is registered in OnEnable, and an inactive panel skips the refresh.
        if(!gameObject.activeInHierarchy) return;

        if(type == (int)BasePropertyType.dwMoney)
        {
            UpdateCostDisplay();
        }
    }

    void OnEnable()
    {
        PushStrongerIcon.SetPushShortCutActive_static(PushStrongerIcon.UIPushType.Strengthen, false);

        if(MainPlayer.Instance != null)
        {
            // Paired with UnregBasePropertyHandler in OnDisable, so the handler lives only while
            // the panel is enabled.
            MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, (int)BasePropertyType.dwMoney);
        }

        EquipEnchanceMainUI m_EquipEnchance = MainWnd.GetComponent<EquipEnchanceMainUI>();
        int type, index;
        ClientItem item;
        bool select = m_EquipEnchance.GetEquipSelect(out item, out type, out index);
        if(!select)
        {
            if(!NoEquipTip.gameObject.activeInHierarchy)
            {
                NoEquipTip.gameObject.SetActive(true);
            }

            // Calling SetActive(false) from inside OnEnable runs OnDisable, which unregisters the
            // money handler registered just above.
            if(gameObject.activeInHierarchy)
            {
                gameObject.SetActive(false);
            }
            return;
        }

        if(NoEquipTip.gameObject.activeInHierarchy)
        {
            NoEquipTip.gameObject.SetActive(false);
        }

        if(!gameObject.activeInHierarchy)
        {
            gameObject.SetActive(true);
        }

        SetEquipInfo(item, type, index);

        DoNoviceStrengthen();
    }

    void DoNoviceStrengthen()
    {
        //是否进行强化的新手引导并且是否在装备界面
        if(NoviceGuideUI.IsDoNoviceGuideAction(NoviceGuideActionItem.SHAOBING))
        {
            UIBagItem item = null;
            // Takes the first bag item whose info has isEnchance set; if there is none, the guide
            // step is skipped.
            for(int i = 0; i < EquipEnchanceMainUI.instance_.Items_.Count; i++)
            {
                if(EquipEnchanceMainUI.instance_.Items_ == null || EquipEnchanceMainUI.instance_.Items_[i].CurItemInfo_ == null || !EquipEnchanceMainUI.instance_.Items_[i].CurItemInfo_.isEnchance)
                {
                    continue;
                }
                item = EquipEnchanceMainUI.instance_.Items_[i];
                break;
            }
            if(item == null) return;
            // The callback receives the selected UIBagItem and puts the guide arrow on it.
            // Clicking it calls OnNoviceClick on this object, which moves the arrow to LevelUpBtn,
            // and OnEnchance then moves it to CloseBtn.
            EquipEnchanceMainUI.instance_.SelectItem(item.CurItemInfo_, delegate(UIBagItem bagitem){
                NoviceGuideUI.SetGuideUI_static(EquipEnchanceMainUI.instance_.uiCamera.camera, bagitem.gameObject, "OnNoviceClick", gameObject, NoviceGuideUI.ArrowDir.UP, false, "单击装备", true);
            });
        }
        
    }

    void OnNoviceClick()
    {
        if(NoviceGuideUI.IsDoNoviceGuideAction(NoviceGuideActionItem.SHAOBING))
        {
            NoviceGuideUI.SetGuideUI_static(EquipEnchanceMainUI.instance_.uiCamera.camera, LevelUpBtn, "OnEnchance", gameObject, NoviceGuideUI.ArrowDir.RIGHT, false, "单击强化按钮,进行强化", true);
        }
    }

    public void SetEquipInfo(ClientItem item, int type, int index)
    {
        // A null item leaves the previous item, type, index and labels in place.
        if(item == null) return;
        cur_item = item;
        CurType_ = type;
        CurIndex_ = index;
        EquipIcon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(item.reference.IconFile));
        EquipIcon.spriteName = UIManager.GetUISprintname(item.reference.IconFile);


        if(item.stars>0)
        {
            // For example, stars 3 shows the name followed by "+3".
            EquipName.text = item.reference.Name + "+" + item.stars;
        }
        else
        {
            EquipName.text = item.reference.Name;
        }
        EquipName.color = ItemReference.GetColorByQuality(item.quality);
        IconFrame.color = ItemReference.GetColorByQuality(item.quality);
        EquipType.text = GlobalFun.getQualityLevelZh(item.reference.ItemLevel) + ItemKindDisplay.GetItemKind3Name(item.reference.IK3);
        EnchanceLevel.text = item.stars.ToString();

        int qu = item.quality;

        qualityEffect.SetQuality(qu);

        EquipHoldEffectConfig[] effects = item.reference.HoldEffect;
        if(effects == null)
        {
            // Both loops run only for i = 0, so only PropertyTip[0] is written and any further
            // entries keep their old text.
            for(int i = 0; i < 1; ++i)
            {
                PropertyTip[i].text = string.Empty;
            }
        }
        else
        {
            int count = effects.Length;
            for(int i = 0; i < 1; ++i)
            {
                if(i < count)
                {
                    PropertyTip[i].text = HoldEffect.GetDisplayCaption(effects[i].funcid) + "：";
                    // The shown value is the base hold value plus the bonus for the current stars.
                    // For example, a base of 100 with a bonus of 30 shows 130.
                    int curValue = ClientItem.GetHoldValue(item.quality, effects[i].p1);
                    if(item.stars > 0)
                    {
                        int add = HoldEffect.GetEnchanceAddValue(ClientItem.GetHoldValue(item.quality, effects[i].p1), item.stars, effects[i].enchanceFuncId);
                        curValue += add;
                    }
                    PropertyTip[i].text += curValue + "  ";

                    // The arrow shows the gain from one more star: the bonus at stars + 1 minus
                    // the bonus at stars. For example, 45 − 30 shows 15. At MaxStar no arrow is
                    // added.
                    if(item.stars < item.reference.MaxStar)
                    {
                        int addvalue = HoldEffect.GetEnchanceAddValue(ClientItem.GetHoldValue(item.quality, effects[i].p1), item.stars + 1, effects[i].enchanceFuncId)
                                     - HoldEffect.GetEnchanceAddValue(ClientItem.GetHoldValue(item.quality, effects[i].p1), item.stars, effects[i].enchanceFuncId);
                        PropertyTip[i].text += string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_UP_ARROW_VALUE), addvalue);
                    }
                }
                else
                {
                    PropertyTip[i].text = string.Empty;
                }
            }

            // The fight value is updated only in this branch, so an item without HoldEffect leaves
            // FightValue with its previous text.
            int AddFightValue = 0;
            //装备战力

            if(item.stars < item.reference.MaxStar)
            {
                AddFightValue = item.GetNextFightValue() - item.GetFightValue();
            }
            else if(item.stars == item.reference.MaxStar)
            {
                AddFightValue = 0;
            }

            FightValue.text = item.GetFightValue() + "  ";
            // The NGUI colour tag is appended even when the gain is 0, and then nothing follows
            // it.
            FightValue.text += "[00FF00]" + (AddFightValue == 0 ? string.Empty : "↑" + AddFightValue);
        }

        UpdateCostDisplay();

        int per;
        // If the lookup fails, SuccessPer keeps the text of the previously shown item.
        if(!ItemReference.GetMiscReferenceForEquipLeveUpPer(cur_item, out per))
        {
            return;
        }

        // per is in ten-thousandths. For example, 2500 / 10000 × 100 gives "25%".
        SuccessPer.text = per / 10000f * 100 + "%";
    }

    void UpdateCostDisplay()
    {
        if(cur_item == null) return;

        // At MaxStar the cost block is swapped for limitLabel and no cost lookups are made.
        if(cur_item.stars == cur_item.reference.MaxStar)
        {
            costContainer.SetActive(false);
            limitLabel.SetActive(true);
            return;
        }

        costContainer.SetActive(true);
        limitLabel.SetActive(false);

        //需要材料
        int refid, costCount;
        if(!ItemReference.GetMiscReferenceForEquipLeveUpCost(cur_item, out refid, out costCount))
        {
            return;
        }

        int count = MainPlayer.Instance.BagGetItemCountsByRef(refid);
        // This reads as name, needed count, then owned count. For example, needing 3 and owning 5
        // gives a green "…x3(5)".
        NeedItem.text = Global.item_mgr.GetReference(refid).Name + "x" + costCount + "(" + count + ")";
        NeedItem.color = costCount <= count ? Color.green : Color.red;
        int needyin = ItemReference.GetEquipEnchanceMoneyCost(cur_item);
        //需要银币
        NeedYin.text = needyin.ToString() + "(" + MainPlayer.Instance.Money + ")";
        NeedYin.color = (MainPlayer.Instance.MoneyIsEnough(needyin)) ? Color.green : Color.red;


        // This cost depends only on the star count, not on the item itself.
        int needyuanbao = ItemReference.GetEquipEnchanceAmountCost(cur_item.stars);
        NeedAmount.text = needyuanbao.ToString();
        NeedAmount.color = (MainPlayer.Instance.AmountIsEnough(needyuanbao)) ? Color.green : Color.red;
    }

    void OnYuanBaoEnchance()
    {
        // This button passes mustSuccess true, which adds the amount check in SendEnchance. The
        // other button passes its own key to OperateCD.
        if(OperateCD.IsOperate("YuanbaoLevelUpBtn", 500))
        {
            SendEnchance(true);
        }
    }

    private void SendEnchance(bool mustSuccess)
    {
        if(cur_item == null) return;
        // The checks run in a fixed order: max star, player level, amount (only when mustSuccess),
        // money, then material. The first one that fails shows its prompt and stops the send.
        if(cur_item.stars == cur_item.reference.MaxStar)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.ENCH_TO_HIGHEST_LEVEL));
            return;
        }


        // The star count may not reach the player's level. For example, stars 10 at level 10 is
        // refused, and the prompt names level 11.
        if(cur_item.stars >= MainPlayer.Instance.Level)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.ENCH_LEVEL_NOT_ENOUGH) + "[FF0000]" + (MainPlayer.Instance.Level + 1) + "[-]级");
            return;
        }

        if(mustSuccess)
        {
            int needyu = ItemReference.GetEquipEnchanceAmountCost(cur_item.stars);
            if(!MainPlayer.Instance.AmountIsEnough(needyu))
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.AMOUNT_IS_NOT_ENOUGH));
                return;
            }
        }

        int needyin = ItemReference.GetEquipEnchanceMoneyCost(cur_item);
        // This compares against Money directly, while UpdateCostDisplay colours the label through
        // MoneyIsEnough.
        if(needyin > MainPlayer.Instance.Money)
        {
            MainPlayer.Instance.PromptMoneyNotEnough();
            return;
        }

        int refid, costCount;
        if(!ItemReference.GetMiscReferenceForEquipLeveUpCost(cur_item, out refid, out costCount))
        {
            return;
        }

        int[] itemindexs;
        // The send needs the bag slot indexes that hold costCount units of the material, not only
        // a count; if they can't be gathered, nothing is sent.
        if(!MainPlayer.Instance.BagGetIndexsByRefid(refid, costCount, out itemindexs))
        {
            ItemReference ItemRef = Global.item_mgr.GetReference(refid);
            if(ItemRef == null)
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_MATERIAL);
            }
            else
            {
                MainPlayer.Instance.PromptItemNotEnough(ItemRef);
            }

            return;
        }

        // The index is passed before the type, the reverse of the order in which SetEquipInfo
        // receives them.
        MainPlayer.Instance.SendEnchanceLevelUp(CurIndex_, CurType_, itemindexs, mustSuccess);
    }

    void OnEnchance()
    {
        //强化操作
        //发送强化结果
        if(OperateCD.IsOperate("LevelUpBtn", 500))
        {
            SendEnchance(false);
        }

        // The guide step to CloseBtn runs whether or not OperateCD let the send through.
        if(NoviceGuideUI.IsDoNoviceGuideAction(NoviceGuideActionItem.SHAOBING))
        {
            NoviceGuideUI.SetGuideUI_static(EquipEnchanceMainUI.instance_.uiCamera.camera, CloseBtn, "OnCloseBtnClick", EquipEnchanceMainUI.instance_.gameObject, NoviceGuideUI.ArrowDir.RIGHT, false, "单击关闭", true);
        }
    }

    void OnDisable()
    {
        if(MainPlayer.Instance != null)
        {
            MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, (int)BasePropertyType.dwMoney);
        }

        // Resets the quality effect to 0, so the next enable starts without the previous item's
        // effect until SetEquipInfo sets it again.
        qualityEffect.SetQuality(0);
    }

}
