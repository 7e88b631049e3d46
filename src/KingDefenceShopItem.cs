/*
 * Shows one shop entry and its cooldown. setDisplay binds the row to a store config index,
 * ActivityData's cooldown-start event reaches setCD while the row is enabled, and Update counts
 * the cooldown down each frame, removing the entry from the shared cooldown table when it ends.
 * Releasing a press buys and uses the item unless it is cooling down.
 */
using UnityEngine;

public class KingDefenceShopItem : MonoBehaviour {
	public UILabel LabelName;    
	public UILabel LabelMoney;
	public UILabel LabelDescription;
	public UISprite SpriteIcon;
	public UILabel LabelTime;
	public UIFilledSprite TimeFill;

	private int configIndex;
	private bool isInCD = false;
	

    private void OnPress(bool isDown)
    {
        // Only a release buys, and only when no cooldown is showing.
        if (!isDown && !isInCD) {
			MainPlayer.Instance.BuyAndUseItem (configIndex);
		}
    }

	void  OnEnable ()
	{
		// OnDisable removes this handler with a new delegate for the same method and target, which
		// compares equal to this one.
		ActivityData.OnKingDefenceShopItemCdStart += new System.Action<int>(setCD);
	}

	void  OnDisable ()
	{
		ActivityData.OnKingDefenceShopItemCdStart -= new System.Action<int>(setCD);
	}
	

	public void setDisplay(int index)
	{
		//默认为不在cd状态
		LabelTime.gameObject.SetActive (false);
		TimeFill.gameObject.SetActive (false);
		
		if (MiscKingDefenceProxy.config.store == null
		    || index < 0
		    || index >= MiscKingDefenceProxy.config.store.Length) {
			return;		
		}
		
		configIndex = index;
		
		KingDefinceStoreConfig kingDefinceStoreConfig = MiscKingDefenceProxy.config.store[index];
		if (kingDefinceStoreConfig == null)
			return;
		
		ItemReference itemRef = Global.item_mgr.GetReference(kingDefinceStoreConfig.ItemId);
		if (itemRef != null)
		{
			LabelName.text = itemRef.Name;
			LabelDescription.text = itemRef.Comment;
            SpriteIcon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(itemRef.IconFile));
            SpriteIcon.spriteName = UIManager.GetUISprintname(itemRef.IconFile);
		}
		
		LabelMoney.text = string.Format("{0}", kingDefinceStoreConfig.Price);
		
		if (ActivityData.Instance.mShopItemCdData.ContainsKey(index))//如果已经设置了CD
		{
			isInCD = true;
			LabelTime.gameObject.SetActive(true);
			TimeFill.gameObject.SetActive(true);
			// Shown full here; Update recomputes the fill on the next frame.
			TimeFill.fillAmount = 1.0f;
			
			// Remaining time is the configured CD minus the time elapsed since the stored start;
			// CD 30000 with 12500 elapsed leaves 17500, a fill of about 0.58, and a label value of
			// 17 after the integer division by 1000.
			int timeLeft = kingDefinceStoreConfig.CD - (GameTimer.mtime - ActivityData.Instance.mShopItemCdData[index]);
			
			timeLeft /= 1000;
			LabelTime.text = GameTimer.GetTimeString(timeLeft);
		}
	}

	public void setCD(int index)
	{
		Debug.Log ("set cd index :" + index);

		if (index == configIndex)
		{
			KingDefinceStoreConfig kingDefinceStoreConfig = MiscKingDefenceProxy.config.store[index];
			if (kingDefinceStoreConfig == null)
				return;

			isInCD = true;
			LabelTime.gameObject.SetActive(true);
			TimeFill.gameObject.SetActive(true);
			
			int timeLeft = kingDefinceStoreConfig.CD - (GameTimer.mtime - ActivityData.Instance.mShopItemCdData[index]);
			
			TimeFill.fillAmount = timeLeft * 1.0f / kingDefinceStoreConfig.CD;
			
			timeLeft /= 1000;
			LabelTime.text = GameTimer.GetTimeString(timeLeft);
		}
    }

	public void Update() 
	{	
		if (isInCD)
		{
			KingDefinceStoreConfig kingDefinceStoreConfig = MiscKingDefenceProxy.config.store[configIndex];
			if (kingDefinceStoreConfig == null)
				return;

			int timeLeft = kingDefinceStoreConfig.CD - (GameTimer.mtime - ActivityData.Instance.mShopItemCdData[configIndex]);
			
			TimeFill.fillAmount = timeLeft * 1.0f / kingDefinceStoreConfig.CD;
			
			timeLeft /= 1000;	
			// The cooldown ends once less than 1000 remains, because the integer division has
			// already truncated that to 0.
			if (timeLeft > 0)
			{
				LabelTime.text = GameTimer.GetTimeString(timeLeft);
			}
			else
			{
				isInCD = false;
				LabelTime.gameObject.SetActive(false);
				TimeFill.gameObject.SetActive(false);
				ActivityData.Instance.mShopItemCdData.Remove(configIndex);
			}
		}
	}

}
