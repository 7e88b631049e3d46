/*
 * Consume-rebate icon that is shown while the consume activity can be entered and at least one
 * reward tier in Global.config.cost_amount is still unclaimed. UpdateInfo re-checks this on
 * activity open or close, consume enter-count changes and award-flag changes. Show then lights the
 * mark only when the accumulated consumption reaches the cheapest unclaimed tier, and
 * AccumulateConsume changes recompute just the mark.
 */
using UnityEngine;

public class RebateActivityIcon : MonoBehaviour
{
    public GameObject nimbusMark;

    public UIGrid iconGrid;

    void Awake()
    {
        ActivityManager.OnEvent_ActivityOpen += PushActivityEvent;
        ActivityManager.OnEvent_ActivityClose += PushActivityEvent;
        MainPlayer.OnConsumeAwardFlagChangedEvent += UpdateInfo;
        MainPlayer.OnEvent_ActiveEnterCount += OnEventActiveEnterCount;
        MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, BaseDefine.AccumulateConsume);
    }

	void Start() {
        UpdateInfo();
	}

    void OnDestroy()
    {
        ActivityManager.OnEvent_ActivityOpen -= PushActivityEvent;
        ActivityManager.OnEvent_ActivityClose -= PushActivityEvent;
        MainPlayer.OnEvent_ActiveEnterCount -= OnEventActiveEnterCount;
        MainPlayer.OnConsumeAwardFlagChangedEvent -= UpdateInfo;
        MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, BaseDefine.AccumulateConsume);
    }

    void OnEventActiveEnterCount(int activityType, int enterCount)
    {
        if (activityType == ActivityDefine.Type_Consume)
        {
            UpdateInfo(); 
        }
    }

    void PushActivityEvent(ActivityReference Ar, int cdRemain)
    {
        if (Ar == null)
        {
            return;
        }

        if (Ar.ID == ActivityDefine.Type_Consume)
        {
            UpdateInfo();
        }
    }

    void OnClick()
    {
        ConsumeView.OpenConsumeView();
    }

    void UpdateInfo()
    {
        // Hiding first means every early return below leaves the icon hidden; only the final check
        // can show it.
        Hide();

        if (!World.IsNormal())
        {
            return;
        }

        // 可以参与活动
        if (ActivityManager.CheckEnterCondition(ActivityDefine.Type_Consume) != ErrorCodes.NONE)
        {
            return;
        }

        TLCostAmountArrayConfig oc = Global.config.cost_amount;
        if (oc == null || oc.config == null)
        {
            return;
        }

        bool hasAward = false;
        // 是否有可领取的奖品
        for (int i = 0; i < oc.config.Length; i++)
        {
            if (!MainPlayer.Instance.IsRcvdConsumeAward(i))
            {
                hasAward = true;
                break;
            }
        }

        if (hasAward)
        {
            Show();
        }
    }
    /// <summary>
    /// 显示
    /// </summary>
    public void Show()
    {
        gameObject.SetActive(true);
        ShowNimbus();

        if (null != iconGrid)
            iconGrid.repositionNow = true;
    }

    /// <summary>
    /// 隐藏
    /// </summary>
    public void Hide()
    {
        gameObject.SetActive(false);

        if (null != iconGrid)
            iconGrid.repositionNow = true;
    }

    void ShowNimbus()
    {
        TLCostAmountArrayConfig oc = Global.config.cost_amount;
        if (oc == null ||oc.config == null)
        {
            LOG.Trace("Global.config.cost_amount配置错误");
            return;
        }
        // Finds the smallest value among unclaimed tiers, with 0 meaning none found: tiers 100,
        // 500, 1000 with the first claimed give 500, so an AccumulateConsume of 600 lights the
        // mark and 400 does not.
        int needValue = 0;
        // 是否有可领取的奖品
        for (int i = 0; i < oc.config.Length; i++)
        {
            if (MainPlayer.Instance.IsRcvdConsumeAward(i))
                continue;
            if (needValue == 0)
            {
                needValue = oc.config[i].value;
            }
            else
            {
                needValue = Mathf.Min(needValue, oc.config[i].value);
            }
        }
        // With every tier claimed the value stays 0 and the mark is turned off.
        if (needValue == 0)
        {
            nimbusMark.SetActive(false);
            return;
        }
        if (MainPlayer.Instance.AccumulateConsume >= needValue)
        {
            nimbusMark.SetActive(true);
        }
        else
        {
            nimbusMark.SetActive(false);
        }
    }
    void OnBasePropertyChanged(ClientRole role, int type, object value)
    {
        // While hidden the mark is not updated; the next Show recomputes it anyway.
        if (gameObject.activeInHierarchy == false)
            return;
        ShowNimbus();
    }
}
