/*
 * Shows how many degree awards MainPlayer has left, with a count badge and highlight, and opens
 * the degree window on click. The count is read each time the icon is enabled, and an award result
 * resets the display to zero.
 */
using UnityEngine;

public class DegreeIcon : MonoBehaviour, IUIEntry  {
	
	public GameObject		countContainer;
	public UILabel			countLabel;
	public GameObject		nimbusMark;
	public UIGrid		   	iconGrid;
	
	
	
	public int	GetDefineID()
	{
		return 0;
	}
	
	static public void	Initialize()
	{
	}
	
	/// <summary>
	/// Subscribed in Awake rather than OnEnable, so award results still arrive while the icon is
	/// inactive.
	/// </summary>
	void Awake ()
	{
		MainPlayer.ActiveAwardResultEvent += OnActiveAwardResult;
	}

	void OnDestroy()
	{
		MainPlayer.ActiveAwardResultEvent -= OnActiveAwardResult;
	}
	
	void	OnEnable()
	{
		int	nLeftTimes = MainPlayer.Instance.GetDegreeAwardNumber();
		
		Show( nLeftTimes ) ;

	}
	
	void	OnActiveAwardResult()
	{
		Show( 0 );
	}
	
	public void OnClick()
	{
		ActivityDegreeUI.ShowUI();
	}
	
	/// <summary>
	/// A count of zero or less hides both badge and highlight and leaves the label text as it was.
	/// </summary>
	public void	Show( int count )
	{
		if( count > 0 ){
			countLabel.text = count.ToString();
			
			ShowNimbus();
		}
		else {
			HideNimbus();
		}
		
		countContainer.SetActive(count>0);
		if( null != iconGrid ) { iconGrid.repositionNow = true; }	
	}

	public void	Hide()
	{
		this.gameObject.SetActive(false);
		HideNimbus();
		
		if( null != iconGrid ) { iconGrid.repositionNow = true; }	
	}

	void	ShowNimbus()
	{
		nimbusMark.SetActive(true);
	}
	
	void	HideNimbus()
	{
		nimbusMark.SetActive(false);
	}
}
