using UnityEngine;

/// <summary>
/// Login-reward window (ActivitySign): tabs for the daily sign-in (0), level gifts (1) and offline
/// experience (2), each with a badge counting the awards waiting. Clicking a tab shows its page.
/// </summary>
public class ActivitySignUI : MonoBehaviour
{
	public UICheckbox[] Tabs = new UICheckbox[3];
	public UILabel[] Numbers = new UILabel[3];

	static ActivitySignUI instance_;

	void Awake()
	{
		instance_ = this;
		MainPlayer.OnEventLevelGiftAward += UpdateNumber;
	}

	void OnDestroy()
	{
		instance_ = null;
		MainPlayer.OnEventLevelGiftAward -= UpdateNumber;
	}

	public static void OpenActiveSignUI(int tab)
	{
		WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.ACTIVITYSIGN);
		if (instance_ && tab >= 0 && tab < instance_.Tabs.Length && instance_.Tabs[tab])
		{
			instance_.Tabs[tab].isChecked = true;
			instance_.OnTab(instance_.Tabs[tab].gameObject);
		}
		UpdateNumber();
	}

	/// <summary>
	/// Refreshes the badges and the reward icon of the main face (also when a level gift is claimed).
	/// </summary>
	public static void UpdateNumber()
	{
		MainPlayer player = MainPlayer.Instance;
		if (instance_ && player != null)
		{
			SetNumber(0, player.signIn_.isToday_ ? 0 : 1);
			SetNumber(1, player.GetLevelGiftCanRcvCount());
			SetNumber(2, player.hasReward() ? 1 : 0);
		}
		if (ClientReWardIcon.instance_)
			ClientReWardIcon.instance_.PushActivitySign();
	}

	static void SetNumber(int tab, int count)
	{
		UILabel label = tab < instance_.Numbers.Length ? instance_.Numbers[tab] : null;
		if (!label)
			return;
		label.text = count.ToString();
		label.gameObject.SetActive(count > 0);
	}

	/// <summary>
	/// A tab clicked (the view's button message) shows its page: sign-in, level gifts or offline experience.
	/// </summary>
	void OnTab(GameObject tab)
	{
		if (tab == Tabs[0].gameObject)
			SignInUI.ShowUI();
		else if (tab == Tabs[1].gameObject)
			SignOrLevelGiftUI.ShowUI();
		else
			OfflineExpUI.ShowUI();
	}

	public static void ShowItemTips(ClientItem item)
	{
		ActivitysUI.ShowItemTips(item);
	}
}
