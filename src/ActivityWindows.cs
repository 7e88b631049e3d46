using UnityEngine;

/// <summary>
/// Activity degree (daily activeness) rewards window: the player's active value, each option's
/// count today (named by its kind, ActiveOptionType), the award tiers (need and award; an empty tier, 0, is
/// hidden, a tier at or below the used value is claimed) and the claim button while an award waits.
/// </summary>
public class ActivityDegreeUI : MonoBehaviour
{
	public UILabel ActiveValueLabel;
	public GameObject OptionContainer;
	public GameObject OptionTemplate;
	public UILabel[] TierLabels = new UILabel[3];
	public GameObject ReceiveButton;

	public static void ShowUI()
	{
		WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.ACTIVITY_DEGREE_UI);
	}

	void OnEnable()
	{
		MainPlayer.OnActiveDegreeChanged += Refresh;
		Refresh();
	}

	void OnDisable()
	{
		MainPlayer.OnActiveDegreeChanged -= Refresh;
	}

	void Refresh()
	{
		MainPlayer player = MainPlayer.Instance;
		bool canReceive = player.hasReward();
		ActiveValueLabel.text = player.has_active_value.ToString();
		UIManager.DestroyChildren(OptionContainer);
		ActiveOption[] options = Global.config.active.activeOption;
		for (int i = 0; i < options.Length && i < player.active_data.Length; i++)
		{
			GameObject item = NGUITools.AddChild(OptionContainer, OptionTemplate);
			item.SetActive(true);
			item.transform.localPosition = new Vector3(0, -30f * i, 0);
			item.GetComponentInChildren<UILabel>().text = ActiveObject.GetItemActiveDisplay(options[i].activeOptionID)
				+ " " + player.active_data[i] + "/" + options[i].activeGetMax;
		}
		int[] tiers = player.getNeedActiveValue();
		for (int i = 0; i < TierLabels.Length; i++)
		{
			TierLabels[i].gameObject.SetActive(tiers[i] > 0);
			TierLabels[i].text = tiers[i] + (tiers[i] <= player.used_active_value ? " " + ErrorCodes.GetText(ErrorCodes.COMMON_RECEIVED) : "") + "\n" + player.GetActiveRewardDes(i);
		}
		ReceiveButton.SetActive(canReceive);
	}

	void OnReceive()
	{
		MainPlayer.Instance.RequestActiveReward();
	}

	void OnClose()
	{
		gameObject.SetActive(false);
	}
}

/// <summary>
/// Gift key (CD-key) window.
/// </summary>
public class CDKeyUI : MonoBehaviour
{
	public UIInput KeyInput;

	public static void ShowUI()
	{
		WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.ACTIVITY_GIFT_KEY);
	}

	/// <summary>
	/// Exchange button: sends the key typed.
	/// </summary>
	void OnExchange()
	{
		if (KeyInput && !string.IsNullOrEmpty(KeyInput.text))
			MainPlayer.Instance.ChangeCDKeyCard(KeyInput.text);
	}

	void OnClose()
	{
		gameObject.SetActive(false);
	}
}

/// <summary>
/// Consumption awards window.
/// </summary>
public class ConsumeView : MonoBehaviour
{
	public UILabel ConsumeLabel;
	public GameObject ItemContainer;
	public GameObject ItemTemplate;

	/// <summary>
	/// One tier per row of cost_amount: its tip, the ingots to spend, and a take button while the
	/// spending is reached and the award not taken.
	/// </summary>
	void OnEnable()
	{
		MainPlayer player = MainPlayer.Instance;
		ConsumeLabel.text = player.AccumulateConsume.ToString();
		UIManager.DestroyChildren(ItemContainer);
		TLCostAmountArrayConfig oc = Global.config.cost_amount;
		for (int i = 0; oc != null && oc.config != null && i < oc.config.Length; i++)
		{
			int index = i;
			TLCostAmountConfig tier = oc.config[i];
			AddRow(ItemContainer, ItemTemplate, i, tier.tip + " " + tier.value, player.GetConsumeAwardStatus(i, tier.value),
				go => { MainPlayer.Instance.RcvConsumeAward(index, tier.value); go.SetActive(false); });
		}
	}

