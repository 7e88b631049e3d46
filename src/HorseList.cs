/*
 * Runs the selection roulette over five HorseItems. PlayAndSelect sets a step count, and Update
 * moves the highlight one item per interval, speeding up over the first four steps and slowing
 * over the last five, then raises the static OnEventSelectPlayStop. Setting SelectedIndex
 * highlights the item at that index and clears the rest.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class HorseList : MonoBehaviour
{
    private bool _isPlay;
    public static event Action OnEventSelectPlayStop;

    public List<HorseItem> horseList = new List<HorseItem>();
    /// <summary>
    /// -1 means nothing has been highlighted yet.
    /// </summary>
    private int _selectedIndex = -1;
    // 播放次数
    private int _moveCount;
    // 播放计数
    private int _moveCountTmp;
    // 间隔
    private int _interval;

    private long lastTime;
    
    void Update()
    {
        if (_isPlay)
        {
            long curTime = GlobalFun.GetTimestamp();
            if (curTime - lastTime > _interval)
            {
                lastTime = curTime;
				Debug.Log("SelectedIndex="+SelectedIndex);
                // Wraps over five items, 4 back to 0, whatever horseList's length.
                SelectedIndex = (SelectedIndex + 1) % 5;
                if (_moveCountTmp < _moveCount)
                {
                    _moveCountTmp++;
                    //上升
                    if (_moveCountTmp <= 4)
                    {
                        // The interval starts at 300 and drops to 100 after four steps; the last
                        // five steps add 50 each, ending at 350. The two ranges never overlap
                        // since _moveCount is at least 15.
                        _interval -= 50;
                    }
                    //下降
                    else if (_moveCount - _moveCountTmp <= 4)
                    {
                        _interval += 50;
                    }
                }
                else
                {
                    _isPlay = false;
                    if (OnEventSelectPlayStop != null)
                    {
                        OnEventSelectPlayStop();
                    }
                }
            }            
        }
    }

    public void PlayAndSelect(int index)
    {
        _interval = 300;
		//从1.开始
        if (SelectedIndex < 0)
        {
            // Update advances _moveCount + 1 times, so from -1 the highlight ends at (index + 15)
            // % 5, which equals index; for index 2 it moves 18 times.
            _moveCount = index + 15;
        }
        else
        {
			//从当前选中开始
            _moveCount = (4 - SelectedIndex) + index + 15;
        }
        _moveCountTmp = 0;
        _isPlay = true;
    }

    public void NoSelectAll()
    {
        int count = horseList.Count;
        for (int i = 0; i < count; i++)
        {
            horseList[i].Selected = false;
        }
    }

    public void Selected(int id)
    {
        for (int i = 0; i < horseList.Count; i++)
        {
            HorseItem item = horseList[i];
            item.Selected = (item.ID == id);
        }
    }
    
    public int GetFirstHorseId()
    {
        // Throws if horseList is empty.
        return horseList[0].ID;
    }

    public int SelectedIndex
    {
        get 
        {
            return _selectedIndex;
        }
        set
        {
            _selectedIndex = value;
            for (int i = 0; i < horseList.Count; i++)
            {
                horseList[i].Selected = (i == _selectedIndex);
            }
        }
    }
}
