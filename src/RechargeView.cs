/*
 * Runs the recharge window. Awake stores the singleton and builds one item per configured charge
 * and one per reward the player has not yet claimed, both from MiscPayConfig. OnEnable refreshes
 * the VIP level, progress bar and gold-needed text each time the window opens.
 */
using UnityEngine;

public class RechargeView : MonoBehaviour {

	private static RechargeView instance_;

	public GameObject RechagePannel;
	public GameObject RechargeItemContainer;
	public GameObject RechargeItemTemplate;
	public GameObject RewardPannel;
	public GameObject RewardItemContainer;
	public GameObject RewardItemTemplate;

	public UILabel LackGoldLabel;
	public UILabel VIPLevelLabel;
	public UISlider SliderProgress;
	
	public static RechargeView Instance {
		get {
			return instance_;
		}
	}

	void Awake () {
		instance_ = this;
		InitChargeItems();
		InitAwardItems();
	}

	void OnEnable()
	{
		VIPLevelLabel.gameObject.SetActive(MainPlayer.Instance.IsVip());
		if( MainPlayer.Instance.IsVip() )
		{
			VIPLevelLabel.text = DamageInfo.getNumberString(MainPlayer.Instance.vipLevel, DamageInfo.NumberType.NumberType_Yellow);
		}
		int curValue = MainPlayer.Instance.vipValue;
		int maxValue = MainPlayer.Instance.GetVipMaxValue();
        // Ratio of VIP points to the next threshold, for example 300 / 1000 gives 0.3; a maximum
        // of 0 or less shows an empty bar instead of dividing by zero.
        SliderProgress.sliderValue = maxValue > 0 ? (float)(curValue/(float)maxValue) : 0;
		bool isHasNextVipLevel = MainPlayer.Instance.HasNextVipLevel(MainPlayer.Instance.vipLevel);
		LackGoldLabel.gameObject.SetActive(isHasNextVipLevel);
		if(isHasNextVipLevel)
		{
			// Shows the gold still needed, for example 1000 - 300 = 700, and the level it unlocks,
			// which is vipLevel + 1.
			LackGoldLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.VIP_LEVELUP_LACK_GOLD), maxValue - curValue, MainPlayer.Instance.vipLevel + 1);
		}
	}

	public void InitChargeItems()
	{
		if( null == MiscPayConfig.config){
			GameMessgeUI.ShowPrompt("无杂项充值配置数据", false);
			return;
		}
		
		int index = 0;
		MiscPayConfig.ForEachCharge((int RMB_YUAN, int Amount, string productid) => {
			GameObject itemObj = NGUITools.AddChild(RechargeItemContainer, RechargeItemTemplate);
			RechargeItem item = itemObj.GetComponent<RechargeItem>();
			// Names are zero-padded ("00", "01", …) so they stay in creation order when compared
			// as strings, for example "09" before "10".
			itemObj.name = index.ToString("00");
			item.SetRechargeItem(Amount, RMB_YUAN, productid);
			item.gameObject.SetActive( true );
			++index;
		});
		
		UIGrid grid = RechargeItemContainer.GetComponent<UIGrid>();
		if( grid != null ){
			// Requests a grid layout after all children are added instead of one layout per item.
			grid.repositionNow = true;
		}

		UIDraggablePanel panel = RechagePannel.GetComponent<UIDraggablePanel>();
		if(panel != null)
		{
			// Scrolling is enabled only when more than 6 charge items exist.
			panel.enabled = index > 6 ? true:false;	
		}
	}
	
	public void InitAwardItems()
	{
		if( null == MiscPayConfig.config ||
		   	null == MiscPayConfig.config.award){
			GameMessgeUI.ShowPrompt("没有充值奖励的数据配置！", false);
			return;
		}
		
		int index = 0;
		MiscPayConfig.ForEachAward((PayAwardConfig award) => {
			// Rewards already received are skipped, so index counts only the visible ones.
			if(!MainPlayer.Instance.IsRcvdChargeAward(award.amount))
			{
				GameObject itemObj = NGUITools.AddChild(RewardItemContainer, RewardItemTemplate);
				itemObj.name = index.ToString("00");
				ChargeRewardItem item = itemObj.GetComponent<ChargeRewardItem>();
				item.SetItem(award);
				item.gameObject.SetActive( true );
				++index;
			}
		});
		
		UIGrid grid = RewardItemContainer.GetComponent<UIGrid>();
		if( grid != null ){
			grid.repositionNow = true;
        }

		UIDraggablePanel panel = RewardPannel.GetComponent<UIDraggablePanel>();
		if(panel != null)
		{
			// Reward list scrolls only when more than 3 unclaimed rewards are listed.
			panel.enabled = index > 3 ? true:false;	
		}
	}
	
	void OnDestroy () {
		instance_ = null;
	}

	void OnClose () {
		gameObject.SetActive( false );
	}

	void OnHandleVIP()
	{
		VipUI.ShowUI();
	}

	public static void OpenRechargeView()
	{
		WindowControl.ShowWindowWithCheckCoExist (96);
	}
}
