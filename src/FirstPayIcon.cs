/*
 * Shows a first-payment icon in the city and hides it elsewhere. Once the player has paid, the
 * highlight marks an unclaimed first-pay award and a claimed award hides the icon; unpaid players
 * see the icon without highlight. State is recomputed on Awake and on each amount change, and an
 * enter-count event of type 41 hides it.
 */
using UnityEngine;

public class FirstPayIcon : MonoBehaviour, IUIEntry
{
	public GameObject		nimbusMark;
	public UIGrid		   	iconGrid;
	
	void Awake()
	{
		if (MainPlayer.Instance.AccumulatePay <= 0)
		{
			// Amount changes are heard only if nothing was paid at Awake; OnDestroy removes the
			// handler either way, which C# allows for a handler never attached.
			MainPlayer.AmountChangedEvent += OnAmountChanged;
		}
		
		Games.Events.MainPlayer.OnEvent_ActiveEnterCount += OnEventActiveEnterCount;
		
		UpdateState ();
	}
	
	void OnDestroy()
	{
		MainPlayer.AmountChangedEvent -= OnAmountChanged;
		Games.Events.MainPlayer.OnEvent_ActiveEnterCount -= OnEventActiveEnterCount;
	}
	
	public int	GetDefineID()
	{
		return 0;
	}
	
	static public void	Initialize()
	{
		
	}
	
	void UpdateState()
	{		
		if (World.IsCity()) Show ();
		else
		{
			Hide ();
			return;
		}
		
		if (MainPlayer.Instance.AccumulatePay > 0)
		{
			if (!MainPlayer.Instance.firstPayAward)
			{
				ShowNimbus ();
			}
			else
			{
				Hide ();
			}
		}
		else if (MainPlayer.Instance.AccumulatePay <= 0)
		{
			HideNimbus ();		
		}
	}
	
	void OnAmountChanged()
	{
		UpdateState ();
	}
	
	void OnEventActiveEnterCount(int type, int count)
	{
		if (type == 41) Hide ();
	}
	
	public void OnClick()
	{
		FirstPayUI.ShowUI();
	}
	
	public void	Show()
	{
		this.gameObject.SetActive(true);
		
		if( null != iconGrid ) { iconGrid.repositionNow = true; }	
	}

	public void	Hide()
	{
		this.gameObject.SetActive(false);
		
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
