/*
 * Runs the riding-alone challenge window, which has three difficulty modes and switches between an
 * info page and a rank page. The mode checkboxes on both pages share handlers, and these route
 * through CurrentMode, whose setter refreshes whichever page is showing. Rank and info data arrive
 * through ActivityData events that are subscribed only while the window is enabled; the rank list
 * is shown by the setRankView callback after a request. The page background texture loads
 * asynchronously and is shown by OnBgLoaded.
 */
using UnityEngine;
using System.Collections.Generic;

// 单骑救主
public class RidingAlone : MonoBehaviour, IUIEntry
{
    public static RidingAlone Instance { get { return instance_; } }
    private static RidingAlone instance_;

    /// <summary>
    /// Mode index: 0, 1 or 2, matching the checkbox array slots.
    /// </summary>
    private int CurrentMode_ = 0;

    public UICheckbox[] CheckBoxs = new UICheckbox[3];
    public UICheckbox[] RankCheckBoxs = new UICheckbox[3];

    public GameObject InfoView;
    public UILabel EnterCountLabel;
    public UILabel VipPromptLabel;
    public UITexture RightBg;
    public UILabel ModeLabel;
    public UILabel HighLevelLabel;
    public UILabel TimeLabel;
    public UILabel RankLabel;

    // Rank Page
    public GameObject RankView;
    public GameObject RankPannelView;
    public GameObject RankItemContanier;
    public GameObject RankItemTemplate;

    public int GetDefineID()
    {
        return 0;
    }

    public static void Initialize()
    {
        ActivityUIOpener.RegOpener((int)ActivityData.UIType.UIT_CHALLENGE_ALONE, OpenRidingAlone);
    }

