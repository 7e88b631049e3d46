/*
 * One card entry in the VIP shop. Start fills the name, icon and price from the config entry at
 * index cardType. OnEnable refreshes the bag count and button caption each time the entry shows.
 * buyVipCard uses a card already in the bag or else requests one. Both setup methods skip their
 * work when the config has no entry for cardType.
 */
using UnityEngine;
    
public class VipCardBox : MonoBehaviour
{
    public UILabel vipCardName;         //快捷卡名
    public UISprite vipCardIcon;        //快捷卡图标
    public UILabel vipCardPrice;        //快捷卡价格
    public UILabel vipCardNum;          //快捷卡数量
    public GameObject button;           //快捷卡按钮
    public UILabel buttonLabel;
    public int cardType;                //快捷卡类型（0珍贵的Vip卡，1豪华的Vip卡，2极品的Vip卡）

	// Use this for initialization
	void Start () {
        // cardType must be below the cards length, so a missing or short config leaves the labels
        // untouched.
        if (Global.config.vip_cards_config != null && Global.config.vip_cards_config.cards != null && Global.config.vip_cards_config.cards.Length > cardType)
        {
            QuickVipCard qc = Global.config.vip_cards_config.cards[cardType];  //获取快捷卡在配置表中的数据
            this.vipCardName.text = qc.title;

            //图标
            this.vipCardIcon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(qc.icon));
            this.vipCardIcon.spriteName = UIManager.GetUISprintname(qc.icon);

            //价格
            if (cardType == 0)
            {
                // Card type 0 gets no price text.
                ;
            }
            else
            {
                this.vipCardPrice.text = qc.amount.ToString();
            }
        }
	}

    void OnEnable()
    {
        if (Global.config.vip_cards_config != null && Global.config.vip_cards_config.cards != null && Global.config.vip_cards_config.cards.Length > cardType)
        {
            // cardType is mapped to an item ref id, and the bag count for that id decides green or
            // red count text (NGUI color tags) and a use or buy caption.
            int idx = MainPlayer.Instance.GetVipCardPosToRefId(cardType);
            int QuickVipCardNum = MainPlayer.Instance.BagGetAvailableCount(idx);
            if (QuickVipCardNum > 0)
            {
                this.vipCardNum.text = string.Format(ErrorCodes.GetText(ErrorCodes.VIP_BAG_COUNT), "[00FF00]" + QuickVipCardNum + "[-]");
                this.buttonLabel.text = ErrorCodes.GetText(ErrorCodes.VIP_BUTTON_USE);
            }
            else
            {
                this.vipCardNum.text = string.Format(ErrorCodes.GetText(ErrorCodes.VIP_BAG_COUNT), "[FF0000]" + QuickVipCardNum + "[-]");
                this.buttonLabel.text = ErrorCodes.GetText(ErrorCodes.VIP_BUTTON_BUY);
            }

            // Type 0 is never bought here: its button is disabled when the bag is empty and its
            // caption stays on use.
            if(cardType == 0)
            {
                DisAbleButtonWithBKChange btn = this.button.GetComponent<DisAbleButtonWithBKChange>();
                btn.SetEnabled(QuickVipCardNum > 0, "btn1_unable");
                this.buttonLabel.text = ErrorCodes.GetText(ErrorCodes.VIP_BUTTON_USE);
            }
        }
        else
        {
            Debug.Log("VIP Card No Config(cardType=" + cardType + ")");
        }
    }

    public void buyVipCard()
    {
        int idx = MainPlayer.Instance.GetVipCardPosToRefId(cardType);
        int QuickVipCardNum = MainPlayer.Instance.BagGetAvailableCount(idx);
        if (QuickVipCardNum > 0)
        {
            MainPlayer.Instance.BagUseItemByRefid(idx);
        }
        else
        {
            MainPlayer.Instance.QuickGetVipCard(cardType);
        }
    }
}
