using UnityEngine;

/// <summary>
/// Activity degree (daily activeness) rewards window: the player's active value, each option's
/// count today (named by its activity), the award tiers (need and award; an empty tier, 0, is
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
		while (OptionContainer.transform.GetChildCount() > 0)
			NGUITools.Destroy(OptionContainer.transform.GetChild(0).gameObject);
		ActiveOption[] options = Global.config.active.activeOption;
		for (int i = 0; i < options.Length && i < player.active_data.Length; i++)
		{
			GameObject item = NGUITools.AddChild(OptionContainer, OptionTemplate);
			item.SetActive(true);
			item.transform.localPosition = new Vector3(0, -30f * i, 0);
			ActivityReference act = Global.activity_mgr.GetReference(options[i].activeOptionID);
			item.GetComponentInChildren<UILabel>().text = (act != null ? act.Name : options[i].activeOptionID.ToString())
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
}

/// <summary>
/// Consumption awards window.
/// </summary>
public class ConsumeView : MonoBehaviour
{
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
		while (ItemContainer.transform.GetChildCount() > 0)
			NGUITools.Destroy(ItemContainer.transform.GetChild(0).gameObject);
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
