/*
 * Drives the VIP panel, which has three areas. The top area shows the player's VIP level, progress
 * toward the next level and how much is still lacking; below it sit a scrolling list of privilege
 * descriptions for one level and a row of daily reward slots with a claim button. OnEnable
 * subscribes to MainPlayer property changes and the VIP award event, then fills all three areas;
 * OnDisable removes the same subscriptions. The field currentVip holds the previewed level, which
 * the previous and next buttons move between 1 and MaxVipLevel while redrawing the description
 * list and rewards. The claim button is enabled only while the previewed level equals the player's
 * own level.
 */
using UnityEngine;
using System.Collections.Generic;



/// <summary>
/// VIP界面
/// </summary>
public class VipUI : MonoBehaviour
{
    public GameObject NOVIPContainer;
    public GameObject VIPContainer; 
	public UILabel LackGoldLabel; 
    public UILabel VIPLevelLabel;
	public UILabel VIPSpeedLabel;
    public UILabel ProgressLabel;//进度条进度显示
    public UISlider SliderProgress;//进度条
    public UILabel alreadyMaxLevel;//已满级
    public UILabel VIPEndTimeLabel;

    public GameObject LevelUpButton;
	// 升阶VIP比控件
	public UILabel LevelUpVipLabel;
	
    //-----------Award------------
    public GameObject AwardButton;
    public UILabel AwardButtonLabel;
	// 奖励宝箱上的级数控件
	public UILabel AwardVipLevelLabel;
    ////////////VIP tab/////////
    public UILabel vipCommentLabel;
    /// <summary>
    /// Fixed reward slots filled by ShowVIPAwardItem. Slots are indexed by reward position, so
    /// there must be at least as many slots as the longest reward list of any level.
    /// </summary>
    public List<VIPAwardItem> awardItems = new List<VIPAwardItem>();
    public VipAwardTips awardTips;
    public UISprite boxSprite;

    public BuyVipCardDialogBox buyVipCardDialogBox;

    public UISprite PreviousVIPSprite;
    public UISprite NextVIPSprite;

    public GameObject VIPTabsContainer;
    public GameObject TreasureBoxContainer;
    
    public DialogPanel dialogLevelUp;

    public GameObject itemContainer;
    private UIPanel itemContainerPanel;
    private UIDraggablePanel itemContainerDragPanel;
    public VipCommentItem itemTpl;
    /// <summary>
    /// Pool of description rows. The template is entry 0, and createItem appends clones that are
    /// reused and hidden across tab changes, never destroyed.
    /// </summary>
    private List<VipCommentItem> itemList = new List<VipCommentItem>();

    /// <summary>
    /// Starting y of the list container, written back on every tab change so a scrolled list
    /// returns to the top.
    /// </summary>
    private float itemContainerInitY;
    // 缓存值
    private Vector3 itemContainerLocalPosition;

	// 当前展示的VIP
	private int currentVip = 1;

    void Awake()
    {
        // The template stays hidden but also serves as the pool's first row, so SetVIPTab fills it
        // and shows it for the first description.
        itemTpl.gameObject.SetActive(false);
        itemList.Add(itemTpl);
        // Cached once here. SetVIPTab writes it back with y reset to itemContainerInitY.
        itemContainerLocalPosition = itemContainer.transform.localPosition;
        itemContainerInitY = itemContainer.transform.localPosition.y;
        itemContainerPanel = itemContainer.GetComponent<UIPanel>();
        itemContainerDragPanel = itemContainer.GetComponent<UIDraggablePanel>();
    }

    void OnEnable()
    {
        // The same handler and the same three property ids go to the unregistration in OnDisable.
        // BasePropertyChanged reacts to exactly these ids.
        MainPlayer.Instance.RegBasePropertyHandler(BasePropertyChanged, 
            34, 37, 38);
        MainPlayer.vipAwardEvent += vipAwardEventHandler;
        dialogLevelUp.OKEvent += levelUpOKEventHandler;
        SetTopAreaValue();
        // currentVip is set before SelectTab because SetVIPTab derives the previous-level sprite
        // from it. If vipLevel is 0, ShowVIPAwardItem below raises currentVip to 1.
        currentVip = MainPlayer.Instance.vipLevel;
        if(MainPlayer.Instance.IsVip())
        {
            Debug.Log("VipUI OnEnable vipLevel=" + MainPlayer.Instance.vipLevel);
            SelectTab(MainPlayer.Instance.vipLevel);
        }
        else
        {
            SelectTab(1);
        }

        ShowVIPAwardItem(MainPlayer.Instance.vipLevel);
    }

