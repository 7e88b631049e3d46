/*
 * Car selection panel for the escort. On enable it either restores the chosen car from
 * ActivityData or requests one, and a refresh click requests a new car, free while free refreshes
 * remain and otherwise for gold. playEnabel decides how the select-car reply is shown: an animated
 * roulette through HorseList after a click, or an immediate highlight otherwise. Both refresh
 * buttons stay disabled from a click until the roulette stops, and the labels follow MainPlayer's
 * count events.
 */
using UnityEngine;

public class SelectCarPanel : MonoBehaviour
{
    // 载具
    public HorseList horseList;
    public UILabel freeRefreshCar;
    public GameObject refreshButton;
    public GameObject refreshGoldButton;
    // 刷新载具使用的金币数量
    public UILabel refreshGoldLabel;

    // 是否正在播放，防止重复点击
    private bool playEnabel;

    /// <summary>
    /// Subscriptions last until OnDestroy, so events also reach a hidden panel; HorseList's stop
    /// event is static, so any list's roulette end re-enables these buttons.
    /// </summary>
    void Awake()
    {
        MainPlayer.OnEvent_ActiveEnterCount += OnEventActiveEnterCount;
        MainPlayer.OnEvent_ProvenderCount += OnEventProvenderCount;
        ActivityData.OnEventRefreshSelectCar += OnEventRefreshSelectCar;
        HorseList.OnEventSelectPlayStop += OnEventSelectPlayStop;
    }

    void OnDestroy()
    {
        MainPlayer.OnEvent_ActiveEnterCount -= OnEventActiveEnterCount;
        MainPlayer.OnEvent_ProvenderCount -= OnEventProvenderCount;
        ActivityData.OnEventRefreshSelectCar -= OnEventRefreshSelectCar;
        HorseList.OnEventSelectPlayStop -= OnEventSelectPlayStop;
    }

    void OnEnable()
    {
        horseList.NoSelectAll();
        GlobalFun.SetImageButtonEnabled(refreshButton, true);
        GlobalFun.SetImageButtonEnabled(refreshGoldButton, true);
        LOG.Trace("SelectCarPanel OnEnable() ProvId=" + ActivityData.Instance.ProvId + ", ProvIndex=" + ActivityData.Instance.ProvIndex);

        // ProvId -1 means no car has been chosen yet; the request goes out with playEnabel false
        // so its reply highlights without animation.
        if (ActivityData.Instance.ProvId == -1)
        {
            playEnabel = false;
            ActivityData.Instance.ReqRefreshSelectCar();
        }
        else
        {
            // An already chosen car is highlighted directly from ProvIndex.
            horseList.SelectedIndex = ActivityData.Instance.ProvIndex;
        }

        UpdateInfo();
    }

    private void Close()
    {
        gameObject.SetActive(false);
    }

    private void UpdateInfo()
    {
        // Example: 2 free refreshes of 3 show "2/3" and the free button; at 0 the gold button with
        // ReSelectCostGold replaces it.
        int freeCount = ActivityData.Instance.CurrentFreeRefreshCount;
        freeRefreshCar.text = freeCount + "/" +  ActivityData.Instance.MaxFreeRefreshCount;
        if (freeCount > 0)
        {
            refreshGoldButton.SetActive(false);
            refreshButton.SetActive(true);
        }
        else
        {
            refreshGoldButton.SetActive(true);
            refreshButton.SetActive(false);
            refreshGoldLabel.text = ActivityData.Instance.ReSelectCostGold.ToString();
        }
        Debug.Log("-----ProvIndex=" + ActivityData.Instance.ProvIndex);
    }

    private void OnEventActiveEnterCount(int activityType, int enterCount)
    {
        Debug.Log("-------OnEventActiveEnterCount()");
        // 29 is the escort activity id that EscortForageUI also registers.
        if (activityType == 29)
        {
            UpdateInfo();
        }
    }

    private void OnEventProvenderCount(int id, int enterCount)
    {
        switch (id)
        {
            // Only a change to the free refresh count affects this panel; the gold and intercept
            // ids are ignored.
            case (int)ProvenderAward.ID_FREE_COUNT:
                UpdateInfo();
                break;
            case (int)ProvenderAward.ID_GOLD_COUNT:
                break;
            case (int)ProvenderAward.ID_INTERCEPT_COUNT:
                break;
        }
    }

    /// <summary>
    /// Refused with a prompt when the best quality is already selected. Otherwise the free path and
    /// the paid path both disable the buttons and send the same request, the paid one only if
    /// MainPlayer has ReSelectCostGold.
    /// </summary>
    private void OnRefreshSelectCarClick()
    {
        // 是否已经是最高品质
        if (ActivityData.Instance.IsMaxQualitySelected)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.PROVENDER_MAX_QUALITY), false, 0, 40, 1.5f);
            return;
        }

        int freeCount = ActivityData.Instance.CurrentFreeRefreshCount;
        if (freeCount > 0)
        {
            // Set before the request so its reply plays the roulette.
            playEnabel = true;
            GlobalFun.SetImageButtonEnabled(refreshButton, false);
            GlobalFun.SetImageButtonEnabled(refreshGoldButton, false);
            // 请求刷新
            ActivityData.Instance.ReqRefreshSelectCar();
        }
        else
        {
            int costGold = ActivityData.Instance.ReSelectCostGold;
            // 是否有足够的金币
            if (MainPlayer.Instance.AmountIsEnough(costGold))
            {
                playEnabel = true;
                GlobalFun.SetImageButtonEnabled(refreshButton, false);
                GlobalFun.SetImageButtonEnabled(refreshGoldButton, false);
                // 请求刷新
                ActivityData.Instance.ReqRefreshSelectCar();
            }
            else
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.NO_ENOUGH_GOLD), false, 0, 40, 1.5f);
            }
        }
    }

    private void OnEventRefreshSelectCar()
    {
        Debug.Log("SelectCarPanel OnEventRefreshSelectCar() ProvIndex=" + ActivityData.Instance.ProvIndex + ", prov_id=" + ActivityData.Instance.ProvId);
        // playEnabel stays true after a click; only OnEnable with ProvId -1 sets it false again.
        if (playEnabel)
        {
            horseList.PlayAndSelect(ActivityData.Instance.ProvIndex);
        }
        else
        {
            // Without a roulette there is no stop event, so this branch re-enables the buttons
            // itself.
            GlobalFun.SetImageButtonEnabled(refreshButton, true);
            GlobalFun.SetImageButtonEnabled(refreshGoldButton, true);
            horseList.SelectedIndex = ActivityData.Instance.ProvIndex;
        }
    }

    /// <summary>
    /// Starts the escort only once a horse is selected; otherwise it prompts.
    /// </summary>
    private void OnStartEscortClick()
    {
        if (ActivityData.Instance.IsSelectedHorse)
        {
            ActivityData.Instance.ReqStartEscort();
        }
        else
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.ESCORT_PLEASE_SELECT_HORSE), false, 0, 40, 1.5f);
            return;
        }
    }

    /// <summary>
    /// The roulette has finished, so both refresh buttons become usable again.
    /// </summary>
    private void OnEventSelectPlayStop()
    {
        GlobalFun.SetImageButtonEnabled(refreshButton, true);
        GlobalFun.SetImageButtonEnabled(refreshGoldButton, true);
    }
    
    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
