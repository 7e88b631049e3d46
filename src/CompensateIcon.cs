/*
 * Shows a compensation icon with its highlight mark only when MainPlayer holds cached compensation
 * entries and the world is a city, a choice made once in Awake. Clicking opens the compensation
 * window, and Show and Hide each ask the icon grid to lay out again.
 */
using UnityEngine;
using Network;

public class CompensateIcon : MonoBehaviour, IUIEntry
{
	private static CompensateIcon instance_ = null;
	
	public UIGrid		iconGrid;
	public GameObject	nimbusMark;
	public UILabel		timesLabel;
	
	public static CompensateIcon Instance
	{
		get
		{
			return instance_;
		}
	}
	
	void Awake()
	{
		instance_ = this;
		if (MainPlayer.Instance.CompensateCache.Count > 0 && World.IsCity())
		{
			Show();
		}
		else
		{
			Hide();	
		}
	}
	
	void OnDestroy()
	{
		instance_ = null;
	}
	
	public int	GetDefineID()
	{
		return 0;
	}
	
	public void	Show()
	{
		this.gameObject.SetActive(true);
		this.nimbusMark.SetActive (true);
		
		if( null != iconGrid ) { iconGrid.repositionNow = true; }	
		
	}
	
	public void	Hide()
	{
		this.gameObject.SetActive(false);
		this.nimbusMark.SetActive (false);
		
		if( null != iconGrid ) { iconGrid.repositionNow = true; }	
	}
	
	
	void OnDisable()
	{
		
	}
	
	private void OnClick()
	{
		GameCompensationUI.ShowUI();
	}
}