	void OnClose()
	{
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Clones the template ("Text" label, "Receive" button, "Received" mark) under the container,
	/// named by index ("00", "01" …, in order); the button shows only when the award can be taken,
	/// the mark once it was taken.
	/// </summary>
	internal static void AddRow(GameObject container, GameObject template, int index, string text, ChargeAwardStatus status, UIEventListener.VoidDelegate onReceive)
	{
		GameObject row = NGUITools.AddChild(container, template);
		row.name = index.ToString("00");
		row.SetActive(true);
		row.transform.Find("Text").GetComponent<UILabel>().text = text;
		GameObject button = row.transform.Find("Receive").gameObject;
		button.SetActive(status == ChargeAwardStatus.CAN_RECEIVE);
		UIEventListener.Get(button).onClick = onReceive;
		row.transform.Find("Received").gameObject.SetActive(status == ChargeAwardStatus.RECEIVED);
		UIGrid grid = container.GetComponent<UIGrid>();
		if (grid != null)
			grid.repositionNow = true;
	}

	public static void OpenConsumeView()
	{
		WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.CONSUME_UI);
	}
}

/// <summary>
/// Recharge rebate window.
/// </summary>
public class ConsumeIngotUI : MonoBehaviour
{
	public UILabel PayLabel;
	public GameObject ItemContainer;
	public GameObject ItemTemplate;

	void Awake()
	{
		ActivityData.OnEventConsumeIngotAward += Refresh;
	}

	void OnDestroy()
	{
		ActivityData.OnEventConsumeIngotAward -= Refresh;
	}

	void OnEnable()
	{
		Refresh();
	}

	/// <summary>
	/// The ingots recharged during the activity, and a row for each rebate tier reached: taken, or
	/// a take button that sends its index.
	/// </summary>
	void Refresh()
	{
		PayLabel.text = MainPlayer.Instance.TLAccumulatePay.ToString();
		UIManager.DestroyChildren(ItemContainer);
		foreach (var tier in ActivityData.Instance.ConsumeIngotFlags)
		{
			int index = tier.Key;
			ConsumeView.AddRow(ItemContainer, ItemTemplate, index, index.ToString(), tier.Value ? ChargeAwardStatus.RECEIVED : ChargeAwardStatus.CAN_RECEIVE,
				go =>
				{
					using (MsgPacket.ConsumeIngotAwardMsg msg = new MsgPacket.ConsumeIngotAwardMsg())
					{
						msg.SetIndex(index);
						msg.Send();
					}
					go.SetActive(false);
				});
		}
	}

	void OnRecharge()
	{
		RechargeView.OpenRechargeView();
	}

	void OnClose()
	{
		gameObject.SetActive(false);
	}

	public static void OpenUI()
	{
		WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.CONSUME_INGOT_AWARD);
	}
}

/// <summary>
/// First recharge award window.
/// </summary>
public class FirstPayUI : MonoBehaviour
{
	public GameObject ReceiveButton;

	/// <summary>
	/// The first-recharge gift can be taken once something was recharged and it was not taken yet;
	/// before that the window offers the recharge (whose window holds the accumulated-recharge
	/// awards).
	/// </summary>
	void OnEnable()
	{
		ReceiveButton.SetActive(MainPlayer.Instance.AccumulatePay > 0 && !MainPlayer.Instance.firstPayAward);
	}

	void OnReceive()
	{
		using (MsgPacket.FirstPayMsg msg = new MsgPacket.FirstPayMsg())
		{
			msg.Send();
		}
		ReceiveButton.SetActive(false);
	}

	void OnRecharge()
	{
		RechargeView.OpenRechargeView();
	}

	void OnClose()
	{
		gameObject.SetActive(false);
	}

	public static void ShowUI()
	{
		WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.FIRST_PAY_UI);
	}
}

/// <summary>
/// Online-time gifts window.
/// </summary>
public class OnlineGiftUI : MonoBehaviour
{
	public UILabel CountLabel;
	public UILabel CDLabel;
	public GameObject ReceiveButton;

	void OnEnable()
	{
		Refresh();
	}

	void Update()
	{
		Refresh();
	}

