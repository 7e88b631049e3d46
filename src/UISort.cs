/*
 * Static layout helpers that place transforms in a row, a column or a grid, spacing them by each
 * item's NGUI widget bounds plus a fixed gap.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


public partial class UISort {
	public static void SortHorizontal(List<Transform> list,Vector3 startPos,float space)
	{
		float s = 0.0f;
		float totols = 0.0f ;
		// Each item sits after the summed widths of the earlier items plus gaps; e.g. widths 100
		// and 50 with space 10 put items at x 0, 110 and 170.
		for(int i = 0; i < list.Count; i ++)
		{
			list[i].transform.localPosition = new Vector3(startPos.x + totols,startPos.y,startPos.z);
			s = NGUIMath.CalculateRelativeWidgetBounds(list[i]).size.x;
			totols += s + space ;
		}
	}

	public static void SortVertical(List<Transform> list,Vector3 startPos,float space)
	{
		float s = 0.0f;
		float totols = 0.0f ;
		for(int i = 0; i < list.Count; i ++)
		{
			list[i].transform.localPosition = new Vector3(startPos.x,startPos.y - totols,startPos.z);
			s = NGUIMath.CalculateRelativeWidgetBounds(list[i]).size.y;
			totols += s + space ;
		}
	}

	public static void Sort(List<Transform> list,int countInLine ,Vector3 startPos,float hSpace,float vSpace)
	{
		float totolsX = 0.0f ;
		float totolsY = 0.0f ;
		for(int i = 0; i < list.Count;)
		{
			totolsX = 0.0f ;
			for(int j = 0; j < countInLine ;j++)
			{
				list[i].transform.localPosition = new Vector3(startPos.x + totolsX,startPos.y - totolsY,startPos.z);
				totolsX += NGUIMath.CalculateRelativeWidgetBounds(list[i]).size.x + hSpace ;
				i++;
				if(i>=list.Count)
				{
					return;
				}
			}
			// The row step uses the height of the item that starts the next row, since i already
			// points past the finished row.
			totolsY += NGUIMath.CalculateRelativeWidgetBounds(list[i]).size.y + vSpace ;
		}
	}
}
