/*
 * Push slot for one upcoming or running activity, with a countdown. SetPushActivity shows the slot
 * and starts counting down to the opening. When the count reaches zero on a closed activity, the
 * slot flips to open and counts down TimeLimit; reaching zero again clears it. The slot hides
 * itself outside the city or when it holds no activity, and clicking it goes to the activity once
 * open and shows a prompt otherwise.
 */
using UnityEngine;

public class PushActivityUI : MonoBehaviour {

	private ActivityReference Ar_;
	public UISprite icon_;
	public UILabel cd_;
	public UILabel Activityname;
	private bool isOpen_;
	private int cdRemain_;
	public UIGrid PushActivityGrid_;
	
	
	public int GetActivityID()
	{
		if(Ar_ != null) 
		{
			return Ar_.ID;
		}
		return -1;
	}

	public void SetPushActivity(ActivityReference ar, int cdRemain )
	{
		gameObject.SetActive( true );
		Ar_ = ar;
		
		icon_.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(ar.PushIcon));
		icon_.spriteName = UIManager.GetUISprintname(ar.PushIcon);
	 	Activityname.text = Ar_.Name;
		
		isOpen_ = ar.IsOpen;
		SetTime(cdRemain);
		PushActivityGrid_.Reposition();
		PushActivityGrid_.repositionNow = true;
	}
	
	private void SetTime(int time)
	{
		// Red marks a countdown to opening; white marks the running time.
		cd_.color = isOpen_ ? Color.white : Color.red;
		// The deadline is an absolute GameTimer time, truncated to whole seconds.
		cdRemain_ = (int)GameTimer.time + time;
	}
	
	public int remain
	{
		get
		{
			// This never goes negative; it returns 0 once the deadline has passed.
			return cdRemain_ > GameTimer.time ? cdRemain_ - (int)GameTimer.time : 0;
		}
	}
	
	void Update () {
		if( (Ar_ == null)|| (!World.IsCity()) ) 
		{
			gameObject.SetActive(false);
			PushActivityGrid_.Reposition();
			PushActivityGrid_.repositionNow = true;
		}
		else if(remain == 0)
		{
			if( !isOpen_ )
			{
				isOpen_ = true;
				SetTime( Ar_.TimeLimit );
			}
			else
			{
				ClearPush();
			}
		}
		
		cd_.text = remain == 0 ? "00:00" : string.Format(XYTime.GetCountDownMinuteStr((uint)remain));
	}
	
	private void ClearPush()
	{
		Ar_ = null;		
		icon_.atlas = null;;
		icon_.spriteName = string.Empty;;
		Activityname.text = string.Empty;
		isOpen_ = false;
		gameObject.SetActive( false );
		PushActivityGrid_.Reposition();
		PushActivityGrid_.repositionNow = true;
	}
	
	void OnClick() 
	{
		if(Ar_ == null) 
		{
			return;
		}
		// This checks the reference's live IsOpen rather than the slot's own isOpen_ flag.
		if( !Ar_.IsOpen )
		{
            GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.ACTIVE_BEGIN), Ar_.Name));
		}
		else 
		{
			ActivityUIOpener.GotoActivityByID( Ar_.ID );
		}
	}
}
