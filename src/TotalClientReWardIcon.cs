/*
 * Aggregate reward button whose badge sums the remaining money-tree count (when that function is
 * open) and MainPlayer.GetRewardCount(), and whose effect lights when rewards wait. Many reward
 * events subscribed in OnEnable call UpdateCount. Update also lights the effect once the maze
 * cooldown ends and closes the child panel on any click that is not on UI. Static GetPos and
 * FuncOpenEffect let other code find the button's screen position and attach a loaded effect to it
 * through instance_.
 */
using UnityEngine;

public class TotalClientReWardIcon : MonoBehaviour
{
    public GameObject child;
    public GameObject effect;
    public UILabel Countlabel;
    public UIGrid grid;
    public static TotalClientReWardIcon instance_;
    public GameObject[] Mutexobjs;
    /// <summary>
    /// Time.time of the last maze check; Update compares against it to run that check at most once
    /// a second.
    /// </summary>
    float lastTime = 0;
    public Camera Camera_;
    private GameObject EffectObj;
    void Awake()
    {
        instance_ = this; UpdateCount();
    }

    void OnDestroy()
    {
        instance_ = null;
    }
    void OnEnable()
    {
        MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, BaseDefine.MoneyTreeAwardAvailableCount);
        MainPlayer.OnEvent_ActiveEnterCount += OnEventActiveEnterCount;
        ActivityData.OnMazeFindGemEvent += OnMazeFindGemMsg;
        ActivityData.OnMazeFindGemChangeEvent += OnMazeFindGemChangeMsg;
        MainPlayer.OfflineExpExchangedEvent += OnOfflineExpChange;
        MainPlayer.OfflineExpDataEvent += OnOfflineData;
        MainPlayer.SignInChangedEvent += SignInChanged;
        MainPlayer.OfflineExpDataEvent += OfflineExpData;
        MainPlayer.ActiveAwardResultEvent += OnActiveAwardResult;
        MainPlayer.OnEventLevelGiftAward += OnEventLevelGiftAward;

