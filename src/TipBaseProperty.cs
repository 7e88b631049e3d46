/*
 * Writes the two or three base lines of an equipment tip: quality, an optional level step and the
 * required occupation. It also records how many lines and how much height they use. EquipTipUI
 * reads numProperty after SetEquipInfo to place the container below.
 */
using UnityEngine;
public class TipBaseProperty : MonoBehaviour {
    public UILabel		label0 = null;
	public UILabel    	label1 = null;
	public UILabel		label2 = null;
	public int	_numProperty = 0;
	private float	_height = 0.0f;
	
	// Use this for initialization
	void Start () {
	
	}
	
	public void SetEquipInfo(ClientItem itemInfo)
	{
		// color_a marks a requirement the player does not meet, and color_b one that is met.
		string color_a     = "[FF0000]";
		string color_b = "[FFFFFF]";
		
		string color       = string.Empty;
		color              = itemInfo.ItemLevelCanUse() ? color_b : color_a;
		
		label0.text = ErrorCodes.GetText(ErrorCodes.EQUIP_PINZHI_TIP)+": ";
		label0.text += ItemReference.GetColorStrByQulity( itemInfo.quality ) + ItemReference.GetColorDisplayByQuality( itemInfo.quality )+"[-]";
		label0.gameObject.SetActive(true);

		int nItemLevel = itemInfo.reference.ItemLevel;		
		// With an item level above 0, the occupation moves to the third label and the height is
		// 54. Otherwise there are two lines, label2 is hidden and the height is 36.
		if( nItemLevel > 0 )
		{
			label1.text = string.Format(ErrorCodes.GetText(ErrorCodes.EQUIP_QUALITY_STEP),GlobalFun.getQualityLevelZh(nItemLevel));
			label1.gameObject.SetActive(true);

			color              = itemInfo.ItemOccupationCanUse() ? color_b : color_a;
		
			label2.text	= ErrorCodes.GetText(ErrorCodes.EQUIP_REQUEST_OCCU) + color + OccupationKindDisplay.GetItemOccupationDisplay(itemInfo.reference.occupation);
			label2.gameObject.SetActive(true);
			_height = 54.0f;
			_numProperty = 3;
		}
		else
		{
			color              = itemInfo.ItemOccupationCanUse() ? color_b : color_a;
			label1.text	= ErrorCodes.GetText(ErrorCodes.EQUIP_REQUEST_OCCU) + color + OccupationKindDisplay.GetItemOccupationDisplay(itemInfo.reference.occupation);
			label1.gameObject.SetActive(true);
			label2.gameObject.SetActive(false);
			_height = 36;
			_numProperty = 2;
		}
		
	}
	public int numProperty
	{
		get { return _numProperty;}
	}
	
	public float height
	{
		get { return _height;}
	}
}
