/*
 * Keeps a city-only icon that shows the daily activity count as a badge and opens the activity
 * window on click. The static instance_, set in Awake and cleared in OnDestroy, lets GetPos and
 * FuncOpenEffect reach the live icon from other code; with no icon they return zero or do nothing.
 * The count comes once from Global.activity_mgr at startup, then from
 * ActivityManager.OnEvent_ActiveDailyCount while the icon is enabled.
 */
using UnityEngine;

public class ClientActivityIcon : MonoBehaviour 
{
	public UILabel ActivityCount;
	public UIGrid grid;
	private static ClientActivityIcon instance_ = null;
	public Camera Camera_;
	private GameObject EffectObj;
	
	void Awake()
	{
		instance_ = this;
		ActiveDailyCount (Global.activity_mgr.ActiveDailyCount);
		OnDetailUIAfterLoadLevel();
	}
	
	 void OnDestroy()
	{
		instance_ = null; 
	}
	
	
	void OnDetailUIAfterLoadLevel()
	{
		// Outside the city the icon is deactivated, so the count refresh below runs only in the
		// city.
		gameObject.SetActive(World.IsCity());
		grid.Reposition();
		
		if(gameObject.activeInHierarchy)
		{
			ActiveDailyCount(Global.activity_mgr.ActiveDailyCount);
		}
	}
	
	void OnEnable()
	{
		ActivityManager.OnEvent_ActiveDailyCount += ActiveDailyCount;
	}
	
	void OnDisable()
	{
		ActivityManager.OnEvent_ActiveDailyCount -= ActiveDailyCount;
	}
	
	void ActiveDailyCount(int count)
	{
		ActivityCount.text = count.ToString();
		// The badge is the label's parent: a count of 3 shows it with "3", while 0 or less hides
		// it.
		if(ActivityCount.transform.parent)
		ActivityCount.transform.parent.gameObject.SetActive(count>0);
	}
	
	public void OnClick()
	{
		ActivitysUI.OpenActivitysById (-1);
	}
	
	public static Vector3 GetPos()
	{
		if (instance_)
		{
			return instance_.Camera_.WorldToScreenPoint(instance_.transform.position);
		}
		
		return Vector3.zero;
	}
	
	public static void FuncOpenEffect()
	{
		if (instance_)
		{
			XYSingleAssetLoader.AsyncLoad ("res/effect/go_ui_eff_019.go", new AsyncLoadRequest.AsyncLoadCallBack(instance_.EffectLoad), null);
		}
	}
	
	/// <summary>
	/// Any earlier effect is destroyed first, so at most one effect hangs under the icon; the new
	/// one takes the icon's layer, sits at local z -50 and is scaled by 40.
	/// </summary>
	void EffectLoad(object context, Object res)
	{
		if (!res)
		{
			return;
		}
		
		if (EffectObj)
		{
			Destroy(EffectObj);
			EffectObj = null;
		}
		
		EffectObj = res as GameObject;
		EffectObj.transform.parent = transform;
		
		XYClientCommon.ChangeLayer(EffectObj, gameObject.layer);
		
		EffectObj.transform.localPosition = new Vector3(0.0f, 0.0f, -50);
		EffectObj.transform.localEulerAngles = Vector3.zero;
		EffectObj.transform.localScale = Vector3.one * 40.0f;
	}
}
