/*
 * VIP level-up reward window, reachable through a static Instance that is set in Awake and cleared
 * in OnDestroy. Awake builds one row per unclaimed award, once. OnEnable refreshes the VIP level,
 * progress bar and activity time each time the window shows. Rows report claims through
 * OnReceivedAward, which lowers the count and lays out the grid again.
 */
using UnityEngine;

public class VipTLAwardView : MonoBehaviour
{
    static VipTLAwardView instance_;
    public GameObject RewardPannel;
    public GameObject RewardItemContainer;
    public GameObject RewardItemTemplate;
    public UILabel LackGoldLabel;
    public UILabel VIPLevelLabel;
    public UISlider SliderProgress;
    public UILabel lblProgress;
    public UILabel lblActivityTime;

    private int awardCount;
    public static VipTLAwardView Instance
    {
        get
        {
            return instance_;
        }
    }
	
	void Awake ()
    {
        instance_ = this;
        InitAwardItems();
    }

    void OnEnable()
    {
        InitVipDesc();
    }

    public void InitVipDesc()
    {
        VIPLevelLabel.gameObject.SetActive(MainPlayer.Instance.IsVip());

        if (MainPlayer.Instance.IsVip())
        {
            VIPLevelLabel.text = DamageInfo.getNumberString(MainPlayer.Instance.vipLevel, DamageInfo.NumberType.NumberType_Yellow);
        }

        int value = MainPlayer.Instance.vipValue;
        int max = MainPlayer.Instance.GetVipMaxValue();
        // Progress is value over max, or 0 when max is not positive; e.g. 300 of 1000 gives 0.3,
        // and the labels then show 700 missing for the next level and 300/1000.
        SliderProgress.sliderValue = max > 0 ? (float)value / (float)max : 0f;

        bool hasNextLevel = MainPlayer.Instance.HasNextVipLevel(MainPlayer.Instance.vipLevel);
        LackGoldLabel.gameObject.SetActive(hasNextLevel);
        lblProgress.gameObject.SetActive(hasNextLevel);
        if (hasNextLevel)
        {
            LackGoldLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.VIP_LEVELUP_LACK_GOLD), 
                max - value, MainPlayer.Instance.vipLevel + 1);
            lblProgress.text = value + "/" + max;
        }
        else
        {
            // With no next level, the bar is shown full and the text labels stay hidden.
            SliderProgress.sliderValue = 1f;
        }

        ActivityReference actInfo = Global.activity_mgr.GetReference(46);
        if (actInfo != null)
        {
            lblActivityTime.text = actInfo.TimeString;
        }
    }


    // 一次性生成我的所有奖励条目
    public void InitAwardItems()
    {
        if (MiscVipTLAwardConfig.config == null || MiscVipTLAwardConfig.config.config == null)
        {
            GameMessgeUI.ShowPrompt("没有vip返利数据配置！", false, 0, 40, 1.5f);
            return;
        }

        int i = 0;
        MiscVipTLAwardConfig.ForEachAward((TLVipLvUpConfig award) =>
        {
            // Awake runs once, so levels claimed before the window was built never get a row.
            if (!MainPlayer.Instance.IsRcvdVipTLAward(award.value))
            {
                GameObject go = NGUITools.AddChild(RewardItemContainer, RewardItemTemplate);
                // Names use two zero-padded digits; e.g. 3 becomes "03".
                go.name = i.ToString("00");

                VipTLAwardItem item = go.GetComponent<VipTLAwardItem>();
                item.SetItem(award);
                item.gameObject.SetActive(true);
                i++;
            }
        });
        awardCount = i;

        UIGrid grid = RewardItemContainer.GetComponent<UIGrid>();
        if (grid) grid.repositionNow = true;

        UIDraggablePanel panel = RewardPannel.GetComponent<UIDraggablePanel>();
        // Dragging is enabled only when there are more than 3 rows.
        if (panel)
            panel.enabled = i > 3 ? true : false;
    }

	void OnDestroy () 
    {
        instance_ =  null;
	}

    void OnClose()
    {
        this.gameObject.SetActive(false);
    }

    void OnHandleVIP()
    {
        VipUI.ShowUI ();
    }

    void OnReceivedAward()
    {
        // Sent upward by VipTLAwardItem.RcvdGift after a claim. This handler lowers the count,
        // asks the grid to reposition, and has the draggable panel restrict around this object's
        // first grandchild.
        awardCount--;
        UIGrid grid = RewardItemContainer.GetComponent<UIGrid>();
        if (grid) grid.repositionNow = true;

        UIDraggablePanel panel = RewardPannel.GetComponent<UIDraggablePanel>();
        Transform t = base.transform.GetChild(0).GetChild(0);
        if (t)
            panel.RestrictSpecifyObject(t, 20f);
    }

    public static void OpenUI()
    {
        // Opens the window through WindowControl, passing the window id and three flags.
        WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.VIP_UP_TL_AWARD_UI, true, true, true);
    }
}