    void OnDisable()
    {
		MainPlayer.Instance.UnregBasePropertyHandler(BasePropertyChanged, 
            34, 37, 38);		
        MainPlayer.vipAwardEvent -= vipAwardEventHandler;
        dialogLevelUp.OKEvent -= levelUpOKEventHandler;
    }

    private VipCommentItem createItem()
    {
        // Clones the hidden template, so the clone also starts inactive until SetVIPTab shows it.
        // Scale is reset after reparenting because assigning transform.parent keeps the world
        // transform.
        GameObject itemObj = Instantiate(itemTpl.gameObject, itemTpl.transform.position, itemTpl.transform.rotation) as GameObject;
        itemObj.transform.parent = itemContainer.transform;
        itemObj.transform.localScale = new Vector3(1f, 1f, 1f);
        VipCommentItem item = itemObj.GetComponent<VipCommentItem>();
        itemList.Add(item);
        return item;
    }

    /// <summary>
    /// 设置面板上的基本值
    /// </summary>
    private void SetTopAreaValue()
    {
        // Shows the VIP container and hides both the non-VIP container and the purchase dialog,
        // whatever the player's state.
        buyVipCardDialogBox.gameObject.SetActive(false);
        VIPContainer.SetActive(true);
        NOVIPContainer.SetActive(false); 

        int vipExp = MainPlayer.Instance.vipValue;

		int maxVipExp = MainPlayer.Instance.GetVipMaxValue();

        Debug.Log("VipUI vipExp=" + vipExp);
        Debug.Log("VipUI maxVipExp=" + maxVipExp);

        if(MainPlayer.Instance.IsVip())
        {
            VIPLevelLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.VIP_CURRENT_VIP_LEVEL),MainPlayer.Instance.vipLevel);
        }
        else
        {
            VIPLevelLabel.text = ErrorCodes.GetText(ErrorCodes.VIP_NOT_VIP_PLAYER);
        }

        // Below the cap, progress is vipValue over GetVipMaxValue; for example, 300 of 1000 gives
        // the label 300/1000 and a slider of 0.3. A max of 0 yields 0 instead of a division by
        // zero. At the cap the label is cleared and the bar is shown full.
        if(MainPlayer.Instance.vipLevel < MainPlayer.Instance.MaxVipLevel)            
        {
            ProgressLabel.text = vipExp + "/" + maxVipExp;
            SliderProgress.sliderValue = maxVipExp > 0 ? (float)vipExp / (float)maxVipExp : 0;
        }
        else
        {
            ProgressLabel.text = string.Empty;
            SliderProgress.sliderValue = 1;
        }
        
        bool nextVipLevelExist = MainPlayer.Instance.HasNextVipLevel(MainPlayer.Instance.vipLevel);

        LackGoldLabel.gameObject.SetActive(nextVipLevelExist);

        if(nextVipLevelExist)
        {
            // The lacking amount is maxVipExp - vipExp, for example 1000 - 300 = 700. It is
            // formatted together with the next level number, vipLevel + 1.
            LackGoldLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.VIP_LEVELUP_LACK_GOLD),maxVipExp - vipExp,MainPlayer.Instance.vipLevel+1);
        }
        else
        {
            LackGoldLabel.text = string.Empty;
        }
    }

	
    private void SetBottomAreaValue()
    {
    }

    /// <summary>
    /// Resets the drag offset, then restores a fixed position and clip rectangle so the list
    /// redraws from its unscrolled origin.
    /// </summary>
    private void resetVipDragPanel()
    {
        itemContainerDragPanel.ResetPos();
        itemContainerPanel.transform.localPosition = new Vector3(-83f, -34.9f, -1f);
        itemContainerPanel.clipRange = new Vector4(204, -128.75f, 460, 265.5f);
    }
    private void SetVIPTab(int tab)
    {
        // A tab of 0 or less is treated as 1.
        tab = tab > 0 ? tab : 1;
        resetVipDragPanel();
        string comment = MainPlayer.Instance.GetVipComment(tab);
        if (comment != null)
        {
            VipCommentItem item;
            // The description text holds several entries separated by '@', and each entry gets one
            // row; for example, "a@b@c" fills three rows.
            string[] comments = comment.Split('@');
            int itemCount = itemList.Count;
            int commentCount = comments.Length;
            // Loops over the larger of the row count and the entry count. Missing rows are
            // created, and surplus rows left from an earlier, longer tab are hidden.
            int loopCount = commentCount > itemCount ? commentCount : itemCount;
            float posY = 0f;
            for (int i = 0; i < loopCount; i++)
            {
                if (i >= itemCount)
                {
                    item = createItem();
                }
                else
                {
                    item = itemList[i];
                }
                if (i < commentCount)
                {
                    item.setComment(comments[i]);
                    item.gameObject.SetActive(true);
                    item.gameObject.transform.localPosition = new Vector3(0, posY, 0);
                    // Rows stack downward: each row is placed at the running y, which then drops
                    // by that row's height.
                    posY -= item.height;
                }
                else
                {
                    item.gameObject.SetActive(false);
                }
            }
            // A total height under 260 fits without scrolling, so dragging is switched off. In
            // both cases the container returns to its initial y.
            if (-posY < 260f)
            {
                itemContainerDragPanel.enabled = false;
                itemContainerLocalPosition.y = itemContainerInitY;
            }
            else
            {
                itemContainerDragPanel.enabled = true;
                itemContainerLocalPosition.y = itemContainerInitY;
            }
            itemContainer.transform.localPosition = itemContainerLocalPosition;
        }
        else
        {
            // With no text, the rows keep whatever the previously shown tab put there; only the
            // labels below are updated.
            UnityEngine.Debug.Log("未配置VIP" + tab + "特权说明");
        }


        vipCommentLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.VIP_COMMENT_LABEL), tab);
        AwardVipLevelLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.VIP_AWARD_BOX_TOP_VIP_LEVEL), tab);
        AwardVipLevelLabel.color = new Color(0xe1 / 255f, 0xa0 / 255f, 0x22 / 255f);

		// Uses currentVip rather than tab. The sprite name is "v" plus the level below, so
		// currentVip 3 shows "v2", and the sprite is hidden at level 1.
		PreviousVIPSprite.spriteName = "v" +(currentVip - 1);
		PreviousVIPSprite.gameObject.SetActive(currentVip > 1);
        // 设置按钮状态
        UpdateAwardButtonState();
    }

    private void UpdateAwardButtonState()
    {
        // A VIP viewing their own level gets an enabled button, unless VipGiftCount is above 0, in
        // which case the button is disabled and shows the already-claimed text. Any other
        // previewed level, or a non-VIP player, gets a disabled button with the default caption.
        if (MainPlayer.Instance.IsVip() && currentVip == MainPlayer.Instance.vipLevel)
        {
			if(MainPlayer.Instance.VipGiftCount > 0)
            {
				SetRewardButtonEnabled(false, ErrorCodes.GetText(ErrorCodes.VIP_BUTTON_AWARD_ALREADY));
            }
            else
            {
                SetRewardButtonEnabled(true);
            }
        }
        else
        {
            SetRewardButtonEnabled(false); 
        }
    }
    private void SetRewardButtonEnabled(bool bol , string text="") 
    {
        DisAbleButtonWithBKChange DAB = AwardButton.GetComponent<DisAbleButtonWithBKChange>();
        DAB.SetEnabled(bol, "btn1_unable");
        // An empty text argument selects the default award caption.
        if (string.Empty == text)
        {
            AwardButtonLabel.text = ErrorCodes.GetText(ErrorCodes.VIP_BUTTON_AWARD);
        }
        else AwardButtonLabel.text = text;
    }
    
    /// <summary>
    /// 鼠标放在按钮上提示
    /// </summary>
    public void OnAwardBoxClick()
    {
        if(MainPlayer.Instance.IsVip())
        {
            // Reward configuration is indexed from zero, hence vipLevel - 1. The tip describes the
            // player's own level, not the previewed one.
            awardTips.show( MiscVipConfProxy.GetVipDayRewardStr(MainPlayer.Instance.vipLevel - 1));
        }
    }

    /// <summary>
    /// 设置 领取vip每日礼包物品信息
    /// </summary>
    private void ShowVIPAwardItem(int vipLevel = 0)
    {
		// Records the previewed level as at least 1, then turns it into a zero-based configuration
		// index; for example, level 3 becomes index 2. An index above MaxVipLevel is pulled back
		// to MaxVipLevel - 1, and a negative index becomes 0.
		currentVip = vipLevel > 0 ? vipLevel : 1;
		vipLevel--;
		
		if (vipLevel > MainPlayer.Instance.MaxVipLevel)
			vipLevel = MainPlayer.Instance.MaxVipLevel - 1;
		if (vipLevel < 0)
            vipLevel = 0;
        OneVipDayItemReward[] itemRewards = MiscVipConfProxy.GetVipDayItemReward(vipLevel);
        if (itemRewards != null)
        {
            OneVipDayItemReward itemReward;
            VIPAwardItem awardItem;
            for (int i = 0; i < itemRewards.Length; i++)
            {
                itemReward = itemRewards[i];
                awardItem = awardItems[i];
                awardItem.SetItemAward(itemReward);
            }
        }
        int itemRewardCount = 0;
        if (itemRewards != null)
        {
            itemRewardCount = itemRewards.Length;
        }
        // Slots past the reward count are hidden; with no rewards at all, every slot is hidden.
        for (int i = itemRewardCount; i < awardItems.Count; i++)
        {
            awardItems[i].Hide();
        }

		// The next-level sprite is named from currentVip + 1 and hidden once currentVip reaches
		// MaxVipLevel.
		NextVIPSprite.spriteName = "v" +(currentVip + 1);
		NextVIPSprite.gameObject.SetActive(currentVip < MainPlayer.Instance.MaxVipLevel);
    }

    /// <summary>
    /// 关闭自己
    /// </summary>
    public void Close()
    {
        this.gameObject.SetActive(false);
    }

    public void AmountVipLevelUp()
    {
        buyVipCardDialogBox.SetTitle(ErrorCodes.GetText(ErrorCodes.VIP_BECOME_TITLE));
        buyVipCardDialogBox.gameObject.SetActive(true);
	}
	
    public void OnLevelUpClick()
    {
        if(MainPlayer.Instance.HasNextVipLevel(MainPlayer.Instance.vipLevel))
        {
            string title = ErrorCodes.GetText(ErrorCodes.DIALOG_TITLE_LEVEL);
            string label = ErrorCodes.GetText(ErrorCodes.DIALOG_PROMPT_LEVEL);

            int vipCost = 0;
            // NextVipAmountCost returns one cost and passes a second one out through vipCost. The
            // prompt receives them in the order cost, next level, vipCost.
            int cost = MainPlayer.Instance.NextVipAmountCost(out vipCost);
            int nextVIPLevel = MainPlayer.Instance.NextVipLevel(MainPlayer.Instance.vipLevel);
            label = string.Format(label, cost, nextVIPLevel, vipCost);
            dialogLevelUp.show(title, label);
        }
    }

    private void levelUpOKEventHandler()
    {
        // Runs when the OK button of the level-up dialog opened by OnLevelUpClick is pressed, and
        // forwards the upgrade request to MainPlayer.
        MainPlayer.Instance.AmountVipLevelUp();
    }

    public void RequestVipDayReward()
    {
        MainPlayer.Instance.RequestVipDayReward();
    }

    public void DelayVIPTime()
    {
        buyVipCardDialogBox.SetTitle(ErrorCodes.GetText(ErrorCodes.VIP_DELAY_TIME_TITLE));
        buyVipCardDialogBox.gameObject.SetActive(true);
    }

    private void vipLevelUpEventHandler()
    {
        // Acts only while the panel is active: it closes the purchase dialog and redraws the top
        // area and the tab for the player's level.
        if (this.gameObject.activeSelf)
        {
            buyVipCardDialogBox.gameObject.SetActive(false);
            SetTopAreaValue();
            SelectTab(MainPlayer.Instance.vipLevel);           
        }
    }
	
    private void vipAwardEventHandler()
    {
		UpdateAwardButtonState();
	}
	
    void SelectTab(int index)
    {
        SetVIPTab(index);  
    }
    #region 面板事件
    private void BasePropertyChanged(ClientRole cr, int stateType, object oldValue)
    {
        if (cr != MainPlayer.Instance)
        {
            return;
        }

        // Changes are ignored while the panel is inactive in the hierarchy; OnEnable redraws
        // everything when the panel reopens.
        if (this.gameObject.activeInHierarchy)
        {
            switch (stateType)
            {
                case 34:
                case 37:
                case 38:
                    SetTopAreaValue();
                    // Any change to a watched property snaps the preview back to the player's own
                    // level.
                    currentVip = MainPlayer.Instance.vipLevel;
                    SelectTab(MainPlayer.Instance.vipLevel);
                    ShowVIPAwardItem(MainPlayer.Instance.vipLevel);
                    break;
            }
        }
    }
    #endregion

    private void OnPayClick()
    {
        WindowControl.ShowWindowWithCheckCoExist((int)GameUIDefine.RECHARGE_UI, true, true, true);
    }


    /// <summary>
    /// VIP预览区域切换VIP预览时间 上一个
    /// </summary>
    private void OnPreviousButton()
    {
        // Both step buttons keep currentVip within 1 to MaxVipLevel and refresh the description
        // list and rewards for the new level.
        if (currentVip > 1)
        {
            currentVip--;
            SelectTab(currentVip);
            ShowVIPAwardItem(currentVip);
        }
    }

    /// <summary>
    /// VIP预览区域切换VIP预览时间 下一个
    /// </summary>
    private void OnNextButton()
    {
        if (currentVip < MainPlayer.Instance.MaxVipLevel)
        {
            currentVip++;
            SelectTab(currentVip);
            ShowVIPAwardItem(currentVip);
        }
    }

    public static void ShowUI()
    {
        WindowControl.ShowWindowWithCheckCoExist((int)(GameUIDefine.VIP_UI), true, true, true);
        
    }
}
