using UnityEngine;

/// <summary>
/// One recharge amount of the recharge window: ingots for a price; a click starts the order with
/// the platform.
/// </summary>
public class RechargeItem : MonoBehaviour
{
	public UILabel AmountLabel;
	public UILabel PriceLabel;

	int amount_;
	string productId_;

	public void SetRechargeItem(int amount, int rmbYuan, string productId)
	{
		amount_ = amount;
		productId_ = productId;
		if (AmountLabel)
			AmountLabel.text = amount.ToString();
		if (PriceLabel)
			PriceLabel.text = string.Format("￥{0}", rmbYuan);
	}

	void OnClick()
	{
		GamePL.RequestOrderId(amount_, productId_);
	}
}

/// <summary>
/// One accumulated-recharge award of the recharge window; a click takes it once reached.
/// </summary>
public class ChargeRewardItem : MonoBehaviour
{
	public UILabel AmountLabel;

	PayAwardConfig award_;

	public void SetItem(PayAwardConfig award)
	{
		award_ = award;
		if (AmountLabel && award != null)
			AmountLabel.text = award.amount.ToString();
	}

	void OnClick()
	{
		if (award_ != null)
			MainPlayer.Instance.RcvSpecifyAward(award_.amount);
	}
}
