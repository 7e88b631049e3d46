/*
 * Turns pointer drags into paged scrolling for the panel on PanelObj. OnDrag moves ScrollUIObj by
 * the pointer's world-space motion and sums that motion in DeltaCount_. On release, OnPress
 * compares the sum with the panel's PageOffset to step the page index, then clears the drag state.
 * Each frame, Update eases ScrollUIObj toward the resting position of the current page, including
 * when the panel raises ForcePage. Start must run before input arrives, because the panel
 * reference is fetched there.
 */
using UnityEngine;

public class UIPageScorllContent : MonoBehaviour {
	private bool IsOnDrag = false;
	public GameObject PanelObj = null;
	private UIPageScrollPanel ScrollPanel_ = null;
	public GameObject ScrollUIObj = null;
	public Camera uiCamera = null;//if ngui setup in the scene ,the we must set this 
	private bool PageChange_ = false;
	/// <summary>
	/// Zero means there is no previous sample, so the first drag event after a release only records
	/// the position and moves nothing.
	/// </summary>
	private float LastMouse_ = 0.0f;
	private float DeltaCount_ = 0.0f;
	private bool IsOnScroll_ = false;
	void Start () 
	{
		ScrollPanel_ = PanelObj.GetComponent <UIPageScrollPanel>();
	}

	public bool IsOnScroll()
	{
		return IsOnScroll_;
	}
	void OnDrag(Vector2 delta)
	{
		Vector3 mousePos = Input.mousePosition;
		// The pointer is normalised to 0..1 viewport coordinates so the UI camera can map it into
		// world space.
		mousePos.x = Mathf.Clamp01(mousePos.x/Screen.width);
		mousePos.y = Mathf.Clamp01(mousePos.y/Screen.height);
		if(uiCamera == null)
		{
			return;
		}
		
		mousePos = uiCamera.ViewportToWorldPoint(mousePos);		
		if(ScrollPanel_.direction == UIPageScrollPanel.DirectionEnum.Horizontal)
		{
			if(LastMouse_ != 0)
			{
				ScrollUIObj.transform.position = new Vector3(ScrollUIObj.transform.position.x + (mousePos.x - LastMouse_) ,ScrollUIObj.transform.position.y,ScrollUIObj.transform.position.z);
				DeltaCount_ += (mousePos.x - LastMouse_);
			}
			LastMouse_ = mousePos.x;
		}
		else
		{
			if(LastMouse_ != 0)
			{
				ScrollUIObj.transform.position = new Vector3(ScrollUIObj.transform.position.x ,ScrollUIObj.transform.position.y+(mousePos.y - LastMouse_),ScrollUIObj.transform.position.z);
				DeltaCount_ += (mousePos.y - LastMouse_);
			}
			LastMouse_ = mousePos.y;
		}
		IsOnDrag = true;
		IsOnScroll_ = true;
	}
	
	void OnPress(bool down)
	{
		if(ScrollPanel_ == null)
		{
			return;
		}
		
		
		if(down)
		{
			return ;
		}
		// A negative total means the content was dragged toward lower coordinates, which advances
		// a page; e.g. PageOffset 0.2 and a total of -0.3 on page 1 of 3 goes to page 2. The sign
		// check keeps the next test from also firing.
		if(ScrollPanel_.CurPageIndex < (ScrollPanel_.PageCount-1) && DeltaCount_ < 0  && Mathf.Abs(DeltaCount_) > ScrollPanel_.PageOffset)
		{
			ScrollPanel_.IncPageIndex();
			IsOnScroll_ = true;
		}
		
		if(ScrollPanel_.CurPageIndex > 0 && DeltaCount_ > 0  && Mathf.Abs(DeltaCount_) > ScrollPanel_.PageOffset)
		{
			ScrollPanel_.DecPageIndex();
			IsOnScroll_ = true;
		}

		if(Mathf.Abs(DeltaCount_) > 0)
		{
			IsOnScroll_ = true;
		}
		
		// This is set on every release, so even a short drag springs back to the current page.
		PageChange_ = true;
		LastMouse_ = 0.0f;
		IsOnDrag = false;
		DeltaCount_ = 0.0f;
	}
	
	void Update()
	{
		if(ScrollPanel_ == null)
		{
			return;
		}
		
		if(ScrollPanel_.ForcePage)
		{
			PageChange_ = true;
			ScrollPanel_.ForcePage  = false;
		}
		if(IsOnDrag == false && PageChange_)
		{
			if(ScrollPanel_.direction == UIPageScrollPanel.DirectionEnum.Horizontal)
			{
				// The target is page 0's position minus one page width per index; e.g. BeginPos.x
				// 0, PageWith 640 and page 2 give -1280. A lerp with deltaTime*5 closes a fraction
				// of the gap each frame, and within 5 units the position snaps exactly and the
				// animation ends.
				Vector3 EndPos = new Vector3(ScrollPanel_.BeginPos.x - ScrollPanel_.CurPageIndex*ScrollPanel_.PageWith,ScrollPanel_.BeginPos.y,ScrollPanel_.BeginPos.z);
				ScrollUIObj.transform.localPosition = Vector3.Lerp(ScrollUIObj.transform.localPosition,new Vector3(EndPos.x,ScrollPanel_.BeginPos.y,ScrollPanel_.BeginPos.z),Time.deltaTime*5f);
				if(Mathf.Abs(ScrollUIObj.transform.localPosition.x - EndPos.x) < 5)
				{
					ScrollUIObj.transform.localPosition =  new Vector3(ScrollPanel_.BeginPos.x - ScrollPanel_.CurPageIndex*ScrollPanel_.PageWith,ScrollPanel_.BeginPos.y,ScrollPanel_.BeginPos.z);
					PageChange_ = false;
					IsOnScroll_ = false;
					ScrollPanel_.ForcePage = false;
				}
			}
			else
			{
				Vector3 EndPos = new Vector3(ScrollPanel_.BeginPos.x,ScrollPanel_.BeginPos.y - ScrollPanel_.CurPageIndex*ScrollPanel_.PageHeight,ScrollPanel_.BeginPos.z);
				ScrollUIObj.transform.localPosition = Vector3.Lerp(ScrollUIObj.transform.localPosition,new Vector3(ScrollPanel_.BeginPos.x,EndPos.y,ScrollPanel_.BeginPos.z),Time.deltaTime*5f);
				if(Mathf.Abs(ScrollUIObj.transform.localPosition.y - EndPos.y) < 5)
				{
					ScrollUIObj.transform.localPosition =  new Vector3(ScrollPanel_.BeginPos.x,ScrollPanel_.BeginPos.y - ScrollPanel_.CurPageIndex*ScrollPanel_.PageHeight,ScrollPanel_.BeginPos.z);
					PageChange_ = false;
					IsOnScroll_ = false;
					ScrollPanel_.ForcePage = false;
				}
			}
		}
	}


	void OnClick()
	{
		IsOnDrag = false;
	}
}
