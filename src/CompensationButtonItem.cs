/*
 * A list button with single selection kept in the static currentItem: selecting one deselects the
 * previous holder, swaps its down and up sprites, and raises selectedItemEvent with its ID.
 */
using UnityEngine;

public class CompensationButtonItem : MonoBehaviour
{
	public UILabel nameLabel;
	public UISprite awardIcon;
	public UISprite downSprite;
	public UISprite upSprite;
	
	private string _id;
	private bool _select;
	public static CompensationButtonItem currentItem = null;
	
	public static event System.Action<string> selectedItemEvent;
	
	public void Awake()
	{
		Select(false);
	}
	
	public string ID
	{
		get{return _id;}
		set{_id=value;}
	}
	
	public void SetName(string name)
	{
		nameLabel.text = name;
	}
	
	public void Select(bool b)
	{
		if (_select != b) {
			_select = b;
			downSprite.gameObject.SetActive(b);
			upSprite.gameObject.SetActive(!b);
			if (_select) {
				if (null != currentItem) 
				{
					currentItem.Select (false);
				}
				currentItem = this;
			}
			// Raised only when the state changes to selected, so reselecting the selected item
			// raises nothing.
			if (selectedItemEvent != null && _select) 
			{
				selectedItemEvent( ID );
			}
		}
	}
	
	void OnClick(){
		Select (true);
	}
	
}
