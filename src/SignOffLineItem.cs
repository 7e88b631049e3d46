/*
 * Shows one offline-experience option, reading its rate and gold cost from the consume entry at
 * rateIndex_ in Start. Rates are in units of 1/10000: 10000 is the plain rate and keeps the
 * default title, while 15000 puts 1.5 in the title.
 */
using UnityEngine;

public class SignOffLineItem : MonoBehaviour 
{
	public UILabel		titleLabel_;
	public UILabel		expLabel_;
	public UILabel		goldLabel_;
	public UILabel		buttonLabel_;
	public UIImageButton	button_;
	public UISprite		gemBox_;
	public UISprite		openGem_;
	
	public int			rateIndex_;
	
	public	int			doubleRate	{get;set;}
	public	int			needGold	{get;set;}
	
	private void Start ()
	{
		doubleRate = Global.config.offlineExp_config.consume[rateIndex_].DoubleRate;
		needGold = Global.config.offlineExp_config.consume[rateIndex_].Consumes;
		
		if (doubleRate != 10000)
		{
			titleLabel_.text = string.Format (ErrorCodes.GetText(ErrorCodes.ACTIVE_OFFLINE_DOUBLES_EXP), DoubleRates);
		}
		
		if (goldLabel_ != null)
		{
			goldLabel_.text = needGold.ToString();
		}
	}
	
	public void SetGemState (bool isgot)
	{
		if (isgot)
		{
			gemBox_.gameObject.SetActive(false);
			openGem_.gameObject.SetActive(true);
		}
		else
		{
			gemBox_.gameObject.SetActive(true);
			openGem_.gameObject.SetActive(false);
		}
	}
	
	public void SetItemButtonState ()
	{
		if (button_.gameObject.activeInHierarchy)
		{
			button_.gameObject.SetActive(false);
		}
	}
	
	private void OnButtonClick ()
	{
		
	}
	
	public void SetOffilineItemInfo (int normalExp, float doubleRate)
	{
		// The shown experience is truncated to an int, so 1500 at 1.5 shows 2250 and 1001 at 1.5
		// shows 1501.
		expLabel_.text = string.Format (ErrorCodes.GetText(ErrorCodes.COMMON_EXP)+":{0}", (int)(normalExp *doubleRate));
	}
	
	public float DoubleRates
	{
		get
		{
			return doubleRate/10000.0f;
		}
	}
}