	/// <summary>
	/// The gifts taken so far and the time left until the next (its CD, as the HUD icon counts
	/// it); the next gift can be taken when the time has run out.
	/// </summary>
	void Refresh()
	{
		CountLabel.text = ActivityData.Instance.OnlineGiftCount.ToString();
		CDObject co = MainPlayer.Instance.CDGetOnlineGift();
		int cd = co != null ? co.remain / 1000 : 0;
		CDLabel.text = cd > 0 ? GameTimer.GetTimeString(cd) : ErrorCodes.GetText(ErrorCodes.ONLINE_GIFT_CAN_AWARD);
		ReceiveButton.SetActive(cd <= 0 && !ActivityData.Instance.IsEndOnlineGift());
	}

	/// <summary>Takes the next gift (gift numbers start at 1).</summary>
	void OnReceive()
	{
		using (MsgPacket.OnlineGiftAwardMsg msg = new MsgPacket.OnlineGiftAwardMsg(ActivityData.Instance.OnlineGiftCount + 1))
		{
			msg.Send();
		}
	}

	void OnClose()
	{
		gameObject.SetActive(false);
	}

	public static void ShowUI()
	{
		WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.ONLINE_GIFT_UI);
	}
}

/// <summary>
/// World boss damage ranking window: one row (rank, name, score) per entry of the server's ranks,
/// coloured as the warlord ranks are.
/// </summary>
public class WorldBossRankListUI : MonoBehaviour
{
	public GameObject ItemTemplate;
	public GameObject ItemContainer;

	public static void OpenUI()
	{
		WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.WORLD_BOSS_CHARTS_UI);
	}

	void OnEnable()
	{
		UIManager.DestroyChildren(ItemContainer);
		var ranks = ActivityData.Instance.WorldBossRanksData;
		for (int i = 0; i < ranks.Count; i++)
		{
			GameObject item = NGUITools.AddChild(ItemContainer, ItemTemplate);
			item.SetActive(true);
			item.transform.localPosition = new Vector3(0, -35f * i, 0);
			Color color = ranks[i].Rank == 1 ? WorldBossRankListItem.red : ranks[i].Rank == 2 ? WorldBossRankListItem.green
				: ranks[i].Rank == 3 ? WorldBossRankListItem.blue : MainPlayer.Instance.Sn == ranks[i].Sn ? WorldBossRankListItem.orange : WorldBossRankListItem.white;
			SetLabel(item, "Rank", ranks[i].Rank.ToString(), color);
			SetLabel(item, "Name", ranks[i].Name, color);
			SetLabel(item, "Score", ranks[i].Score.ToString(), color);
		}
	}

	static void SetLabel(GameObject item, string name, string text, Color color)
	{
		UILabel label = item.transform.Find(name).GetComponent<UILabel>();
		label.text = text;
		label.color = color;
	}

	void OnClose()
	{
		gameObject.SetActive(false);
	}
}

/// <summary>
/// Hot (time-limited) activities window.
/// </summary>
public class HotContainer : MonoBehaviour
{
	public GameObject ItemContainer;
	public GameObject ItemTemplate;

	/// <summary>
	/// A row ("Name", "Time", "Comment" labels) for each hot activity that is not switched off and
	/// is within the player's level, as the HUD icon counts them (ValidHotCount).
	/// </summary>
	void OnEnable()
	{
		UIManager.DestroyChildren(ItemContainer);
		int index = 0;
		Global.activity_mgr.ForEachValidHot(ar =>
		{
			GameObject row = NGUITools.AddChild(ItemContainer, ItemTemplate);
			row.name = (index++).ToString("00");
			row.SetActive(true);
			row.transform.Find("Name").GetComponent<UILabel>().text = ar.Name;
			row.transform.Find("Time").GetComponent<UILabel>().text = ar.TimeString;
			row.transform.Find("Comment").GetComponent<UILabel>().text = ar.Comment;
		});
		UIGrid grid = ItemContainer.GetComponent<UIGrid>();
		if (grid != null)
			grid.repositionNow = true;
	}

	void OnClose()
	{
		gameObject.SetActive(false);
	}

	public static void ShowUI()
	{
		WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.HOT_ACTIVITY);
	}
}

/// <summary>
/// Colours of ranking rows: own row orange, first red, second green, third blue, the rest white.
/// </summary>
public static class WorldBossRankListItem
{
	public static readonly Color orange = new Color(1f, 0.55f, 0f);
	public static readonly Color red = Color.red;
	public static readonly Color green = Color.green;
	public static readonly Color blue = new Color(0.2f, 0.6f, 1f);
	public static readonly Color white = Color.white;
}
