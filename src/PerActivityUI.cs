/*
 * Activity list and detail panel. Awake builds one row per daily activity and sorts the list.
 * OnEnable re-sorts, resets the scroll, and subscribes to the daily count event so rows re-sort
 * while the panel is shown. Rows and activityList_ are paired by index: sorting reorders the
 * references, then row i is refilled with reference i, so row objects stay in place while their
 * contents move. Selecting a row fills the name, description and reward slots, and the go button
 * checks level and open state before running the assist action.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PerActivityUI : MonoBehaviour
{
    /// <summary>
    /// NE_SHOW is the number of rows that fit before scrolling; ACT_ITEM_H is the row height used
    /// to compute the scroll distance.
    /// </summary>
    private const int NE_SHOW = 7;
    private const int ACT_ITEM_H = 63;

    /// <summary>
    /// Used by the static ShowContent and OpenPerActivityById, so both need a woken instance.
    /// </summary>
    private static PerActivityUI instance_ ;
    private List<ActivityReference> activityList_ = new List<ActivityReference>( );
    private List<PerActivityItem> activityItemList_ = new List<PerActivityItem>( );

	public UILabel activity_name_;
	public UILabel content_desc_;
	public ThingItem[] thingItemList;
	public UIGrid thingGrid_;
	public PerActivityItem perItemObj_;
	public UIGrid listGrid_;
	private ActivityReference CurActivityRef;
    public UIPanel panel_list_;

    void Awake( )
    {
        instance_ = this;
        InitActivityList( );
    }

    public void OnEnable()
    {
        ActivityManager.OnEvent_ActiveDailyCount += OnActiveCount;
        // Awake runs before OnEnable on the same object, so the rows already exist here.
        if( instance_ != null ) 
        {
            SortList( );
            ReSetScrollList();
        }
    }

    public void OnDisable()
    {
        ActivityManager.OnEvent_ActiveDailyCount -= OnActiveCount;
    }

    void InitActivityList( )
    {
        Global.activity_mgr.ForEachDaily(delegate( ActivityReference Ar) {
            activityItemList_.Add( InstanceObj( Ar ) );
            activityList_.Add( Ar );
        });
        SortList();
    }
    
    void SortList()
    {
        // Sorting is done by a comparer that re-evaluates entry conditions, so the order tracks
        // the player's current state.
        activityList_.Sort(CompareByLevel);
        for(int i = 0; i < activityList_.Count; ++i)
        {
            // This relies on both lists having the same length, which InitActivityList keeps by
            // adding to them together.
            activityItemList_[i].SetItemInfor(activityList_[i], i);
        }
    }

    public PerActivityItem InstanceObj( ActivityReference Ref )
    {
        PerActivityItem obj = Instantiate( perItemObj_ ) as PerActivityItem;
        obj.transform.parent = perItemObj_.transform.parent;
        obj.transform.localScale = perItemObj_.transform.localScale;
        obj.transform.localPosition = perItemObj_.transform.localPosition;
        obj.gameObject.SetActive( true );

        obj.SetItemInfor(Ref,-1);
        return obj;
    }

    /// <summary>
    /// Enterable activities, with the no-count error counted as enterable, come before blocked
    /// ones, and ascending MinLevel orders each group. For example, an enterable level 40 activity
    /// sorts before a blocked level 10 one.
    /// </summary>
    private static int CompareByLevel(ActivityReference one, ActivityReference other)
    {
        int ret = ActivityManager.CheckEnterCondition(one,true);
        if (ErrorCodes.IsOK(ret == ErrorCodes.OFFLINE_ARENA_NO_COUNT ? ErrorCodes.NONE : ret))    
        {
            ret = ActivityManager.CheckEnterCondition(other,true);
            if (ErrorCodes.IsOK(ret == ErrorCodes.OFFLINE_ARENA_NO_COUNT ? ErrorCodes.NONE : ret))   
            {
                return one.MinLevel.CompareTo(other.MinLevel);
            }
            return -1;
        }
        ret = ActivityManager.CheckEnterCondition(other,true);
        if (ErrorCodes.IsOK(ret == ErrorCodes.OFFLINE_ARENA_NO_COUNT ? ErrorCodes.NONE : ret))   
        {
            return 1;
        }
        return one.MinLevel.CompareTo(other.MinLevel);
    }

    void OnActiveCount( int count )
    {
        SortList();
    }

    public static void ShowContent( ActivityReference actRef ) 
	{
		instance_.SetContent( actRef );
    }

	public void SetContent( ActivityReference actRef ) 
	{
		ItemReference Ir = null;
		if(actRef == null) 
		{
			return;
		}
		
		CurActivityRef = actRef;
		content_desc_.text = actRef.Comment;
		activity_name_.text = actRef.Name;

		ItemConfig[] ItemCfg = actRef.RewardItem;
		if(ItemCfg != null) 
		{
			// Slots beyond the reward count are cleared; a slot whose item reference is not found
			// keeps its previous content.
			for(int i=0; i<thingItemList.Length; ++i) 
			{
				if(i < ItemCfg.Length) 
				{
					Ir = Global.item_mgr.GetReference(ItemCfg[i].item_ref);
					if(Ir != null) 
					{
						thingItemList[i].SetItemInfor(Ir);
					}
				}
				else 
				{
					thingItemList[i].Clear();
				}
			}
		}
		else 
		{
			ClearContentItems();
		}

		thingGrid_.repositionNow =true;
	}

	private void ClearContentItems()
	{
		for(int i=0; i<thingItemList.Length; ++i) 
		{
			thingItemList[i].Clear();
		}
	}

	private void OnLetsGo()
	{
        // CurActivityRef is set only by SetContent, so a row must have been shown first.
        if (MainPlayer.Instance.Level >= CurActivityRef.MinLevel)
        {
            if (CurActivityRef.IsOpen)
            {
                AssistActionContainer.Excute(CurActivityRef.AssType);
            }
            else
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.ACTIVITY_IS_CLOSED));
            }
        }
        else
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.ACTIVITY_LEVEL_TOO_LOWER));
        }
	}

    public static void OpenPerActivityById(int activityId = -1)
    {
        instance_.SelectedByActId(activityId);
	}

    public void SelectedByActId(int activityId = -1)
    {
        if (activityId == -1)
        {
            if (activityItemList_.Count > 0)
            {
                activityItemList_[0].Selected();
            }
            return;
        }

        // Every row with a matching id is selected, and the panel scrolls toward that row's Index.
        for (int i = 0; i < activityItemList_.Count; ++i)
        {
            if (activityId == activityItemList_[i].activityId)
            {
                activityItemList_[i].Selected();
                CheckScroll(activityItemList_[i].Index);
            }
        }
    }
     
 	private void ReSetScrollList()
    {
        Vector3 offset = panel_list_.transform.localPosition;
        Vector4 offset_Ragion = panel_list_.clipRange;
        offset_Ragion.y = -202.0f;
        // The panel Y is kept at |clip Y| minus 41, so resetting to the top puts the panel at 161.
        offset.y = Mathf.Abs(offset_Ragion.y) - 41.0f;
        panel_list_.transform.localPosition = offset;
        panel_list_.clipRange = offset_Ragion;
    }

	private bool CheckScroll(int roll)
    {
		// Scrolling happens only with more than 7 rows and an Index above 7. For example, Index 9
		// gives scrollY 126, clip Y -328 and panel Y 286.
		if(activityItemList_.Count > NE_SHOW && roll > NE_SHOW)
        {
			Vector3 offset = panel_list_.transform.localPosition;
	       	Vector4 offset_Ragion = panel_list_.clipRange;

			float scrollY = (roll-NE_SHOW)*ACT_ITEM_H;
			// scrollY is never negative here, so the clip region always moves down by scrollY.
			offset_Ragion.y = -202.0f + (scrollY < 1e-07f ? scrollY : (-scrollY));
			offset.y = Mathf.Abs(offset_Ragion.y) - 42.0f;
			
			panel_list_.transform.localPosition = offset;
			panel_list_.clipRange = offset_Ragion;
        }
        return true;
    }
}
