/*
 * Shows an equipment item's random attributes and lets the player reroll them for a configured
 * money and item cost, preview the result and confirm the replacement. OnEnable and SetEquipInfo
 * store the item selected in EquipEnchanceMainUI with its container type and slot; items below
 * purple ItemLevel get the limit text instead of costs. OnRandomEquip sends the reroll.
 * OnEquipRandomResult shows the server's packed values with the projected fight value and records
 * both fight values. CompareFightValue and OnSureRandomEquip use these values to ask for
 * confirmation before a better pending roll is dropped, and OnConfirmRanomAttr sends the
 * replacement.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class RandomPropertyUI : MonoBehaviour
{
    /// <summary>
    /// Used only by OnRandomHandler, to repeat the bag press once the player agrees to drop a
    /// pending roll.
    /// </summary>
    public EquipEnchanceMainUI mainUI;

    public UISprite EquipIcon;                              //装备图标
    public UILabel EquipName;                               //装备名字
    public UILabel EquipType;                               //装备类型

    public UISprite IconFrame;                              //装备边框  

    public List<UILabel> PropertyTip;                       //属性1~3的提示用文字
    public List<UILabel> PropertyValue;                     //属性1~3的属性显示用文字

    public List<UILabel> NewPropertyTip;                    //洗炼后强化属性1~3的提示用文字
    public List<UILabel> NewPropertyValue;                  //洗炼后强化属性1~3的属性显示用文字

    public UILabel FightValue;                              //战力

    public UILabel NewFightValue;                           //指定洗练后的战力
    
    public UILabel NewFightValueOver;                       //指定洗练后的强化战力的比较值

    public GameObject NeedCost;                             //洗练需要耗费的道具

    public UILabel NeedItem;                                //需要的道具
    public UILabel NeedYin;                                 //需要的银币

    public UILabel NameProperty;                            //“属性：”文本
    public UILabel NameNewProperty;                         //“指定洗练属性：”文本

    public GameObject Property;                             //自有属性  （所有属性的父节点）
    public GameObject NewProperty;                          //洗练属性  （所有洗练属性的父节点）

    public GameObject MainWnd;                              //装备强化主界面
    public UILabel NoEquipTip;                              //提示给玩家选中一个装备
    public GameObject Content;                              //内容一级节点

    public GameObject cost1;
    public GameObject cost2;

    public QualityIconEffect qualityEffect;                 //装备边框背景 图标背景特效表现
    public GameObject costContainer;                        // 可洗炼时存在的父物体节点
    public GameObject limitLabel;                           // 不可洗炼时，右下文字显示
    public GameObject CloseBtn;                             //关闭按钮
    public GameObject RandomBtn;                            //洗炼按钮
    public GameObject ReplaceAttriBtn;                      //替换属性按钮

    private ClientItem cur_item;                            //当前活动装备
    private int CurType_;                                   //记录上一次选择的装备类型
    private int CurIndex_;                                  //记录上一次选择的装备位置
    /// <summary>
    /// Saved by CompareFightValue so the confirmation callback can replay the same bag press.
    /// </summary>
    private int selectBagIndex;                             //记录选择的背包栏位置

    /// <summary>
    /// Fight value of the last rolled result; 0 means no result is pending. SetEquipInfo, OnDisable
    /// and a confirmed switch reset it.
    /// </summary>
    private int specifyRandomValue;                         //记录玩家指定的强化后的战力
    /// <summary>
    /// Fight value of the current item, taken when a roll result arrives. While both values are 0,
    /// fightValue &lt; specifyRandomValue is false, so no confirmation appears before the first
    /// roll.
    /// </summary>
    private int fightValue;                                 //记录装备的原始战力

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
        if (MainPlayer.Instance != null)
        {
            MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, (int)BaseProperty.BASEPROP_MONEY);
        }

        //检查当前是否已经选中一个装备，没有的话，提示操作人员先选择一个“可以强化的装备”,反之则隐藏提示菜单
        EquipEnchanceMainUI parent = MainWnd.GetComponent<EquipEnchanceMainUI>();
        // NeedCost stays hidden unless SetEquipInfo reaches the rerollable branch.
        NeedCost.SetActive(false);

        int type, index;
        ClientItem item;
        bool bEquipSelect = parent.GetEquipSelect(out item, out type, out index);
        //当前并没有选中一个装备
        if(!bEquipSelect)
        {
            
            if (!NoEquipTip.gameObject.activeInHierarchy)
                NoEquipTip.gameObject.SetActive(true);

            //不继续往下走，所以不需要赋值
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

        SetEquipInfo(item, type, index);
        DoNoviceEquipRandom();
    }

    /// <summary>
    /// Runs the same guide search as the forge panel, but matches isRandomEquip and makes
    /// OnNoviceClick on this object the arrow's click target.
    /// </summary>
    void DoNoviceEquipRandom()
    {
        //是否在进入了新手锻造界面
        if (NoviceGuideUI.IsDoNoviceGuideAction(NoviceActionRef.RANDOM_EQUIP))
        {
            UIBagItem noviceUIBagItem = null;
            for (int i = 0; i < EquipEnchanceMainUI.instance_.Items_.Count; ++i)
            {
                if(EquipEnchanceMainUI.instance_.Items_ == null)
                    continue;
                if (EquipEnchanceMainUI.instance_.Items_[i].CurItemInfo_ == null)
                    continue;
                if (EquipEnchanceMainUI.instance_.Items_[i].CurItemInfo_.isRandomEquip)
                {
                    noviceUIBagItem = EquipEnchanceMainUI.instance_.Items_[i];
                    break;
                }
            }
            EquipEnchanceMainUI.instance_.SelectItem(noviceUIBagItem.CurItemInfo_, bagitem => 
            {
                NoviceGuideUI.SetGuideUI_static(EquipEnchanceMainUI.instance_.uiCamera.camera, bagitem.gameObject, "OnNoviceClick", gameObject, NoviceGuideUI.ArrowDir.UP, false,"单击装备", true, null); 
            });
        }
    }
    /// <summary>
    /// Second guide step: the arrow goes on RandomBtn and its click is routed to OnSureRandomEquip.
    /// </summary>
    void OnNoviceClick()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction(NoviceActionRef.RANDOM_EQUIP))
        {
            NoviceGuideUI.SetGuideUI_static(EquipEnchanceMainUI.instance_.uiCamera.camera, RandomBtn, "OnSureRandomEquip", gameObject, NoviceGuideUI.ArrowDir.DOWN, false,"单击洗练按钮", true, null); 
        }
    }

    /// <summary>
    /// Clears cur_item and the pending roll value, so a reopened panel starts without a preview
    /// comparison. It then unregisters the money handler, resets the effect and ends the reroll
    /// guide.
    /// </summary>
    void OnDisable()
    {
        cur_item = null;
        specifyRandomValue = 0;

        if (MainPlayer.Instance != null)
        {
            MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, (int)BaseProperty.BASEPROP_MONEY);
        }
        qualityEffect.SetQuality(0);
        if (NoviceGuideUI.IsDoNoviceGuideAction(NoviceActionRef.RANDOM_EQUIP))
        {
            NoviceGuideUI.SetNoviceAction(-1);
        }
    }

    /// <summary>
    /// 设置当前选择的道具信息
    /// </summary>
    /// <param name="item">选择的道具</param>
    public void SetEquipInfo(ClientItem item, int type, int index)
    {
        //必须先重置，以下错误，如果报错，会因为函数中止导致 specifyRandomValue 不被重置
        //先将指定后属性显示为空（如果有的话，如果另外选一件装备，改之前指定了洗练，让指定洗练的属性显示为空）
        specifyRandomValue = 0;
        fightValue = 0;

        // The preview section is hidden only when a different item is chosen. Reselecting the same
        // item keeps the preview visible, although specifyRandomValue was already cleared above.
        if (NewProperty.activeSelf && cur_item != item)
        {
            NewProperty.SetActive(false);
        }

        cur_item = item;
        CurType_ = type;
        CurIndex_ = index;

        // A null item stops here after the stored selection is cleared, leaving the labels
        // unchanged.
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

        //装备的强化品质类型
        int quality = (int)item.quality;
        qualityEffect.SetQuality(quality);

        // CanRandom reads cur_item, so it must run after the assignment above; it also toggles the
        // two heading labels.
        bool canRandom = CanRandom();
        //是否有强化属性
        bool hasProperty = false;
        // Reads indices 0 to 2 of randomAttribute, so the array must hold at least three entries;
        // a zero entry means an empty attribute slot.
        for (int i = 0; i < 3; ++i)
        {
            if (item.randomAttribute[i] != 0)
            {
                hasProperty = true;
                break;
            }
        }
        // Below purple, the attributes, fight value and cost rows are hidden, the limit text is
        // shown and UpdateCostDisplay is skipped. NeedCost stays hidden, as OnEnable left it.
        if (!canRandom)
        {
            if (Property.activeSelf)
                Property.SetActive(false);

            FightValue.text = string.Empty;

            costContainer.SetActive(false);
            limitLabel.gameObject.SetActive(true);

            return;
        }

        //显示属性
        Property.SetActive(hasProperty);

        costContainer.SetActive(true);
        limitLabel.gameObject.SetActive(false);

        NeedCost.SetActive(true);

        // Each packed attribute keeps its type in the top byte and its raw value in the low 24
        // bits. For example, 0x05000064 splits into type 5 and value 100, which HoldEffect turns
        // into a caption and a display value.
        for (int i = 0; i < 3; ++i)
        {
            if (item.randomAttribute[i] == 0)
            {
                PropertyTip[i].text = string.Empty;
                PropertyValue[i].text = string.Empty;
            }
            else
            {
                //获取影响类型
                int prop = (item.randomAttribute[i] >> 24) & 0xff;
                //获取当前道具属性的显示用属性值
                int propValue = item.randomAttribute[i] & 0xffffff;

                //影响类型-所属于的属性类型
                PropertyTip[i].text = HoldEffect.GetDisplayCaption(prop) + "：";
                //当前属性的显示用属性值
                PropertyValue[i].text = HoldEffect.GetFinalEffectValue(prop, propValue) + string.Empty;
            }
        }

        //显示当前装备的战力
        FightValue.text = string.Format(ErrorCodes.GetText(ErrorCodes.ACTIVE_FIGHT_VALUE) + "：{0}", item.GetFightValue());

        UpdateCostDisplay();
    }


    /// <summary>
    /// The cost comes from one global config entry, independent of the item. Both rows read
    /// required(owned) and turn red when short; for example, 3 required with 2 owned shows red.
    /// </summary>
    void UpdateCostDisplay()
    {
        EquipRandomPropertyCostConfig conf = Global.config.equip_random_cost;

        int ownedCount = MainPlayer.Instance.BagGetItemCountsByRef(conf.ItemCostID);
        NeedItem.text = Global.item_mgr.GetReference(conf.ItemCostID).Name + "x" + conf.ItemCostCount + "(" + ownedCount + ")";
        Debug.Log("NeedItem.text=" + NeedItem.text);
        //少材料 红色显示
        NeedItem.color = conf.ItemCostCount <= ownedCount ? Color.green : Color.red;

        int money = conf.MoneyCost;
        NeedYin.text = money.ToString() + "(" + MainPlayer.Instance.Money + ")";
        //少钱 红色显示
        NeedYin.color = money <= MainPlayer.Instance.Money ? Color.green : Color.red;

        // With no item cost, the item row is hidden and the money row moves to local y 32 in its
        // place; otherwise the money row goes back to the origin.
        if (conf.ItemCostCount > 0)
        {
            cost1.SetActive(true);
            cost2.transform.localPosition = new Vector3(0, 0, 0);
        }
        else
        {
            cost1.SetActive(false);
            cost2.transform.localPosition = new Vector3(0, 32, 0);
        }

    }

    /// <summary>
    /// 如果选择目标装备是当前装备，也就是没变，返回false
    /// </summary>
    /// <param name="index">目前选中的目标位置( 背包或者背包 ) 的索引位置</param>
    /// <param name="selectBagIndex">点击时，选中的背包栏位置</param>
    /// <returns>功能描述：是否重置当前活动装备 </returns>
    public bool CompareFightValue(int index, int selectBagIndex)
    {
        //记录一下选中的背包栏位置
        this.selectBagIndex = selectBagIndex;
        //检查老装备战力是否低于跟指定洗练后的装备战力， 是的话提示，否则什么都不做
        //选择目标装备是当前装备，也就是没变
        if (CurIndex_ == index)
        {
            // Only the slot index is compared, not the container type, so the same index in
            // another container also counts as unchanged.
            return false;
        }
        //只有先选中的装备已经启用强化功能的时候，才需要做提示关联，否则，提示。
        else if (cur_item != null && fightValue < specifyRandomValue)
        {
            //少钱的话，提示也没有啥问题，可以弹出一个提示面板，让玩家清楚是因为没钱才不能洗练
            string title = ErrorCodes.GetText(ErrorCodes.COMMON_PROMPT);
            // A pending roll that beats the current fight value blocks the switch: a dialog opens
            // and false is returned, and OnRandomHandler replays the press if the player confirms.
            string desc = ErrorCodes.GetText(ErrorCodes.ENCH_ENCH_IS_RANDOM_DES);
            CommonMsgBoxUI.CreateCommonMsgBox(OnRandomHandler, title, desc, ErrorCodes.GetText(ErrorCodes.COMMON_SURE), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL), 0, UIWidget.Pivot.Center);
            return false;
        }

        // True only when the index differs and no better roll is pending, which tells the caller
        // to switch the active equipment.
        return true;
    }

    /// <summary>
    /// On the first button the pending value is cleared before the replay, so a repeated
    /// CompareFightValue check no longer finds a better pending roll.
    /// </summary>
    void OnRandomHandler(CommonMsgBoxUI.CommonMsg om)
    {
        if (om.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            specifyRandomValue = 0;
            //执行强制换装备处理......
            mainUI.OnBagItemPress(selectBagIndex);
        }

    }

    /// <summary>
    /// The guide advances first, then money is checked. When the last roll beats the current fight
    /// value, the player must confirm before rolling again, because a new result replaces the
    /// preview. Materials and item level are checked later, in OnRandomEquip.
    /// </summary>
    public void OnSureRandomEquip()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction(NoviceActionRef.RANDOM_EQUIP))
        {
            NoviceGuideUI.SetGuideUI_static(EquipEnchanceMainUI.instance_.uiCamera.camera, ReplaceAttriBtn, "OnConfirmRanomAttr", gameObject, NoviceGuideUI.ArrowDir.DOWN, false,"单击替换属性按钮", true, null); 
        }
        EquipRandomPropertyCostConfig conf = Global.config.equip_random_cost;
        int moneyCost = conf.MoneyCost;
        
        //检查金钱够不够
        if (MainPlayer.Instance.Money < moneyCost)
        {
            MainPlayer.Instance.PromptMoneyNotEnough();
            return;
        }

        //战力比较后做不做强化的操作
        if (cur_item != null && fightValue < specifyRandomValue)
        {
            string title = ErrorCodes.GetText(ErrorCodes.COMMON_PROMPT);
            string desc = ErrorCodes.GetText(ErrorCodes.ENCH_ENCH_IS_RANDOM_DES);
            CommonMsgBoxUI.CreateCommonMsgBox(OnRandomOperate, title, desc, ErrorCodes.GetText(ErrorCodes.COMMON_SURE), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL), 0, UIWidget.Pivot.Center);
        }
        else
        {
            OnRandomEquip();
        }

        Debug.Log("fightValue=" + fightValue + ", specifyRandomValue=" + specifyRandomValue);
    }

    void OnRandomOperate(CommonMsgBoxUI.CommonMsg om)
    {
        if (om.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            OnRandomEquip();
        }

    }
     
    /// <summary>
    /// OperateCD gates repeated calls under the key "OnRandomEquip" with 500; when it refuses,
    /// nothing is sent. The method then requires a current item whose ItemLevel is at least purple,
    /// and collects the material slots.
    /// </summary>
    void OnRandomEquip()
    {
        //0.5s
        if (!OperateCD.IsOperate("OnRandomEquip", 500))
            return;

        if (cur_item == null)
        {
            return;
        }

        if (cur_item.reference.ItemLevel < ((int)ItemQualityType.purple))
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.ENCH_PURPLE_QUALITY_ITEM), false);
            return;
        }

        //检查材料够不够
        EquipRandomPropertyCostConfig conf = Global.config.equip_random_cost;

        int[] idxs;
        // A zero item cost sends an empty slot array instead of asking the bag.
        if (conf.ItemCostCount > 0)
        {
            bool bEnough = MainPlayer.Instance.BagGetIndexsByRefid(conf.ItemCostID, conf.ItemCostCount, out idxs);
            if (!bEnough)
            {
                ItemReference itemRef = Global.item_mgr.GetReference(conf.ItemCostID);
                if (itemRef == null)
                {
                    GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_MATERIAL, false);
                }
                else
                {
                    MainPlayer.Instance.PromptItemNotEnough(itemRef);
                }
                LOG.Trace("需求的道具不足");
                return;
            }
        }
        else
        {
            idxs = new int[0];
        }
        

        MainPlayer.Instance.SendEquipRandomProperty(CurIndex_, CurType_, idxs);
    }


    /// <summary>
    /// 服务器的随机属性返回结果  此时才是装备真正的战力
    /// </summary>
    /// <param name="equipPos">装备位置</param>
    /// <param name="bagType">装备所在栏类型</param>
    /// <param name="randomValue">属性值数组</param>
    public void OnEquipRandomResult(int equipPos, int bagType, int[] randomValue)
    {
        //位置必须相等，避免错误
        if ((equipPos != CurIndex_ || CurType_ != bagType) && cur_item != null)
        {
            return;
        }
        // Together with the check above, a result is shown only when an item is active and its
        // slot and container match. After OnConfirmRanomAttr or OnDisable cleared cur_item,
        // results are ignored.
        if (cur_item == null)
            return;

        if (!NewProperty.activeSelf)
            NewProperty.SetActive(true);
        //先将自己转成列表
        List<int> probs = new List<int>();
        for (short i = 0; i < randomValue.Length; i++)
        {
            probs.Add(randomValue[i]);
        }
        //排序
        probs.Sort(new RandomPropertyTypeCompare());
        //赋值到UI上
        for (short i = 0; i < randomValue.Length; i++)
        {
            if (randomValue[i] == 0)
            {
                NewPropertyTip[i].text = string.Empty;
                NewPropertyValue[i].text = string.Empty;
            }
            else
            {
                //获取影响类型
                int prop = (randomValue[i] >> 24) & 0xff;
                //获取当前道具属性的显示用属性值
                int propValue = randomValue[i] & 0xffffff;

                //影响类型-所属于的属性类型
                NewPropertyTip[i].text = HoldEffect.GetDisplayCaption(prop) + "：";
                //当前属性的显示用属性值
                NewPropertyValue[i].text = HoldEffect.GetFinalEffectValue(prop, propValue) + string.Empty;
            }
        }

        //指定洗练后的战力
        specifyRandomValue = cur_item.GetSpecifyRandomFightValue(randomValue);

        //显示指定战力
        fightValue = cur_item.GetFightValue();
        NewFightValue.text = ErrorCodes.GetText(ErrorCodes.ACTIVE_FIGHT_VALUE) + "：" + specifyRandomValue;
        NewFightValueOver.text = fightValue < specifyRandomValue
            ? "[00FF00]↑" : "[FF0000]↓";

        NewFightValueOver.text += Mathf.Abs(fightValue - specifyRandomValue);
    }

    //新手引导方法
    void OnConfirmRanomAttr()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction(NoviceActionRef.RANDOM_EQUIP))
        {
            NoviceGuideUI.SetGuideUI_static(EquipEnchanceMainUI.instance_.uiCamera.camera, CloseBtn, "OnCloseBtnClick", EquipEnchanceMainUI.instance_.gameObject, NoviceGuideUI.ArrowDir.RIGHT, false,"单击关闭", true, null); 
        }
        if (cur_item == null)
        {
            return;
        }

        // The replacement is allowed only while a rolled preview is visible.
        if (!NewProperty.activeSelf)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.ENCH_RANDOM_SURE), false);
            return;
        }

        //发送 替换属性 请求
        cur_item = null;
        // cur_item is cleared before sending, so further roll results, reroll clicks and confirm
        // clicks are ignored until SetEquipInfo runs again.
        MainPlayer.Instance.SendConfirmEquipRandomProperty(CurIndex_, CurType_);
    }


    /// <summary>
    /// Eligibility means an ItemLevel of purple or higher, and every call also shows or hides the
    /// two heading labels. It needs cur_item to be non-null.
    /// </summary>
    bool CanRandom()
    {
        //等级不足时不能洗练。目前是需要紫色装备以上
        bool canRandom = cur_item.reference.ItemLevel >= (int)ItemQualityType.purple;
        NameProperty.gameObject.SetActive(canRandom);
        NameNewProperty.gameObject.SetActive(canRandom);
        return canRandom;
    }

    /// <summary>
    /// Orders packed attribute values only by the type in their top byte, so values of the same
    /// type compare equal whatever their low 24 bits; for example, 0x03000010 sorts before
    /// 0x05000001.
    /// </summary>
    public class RandomPropertyTypeCompare : IComparer<int>
    {
        public int Compare(int x, int y)
        {
            int xType = (x >> 24) & 0xff;
            int yType = (y >> 24) & 0xff;
            if (xType < yType)
                return -1;
            else if (xType > yType)
                return 1;
            else
                return 0;
        }
    }
}
