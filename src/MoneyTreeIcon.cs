/*
 * Money-tree icon that is visible when MainPlayer.isShowMoneyTreeIcon is set and the MoneyTreeIcon
 * function is open, showing the remaining tree count and highlighting when none have been used.
 * Enter-count and award-count changes call OnTreeCountChanged on the live instance. A static
 * callback registered in Initialize reaches that instance through instance_ when the function
 * opens.
 */
using UnityEngine;

public class MoneyTreeIcon : MonoBehaviour,IUIEntry {
    /// <summary>
    /// Set in Awake and cleared in OnDestroy so the static FuncOpen callback can reach the current
    /// icon; with no live icon the callback does nothing.
    /// </summary>
    static MoneyTreeIcon instance_;

    public GameObject nimbusMark;

    public UIGrid iconGrid;

    public UILabel timesLabel;

    void Awake()
    {
        instance_ = this;
        MainPlayer.OnEvent_ActiveEnterCount += OnEventActiveEnterCount;
        MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, BaseDefine.MoneyTreeAwardAvailableCount);
    }

    void OnDestroy()
    {
        instance_ = null;
        MainPlayer.OnEvent_ActiveEnterCount -= OnEventActiveEnterCount;
        MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, BaseDefine.MoneyTreeAwardAvailableCount);
    }

    public int GetDefineID()
    {
        return 0;
    }

    static public void Initialize()
    {
        FuncOpenDefine.RegBaseFuncOpenEvent(FuncOpen, FuncOpenDefine.MoneyTreeIcon);
    }

    static void FuncOpen(int id)
    {
        if (instance_)
            instance_.OnTreeCountChanged();
    }

    void OnEnable()
    {
        // Handlers live from Awake to OnDestroy, so a count change while this icon is hidden (by
        // itself or with the reward panel) still shows it again; the counts are read again here too.
        OnTreeCountChanged();
    }

    void OnEventActiveEnterCount(int activityType, int enterCount)
    {
        if (activityType == ActivityDefine.Type_MoneyTree)
            OnTreeCountChanged();
    }

    void OnBasePropertyChanged(ClientRole role, int type, object value)
    {
        switch (type)
        {
            case BaseDefine.MoneyTreeAwardAvailableCount:
                OnTreeCountChanged();
                break;
        }
    }

    void OnTreeCountChanged()
    {
        if (MainPlayer.Instance.isShowMoneyTreeIcon)
            Show();
        else
            Hide();
    }

    /// <summary>
    /// 点击事件;
    /// </summary>
    void OnClick()
    {
        MoneyTreeUI.ShowUI();
    }

    public void Show()
    {
        int totalTreeCount = MainPlayer.Instance.totalTreeCount;
        int surplusTreeCount = MainPlayer.Instance.surplusTreeCount;

        timesLabel.text = surplusTreeCount.ToString();

        // Show can still leave the icon inactive: if the function is not open yet,
        // SetActive(false) wins even though isShowMoneyTreeIcon was true.
        gameObject.SetActive(FuncOpenDefine.IsOpen(FuncOpenDefine.MoneyTreeIcon));
        // Lit only when nothing has been used, e.g. 3 of 3 remaining lights it, 2 of 3 does not.
        if (surplusTreeCount == totalTreeCount)
            ShowNimbus();
        else
            HideNimbus();
        if (null != iconGrid)
            iconGrid.repositionNow = true;
    }

    public void Hide()
    {
        gameObject.SetActive(false);
        HideNimbus();

        if (null != iconGrid)
            iconGrid.repositionNow = true;
    }

    void ShowNimbus()
    {
        nimbusMark.SetActive(true);
    }

    void HideNimbus()
    {
        nimbusMark.SetActive(false);
    }
}
