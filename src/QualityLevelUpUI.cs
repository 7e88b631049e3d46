/*
 * Shows and performs a one-step quality upgrade for the equipment selected in the parent
 * enhancement window. OnEnable registers a money-change handler and asks EquipEnchanceMainUI for
 * the current selection. With no selection it shows the no-equipment tip and switches itself off.
 * Otherwise SetEquipInfo records the item, its container type and its slot, fills the panel and
 * calls UpdateCostDisplay. Money changes re-run UpdateCostDisplay while the panel is visible.
 * OnQualityLevelUp checks kind, maximum quality, money and materials before sending the request,
 * and during the forge novice guide the arrow moves from the item to the upgrade button and then
 * to the close button.
 */
using UnityEngine;
using System.Collections.Generic;

public class QualityLevelUpUI : MonoBehaviour
{
    public UISprite EquipIcon;                              //装备图标
    public UILabel EquipName;                               //装备名字
    public UILabel EquipType;                               //装备类型

    public UISprite IconFrame;                              //装备边框  

    public UILabel holdProperty;                            //装备自有属性
    public List<UILabel> QuiltyProperty;                    //装备品质属性

    public UILabel NeedItem;                                //需要的道具
    public UILabel NeedYin;                                 //需要的银币
    public UILabel NeedBangyin;                             //需要的绑银
    public UILabel QualityLevelUpTip;                       //提示信息

    public GameObject MainWnd;                              //装备强化主界面
    public UILabel NoEquipTip;                              //提示给玩家选中一个装备
    public GameObject Content;                              //内容一级节点

    public GameObject closeBtn;                             //关闭按钮
    public GameObject LevelUpBtn;                           //强化按钮

    public QualityIconEffect qualityEffect;                 //装备边框背景 图标背景特效表现
    public GameObject costContainer;                        // 可提升需求物品时存在的父物体节点
    public UILabel limitLabel;                              // 右下文字显示



    /// <summary>
    /// Assigned in Awake and cleared in OnDestroy, so it is null whenever no instance is alive, and
    /// a newer instance overwrites an older one.
    /// </summary>
    public static QualityLevelUpUI Instance_;               //自己的静态实例

    /// <summary>
    /// Set by SetEquipInfo and possibly null; UpdateCostDisplay and OnQualityLevelUp both return
    /// early when it is null.
    /// </summary>
    private ClientItem cur_item;                            //当前所选择的道具

    /// <summary>
    /// Together with CurIndex_ it is passed unchanged to SendQualityLevelUp, so both must match the
    /// selection the parent window reported.
    /// </summary>
    private int CurType_;                                   //当前所选装备类型--装备栏还是背包栏
    private int CurIndex_;                                  //当前所选装备索引

    void Awake()
    {
        Instance_ = this;
    }

    void OnDestroy()
    {
        Instance_ = null;
    }

    /// <summary>
    /// Money-change callback registered in OnEnable. It ignores events while the panel is inactive
    /// in the hierarchy and refreshes only the cost labels, which show the player's current money.
    /// </summary>
    private void OnBasePropertyChanged(ClientRole role, int type, object value)
    {
        if (!gameObject.activeInHierarchy)
            return;
        
        if (type == (int)BaseProperty.BASEPROP_MONEY)
        {
            UpdateCostDisplay();
        }
        
    }

    void OnEnable()
    {
        //隐藏推荐图标
        PushStrongerIcon.SetPushShortCutActive_static(PushStrongerIcon.UIPushType.EquipForge, false);

        if (MainPlayer.Instance != null)
        {

            // Registration happens before the selection check. When nothing is selected, the
            // SetActive(false) below makes Unity run OnDisable, which removes this handler again.
            MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, (int)BaseProperty.BASEPROP_MONEY);
        }

        //检查当前是否已经选中一个装备，没有的话，提示操作人员先选择一个“可以锻造的装备”,反之则隐藏提示菜单
        EquipEnchanceMainUI parent = MainWnd.GetComponent<EquipEnchanceMainUI>();

