/*
 * Plain page-index holder that reports each increment or decrement to OnPageIndexChange. Start
 * resets the index to 0 whatever the inspector set, and neither step checks PageCount.
 */
using UnityEngine;

public class UIScrollPanel : MonoBehaviour {
	
	public delegate void OnPageIndexChangeDlg(int curPageIndex);
	
	public int CurPageIndex =0 ;
	public int PageOffset = 0;
	public int PageWith = 0;
	public int PageCount = 0;
	public OnPageIndexChangeDlg OnPageIndexChange = null;

	void Start () {
		CurPageIndex = 0;
		
	}
	
	void Update () {
	}
	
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
	
	/// <summary>
	/// Handlers combine, so several listeners can register.
	/// </summary>
	public void RegisterOnPageChange(OnPageIndexChangeDlg func)
	{
		OnPageIndexChange += func;
	}
};
