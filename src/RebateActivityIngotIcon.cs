/*
 * Ingot-rebate icon: UpdateState shows it only when the IngotConsumeGift activity is configured
 * and open and the player has spent ingots, and hides it in every other case. Activity open or
 * close for that type, AccumulateIngot changes and the ingot-award event all rerun UpdateState;
 * the highlight mark reflects whether an ingot-consume award is available.
 */
using UnityEngine;

public class RebateActivityIngotIcon : MonoBehaviour
{
	// 充值返利活动图标
    public GameObject nimbusMark;
    public UIGrid iconGrid;

	void Awake()
	{
		MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, BaseDefine.AccumulateIngot);
        ActivityManager.OnEvent_ActivityOpen += PushActivityEvent;
        ActivityManager.OnEvent_ActivityClose += PushActivityEvent;
		ActivityData.OnEventConsumeIngotAward += OnEventConsumeIngotAward;
	}

	void Start()
	{
        UpdateState();
	}

	void OnDestroy()
	{
        MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, BaseDefine.AccumulateIngot);
        ActivityManager.OnEvent_ActivityOpen -= PushActivityEvent;
        ActivityManager.OnEvent_ActivityClose -= PushActivityEvent;
		ActivityData.OnEventConsumeIngotAward -= OnEventConsumeIngotAward;
	}

	void PushActivityEvent(ActivityReference Ar, int cdRemain)
	{
		if(Ar == null)
		{
			return;
		}
		// Open and close events share this handler; only the ingot-consume gift type matters.
		if(Ar.ID == ActivityDefine.Type_IngotConsumeGift)
		{
			UpdateState();
		}
	}

	void OnBasePropertyChanged(ClientRole role, int type, object value)
	{
		if(type == BaseDefine.AccumulateIngot)
		{
			UpdateState();
		}
	}

	void OnEventConsumeIngotAward()
	{
		UpdateState();
	}

	void UpdateState()
	{
		// 活动是否开启
		ActivityReference ar = Global.activity_mgr.GetReference(ActivityDefine.Type_IngotConsumeGift);
		if(ar == null)
		{
			LOG.Trace("未配置充值返利活动");
			Hide();
			return;
		}
		if(ar.IsOpen)
		{
			// 是否有元宝消费
			bool hasConsume = ActivityData.Instance.HasConsumeIngot();
			if(hasConsume)
			{
				Show();
			}
			else
			{
				Hide();
			}
		}
		else
		{
			Hide();
		}
	}

	/// <summary>
	/// The mark is set before activation on each Show, so it matches the award state at the moment
	/// the icon is shown.
	/// </summary>
	void Show()
	{
		bool show = ActivityData.Instance.HasConsumeIngotAward();
		nimbusMark.SetActive(show);
		gameObject.SetActive(true);
        iconGrid.repositionNow = true;
	}
	void Hide()
	{
		gameObject.SetActive(false);
        iconGrid.repositionNow = true;
	}
	void OnClick()
	{
		ConsumeIngotUI.OpenUI();
	}
}