        // The button only stays enabled in a normal world; the grid is laid out again either way.
        gameObject.SetActive(World.IsNormal());
        grid.Reposition();
    }

    void OnDisable()
    {
        MainPlayer.OnEvent_ActiveEnterCount -= OnEventActiveEnterCount;
        MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, BaseDefine.MoneyTreeAwardAvailableCount);
        ActivityData.OnMazeFindGemEvent -= OnMazeFindGemMsg;
        ActivityData.OnMazeFindGemChangeEvent -= OnMazeFindGemChangeMsg;
        MainPlayer.OfflineExpExchangedEvent -= OnOfflineExpChange;
        MainPlayer.OfflineExpDataEvent -= OnOfflineData;
        MainPlayer.SignInChangedEvent -= SignInChanged;
        MainPlayer.OfflineExpDataEvent -= OfflineExpData;
        MainPlayer.ActiveAwardResultEvent -= OnActiveAwardResult;
        MainPlayer.OnEventLevelGiftAward -= OnEventLevelGiftAward;
    }

    void Update()
    {
        if (Time.time - lastTime >= 1)
        {
            lastTime = Time.time;

            // This path only lights the effect; within this class it is turned off only by
            // UpdateCount.
            if (FuncOpenDefine.IsOpen(FuncOpenDefine.OnlineAwardIcon) && ErrorCodes.IsOK(ActivityManager.CheckEnterCondition(ActivityDefine.Type_Maze)))
            {
                CDObject remain = MainPlayer.Instance.CDGetMaze();
                if (remain != null)
                {
                    int remain_time = remain.remain;
                    if (remain_time <= 0)
                    {
                        effect.SetActive(true);
                    }
                }
            }
        }

        // A release of any mouse button, or any touch, outside UI closes the child panel; presses
        // handled by UI leave it open.
        if (UIManager.isUIPressed())
            return;

        if (Input.GetMouseButtonUp(0) || Input.GetMouseButtonUp(1) || Input.GetMouseButtonUp(2) ||
            Input.touchCount > 0)
        {
            child.SetActive(false);
        }
    }


    void OnEventActiveEnterCount(int activityType, int enterCount)
    {
        if (activityType == ActivityDefine.Type_MoneyTree)
            UpdateCount();
    }

    void OnBasePropertyChanged(ClientRole role, int type, object value)
    {
        switch (type)
        {
            case BaseDefine.MoneyTreeAwardAvailableCount:
                UpdateCount();
                break;
        }
    }
    void OnMazeFindGemMsg(int oldPos, int step)
    {
        UpdateCount();
    }
    void OnMazeFindGemChangeMsg(bool msg)
    {
        UpdateCount();
    }

    void OnOfflineExpChange(bool isflag)
    {
        UpdateCount();
    }

    void OnOfflineData(bool isflag)
    {
        UpdateCount();
    }
    void SignInChanged(bool isday = false, int count = 0)
    {
        UpdateCount();
    }
    public void OfflineExpData(bool isflag = false)
    {
        UpdateCount();
    }

    public void OnActiveAwardResult()
    {
        UpdateCount();
    }
    void OnEventLevelGiftAward()
    {
        UpdateCount();
    }
    public void UpdateCount()
    {
        int count = 0;

        if (FuncOpenDefine.IsOpen(FuncOpenDefine.MoneyTreeIcon))
        {
            count += MainPlayer.Instance.surplusTreeCount;
        }

        // E.g. 2 trees left plus 3 other rewards shows 5; with the money-tree function closed,
        // trees are not counted.
        count += MainPlayer.Instance.GetRewardCount();

        Countlabel.text = count.ToString();

        if (Countlabel.transform.parent)
            Countlabel.transform.parent.gameObject.SetActive(count > 0);

        // This first setting is then overridden: other rewards always light the effect, otherwise
        // it follows whether no tree has been used, e.g. 3 of 3 lit, 2 of 3 not.
        effect.SetActive(count > 0);
        if (MainPlayer.Instance.GetRewardCount()>0)
        {
            effect.SetActive(true);
        }
        else if (FuncOpenDefine.IsOpen(FuncOpenDefine.MoneyTreeIcon))
        {
            if (MainPlayer.Instance.surplusTreeCount == MainPlayer.Instance.totalTreeCount)
            {
                effect.SetActive(true);
            }
            else
            {
                effect.SetActive(false);
            }
        }
        else
        {
            effect.SetActive(false);
        }
    }

    void OnClick()
    {
        child.SetActive(!child.activeSelf);
        // Opening the child panel closes each active Mutexobjs entry; closing it touches none.
        if (child.activeInHierarchy)
        {
            for (int i = 0; i < Mutexobjs.Length; i++)
            {
                if (Mutexobjs[i].activeInHierarchy)
                {
                    Mutexobjs[i].SetActive(false);
                }
            }
        }
    }



    /// <summary>
    /// Returns the button's screen position via Camera_, or zero when no button exists.
    /// </summary>
    public static Vector3 GetPos()
    {
        if (instance_)
            return instance_.Camera_.WorldToScreenPoint(instance_.transform.position);
        return Vector3.zero;
    }

    public static void FuncOpenEffect()
    {
        if (instance_)
                    XYSingleAssetLoader.AsyncLoad("res/effect/go_ui_eff_019.go", instance_.EffectLoad);
    }
    /// <summary>
    /// A previously attached effect is destroyed first, so at most one loaded effect hangs under
    /// the button; a null result is ignored.
    /// </summary>
    void EffectLoad(object context, UnityEngine.Object res)
    {
        if (!res)
            return;
        if (EffectObj)
        {
            Destroy(EffectObj);
            EffectObj = null;
        }

        EffectObj = res as GameObject;


        EffectObj.transform.parent = transform;
        XYClientCommon.ChangeLayer(EffectObj, gameObject.layer);


        // Moves the effect -50 in local z, unrotated, at 40 times scale.
        EffectObj.transform.localPosition = new Vector3(0, 0, -50);
        EffectObj.transform.localEulerAngles = Vector3.zero;
        EffectObj.transform.localScale = Vector3.one * 40;
    }
}
