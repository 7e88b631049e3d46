/*
 * Places the active children of its object on a grid when Reposition is called, or on the next
 * Update after repositionNow is set. It then resizes a background box collider to span them. Only
 * the vertical arrangement moves children, and it leaves a child named "bg" where it is.
 */
using UnityEngine;

public class PropGrid : MonoBehaviour {

    /// <summary>
	/// Direction of the grid's repositioning.
	/// 网格的定位方向。
	/// </summary>

	public enum Arrangement
	{
		Horizontal,//水平
		Vertical,
	}
    public Arrangement arrangement;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
    public int maxPerLine;
    public bool repositionNow = false;
    public BoxCollider backGroundBoxCollider;

    private float startX = 0f;
    private float startY = 0f;
	// Use this for initialization
	void Start () {
        Debug.Log("PropGrid startX=" + startX + ",startY=" + startY);
	}
	
	// Update is called once per frame
	void Update () {
        if (repositionNow)
        {
            // The flag is cleared first so each request lays the grid out once.
            repositionNow = false;
            Reposition();
        }
	}

    public void Reposition()
    {
        float x = 0;
        float y = 0;
        int placedCount = 0;
        if (arrangement == Arrangement.Horizontal)
        {
            for (int i = 0; i < gameObject.transform.childCount; i++)
            {
                Transform t = gameObject.transform.GetChild(i);
                if (t.gameObject.activeInHierarchy)
                {
                    
                }

            }
        }
        else
        {
            for (int i = 0; i < gameObject.transform.childCount; i++)
            {
                Transform t = gameObject.transform.GetChild(i);
                if (t.name != "bg" && t.gameObject.activeInHierarchy)
                {
                    // With maxPerLine set, items fill a column of maxPerLine rows, then start a
                    // new column one cellWidth to the right. For example, with maxPerLine 3 and
                    // 200-unit cells, the fifth item (index 4) gets x 200 and y 200, and so sits
                    // at startY - 200.
                    if (maxPerLine > 0)
                    {
                        x = placedCount / maxPerLine * cellWidth;
                        y = (placedCount % maxPerLine) * (cellHeight);
                    }
                    else
                    {
                        // Without maxPerLine, y becomes more negative with each item and is
                        // subtracted from startY. The first item lands at startY + cellHeight, the
                        // next at startY + 2 * cellHeight, and so on.
                        y = y - cellHeight;
                    }
                    
                    t.transform.localPosition = new Vector3(startX + x, startY - y, t.localPosition.z);
                    placedCount++;
                }
            }
            if (backGroundBoxCollider)
            {
                Vector3 size = backGroundBoxCollider.size;
                // The collider is one cell wider than the items. With maxPerLine 0 the items sit
                // in a single column. Example: 7 items, 3 per line, cell width 200 gives 7*200/3+200,
                // about 666.7.
                size.x = (maxPerLine > 0 ? placedCount * cellWidth / maxPerLine : (placedCount > 0 ? cellWidth : 0f)) + cellWidth;
                Vector3 center = backGroundBoxCollider.center;
                // Centring at half the width keeps the collider's left edge at the local origin.
                center.x = size.x / 2;                
                backGroundBoxCollider.size = size;
                backGroundBoxCollider.center = center;
            }
        }
    }
}
