/*
 * Provides free drag scrolling with spring-back for PanelObj, on each axis whose UseScorll
 * component is 1. OnDrag moves the panel by the pointer's world-space motion. On release, OnPress
 * calls CheckOutFrame, which sets EndPos and IsOnScroll_ when the panel lies outside its limits,
 * and Update then eases it back. Limits are measured from TopLeft's local position, captured in
 * Start, with ScorllLength and PanelLength bounding the travel.
 */
using UnityEngine;

public class UIScorllContent : MonoBehaviour {
	public GameObject PanelObj = null;
	public Camera uiCamera = null;//if ngui setup in the scene ,the we must set this 
	public Vector2 UseScorll = new Vector2(0,0);
	public float ScorllLength = 0 ;
	public float PanelLength = 0 ; 
	public GameObject TopLeft = null;
	Vector3 beginPos = new Vector3();
	private bool IsOnScroll_ = false;
	private bool IsOnDrag = false;
	
	private Vector2 LastMouse_ = new Vector2(0.0f,0.0f);
	private Vector2 DeltaCount_ = new Vector2(0.0f,0.0f);

	private Vector2 EndPos = new Vector2(0,0);
	void Start () 
	{
		beginPos = TopLeft.transform.localPosition;
	}
	
	public bool IsOnScroll()
	{
		return IsOnScroll_;
	}
	void OnDrag(Vector2 delta)
	{
		Vector3 mousePos = Input.mousePosition;
		mousePos.x = Mathf.Clamp01(mousePos.x/Screen.width);
		mousePos.y = Mathf.Clamp01(mousePos.y/Screen.height);
		if(uiCamera == null)
		{
			return;
		}
		
		mousePos = uiCamera.ViewportToWorldPoint(mousePos);		
		
		// A zero last sample means a fresh drag, so the first event only records the position.
		if(LastMouse_.x!=0 && UseScorll.x == 1)
		{
			PanelObj.transform.position = new Vector3(PanelObj.transform.position.x + (mousePos.x - LastMouse_.x) ,PanelObj.transform.position.y,PanelObj.transform.position.z);
			DeltaCount_.x = mousePos.x - LastMouse_.x;
		}
		
		if(LastMouse_.y!=0 && UseScorll.y == 1)
		{
			PanelObj.transform.position = new Vector3(PanelObj.transform.position.x ,PanelObj.transform.position.y+(mousePos.y - LastMouse_.y),PanelObj.transform.position.z);
			DeltaCount_.y = mousePos.y - LastMouse_.y;
		}
		
		LastMouse_.x = mousePos.x;
		LastMouse_.y = mousePos.y;
		IsOnDrag = true;
	}
	
	void OnPress(bool down)
	{
		if(down)
		{
			return ;
		}
		
		if(CheckOutFrame())
		{
			
		}
		
		// Clearing the last sample makes the next drag start fresh.
		LastMouse_ = new Vector2(0.0f,0.0f);
		IsOnDrag = false;
		DeltaCount_ = new Vector2(0.0f,0.0f);
	}
	

	/// <summary>
	/// Horizontal wins when both axes are on, so the vertical limits are then never checked.
	/// Returns true only when a spring-back target was set.
	/// </summary>
	private bool CheckOutFrame()
	{
		if(UseScorll.x == 1)
		{
			if(PanelObj.transform.localPosition.x > beginPos.x)
			{
				EndPos.x = beginPos.x ;
				EndPos.y = beginPos.y ;
				IsOnScroll_ = true;
				return true;
			}
			else
			{
				if(PanelObj.transform.localPosition.x < beginPos.x - ScorllLength)
				{
					EndPos.x = beginPos.x - ScorllLength;
					EndPos.y = beginPos.y ;
					IsOnScroll_ = true;
					return true;
				}
			}
		}
		else if(UseScorll.y == 1)
		{
			if(PanelObj.transform.localPosition.y < beginPos.y)
			{
				EndPos.x = beginPos.x;
				EndPos.y = beginPos.y;
				IsOnScroll_ = true;
				return true;
			}
			else
			{
				// This is the lower limit for vertical travel; e.g. beginPos.y 0, PanelLength 300
				// and ScorllLength 800 trigger above y 500 and return the panel to 500.
				if(PanelObj.transform.localPosition.y - ScorllLength > beginPos.y - PanelLength)
			{
				EndPos.x = beginPos.x ;
				EndPos.y = beginPos.y - PanelLength + ScorllLength;
				IsOnScroll_ = true;
				return true;
			}
			}
		}
		return false;
	}
	
	void Update()
	{
		if(IsOnDrag == false && IsOnScroll_)
		{
			if(UseScorll.x == 1)
			{
				// A lerp with deltaTime*10 closes part of the gap each frame; within 5 units the
				// panel snaps to EndPos and the scroll stops.
				PanelObj.transform.localPosition = Vector3.Lerp(PanelObj.transform.localPosition,new Vector3(EndPos.x,EndPos.y,beginPos.z),Time.deltaTime * 10f);
				if(Mathf.Abs(PanelObj.transform.localPosition.x - EndPos.x) < 5)
				{
					PanelObj.transform.localPosition =  new Vector3(EndPos.x,EndPos.y,beginPos.z);
					IsOnScroll_ = false;
				}
			}
			else if(UseScorll.y == 1)
			{
				PanelObj.transform.localPosition = Vector3.Lerp(PanelObj.transform.localPosition,new Vector3(EndPos.x,EndPos.y,beginPos.z),Time.deltaTime*10f);
				if(Mathf.Abs(PanelObj.transform.localPosition.y - EndPos.y) < 5)
				{
					PanelObj.transform.localPosition =  new Vector3(EndPos.x,EndPos.y,beginPos.z);
					IsOnScroll_ = false;
				}
			}
		}
	}
}
