/*
 * Shows a military-order supply box in one of two modes set by boxType: using an order item from
 * the bag, or buying orders as a VIP. OnEnable subscribes to the change source for that mode and
 * redraws, and OnDisable removes the same subscription. UpdateView sets the count label and button
 * state, and OnButtonClick uses the item or runs a checked purchase, prompting with the error text
 * on failure.
 */
using UnityEngine;

public class MilitaryCardBox : MonoBehaviour 
{
	/// <summary>
	/// Any value other than 0 takes the purchase path in UpdateView and OnButtonClick, but only 1
	/// registers a change handler.
	/// </summary>
	public int boxType;	//0 - 军令卡 1 - 兵符
	public GameObject button;
	public UILabel priceLabel;
	public UILabel numLabel;
	private int _refId;				//军令卡的道具ID
	
	void Start () 
	{
			
	}
	
	void OnEnable()
	{
		if(boxType == 0) MainPlayer.OnRemoveItemAction += OnRemoveItemAction;
		else if(boxType == 1) MainPlayer.Instance.RegBasePropertyHandler(BasePropertyChanged, new int[] { 43 });
		UpdateView();
	}
	
	void OnDisable()
	{
		if(boxType == 0) MainPlayer.OnRemoveItemAction -= OnRemoveItemAction;
		else if(boxType == 1) MainPlayer.Instance.UnregBasePropertyHandler(BasePropertyChanged, new int[] { 43 });
	}
	
	void UpdateView()
	{
		if(boxType == 0)
		{
			// OnButtonClick reads _refId, so it depends on UpdateView, which OnEnable calls,
			// having set it first.
			_refId = 505;
			int availableCount = MainPlayer.Instance.BagGetAvailableCount(_refId);
			// Green when any are available and red at zero, e.g. 3 becomes [00FF00]3[-].
			string numStr = availableCount > 0 ? "[00FF00]" : "[FF0000]";
			numStr += availableCount+"[-]";
			numLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.VIP_BAG_COUNT), numStr);
			DisAbleButtonWithBKChange disbutton = button.GetComponent<DisAbleButtonWithBKChange>();
			disbutton.SetEnabled((availableCount > 0), "btn1_unable");
		}
		else
		{
			int price = Global.config.military_order_config.AmountPrice;
			priceLabel.text = price.ToString();
			if(MainPlayer.Instance.IsVip())
			{
				int boughtCount = MainPlayer.Instance.military_orders_buy_count;
				// Remaining buys = daily cap + extra allowance - bought, clamped to 0: cap 5,
				// extra 2, bought 8 gives 0 and a disabled button.
				int maxBuy = Global.config.military_order_config.DayMaxBuy + MainPlayer.Instance.getMilitrayOrdersExtBuy();
				int count = maxBuy - boughtCount;
				if(count < 0) count = 0;
				string numStr = count > 0 ? "[00FF00]" : "[FF0000]";
				numStr += count+"[-]";
				numLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.VIP_BUY_MIN_MAX_NUM), MainPlayer.Instance.vipLevel, numStr, maxBuy);
				DisAbleButtonWithBKChange disbutton = button.GetComponent<DisAbleButtonWithBKChange>();
				disbutton.SetEnabled((count > 0), "btn1_unable");
			}
			else
			{
				numLabel.text = ErrorCodes.GetText(ErrorCodes.VIP_NO_BUY_MILITARY);
				DisAbleButtonWithBKChange disbutton = button.GetComponent<DisAbleButtonWithBKChange>();
				disbutton.SetEnabled(false, "btn1_unable");
			}
		}
	}
	
	public void OnButtonClick()
	{
		if(boxType == 0)
		{
			int sccText = MainPlayer.Instance.BagUseItemByRefid(_refId);
			if (sccText != ErrorCodes.NONE)
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.GetText(sccText), false, 0, 40, 1.5f);
                return;
            }
		}
		else
		{
			int sccText = MainPlayer.Instance.SupplyMilitrayOrdersCheck();
			if (sccText != ErrorCodes.NONE)
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.GetText(sccText), false, 0, 40, 1.5f);
                return;
            }
			// Sent only after SupplyMilitrayOrdersCheck returns NONE.
			MainPlayer.Instance.SupplyMilitrayOrders();
		}
	}

    void OnRemoveItemAction(ClientItem item, int index, int count)
	{
		UpdateView();
	}
	
	/// <summary>
	/// Only the buy-count attribute triggers a redraw.
	/// </summary>
	void BasePropertyChanged(ClientRole cr, int stateType, object oldValue)
	{
		
		switch(stateType)
		{
			case (int)RoleAttribute.RA_MILITARY_ORDERS_BUY_COUNT:
			{
				UpdateView();
				break;
			}
		}
	}
}
