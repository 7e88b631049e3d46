/*
 * Drives one entry in the shop list. Assigning storeReference stores the record's ids and tick
 * times, looks up the item's icon, name colour and description, and sets labels, price type and
 * currency icon according to the current ShopUI tab. Each frame, Update either refreshes a loot
 * countdown from the ticks or counts down a plain cooldown. A click that is not part of a drag
 * checks the loot window and stock, then fills the shared BuyPropTip with this entry's data and
 * opens it.
 */
using UnityEngine;

public class ShopItem : MonoBehaviour {

	public UISprite iconSprite; //图标
    public UILabel nameLabel;//名字
    public UILabel oldPriceLabel;//原价
    public UILabel vipPriceLabel;//VIP价格
	public GameObject VIPContainer ;
    public UILabel numLabel;//次数
    public UILabel CDLabel;
	public BuyPropTip buyPropTip;//购买的tip	
    public UISprite redLine;
    public UILabel labelVIP;    //VIP标示
    public UILabel priceTypeLabel;//,价格类型，一步是原价，打折是原价，vip，买道具是 价格    
    public UISprite moneyIcon; //购买显示的 货币图片


  

    private float realtimeStart;
    private bool _cdEnabled = false;

    private long _cdtime = 60;
    private int _remnum = 1;

    int _id;
    int _storeId;
    string description;
	private uint _show_tick;
	private uint _begin_tick;
	private uint _end_tick;
	private uint _curLootTimeStep;
    int DIV_DAY = 86400;
    int DIV_HOUR = 3600;
    int DIV_MINUTE = 60;
    private float listLocX = 0;
    ItemReference itemRef;
	// Use this for initialization
	void Start () {
    }

	// Update is called once per frame
	void Update () {
        if (ShopUI.tabName == "LootButton") {
            UpdateLootCD();
        } else if (_cdEnabled)
        {
            updateCD();
        }
    }

    void UpdateLootCD()
    {       
		// Seconds since MainPlayer.receiveTime are compared with the ticks. Between begin and end
		// the countdown runs to the end; between show and begin it runs to the start; otherwise it
		// is hidden. For example, with show 0, begin 100 and end 400: at 50 it counts to begin, at
		// 250 to end, and at 400 it hides.
		int curTime = (int)(Time.time - MainPlayer.Instance.receiveTime);
		if(curTime >= _begin_tick && curTime < _end_tick)
		{			
           // Assigning cd every frame rewrites the label from MainPlayer each time, so the loot
           // tab never uses the one-second ticking in updateCD.
           cd = MainPlayer.Instance.GetLootEndCD(_end_tick);
           cdEnabled = true;
		}
		else if(curTime >= _show_tick && curTime < _begin_tick)
		{			
			cd = MainPlayer.Instance.GetLootBeginCD(_begin_tick);
			cdEnabled = true;	
		}
		else
		{
			cdEnabled = false;
		}
    }

    public int storeId
    {
        get { return _storeId; }
    }

	public void UpdateItem(){
	}
	
	public void updateInfo()
	{
		// Indexes storeData directly, so the store id must be present there.
		StoreReference refer = MainPlayer.Instance.storeData[_storeId];
		numLabel.text = refer.current_count.ToString();
	}

    void OnMouseDown()
    {
        Transform t = gameObject.transform.parent.transform;
        // Remembers where the scrolling parent was at press time, so OnClick can compare against
        // it.
        listLocX = t.localPosition.x;
    }

