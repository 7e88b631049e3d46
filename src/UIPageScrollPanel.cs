/*
 * Holds the page state shared with the drag handler: current index, page size, page count,
 * direction, and the ForcePage flag that asks the handler to animate to the current page. Each
 * index change notifies the OnPageIndexChange delegate. SetPage animates through ForcePage, while
 * SetPageDirect moves this object at once.
 */
using UnityEngine;
public class UIPageScrollPanel : MonoBehaviour {
	
	public delegate void OnPageIndexChangeDlg(int curPageIndex);
	
	public int CurPageIndex_ =0 ;
	
	public int CurPageIndex  
	{
		get { return CurPageIndex_; }
		set { CurPageIndex_ = value; }
	
	}
	public float PageOffset = 0;
	public float PageWith = 0;
	public float PageHeight = 0; 
	public int PageCount = 0;
	public bool ForcePage = false;

	public enum DirectionEnum
	{
		Horizontal,
		Vertical,
	}

	public DirectionEnum direction = DirectionEnum.Horizontal;
	
	public OnPageIndexChangeDlg OnPageIndexChange = null;
	
	public Vector3 BeginPos = new Vector3(); 
	
	private bool isAwake = false;
	/// <summary>
	/// BeginPos is stored as page 0's position, undoing any starting index; e.g. local x -1280,
	/// PageWith 640 and index 2 give BeginPos.x 0.
	/// </summary>
	void Awake () {
		if (direction == DirectionEnum.Horizontal)
		{
			BeginPos = gameObject.transform.localPosition;
			BeginPos.x = BeginPos.x + PageWith * CurPageIndex;
		}
		else
		{
			BeginPos = gameObject.transform.localPosition;
			BeginPos.y = BeginPos.y + PageHeight * CurPageIndex;
		}
		isAwake = true;
	}
	
	/// <summary>
	/// Before Awake has run, the current local position is used as the base.
	/// </summary>
	private Vector3 GetBeginPos()
	{
		if( isAwake )
			return BeginPos;
		return gameObject.transform.localPosition;
	}
	
	public void ReSet()
	{
		if( isAwake )
		{
			CurPageIndex = 0;
			if( OnPageIndexChange != null )
				OnPageIndexChange( CurPageIndex );
			gameObject.transform.localPosition = GetBeginPos();
		}
	}
	
	public void SetPageDirect( int pageIndex )
	{
		if( pageIndex < 0 )
			return;
		CurPageIndex = pageIndex;
		if( OnPageIndexChange != null )
			OnPageIndexChange( CurPageIndex );
		Vector3 pos = GetBeginPos();
		if (direction == DirectionEnum.Horizontal)
		{
			pos.x = pos.x - PageWith * pageIndex;
			gameObject.transform.localPosition = pos;
		}
		else
		{
			pos.y = pos.y - PageHeight * pageIndex;
			gameObject.transform.localPosition = pos;
		}
	}
	
	
	/// <summary>
	/// There is no bounds check here; OnPress and backwardPage test against PageCount first.
	/// </summary>
	public void IncPageIndex()
	{
	
		CurPageIndex++;
		if(OnPageIndexChange != null)
		{
			OnPageIndexChange(CurPageIndex);
		}
	
	}
	
	public void DecPageIndex()
	{
		CurPageIndex--;
		if(OnPageIndexChange != null)
		{
			OnPageIndexChange(CurPageIndex);
		}
	}
	
	public void SetPage(int pageIndex)
	{
		if( pageIndex < 0 )
			return;
		CurPageIndex = pageIndex;
		ForcePage = true;
		if(OnPageIndexChange!=null)
		{
			OnPageIndexChange(CurPageIndex);
		}
	}
	
	/// <summary>
	/// Moves to the lower index, and only when the panel is not already on page 0.
	/// </summary>
	public void forwardPage()
	{
		if(CurPageIndex > 0)
		{
			DecPageIndex();
			ForcePage = true;
		}
	}
	
	public void backwardPage()
	{
		if(CurPageIndex < PageCount - 1)
		{
			IncPageIndex();
			ForcePage = true;
		}
	}
	
	public bool isFirstPage
	{
		get { return 0 == CurPageIndex; }
	}

	public bool isLastPage
	{
		// With PageCount 0 this is false even on page 0, since the last index is then -1.
		get { return CurPageIndex == PageCount - 1; }
	}
	
	public void RegisterOnPageChange(OnPageIndexChangeDlg func)
	{
		OnPageIndexChange += func;
	}
}
