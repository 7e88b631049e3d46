/*
 * Shows the status window of the warlord battlefield: the name of the player's level band, both
 * sides' scores, the player's camp, player counts for three fields, tips, and a countdown.
 * Initialize hooks the window's opening to ActivityData.OnWarlordOpenResponed. OnEnable fills
 * everything from ActivityData and MiscWarlords, and Update refreshes only the remaining time each
 * frame.
 */
using static Proto;
using UnityEngine;

public class HeroFightView : MonoBehaviour, IUIEntry
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null whenever no view exists.
    /// </summary>
    private static HeroFightView instance_ = null;
    public static HeroFightView Instance
    {
        get { return instance_; }
    }

    /// <summary>
    /// Returns 0, as the other warlord windows here also do.
    /// </summary>
    public int GetDefineID() { return 0; }

    public UILabel FieldNameLabel;
    public UILabel LeftScoreLabel;
    public UILabel RightScoreLabel;
    public UISprite LeftCampIcon;
    public UISprite RightCampIcon;

    public UILabel LeftTimeLabel;

    public GameObject LeftBg;
    public GameObject RightBg;

    public UILabel PromptLabel;

    /// <summary>
    /// Expected to hold three items, one for each field shown in OnEnable.
    /// </summary>
    public FieldItem[] FildItems = new FieldItem[3];

    public static void Initialize()
    {
        ActivityData.OnWarlordOpenResponed += OpenHeroFightView;
    }

    void Awake()
    {
        instance_ = this;
    }

    void OnDestroy()
    {
        instance_ = null;
    }

    public static void OpenHeroFightView()
    {
        WindowControl.ShowWindowWithCheckCoExist(ID.WND_WARLORDFIELD, true, true, true);
    }

    public void OnClose()
    {
        instance_.gameObject.SetActive(false);
    }

    void OnEnable()
    {
        int idx = MiscWarlords.GetIndexByLevel(MainPlayer.Instance.Level);
        // With no level band for the player's level, the window stays open but none of its labels
        // are filled.
        if (idx == -1)
        {
            Debug.Log("群雄逐鹿配置有问题");
            return;
        }
        // The field name is the text code that follows WARLORD_FIELD_LOW by idx places, so band 2
        // reads the code two after it.
        FieldNameLabel.text = ErrorCodes.GetText(ErrorCodes.WARLORD_FIELD_LOW + idx);
        LeftScoreLabel.text = ActivityData.Instance.ScroeOfDongZhuo.ToString();
        RightScoreLabel.text = ActivityData.Instance.ScoreOfZhuHou.ToString();
        // Both icons are reset to their default colours and both backgrounds are shown first. This
        // undoes any highlight from an earlier opening before the current camp is marked.
        LeftCampIcon.color = new Color(99 / 255f, 30 / 255f, 20 / 255f);
        RightCampIcon.color = new Color(19 / 255f, 64 / 255f, 95 / 255f);
        LeftBg.SetActive(true);
        RightBg.SetActive(true);
        // Camp 0 highlights the left (first-score) side and camp 1 the right. For any other value,
        // neither side is highlighted.
        if (ActivityData.Instance.WarlordCamp == 0)
        {
            LeftCampIcon.color = new Color(1f, 1f, 155f / 255f);
            LeftBg.SetActive(false);
        }
        else if (ActivityData.Instance.WarlordCamp == 1)
        {
            RightCampIcon.color = new Color(1f, 1f, 155f / 255f);
            RightBg.SetActive(false);
        }
        for (int i = 0; i < 3; i++)
        {
            // Player counts come in pairs, one pair for each field: field i uses entries i*2 and
            // i*2+1, so field 1 reads entries 2 and 3.
            FildItems[i].setItemInfo(MiscWarlords.config.LvMap[idx].MapID[i],
                ActivityData.Instance.WarlordPlayerCount[i * 2], ActivityData.Instance.WarlordPlayerCount[i * 2 + 1]);
        }
        PromptLabel.text = MiscWarlords.config.Tips;
        ActivityReference act = Global.activity_mgr.GetReference((int)ActivityCategory.WARLORDS);
        // Without an activity reference, the time label keeps its previous text.
        if (act != null)
        {
            LeftTimeLabel.text = ErrorCodes.GetText(ErrorCodes.WARLORD_LEFT_TIME) + GameTimer.GetTimeString(act.TimeLeft);
        }
    }

    void Update()
    {
        // Looks the activity up again every frame, so the countdown follows TimeLeft as it falls.
        ActivityReference act = Global.activity_mgr.GetReference((int)ActivityCategory.WARLORDS);
        if (act != null)
        {
            LeftTimeLabel.text = ErrorCodes.GetText(ErrorCodes.WARLORD_LEFT_TIME) + GameTimer.GetTimeString(act.TimeLeft);
        }
    }
}