    void OnClick()
    {
        Transform t = gameObject.transform.parent.transform;
        // If the parent moved more than 70 units on x since the press, the touch was a drag and no
        // popup opens.
        if (Mathf.Abs(t.localPosition.x - listLocX) > 70)
        {
            return; //拖动中
        }

		if (ShopUI.tabName == "LootButton") {

            //疯狂掉落条件检查    
			int curTime = (int)(Time.time - MainPlayer.Instance.receiveTime);
			// Before begin or after end, the click only shows a prompt. A missing store record or
			// zero stock does the same.
			if(curTime < _begin_tick)
			{
				GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.SHOP_LOOT_NO_BEGIN), false, 0, 40, 1.5f);
				return;
			}
			if(curTime >  _end_tick)			    
			{
				GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.SHOP_LOOT_TIME_END), false, 0, 40, 1.5f);
				return;				
			}
			StoreReference refer = MainPlayer.Instance.GetStoreRef(_storeId);
			if( refer == null || refer.current_count <= 0)	
			{
				GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.SHOP_LOOT_NOTHING), false, 0, 40, 1.5f);
				return;			
			}
		}		
        buyPropTip.storeId = _storeId;
        buyPropTip.iconSprite.spriteName = iconSprite.spriteName;
        buyPropTip.nameLabel.text = nameLabel.text;
        buyPropTip.nameLabel.color = nameLabel.color;

        buyPropTip.price = int.Parse(oldPriceLabel.text);
        buyPropTip.desLabel.text = description;
        buyPropTip.moneyIcon.spriteName = moneyIcon.spriteName;
        buyPropTip.moneyCountIcon.spriteName = moneyIcon.spriteName;
        // The loot tab charges the VIP-price label's value and other tabs charge the original
        // price. Both labels must hold integers for int.Parse to succeed.
        if (ShopUI.tabName == "LootButton")
        {
            buyPropTip.price = int.Parse(vipPriceLabel.text);
        }
        else
        {
            buyPropTip.price = int.Parse(oldPriceLabel.text);
        }
        
        if (itemRef != null)
        {
            // The item's Count becomes the quantity limit, which BuyPropTip caps at 9999. Without
            // an item reference, the previous limit stays.
            buyPropTip.MaxInput = itemRef.Count;
        }
        if (ShopUI.tabName == "HotButton")
        {
        }
        
        buyPropTip.gameObject.SetActive(true);
    }

    public StoreReference storeReference
    {
        set
        {
            StoreReference sr = value;
            _storeId = sr.ID;
			_show_tick = sr.show_tick;
			_begin_tick = sr.begin_tick;
			_end_tick = sr.end_tick;
			_id = sr.Item;
            // Labels are filled only when the item config exists. Otherwise only the ids and ticks
            // are stored, and a log line names the id.
            itemRef = Global.item_mgr.GetReference(_id);
            if (itemRef != null)
            {
                iconSprite.spriteName = itemRef.Icon;
                nameLabel.text = sr.Name;
                nameLabel.color = ItemReference.GetColorByQuality(itemRef.Quality);
                oldPriceLabel.text = sr.Price.ToString();
                vipPriceLabel.text = sr.VipPrice.ToString();
                // Loot entries show remaining stock and the red line. Other tabs hide the
                // countdown and make the entry visible.
                if (ShopUI.tabName == "LootButton")
                {
                    numLabel.text = sr.current_count.ToString();
                    labelVIP.text = ErrorCodes.GetText(ErrorCodes.ITEM_LABEL_DISCOUNT);
                    redLine.gameObject.SetActive(true);
                }
                else
                {
                    labelVIP.text = ErrorCodes.GetText(ErrorCodes.ITEM_LABEL_VIP);
                    cdEnabled = false;
                    redLine.gameObject.SetActive(false);
                    gameObject.SetActive(true);
                }
                description = itemRef.Comment;
                if (ShopUI.tabName == "CopperButton")
                {
                    priceTypeLabel.text = ErrorCodes.GetText(ErrorCodes.ITEM_LABEL_COPPER);
                    VIPContainer.SetActive(false);
                }
                else if (ShopUI.tabName == "HonorButton")
                {
                    priceTypeLabel.text = ErrorCodes.GetText(ErrorCodes.ITEM_LABEL_HONOR);
                    VIPContainer.SetActive(false);
                }
                else if (ShopUI.tabName == "PropButton")
                {
                    priceTypeLabel.text = ErrorCodes.GetText(ErrorCodes.ITEM_LABEL_PRICE);
                    VIPContainer.SetActive(false);
                }
				else if(ShopUI.tabName == "LootButton")
				{
					priceTypeLabel.text = ErrorCodes.GetText(ErrorCodes.ITEM_LABEL_OLD);
                    VIPContainer.SetActive(true);
				}
                else
                {
                    priceTypeLabel.text = ErrorCodes.GetText(ErrorCodes.ITEM_LABEL_OLD);
                    VIPContainer.SetActive(false);
                }

                // Copper and honor each have their own currency icon; every other tab uses the
                // third icon.
                if (ShopUI.tabName == "CopperButton")
                {
                    moneyIcon.spriteName = "icon_tongqian";
                }
                else if (ShopUI.tabName == "HonorButton")
                {
                    moneyIcon.spriteName = "icon_rongyu";
                }
                else
                {
                    moneyIcon.spriteName = "icon_yuanbao";
                }
                
            }
            else {
                Debug.Log("ShopItem NO Find Prop Config (id=" + _id+")");
            }
        }
    }

    

    public int id
    {
        get { return _id; }
    }

    public bool cdEnabled
    {
        get { return _cdEnabled; }
        set {
            _cdEnabled = value;
            // The count and countdown labels are shown or hidden together with the flag.
            numLabel.gameObject.SetActive(_cdEnabled);
            CDLabel.gameObject.SetActive(_cdEnabled);
        }
    }


    public long cd
    {
        get { return _cdtime; }
        set {
            // Restarts the timer, so updateCD's next decrement comes a full second after the new
            // value.
            realtimeStart = Time.realtimeSinceStartup;
            _cdtime = value;
			CDLabel.text = TimeFormat(_cdtime);
        }
    }

    public int remnum
    {
        get { return _remnum; }
        set {
            _remnum = value;
            numLabel.text = _remnum.ToString();
        }
    }

    private void updateCD() {
        float currentReatime = Time.realtimeSinceStartup;
        // Counts down once per real second. When the time drops below zero or no uses remain, the
        // entry hides itself. Setting _cdEnabled directly leaves the labels' visibility as it was.
        if (currentReatime - realtimeStart >= 1)
        {
            realtimeStart = currentReatime;
            _cdtime--;
            if (_cdtime >= 0 && _remnum > 0)
            {
				CDLabel.text =  TimeFormat(_cdtime);
            }
            else
            {
                _cdEnabled = false;
                gameObject.SetActive(false);
            }
        }
     }

    private string TimeFormat(long second)
    {
        // Splits the seconds into days, hours and minutes and prints only the nonzero parts, but
        // always prints seconds. For example, 90061 gives 1 day, 1 hour, 1 minute and 1 second,
        // and 45 gives only 45 seconds.
        int day = (int)(second / DIV_DAY);
        int taillsecond = day * DIV_DAY;        
        int hours = (int)((second - taillsecond) / DIV_HOUR);
        taillsecond += hours * DIV_HOUR;
        int minute = (int)((second - taillsecond) / DIV_MINUTE);
        int sec = (int)( second % DIV_MINUTE);

        string value = string.Empty;
        if( day > 0)
		{
			value += day+ ErrorCodes.GetText(ErrorCodes.COMMON_DAY);
		}
        if ( hours > 0)
		{
			value += hours + ErrorCodes.GetText(ErrorCodes.COMMON_HOURS);
		}
        if ( minute > 0)
		{
			value += minute + ErrorCodes.GetText(ErrorCodes.COMMON_MINUTE);
		}			
		value += sec + ErrorCodes.GetText(ErrorCodes.COMMON_SECOND);
	
        return value;
    }
}
