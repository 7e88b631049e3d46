/*
 * Lets the player collect offline experience at one of three rates, the second and third costing
 * gold after a confirmation box. InitExp computes base experience as the level's ExpPerHour times
 * the available hours and shows each option's amount. A click stores the option's rate in
 * doubleRate and its index in clickFlag, and OnOfflineExpChange later uses both to lock the
 * buttons and post the gained amount to chat.
 */
using UnityEngine;

public class SignOffLine : MonoBehaviour 
{
	public SignOffLineItem[]	offlineExpItem_;
	public UILabel				descrLabel_;
	
	private int					offlineExp;
	private int					offlineHours;
	private int					doubleRate;
	private int 				clickFlag = -1;
	
	private void Start ()
	{
		InitExp();
	}
	
	private void InitExp ()
	{
		offlineHours = MainPlayer.Instance.offline_data.AvailHours;
		descrLabel_.text = string.Format(ErrorCodes.GetText(ErrorCodes.ACTIVE_OFFLINE_WARRNING), offlineHours);
		
		// levelList is indexed by Level - 1, so level 1 reads entry 0; 500 per hour over 3 hours
		// gives 1500, and an option rate of 20000 shows 3000.
		if (Global.config.offlineExp_config.levelList[MainPlayer.Instance.Level -1] != null)
		{
			offlineExp = Global.config.offlineExp_config.levelList[MainPlayer.Instance.Level -1].ExpPerHour * offlineHours;
		
			foreach (SignOffLineItem item in offlineExpItem_)
			{
				// The rate is read from config here rather than from item.doubleRate, which is
				// filled only in the item's own Start.
				item.SetOffilineItemInfo(offlineExp, Global.config.offlineExp_config.consume[item.rateIndex_].DoubleRate/10000.0f);
				
				// With less than one available hour every option is disabled and its button
				// hidden.
				if (offlineHours < 1)
				{
					item.button_.isEnabled = false;
					item.SetItemButtonState();
				}
			}
		}
	}
	
	private void OnEnable ()
	{
		MainPlayer.OfflineExpExchangedEvent += OnOfflineExpChange;
		MainPlayer.OfflineExpDataEvent += OnOfflineData;
		// -1 means no option was chosen since opening; setButtonState(-1) disables every button
		// without hiding any.
		clickFlag = -1;
	}
	
	private void OnDisable ()
	{
		MainPlayer.OfflineExpExchangedEvent -= OnOfflineExpChange;
		MainPlayer.OfflineExpDataEvent -= OnOfflineData;
	}
	
	private void OnNormalGotExp ()
	{
		// The base option sends the exchange at once, with no confirmation or gold check.
		doubleRate = offlineExpItem_[0].doubleRate;
		MainPlayer.Instance.OnOfflineExpExchange(doubleRate);
		clickFlag = 0;
	}
	
	private void OnGetByGold ()
	{
		if (offlineExpItem_[1] != null)
		{
			doubleRate = offlineExpItem_[1].doubleRate;
			CommonMsgBoxUI.CreateCommonMsgBox(new CommonMsgBoxUI.AsyncLoadCallBack(OnHandlePay), ErrorCodes.GetText(ErrorCodes.COMMON_PROMPT), string.Format(ErrorCodes.GetText(ErrorCodes.ACTIVE_OFFLINE_MORE_EXP),offlineExpItem_[1].needGold), ErrorCodes.GetText(ErrorCodes.COMMON_OK), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
		}
		clickFlag = 1;
	}
	
	/// <summary>
	/// Runs when the confirmation box closes: only the first button goes on, and a gold shortfall
	/// shows a prompt and sends nothing.
	/// </summary>
	private void OnHandlePay(CommonMsgBoxUI.CommonMsg om)
	{
		if (CommonMsgBoxUI.ClickType.First == om.ct_) 
		{
			if (!MainPlayer.Instance.AmountIsEnough (offlineExpItem_[1].needGold))
			{
				GameMessgeUI.ShowPrompt(Network.ErrorCodes.AMOUNT_IS_NOT_ENOUGH, false);
				return;
			}
				
			MainPlayer.Instance.OnOfflineExpExchange(doubleRate);
		}
		
	}
	
	private void OnGetByMuchGold ()
	{
		if (offlineExpItem_[2] != null)
		{
			doubleRate = offlineExpItem_[2].doubleRate;
			CommonMsgBoxUI.CreateCommonMsgBox (new CommonMsgBoxUI.AsyncLoadCallBack(OnHandlePayMore), ErrorCodes.GetText(ErrorCodes.COMMON_PROMPT), string.Format(ErrorCodes.GetText(ErrorCodes.ACTIVE_OFFLINE_DOUBLE_EXP),offlineExpItem_[2].needGold), ErrorCodes.GetText(ErrorCodes.COMMON_OK), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
		}
		clickFlag = 2;
	}
	
	private void OnHandlePayMore(CommonMsgBoxUI.CommonMsg om)
	{
		if (CommonMsgBoxUI.ClickType.First == om.ct_) 
		{
			if (!MainPlayer.Instance.AmountIsEnough(offlineExpItem_[2].needGold))
			{
				GameMessgeUI.ShowPrompt(Network.ErrorCodes.AMOUNT_IS_NOT_ENOUGH, false);
				return;
			}
			
			MainPlayer.Instance.OnOfflineExpExchange(doubleRate);	
		}	
	}
	
	private void OnOfflineExpChange (bool isflag)
	{
		if (isflag)
		{
			setButtonState(clickFlag);
			// Rates are in units of 1/10000, so doubleRate 15000 with offlineExp 1200 reports
			// 1800.
			Chat.AddChatSystemMsg(string.Format(ErrorCodes.GetText(ErrorCodes.ACTIVE_OFFLINE_GET_SUCCESS), offlineExp *(doubleRate/10000.0f)));
		}
	}
	
	private void OnOfflineData (bool isflag)
	{		
		Chat.AddChatSystemMsg(string.Format(ErrorCodes.GetText(ErrorCodes.ACTIVE_OFFLINE_GET_SUCCESS), offlineExp *(doubleRate/10000.0f)));
		InitExp();
		ActivitySignUI.UpdateNumber();
	}
	
	private void setButtonState (int index)
	{
		SignOffLineItem item = null;
		
		for (int i = 0; i < offlineExpItem_.Length; i++)
		{
			item = offlineExpItem_[i];
			// The chosen option gets the taken label and the opened gem; every other option is
			// disabled with its closed gem.
			if (index == i)
			{
				item.button_.isEnabled = false;
				item.buttonLabel_.text = ErrorCodes.GetText(ErrorCodes.ACTIVE_OFFLINE_GOT);
				item.SetGemState(true);
			}
			else 
			{
				item.button_.isEnabled = false;
				item.SetGemState(false);
			}
			
			if (index != -1)
			{
				item.SetItemButtonState();
			}
		}
	}
}
