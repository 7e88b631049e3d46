/*
 * Lays out the active children of its transform when repositionNow is set, then resizes an
 * optional BoxCollider to cover them. In the Vertical arrangement, children named "bg" are skipped
 * and maxPerLine counts items per column, filling top to bottom and then moving right; zero or
 * less means one unbounded column.
 */
using UnityEngine;

public class CompensationGrid : MonoBehaviour {
	/// <summary>
	/// x,y轴上的排列间隔
	/// </summary>
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	
	/// <summary>
	/// x轴上的起始点
	/// </summary>
	private float startX = 0;
	/// <summary>
	/// y轴上的起始点
	/// </summary>
	private float startY = 0;
	
	/// <summary>
	/// 每行排列数
	/// </summary>
	public int maxPerLine;
	
	/// <summary>
	/// 是否立即重新排列
	/// </summary>
	public bool repositionNow = false;
	
	/// <summary>
	/// 计算背景大小用的box
	/// </summary>
	public BoxCollider backGroundBoxCollider;
	
	public enum Arrangement{
		Horizontal,
		Vertical,
	}

	public Arrangement arrangement;
    void Start()
    {
        Debug.Log("ActivityGrid startX=" + startX + ",startY=" + startY);
    }
	
	/// <summary>
	/// Deferring the layout to Update lets several callers set repositionNow in one frame and get a
	/// single Reposition.
	/// </summary>
	void Update () {
		if(repositionNow){
			repositionNow = false;
			Reposition();
		}
	}
	
	public void Reposition()
	{
		if(this.arrangement == Arrangement.Horizontal){
			//遍历所有子对象
			foreach(Transform child in this.gameObject.transform){
				//只处理有效对象
				if(child.gameObject.activeInHierarchy == false){
					continue;
				}
			}
		}
		else{
			float curChildRelativeX = 0;
			float curChildRelativeY = 0;
			// Counts only placed children, so skipped ones leave no gap in the layout.
			int curLineIndex = 0;
			//遍历所有子对象
			for( int i=0; i<this.gameObject.transform.childCount; i++ )
			{
				Transform child = this.gameObject.transform.GetChild(i);
				if( child.name != "bg" && child.gameObject.activeInHierarchy )
				{
					if(maxPerLine > 0) {
						// With maxPerLine of 3 and height 50, the fifth item (index 4) lands at
						// x=1*cellWidth, y=startY-1*50; y grows downward from startY.
						curChildRelativeX = (curLineIndex / maxPerLine * cellWidth);
						curChildRelativeY = startY - (curLineIndex % maxPerLine * cellHeight);
					}else{
						// Without a column limit, x stays 0 and items stack down from startY one
						// cellHeight apart.
						curChildRelativeY = startY - (cellHeight * curLineIndex);
					}
					
					//设置对象相应位置
					child.transform.localPosition = new Vector3(startX + curChildRelativeX,curChildRelativeY,child.localPosition.z);
					
					curLineIndex++;
                    Debug.Log("Reposition Name=" + child.name);
				}
			}
			
			//设置背景
			if(backGroundBoxCollider)
			{
				Vector3 size = backGroundBoxCollider.size;
				Vector3 center = backGroundBoxCollider.center;
				if (arrangement==Arrangement.Horizontal){
					if( maxPerLine > 0 ) 
					{
						size.x = (curLineIndex * cellWidth) / maxPerLine + cellWidth;
					}
				}else{
					if(maxPerLine > 0){
						size.y = (curLineIndex * cellHeight) / maxPerLine + cellHeight;
					}else{
						size.y = curLineIndex * cellHeight ;
					}
				}
				// Half the size, with y negated, so the box spans right and down from the grid
				// origin, where the children are placed.
				center.x = size.x / 2;
				center.y = -size.y / 2;
				
				backGroundBoxCollider.size = size;
				backGroundBoxCollider.center = center;
			}
		}
	}
}
