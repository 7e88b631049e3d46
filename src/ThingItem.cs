/*
 * Reward slot that shows an item's icon, quality colour and optional count; clicking it opens a
 * tip through ActivitysUI. The reference overload builds a ClientItem and updates the count, while
 * the ClientItem overload uses the item directly and leaves the count label untouched. Clear hides
 * the icon and drops the stored item, so clicks then do nothing.
 */
using UnityEngine;

public class ThingItem : MonoBehaviour {

	public UISprite bg_;
	public UISprite Icon_;
	public UILabel countLabel_;

	public bool isClicked = false;

	private ClientItem clientItem_ = null;
	void Start () {
    
	}

	void OnClick() 
	{
        if (clientItem_ != null)
        {
            ActivitysUI.ShowItemTips(clientItem_);
        }
	}

    public void SetItemInfor(ItemReference item = null, int count = 1, bool isEncode = false)
	{
		if(item != null) 
		{
			// A new ClientItem is created on each call so the tip shows the given count.
			clientItem_ = ClientItem.Create((int)item.ID, count);
			this.bg_.color = ItemReference.GetColorByQuality(item.Quality);
			if(!this.Icon_.gameObject.activeInHierarchy)
			{
				this.Icon_.gameObject.SetActive(true);
			}
			this.Icon_.spriteName = item.Icon;
			if(this.countLabel_ != null) 
			{
				if(!this.countLabel_.gameObject.activeInHierarchy) 
				{
					this.countLabel_.gameObject.SetActive(true);
				}
				// Raw numbers are shown unless isEncode asks for GlobalFun.CountFormat.
				if( !isEncode )
				{
					countLabel_.text = count.ToString();
				}
				else
				{
					countLabel_.text = GlobalFun.CountFormat(count);
				}
			}
		}
		else 
		{
			this.Clear();
		}
	}
	
	public void SetItemInfor( ClientItem item ) 
	{
		// A null item leaves the previous content, unlike the reference overload, which clears.
		if( item == null ) 
		{

			return;
		}

		clientItem_ = item;
		this.bg_.color = ItemReference.GetColorByQuality(item.quality);
		if(!this.Icon_.gameObject.activeInHierarchy) 
		{
			this.Icon_.gameObject.SetActive(true);
		}
		this.Icon_.spriteName = item.reference.Icon;	

	}	

	public void Clear()
	{
		if(this.Icon_.gameObject.activeInHierarchy) 
		{
			this.Icon_.gameObject.SetActive(false);
		}
		if(this.countLabel_ != null) 
		{
			this.countLabel_.text =string.Empty;
		}
		clientItem_ = null;
		this.bg_.color = Color.white;
	}
}