        int type, index;
        ClientItem item;
        bool bEquipSelect = parent.GetEquipSelect(out item, out type, out index);
        //当前并没有选中一个装备
        if (!bEquipSelect)
        {
            // With no selection the tip is shown and the panel switches itself off, so none of the
            // item labels below are touched.
            if (!NoEquipTip.gameObject.activeInHierarchy)
                NoEquipTip.gameObject.SetActive(true);

            //不继续往下走
            if (gameObject.activeInHierarchy)
                gameObject.SetActive(false);

            return;
        }
        else
        {
            //已经选中了装备！ 隐藏提示  显示信息 
            if (NoEquipTip.gameObject.activeInHierarchy)
                NoEquipTip.gameObject.SetActive(false);

            if (!gameObject.activeInHierarchy)
                gameObject.SetActive(true);
        }

        // SetEquipInfo must run before the guide starts, because the guide later targets
        // LevelUpBtn, whose handler reads cur_item.
        SetEquipInfo(item, type, index);

        DoNoviceEquipForge();
    }

    /// <summary>
    /// While the forge guide action is active, finds the first bag entry in the parent window whose
    /// item is marked isQualityLevelUp and selects it there. In the selection callback it puts a
    /// guide arrow on that entry, and clicking the entry calls OnNoviceClick on this object. If no
    /// entry qualifies, nothing is selected.
    /// </summary>
    void DoNoviceEquipForge()
    {
        //是否进入了新手锻造界面
        if (NoviceGuideUI.IsDoNoviceGuideAction(NoviceActionRef.EQUIP_FORGE))
        {
            UIBagItem noviceUIBagItem = null;
            for (int i = 0; i < EquipEnchanceMainUI.instance_.Items_.Count; ++i)
            {
                if(EquipEnchanceMainUI.instance_.Items_ == null)
                    continue;
                if (EquipEnchanceMainUI.instance_.Items_[i].CurItemInfo_ == null)
                    continue;
                if (EquipEnchanceMainUI.instance_.Items_[i].CurItemInfo_.isQualityLevelUp)
                {
                    noviceUIBagItem = EquipEnchanceMainUI.instance_.Items_[i];
                    break;
                }
            }
            if (noviceUIBagItem != null)
            EquipEnchanceMainUI.instance_.SelectItem(
                noviceUIBagItem.CurItemInfo_, 
                bagitem => 
            {
                NoviceGuideUI.SetGuideUI_static(EquipEnchanceMainUI.instance_.uiCamera.camera, bagitem.gameObject, "OnNoviceClick", gameObject, NoviceGuideUI.ArrowDir.UP, false,"单击装备", true, null); 
            });
        }
    }

    /// <summary>
    /// Second guide step: points the arrow at LevelUpBtn and routes its click to OnQualityLevelUp.
    /// </summary>
    void OnNoviceClick()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction(NoviceActionRef.EQUIP_FORGE))
        {
            NoviceGuideUI.SetGuideUI_static(EquipEnchanceMainUI.instance_.uiCamera.camera, LevelUpBtn, "OnQualityLevelUp", gameObject, NoviceGuideUI.ArrowDir.DOWN, false,"单击锻造按钮", true, null);  
        }
    }

    /// <summary>
    /// Unregisters the money handler, ends a running forge guide by setting the novice action to -1
    /// and resets the frame effect to quality 0. It also runs when OnEnable deactivates the panel
    /// for lack of a selection.
    /// </summary>
    void OnDisable()
    {
        if (MainPlayer.Instance != null)
        {
            MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, (int)BaseProperty.BASEPROP_MONEY);
        }
        if (NoviceGuideUI.IsDoNoviceGuideAction(NoviceActionRef.EQUIP_FORGE))
        {
            NoviceGuideUI.SetNoviceAction(-1);
        }
        qualityEffect.SetQuality(0);
    }

    /// <summary>
    /// Stores the selection even when item is null, so a null item clears cur_item but leaves every
    /// label as it was. Otherwise it fills the icon, the name with a +stars suffix, the quality
    /// colors, the type text, the hold-effect line and the per-quality list, then either the cost
    /// rows or the limit text.
    /// </summary>
    public void SetEquipInfo(ClientItem item, int type, int index)
    {
        cur_item = item;
        CurType_ = type;
        CurIndex_ = index;

        if (item == null)
            return;

        EquipIcon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(item.reference.IconFile));
        EquipIcon.spriteName = UIManager.GetUISprintname(item.reference.IconFile);

        //还是需要区分非强化装备，强化装备
        if (item.stars > 0)
        {
            EquipName.text = item.reference.Name + "+" + item.stars;
        }
        else
        {
            EquipName.text = item.reference.Name;
        }
        EquipName.color = ItemReference.GetColorByQuality(item.quality);
        IconFrame.color = ItemReference.GetColorByQuality(item.quality);

        //设置装备的类型
        EquipType.text = GlobalFun.getQualityLevelZh(item.reference.ItemLevel) + ItemKindDisplay.GetItemKind3Name(item.reference.IK3);

        //设置 强化界面 -> 最上方的 装备品质标题 ，如装备已达到强化品质等级5，则只显示当前强化等级，如未满5级，额外加上从而到达品质等级的显示 例如：紫 -> 橙
        int quality = (int)item.quality;
        qualityEffect.SetQuality(quality);
        QualityLevelUpTip.text = ItemReference.GetColorStrByQulity(quality) + ItemReference.GetColorDisplayByQuality(quality) + "[-]";

        // Quality 5 is treated as the top. For example, quality 3 yields the colored name of 3, a
        // green ↑ and the colored name of 4, while quality 5 shows only its own name.
        if (quality < 5)
        {
            QualityLevelUpTip.text += " [00FF00]↑[-]" + ItemReference.GetColorStrByQulity(quality + 1) + ItemReference.GetColorDisplayByQuality(quality + 1) + "[-]";
        }

        // 装备自有属性显示
        holdProperty.text = HoldEffect.GetDisplayCaption(cur_item.reference.HoldEffect[0].funcid) + ": ";
        // Only the first hold effect is shown, so HoldEffect[0] must exist. Below quality 5 the
        // increase is the value at quality+1 minus the current value; for example, values 10 and
        // 15 give "10 [00FF00]↑5".
        int curValue = ClientItem.GetHoldValue((int)cur_item.quality, cur_item.reference.HoldEffect[0].p1);
        if ((int)cur_item.quality < 5)
        {
            int improve = ClientItem.GetHoldValue(
                ((int)cur_item.quality ) + 1,
                cur_item.reference.HoldEffect[0].p1) - curValue;

            holdProperty.text += curValue + " [00FF00]↑" + improve;
        }
        else
            holdProperty.text += curValue;

        // 各品质下的装备属性显示
        string[] qualityProperty = item.GetQualityEffectDisplay();
        // Label i stands for quality i. It gets the i-th caption, plus the quality name in
        // brackets. Its color is that quality's color when the item's quality is at least i, and
        // gray otherwise; for example, quality 2 colors labels 0 to 2 and grays the rest. Labels
        // beyond the returned array are cleared.
        for (int i = 0; i < QuiltyProperty.Count; ++i)
        {
            if (i < qualityProperty.Length)
            {
                QuiltyProperty[i].text = qualityProperty[i];
                if ((int)item.quality >= i)
                    QuiltyProperty[i].color = ItemReference.GetColorByQuality(i);
                else
                    QuiltyProperty[i].color = Color.gray;

                QuiltyProperty[i].text += "(" + ItemReference.GetColorDisplayByQuality(i) + ")";
                    
                continue;
            }
            QuiltyProperty[i].text = string.Empty;
        }

        //提升属性需要的材料
        int nextquality = item.quality + 1;
        // The length of QualityEffect caps the item's quality. With length 4 and quality 3, the
        // next step 4 is out of range, so the costs show none and the limit text replaces the cost
        // rows. The max-level text is used when there is no convert cost or the quality is already
        // 5; otherwise the text names the next ItemLevel tier.
        if (nextquality >= item.reference.QualityEffect.Length)
        {
            NeedItem.text = ErrorCodes.GetText(ErrorCodes.COMMON_NONE);
            NeedItem.color = Color.red;
            NeedYin.text = ErrorCodes.GetText(ErrorCodes.COMMON_NONE);

            costContainer.SetActive(false);
            limitLabel.gameObject.SetActive(true);
            EquipConvertCostConf[] equipConvertCost = item.reference.EquipConvertCost;
            if (equipConvertCost == null || (int)item.quality >= 5)
            {
                limitLabel.text = ErrorCodes.GetText(ErrorCodes.EQUIP_QUALITY_MAX_LEVEL);
            }
            else
            {
                limitLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.EQUIP_QUALITY_LIMIT_MAX_LEVEL), GlobalFun.getQualityLevelZh(item.reference.ItemLevel + 1));
            }
            return;
        }
        else
        {
            costContainer.SetActive(true);
            limitLabel.gameObject.SetActive(false);

            UpdateCostDisplay();
        }
        
    }


    /// <summary>
    /// Looks the cost up by the item's IK3 and current quality, and returns silently, keeping the
    /// previous labels, when the item or the entry is missing. Each row reads required(owned) and
    /// turns green when owned is at least required; for example, a cost of 3 with 2 owned shows
    /// red.
    /// </summary>
    void UpdateCostDisplay()
    {
        if (cur_item == null)
        {
            return;
        }

        EquipQualityLevelUpCost qualityLevelUpCost = MiscReference.GetMiscReferenceForQualityLeveUpCost(cur_item.reference.IK3, cur_item.quality);
        if (qualityLevelUpCost == null)
        {
            return;
        }

        int i = MainPlayer.Instance.BagGetItemCountsByRef(qualityLevelUpCost.ItemCostID);
        NeedItem.text = Global.item_mgr.GetReference(qualityLevelUpCost.ItemCostID).Name + "x" + qualityLevelUpCost.ItemCostCount + "(" + i + ")";
        //少材料时红色显示
        NeedItem.color = qualityLevelUpCost.ItemCostCount <= i ? Color.green : Color.red;

        int moneyCost = qualityLevelUpCost.MoneyCost;
        NeedYin.text = moneyCost.ToString() + "(" + MainPlayer.Instance.Money + ")";
        //少钱的话显示红色
        NeedYin.color = moneyCost <= MainPlayer.Instance.Money ? Color.green : Color.red;
    }


    /// <summary>
    /// The guide moves to the close button before any check, so it advances even when the request
    /// is refused.
    /// </summary>
    void OnQualityLevelUp()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction(NoviceActionRef.EQUIP_FORGE))
        {
            NoviceGuideUI.SetGuideUI_static(EquipEnchanceMainUI.instance_.uiCamera.camera, closeBtn, "OnCloseBtnClick", EquipEnchanceMainUI.instance_.gameObject, NoviceGuideUI.ArrowDir.RIGHT, false,"单击关闭", true, null);    
        }

        if (cur_item == null)
        {
            return;
        }

        if (cur_item.reference.IK1 != (int)ItemKind1.EQUIP)
        {
            return;
        }
        

        //当前道具的最大升级品质检查
        int nextQuality = cur_item.quality + 1;

        //满级的都不能再向下走了
        if (nextQuality >= cur_item.reference.QualityEffect.Length)
        {
            // Uses the limit text that SetEquipInfo wrote for this item, with wrap characters
            // trimmed, as the refusal message.
            GameMessgeUI.ShowPrompt(GlobalFun.TrimWrapCharacter(limitLabel.text), false);
            return;
        }

        EquipQualityLevelUpCost qualityLevelUpCost = MiscReference.GetMiscReferenceForQualityLeveUpCost(cur_item.reference.IK3, cur_item.quality);
        //检查金钱是否充足
        int needMoney = qualityLevelUpCost.MoneyCost;
        if (needMoney > MainPlayer.Instance.Money)
        {
            MainPlayer.Instance.PromptMoneyNotEnough();
            return;
        }

        //检查道具是否够用
        int[] idxs;
        // On success idxs holds the bag slots whose items will be consumed; they are sent along
        // with the item's slot index and container type.
        bool bEnough = MainPlayer.Instance.BagGetIndexsByRefid(qualityLevelUpCost.ItemCostID, qualityLevelUpCost.ItemCostCount, out idxs);
        if (!bEnough)
        {
            ItemReference itemRef = Global.item_mgr.GetReference(qualityLevelUpCost.ItemCostID);
            if (itemRef == null)
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_MATERIAL, false);
            }
            else
            {
                MainPlayer.Instance.PromptItemNotEnough(itemRef);
            }
            return;
        }

        //发协议
        MainPlayer.Instance.SendQualityLevelUp(CurIndex_, CurType_, idxs);
    }


}
