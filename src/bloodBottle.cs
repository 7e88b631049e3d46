/*
 * Shows two HP-bottle offers read from the config's first two suits, together with the bag count
 * of IK3 20 items and buy and use actions. While enabled it listens to item add and remove events
 * and recounts only when an IK3 20 item changes; OnDisable detaches both handlers. Buying compares
 * the suit price with the player's amount before calling BuyHpBottle and closing.
 */
using UnityEngine;

public class bloodBottle : MonoBehaviour {
	
	public UILabel HpBottleCountone;
	public UILabel HpBottleCountten;
	public UILabel blooditemCount;
	public UILabel HpBottlePriceone;
	public UILabel HpBottlePriceten;
	public DisAbleButton disButton;
	
	void Awake()
	{
		// Suit 0 feeds the single offer and suit 1 the ten-bottle offer, so the config needs both.
		HpBottleCountone.text = string.Format(ErrorCodes.GetText(ErrorCodes.BLOOD_ADD),Global.config.hp_bottle.suits[0].count);
		HpBottleCountten.text = string.Format(ErrorCodes.GetText(ErrorCodes.BLOOD_ADD),Global.config.hp_bottle.suits[1].count);
		HpBottlePriceone.text = Global.config.hp_bottle.suits[0].price.ToString();
		HpBottlePriceten.text = Global.config.hp_bottle.suits[1].price.ToString();
	}
	void OnEnable()
	{
		MainPlayer.OnObtainNewItemAction += OnNewItemToBag;
		MainPlayer.OnRemoveItemAction += OnRemoveItem;
		updateBloodItem();
	}
	void OnDisable()
	{
		MainPlayer.OnObtainNewItemAction -= OnNewItemToBag;
		MainPlayer.OnRemoveItemAction -= OnRemoveItem;
	}
	
    void OnRemoveItem(ClientItem item,int count,int logtype)
    {
         if (item != null && item.reference != null && item.reference.IK3 == 20) //血瓶
            updateBloodItem();
    }
    void OnNewItemToBag(ClientItem item, int addCount, int logtype)
    {
        if (item != null && item.reference != null && item.reference.IK3 == 20) //血瓶
        {
            updateBloodItem();
        }
    }
    void updateBloodItem()
    {
        // Zero or fewer available items disables the use button and shows 0 in red; otherwise the
        // button is enabled and the count is shown in green.
        int HpBottleCount = MainPlayer.Instance.BagGetAvailableCountByIK3(20, true); //血瓶数量
        if (HpBottleCount > 0)
        {
            disButton.SetEnabled(true);
			blooditemCount.text = string.Format("[ffff99]背包内数量（[00ff00]{0}[ffff99]）",HpBottleCount);
        }
        else
        {
            HpBottleCount = 0;
            disButton.SetEnabled(false);
			blooditemCount.text = string.Format("[ffff99]背包内数量（[ff0000]{0}[ffff99]）",HpBottleCount);
        }
    }
	public static void OpenHpBottleUI()
	{
		WindowControl.ShowWindowWithCheckCoExist(ESubWndType.ESubWnd_HP_Bottle, false);
	}
	
	void Close(){gameObject.SetActive(false);}
	
	void BuyHpOne()
	{
        // Only the price is checked here; the window closes right after BuyHpBottle is called.
        if (Global.config.hp_bottle.suits[0].price > MainPlayer.Instance.amount)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_AMOUNT,false,0,40,1.5f); // 余额不足
            return;
        }
		MainPlayer.Instance.BuyHpBottle(Global.config.hp_bottle.suits[0].count);
		Close();
	}
	
	void BuyHpTen()
	{
        if (Global.config.hp_bottle.suits[1].price > MainPlayer.Instance.amount)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_AMOUNT,false,0,40,1.5f);
            return;
        }
		MainPlayer.Instance.BuyHpBottle(Global.config.hp_bottle.suits[1].count);
		Close();
	}
	
	void UseItem()
	{
		// Uses the first bag slot that holds an IK3 20 item; -1 means there is none, and nothing
		// happens.
		int firstIndex = MainPlayer.Instance.BagGetFirstIndexByIK3(20);
		if(firstIndex != -1)
		{
			MainPlayer.Instance.BagUseItem(firstIndex);
		}
	}
}
