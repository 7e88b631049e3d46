/*
 * One row of the daily activity list. It fills its labels from an activity reference and colours
 * them green or gray depending on whether the player may enter. Clicking the row or calling
 * Selected shows the activity's details through PerActivityUI's static instance, and Index records
 * the row's list position for scrolling.
 */
using UnityEngine;

public class PerActivityItem : MonoBehaviour {

	public UISprite Bg_;
	public UISprite checkMark_;
	public UILabel  name_Label;
	public UILabel  time_Label_;
	public UILabel  level_Label_;
	public UILabel  count_Label_ ;
	public UICheckbox checkBox_;

	private int activityId_;
	public ActivityReference activRef;

	public int activityId { get{ return activityId_;} set{activityId_ = value;}}

    public int Index { get; set; }

	void Start () {
		
	}

	void OnClick() 
	{
		PerActivityUI.ShowContent( activRef );
	}

	public void SetItemInfor( ActivityReference actRef,int index = -1 ) 
	{
		if(actRef == null) 
		{
			return;
		}
		
		activRef = actRef;
		activityId_ = actRef.ID;
		name_Label.text = actRef.Name;
		time_Label_.text = actRef.TimeString;
		level_Label_.text = actRef.MinLevel.ToString() + ErrorCodes.GetText(ErrorCodes.COMMON_LEVEL);
        Index = index;


        int canEnterCount, maxEnterCount;
        canEnterCount = Global.activity_mgr.GetCanEnterCount(actRef, out maxEnterCount); ;
        // A maximum of zero or less shows "-/-" instead of a count.
        if (maxEnterCount > 0)
        {
            count_Label_.text = string.Format( "{0}/{1}", canEnterCount, maxEnterCount);            
        }
        else
        {
            count_Label_.text = "-/-";
        }

        int ret = ActivityManager.CheckEnterCondition(actRef,true);
        // Running out of entries still counts as enterable here, matching the rule PerActivityUI
        // uses when sorting rows.
        ret = ret == ErrorCodes.OFFLINE_ARENA_NO_COUNT ? ErrorCodes.NONE : ret;
		if(ErrorCodes.IsOK( ret ) )
		{
			time_Label_.color = Color.green;
			name_Label.color = Color.green;
			level_Label_.color = Color.green;
			count_Label_.color = Color.green;
		}
		else 
		{
			level_Label_.color = Color.gray;
			time_Label_.color = Color.gray;
			name_Label.color = Color.gray;
			count_Label_.color = Color.gray;
        }

    }

	public void Selected() 
	{
		checkBox_.optionCanBeNone = true;
		checkBox_.isChecked = true;
		checkBox_.optionCanBeNone = false;
		
		PerActivityUI.ShowContent( activRef );
	}
}