    static GameObject OpenRidingAlone()
    {
        return WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.RIDING_ALONE);
    }
    // Use this for initialization
    void Awake () 
    {
        instance_ = this;
	}

    void OnDestroy()
    {
        instance_ = null;
    }

    void OnEnable()
    {
        ActivityData.OnRidingALoneUpdate += RefreshInfoView;
        ActivityData.OnRidingAloneRank += setRankView;
        // Both checkbox sets use the same three handlers, so choosing a mode on either page
        // updates the other page's boxes too.
        CheckBoxs[0].onStateChange = ChangCheckBoxSimple;
        CheckBoxs[1].onStateChange = ChangCheckBoxDifficult;
        CheckBoxs[2].onStateChange = ChangCheckBoxNightmare;
        RankCheckBoxs[0].onStateChange = ChangCheckBoxSimple;
        RankCheckBoxs[1].onStateChange = ChangCheckBoxDifficult;
        RankCheckBoxs[2].onStateChange = ChangCheckBoxNightmare;
        SetInfoView();
        CheckBoxs[0].isChecked = true;
        MainPlayer.Instance.RequestRidingAloneSelfRank(CurrentMode);
    }

    void OnDisable()
    {
        ActivityData.OnRidingALoneUpdate -= RefreshInfoView;
        ActivityData.OnRidingAloneRank -= setRankView;
    }

    public void OnClose()
    {
        gameObject.SetActive(false);
    }
    public int CurrentMode
    {
        get
        {
            return CurrentMode_;
        }
        set
        {
            // Refreshes only on an actual change, so setting the current mode again does not send
            // another request.
            if (CurrentMode_ != value)
            {
                CurrentMode_ = value;
                RefreshView();
            }
        }
    }

    void RefreshView()
    {
        // The page is detected through InfoView being active; if it is not, the rank list is
        // requested again for the new mode.
        if (InfoView.activeInHierarchy)
        {
            SetInfoView();
            MainPlayer.Instance.RequestRidingAloneSelfRank(CurrentMode);
        }
        else
        {
            OnHandleRank();
        }
    }

    public static Color GetModeColor(int mode)
    {
        switch (mode)
        {
            // Modes 0–2 get green, orange and purple; any other value falls back to white.
            case 0: return new Color(149f / 255f, 1f, 45f / 255f);
            case 1: return new Color(1f, 104f / 255f, 4f/255f);
            case 2: return new Color(222f / 255f, 67f / 255f, 1f);
        }
        return Color.white;
    }

    void RefreshInfoView()
    {
        if (InfoView.activeInHierarchy)
        {
            SetInfoView();
        }
    }

    void SetInfoView()
    {
        InfoView.SetActive(true);
        RankView.SetActive(false);
        RankPannelView.SetActive(false);
        // The background is hidden until the asynchronous load finishes and OnBgLoaded shows it.
        RightBg.gameObject.SetActive(false);
        XYSingleAssetLoader.AsyncLoad("res/gui/bj_fb_pic_201.tex", OnBgLoaded);
        RidingAloneChallengeData data = ActivityData.Instance.GetRidingAloneChallengeData(CurrentMode);
        if (data == null)
        {
            return;
        }
        
        int remainCount;
        int vipExCount;
        int usedCount = MainPlayer.Instance.GetDungeonEnterCount(MiscRidingProxy.GetFirstLevelDungeon(CurrentMode), out remainCount, out vipExCount);
        
        // The out values from GetDungeonEnterCount are replaced by the mode's free entry count and
        // the VIP extra for the player's level; only usedCount from that call is kept.
        remainCount = MiscRidingProxy.GetFreeEnterCount(CurrentMode);
        vipExCount = MainPlayer.Instance.getVipRideAloneExtEnter(MainPlayer.Instance.vipLevel);
        if (!MainPlayer.Instance.IsVip())
        {
            VipPromptLabel.gameObject.SetActive(true);
            // Non-VIPs see the free count only, plus a prompt naming the extra entries at VIP
            // level 1. For example, 3 free with 4 used shows 0 of 3, clamped by Math.Max.
            VipPromptLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.RIDINGALONE_VIP), MainPlayer.Instance.getVipRideAloneExtEnter(1));
            EnterCountLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.RIDINGALONE_COUNT),
                        System.Math.Max(remainCount - usedCount, 0), remainCount);
        }
        else
        {
            VipPromptLabel.gameObject.SetActive(false);
            // VIP total is free plus extra, for example 3 + 2 with 4 used shows 1 of 5.
            EnterCountLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.RIDINGALONE_COUNT),
				System.Math.Max(remainCount + vipExCount - usedCount, 0), remainCount + vipExCount);
        }
        // Relies on the three mode text codes being consecutive, starting at the simple-mode code.
        ModeLabel.text = ErrorCodes.GetText(ErrorCodes.RIDINGALONE_MODE_SIMPLE + CurrentMode);
        ModeLabel.color = GetModeColor(CurrentMode);
        HighLevelLabel.text = data.finish_level.ToString() + ErrorCodes.GetText(ErrorCodes.RIDINGALONE_LEVEL);

        // Formats seconds as mm:ss with at least two digits each, for example 125 gives "02:05";
        // 100 minutes or more prints three minute digits.
        string minutes = (data.use_time / 60).ToString();
        if (minutes.Length == 1)
            minutes = "0" + minutes;
        string seconds = (data.use_time % 60).ToString();
        if (seconds.Length == 1)
            seconds = "0" + seconds;
        TimeLabel.text = string.Format("{0}:{1}", minutes, seconds);
        if (data.rank == 0)    // 0 表示out
        {
            RankLabel.text = ErrorCodes.GetText(ErrorCodes.RIDINGALONE_NO_RANK);
        }
        else
        {
            RankLabel.text = data.rank.ToString();
        }
    }

    void OnBgLoaded(object context, Object res)
    {
        RightBg.gameObject.SetActive(true);
        RightBg.mainTexture = res as Texture;
    }

    void OnHandleRank()
    {
        MainPlayer.Instance.RequestRidingAloneRankList(CurrentMode);
    }

    void OnHandleEnter()
    {
        if (ActivityData.Instance.CanEnterDungeon(CurrentMode))
        {
            MainPlayer.Instance.EnterDungeon(MiscRidingProxy.GetFirstLevelDungeon(CurrentMode), -1);
        }
        else
        {
            // Mode 0 shows no prompt when entry is refused; modes 1 and 2 name the mode that must
            // be cleared first.
            if (CurrentMode == 1)
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.RIDINGALONE_PROMPT_PASS_NORMAL);
            }
            else if (CurrentMode == 2)
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.RIDINGALONE_PROMPT_PASS_DIFFICULT);
            }
        }
    }

    void setRankView(int type)
    {
        InfoView.SetActive(false);
        RankView.SetActive(true);
        RankPannelView.SetActive(true);

        // Each destroyed child must leave the container at once, or this loop would not end.
        while (RankItemContanier.transform.GetChildCount() > 0)
        {
            NGUITools.Destroy(RankItemContanier.transform.GetChild(0).gameObject);
        }

        List<RidingAloneRankInfo> rankList = ActivityData.Instance.GetRidingAloneRankList();
        if (rankList == null)
        {
            return;
        }
        for (int i = 0; i < rankList.Count; ++i)
        {
            GameObject itemObj = NGUITools.AddChild(RankItemContanier, RankItemTemplate);
            itemObj.SetActive(true);
            RidingAloneRankItem item = itemObj.GetComponent<RidingAloneRankItem>();
            if (item != null)
            {
                // Rank is the list position plus one, and the row is flagged as the player's own
                // when the sn matches.
                item.SetInfo(rankList[i], i + 1, MainPlayer.Instance.Sn == rankList[i].sn);
            }
        }
        UIGrid grid = RankItemContanier.GetComponent<UIGrid>();
        if (grid != null)
        {
            // Reposition is called directly so the new rows are laid out at once.
            grid.Reposition();
        }
    }

    void OnHandleBackToInfoView()
    {
        SetInfoView();
        MainPlayer.Instance.RequestRidingAloneSelfRank(CurrentMode);
    }

    public void ChangCheckBoxSimple(bool state)
    {
        if (state)
        {
            // Choosing a new mode clears the other two modes' boxes. The final call with false
            // then checks this mode's boxes on both pages, for example Difficult while in mode 0
            // sets mode 1, clears modes 0 and 2 and checks mode 1.
            if (CurrentMode != 0)
            {
                CurrentMode = 0;
                ChangCheckBoxDifficult(false);
                ChangCheckBoxNightmare(false);
            }
            ChangCheckBoxSimple(false);
        }
        else
        {
            // A false state only re-syncs the boxes to CurrentMode, so unchecking the active
            // mode's box checks it again.
            CheckBoxs[0].isChecked = CurrentMode == 0;
            RankCheckBoxs[0].isChecked = CurrentMode == 0;
        }
    }

    public void ChangCheckBoxDifficult(bool state)
    {
        if (state)
        {
            // Same pattern as ChangCheckBoxSimple, for mode 1.
            if (CurrentMode != 1)
            {
                CurrentMode = 1;
                ChangCheckBoxSimple(false);
                ChangCheckBoxNightmare(false);
            }
            ChangCheckBoxDifficult(false);
        }
        else
        {
            CheckBoxs[1].isChecked = CurrentMode == 1;
            RankCheckBoxs[1].isChecked = CurrentMode == 1;
        }
    }

    public void ChangCheckBoxNightmare(bool state)
    {
        if (state)
        {
            // Same pattern as ChangCheckBoxSimple, for mode 2.
            if (CurrentMode != 2)
            {
                CurrentMode = 2;
                ChangCheckBoxSimple(false);
                ChangCheckBoxDifficult(false);
            }
            ChangCheckBoxNightmare(false);
        }
        else
        {
            CheckBoxs[2].isChecked = CurrentMode == 2;
            RankCheckBoxs[2].isChecked = CurrentMode == 2;
        }
    }
}
