/*
 * Runs the offline arena main window. Initialize registers a menu opener that only sends the info
 * request, and the info-result event then opens the window. On enable it fills the player's own
 * details, the match opponents and the fight records from ActivityData, and it listens for
 * reward-count changes until disabled. Other code can append records through Instance.AddRecord
 * while the window exists.
 */
using static Proto;
using System.Collections.Generic;
using System;
using UnityEngine;

public class OfflineArena : MonoBehaviour, IUIEntry
{
    public UILabel LabelName;
    public UILabel LabelLevel;
    public UILabel LabelChanllengeCount;
    public UILabel LabelRank;
    public UISprite SpriteHead;
    public GameObject ButtonGetAward;
    public List<OfflineArenaMatchItem> MatchList;
    public GameObject RecordItemTemplate;
    public GameObject RecordContainer;

    private ActivityReference Ref;
    /// <summary>
    /// Holds the entries already used. It is read on each enable and subtracted from the allowance
    /// in SetSelfInfo.
    /// </summary>
    private int enterCount;

    public static List<OfflineArenaRecordItem> RecordList = new List<OfflineArenaRecordItem>();

    #region IUIEntry
    public int GetDefineID()
    {
        return 0;
    }
    #endregion IUIEntry
    
    private static OfflineArena instance_;

    public static OfflineArena Instance
    {
        get { return instance_; }
    }

    public static void Initialize()
    {
        ActivityData.OnOfflineArenaInfoResult += new Action(OpenOfflineArenaView);

        ActivityUIOpener.RegOpener((int)ActivityMenuID.ARENA_OFFLINE, new ActivityUIOpener.Opener(OnHandleOfflineArena));
    }

    public static GameObject OnHandleOfflineArena()
    {
        MainPlayer.Instance.RequestOfflineInfo();

        // Returns no window object; the view opens later, when the info result arrives.
        return null;
    }

    public static void OpenOfflineArenaView()
    {
        WindowControl.ShowWindowWithCheckCoExist((int)Window.OfflineArena);
    }
    void Awake()
    {
        instance_ = this;
    }

    void OnDestroy()
    {
        instance_ = null;
    }

    void OnEnable()
    {
        Ref = Global.activity_mgr.GetReference((int)ActivityMenuID.ARENA_OFFLINE);
        enterCount = MainPlayer.Instance.GetActEnterCount((int)ActivityMenuID.ARENA_OFFLINE);

        // Subscribed on each enable and removed in OnDisable, so the handler is attached once per
        // visible period.
        MainPlayer.OfflineArenaRewardEvent += new Action<int>(SetReward);

        SetSelfInfo();
        SetMatchInfo();
        
        UpdateRecords();
    }

    public void OnClose()
    {
        // Children are destroyed from the last index down.
        for (int i = RecordContainer.transform.GetChildCount() - 1; i >= 0; i--)
            NGUITools.Destroy(RecordContainer.transform.GetChild(i).gameObject);
        this.gameObject.SetActive(false);
    }

    void OnDisable()
    {
        MainPlayer.OfflineArenaRewardEvent -= new Action<int>(SetReward);

        // Disabling also clears the record rows, so each enable rebuilds them from ActivityData.
        OnClose();
    }

    /// <summary>
    /// A positive count enables both the button's look and its click message; zero or less disables
    /// both.
    /// </summary>
    public void SetReward(int count)
    {
        bool showButton = false;
        if (count > 0)
        {
            showButton = true;
        }

        UIImageButton imageButton = ButtonGetAward.GetComponent<UIImageButton>();
        if (imageButton != null)
        {
            imageButton.isEnabled = showButton;
        }

        UIButtonMessage buttonMsg = ButtonGetAward.GetComponent<UIButtonMessage>();
        if (buttonMsg != null)
        {
            buttonMsg.enabled = showButton;
        }
    }

    public void SetSelfInfo()
    {
        LabelName.text = MainPlayer.Instance.Name;
        LabelLevel.text = string.Format("Lv{0}", MainPlayer.Instance.Level);
		// Shows remaining over total, where the total is free entries plus the VIP extra; with 5
		// free, 2 extra and 3 used, the label reads 4/7.
		LabelChanllengeCount.text = string.Format("{0}/{1}", Ref.FreeEnterCount + MainPlayer.Instance.getVipOfflineArenaExtEnter() - enterCount, Ref.FreeEnterCount + MainPlayer.Instance.getVipOfflineArenaExtEnter());
        LabelRank.text = string.Format("{0}", ActivityData.Instance.mOfflineArenaData.rank);
        SpriteHead.spriteName = ClientRole.HeadUIname(MainPlayer.Instance.Occupation);

        SetReward(MainPlayer.Instance.OfflineArenaRewardCount);
    }

    public void SetMatchInfo()
    {
        foreach (OfflineArenaMatchItem item in MatchList)
            item.gameObject.SetActive(false);

        // MatchList needs at least as many entries as the match data; slots beyond the data stay
        // hidden.
        for (int i = 0; i < ActivityData.Instance.mOfflineArenaMatchData.Count; i++)
        {
            MatchList[i].gameObject.SetActive(true);

            MatchList[i].SetDisplayInfo(ActivityData.Instance.mOfflineArenaMatchData[i]);
        }        
    }

    public void UpdateRecords()
    {
        // With no record list, the existing rows are left untouched.
        if (ActivityData.Instance.mOfflineArenaRecords == null)
            return;

        while (RecordContainer.transform.GetChildCount() > 0)
            NGUITools.Destroy(RecordContainer.transform.GetChild(0).gameObject);

        for (int i = 0; i < ActivityData.Instance.mOfflineArenaRecords.Count; i++)
        {
            GameObject itemAdd = NGUITools.AddChild(RecordContainer, RecordItemTemplate);
            itemAdd.SetActive(true);

            OfflineArenaRecordItem recordInfo = itemAdd.GetComponent<OfflineArenaRecordItem>();
            if (recordInfo != null)
            {
                recordInfo.setRecordInfo(ActivityData.Instance.mOfflineArenaRecords[i]);
            }
        }

        // Reposition lays the new rows out in the grid; without a UIGrid they stay where AddChild
        // placed them.
        UIGrid drop_grid = RecordContainer.GetComponent<UIGrid>();
        if (drop_grid != null)
        {
            drop_grid.Reposition();
        }
    }

    /// <summary>
    /// Appends one row without clearing the others, then lays out the grid again.
    /// </summary>
    public void AddRecord(OfflineArenaRecord record)
    {
        GameObject itemAdd = NGUITools.AddChild(RecordContainer, RecordItemTemplate);
        itemAdd.SetActive(true);

        OfflineArenaRecordItem recordInfo = itemAdd.GetComponent<OfflineArenaRecordItem>();
        if (recordInfo != null)
        {
            recordInfo.setRecordInfo(record);
        }

        UIGrid drop_grid = RecordContainer.GetComponent<UIGrid>();
        if (drop_grid != null)
        {
            drop_grid.Reposition();
        }
    }

    public void OnHandleGetAward()
    {
        MainPlayer.Instance.RequestOfflineArenaReward();
    }

    public void OnHandleRank()
    {
        MainPlayer.Instance.RequestOfflineArenaRank();
    }
}
