/*
 * Drives a reward icon whose badge and effect show how many rewards MainPlayer reports as
 * claimable. Sign-in, offline-experience and award-result events, as well as OnEnable and level
 * load, all lead to PushActivitySign, which also tells parent_icon to recount. The public static
 * instance_ lets other code, such as the level-gift row, run that refresh after a claim.
 */
using UnityEngine;

public class ClientReWardIcon : MonoBehaviour 
{
	public UILabel ReWardCountlabel;
	public UIGrid grid;
	public GameObject ActivitySignEffect;
	public static ClientReWardIcon instance_ = null;
	public TotalClientReWardIcon parent_icon;
	
	void Awake()
	{
		instance_ = this;
	}
	
	 void OnDestroy()
	{
		instance_ = null; 
	}
	
	
	void OnDetailUIAfterLoadLevel()
	{
		// Shown only in a normal world; elsewhere it is deactivated and the refresh is skipped.
		gameObject.SetActive(World.IsNormal());
		grid.Reposition();
		grid.repositionNow = true;
		
		if(gameObject.activeInHierarchy)
		{
			PushActivitySign();
		}
	}
	
	void OnEnable()
	{
		PushActivitySign();
		MainPlayer.SignInChangedEvent += SignInChanged;
		MainPlayer.OfflineExpDataEvent += OfflineExpData;
		MainPlayer.ActiveAwardResultEvent += OnActiveAwardResult;
		
		OnDetailUIAfterLoadLevel();
	}
	
	void OnDisable()
	{
		MainPlayer.SignInChangedEvent -= SignInChanged;
		MainPlayer.OfflineExpDataEvent -= OfflineExpData;
		MainPlayer.ActiveAwardResultEvent -= OnActiveAwardResult;
	}
	
	
	private void OnClick()
	{
		// Tab 0 always opens first. While the effect shows, the checks below pick a tab by
		// priority: not signed today gives tab 0, a pending reward tab 2, claimable level gifts
		// tab 1, and with none left the effect is switched off.
		ActivitySignUI.OpenActiveSignUI(0);

		if(ActivitySignEffect.activeInHierarchy)
		{
			if (!MainPlayer.Instance.signIn_.isToday_)
			{
				ActivitySignUI.OpenActiveSignUI (0);
			}
			else if(MainPlayer.Instance.hasReward())
			{
				ActivitySignUI.OpenActiveSignUI (2);
			}
			else if(MainPlayer.Instance.GetLevelGiftCanRcvCount()>0)
			{
				ActivitySignUI.OpenActiveSignUI(1);
			}
			else
			{
				ActivitySignEffect.SetActive(false);
			}
		}
	}
	
	public void PushActivitySign()
	{
		int count =  MainPlayer.Instance.GetRewardCount();
		ReWardCountlabel.text = count.ToString();
		
		if(ReWardCountlabel.transform.parent)
		ReWardCountlabel.transform.parent.gameObject.SetActive(count > 0);
		
		// Badge and effect follow the same rule: both show only when the count is above zero.
		ActivitySignEffect.SetActive (count>0);
		
		parent_icon.UpdateCount();
	}

	void SignInChanged (bool isday = false, int count = 0)
	{
		PushActivitySign();
	}
	
	public void OfflineExpData (bool isflag = false)
	{
		PushActivitySign();
	}
	
	public void OnActiveAwardResult()
	{
		PushActivitySign();
	}
}
