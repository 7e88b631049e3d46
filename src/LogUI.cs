/*
 * Shows recorded log entries in a scrollable list that can be filtered by log type, with a tip
 * that shows a clicked entry's full stack. LogWindow walks LogManager's records, fills pooled
 * LogItem rows, hides the leftover rows and asks UIGridLog to lay them out again. Each LogItem
 * writes its one-line text and hands a longer text with the stack to its LogPreSuffix, which
 * pushes it into a LogStackTip when clicked. UIGridLog waits for its own Start before laying out,
 * then applies a requested layout on a later Update once repositionNow is set.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 日志窗口每行日志.
/// </summary>
public class LogItem : MonoBehaviour
{
	public LogPreSuffix logPreSuffix;
	public UILabel label;

	void Start()
	{

	}

	/// <summary>
	/// Builds an NGUI color-tagged prefix from the record type; a type not in the switch leaves the
	/// prefix empty, so the text gets no tag.
	/// </summary>
	public void SetLog(LogRecord logRecord)
	{
        string logpre = string.Empty;
		switch (logRecord.type)
		{
			case LogType.Error:
                logpre = "[FF0000][Error]>";
				break;
			case LogType.Assert:
                logpre = "[00FF00][Assert]>";
				break;
			case LogType.Warning:
                logpre = "[FFFF00][Warning]>";
				break;
			case LogType.Log:
                logpre = "[FFFFFF][Log]>";
				break;
			case LogType.Exception:
                logpre = "[00FFFF][Exception]>";
				break;
		}
        
		label.text = logpre + logRecord.logTime + " " + logRecord.log;
        // The row label keeps time and message on one line, while the tip text puts prefix and
        // time, message and stack on separate lines, with the stack starting after a color tag.
        logPreSuffix.stack = logpre + logRecord.logTime + "\n" + logRecord.log + "\n[FFFFFF]" + logRecord.stack;

        // 调整碰撞框大小.
        Vector3 bouds = NGUIMath.CalculateRelativeWidgetBounds(transform.parent, transform).size;
        BoxCollider boxcollider = GetComponent<BoxCollider>();
        // Only the collider height changes, to a fixed 26; its width and depth stay as they were.
        bouds.y = 26;
        boxcollider.size = new Vector3(boxcollider.size.x, bouds.y, boxcollider.size.z);
	}
}
/// <summary>
/// 日志查看窗口.
/// </summary>
public class LogWindow : MonoBehaviour 
{
	public UITabCheckbox checkBoxAll;
	public UIDraggablePanel dragPanel;
	public GameObject itemContainer;
	public GameObject itemTemplet;
	public LogStackTip stackTip;

	/// <summary>
	/// Pool of rows created so far; rows are reused in order and never removed, only hidden.
	/// </summary>
	public List<LogItem> itemList = new List<LogItem>();

	/// <summary>
	/// Hides the stack tip first. If the All tab is already checked, the list is rebuilt at once;
	/// otherwise this only marks that tab checked and does not call ShowAll itself.
	/// </summary>
	void OnEnable()
    {
		stackTip.gameObject.SetActive(false);

		if (checkBoxAll.isChecked)
        {
			ShowAll(true);
		}
        else
        {
			checkBoxAll.startsChecked = true;
			checkBoxAll.isChecked = true;
		}
	}

	/// <summary>
	/// Clones the template at its position and rotation under the template's parent, resets the
	/// scale to one and adds the row to the pool.
	/// </summary>
	private LogItem createItem()
	{
		GameObject go = Instantiate(itemTemplet.gameObject, itemTemplet.transform.position, 
			itemTemplet.transform.rotation) as GameObject;
		go.transform.parent = itemTemplet.transform.parent;
		go.transform.localScale = new Vector3(1, 1, 1);

		LogItem logItem = go.GetComponent<LogItem>();
		itemList.Add(logItem);

		return logItem;
	}

	/// <summary>
	/// Refills the pool from the start with matching records in LogManager order, creating rows
	/// only when the pool runs out. Example: with 5 pooled rows and 3 matching records, rows 0 to 2
	/// are filled and rows 3 and 4 are hidden; with 7 matching records, two new rows are created.
	/// </summary>
	private void ShowRecord(LogType logType, bool all = false)
	{
		int count = itemList.Count;
		bool enable;
		int shownCount = 0;
		LogItem logItem = null;
		// shownCount counts only matching records, so the visible rows stay contiguous from index zero.
		foreach (LogRecord recordLog in LogManager.GetEnumerator())
		{
			// When all is true, every record matches and logType is ignored.
			if (all)
				enable = true;
			else
				if (recordLog.type == logType)
					enable = true;
				else
					enable = false;

			if (enable)
			{
				if (shownCount < count)
					logItem = itemList[shownCount];
				else
					logItem = createItem();
				logItem.SetLog(recordLog);
				logItem.gameObject.SetActive(true);
				shownCount ++;
			}
		}

		// 隐藏多余的frame.
		for (int i = shownCount; i < count; i ++)
		{
			logItem = itemList[i];
			logItem.gameObject.SetActive(false);
		}
		// 重新排列.
		UIGridLog grid = itemContainer.GetComponent<UIGridLog>();
		// The grid lays the rows out in its Update, not during this call.
		grid.repositionNow = true;

		// The scroll position and clip area are reset to fixed values, so each refresh starts from
		// the same view.
		if (dragPanel.panel)
		{
			dragPanel.ResetPos();

			// 移动可拖容器坐标.
			dragPanel.transform.localPosition = new Vector3(45.37F, 38.47641F, 0);
			// 调整可拖区域的大小.
			dragPanel.panel.clipRange = new Vector4(0, 0, 810, 460);
		}
	}
	/// <summary>
	/// Each tab handler rebuilds only when its tab becomes checked, so an unchecking event does
	/// nothing.
	/// </summary>
	private void ShowAll(bool isChecked)
	{
		if (isChecked)
			ShowRecord(LogType.Log, true);
	}
	private void ShowError(bool isChecked)
	{
		if (isChecked)
			ShowRecord(LogType.Error);
	}
	private void ShowAssert(bool isChecked)
	{
		if (isChecked)
			ShowRecord(LogType.Assert);
	}
	private void ShowWarning(bool isChecked)
	{
		if (isChecked)
			ShowRecord(LogType.Warning);
	}
	private void ShowLog(bool isChecked)
	{
		if (isChecked)
			ShowRecord(LogType.Log);
	}
	private void ShowException(bool isChecked)
	{
		if (isChecked)
			ShowRecord(LogType.Exception);
	}
	
	private void Close()
	{
		gameObject.SetActive(false);
	}
	/// <summary>
	/// Empties LogManager only; rows already on screen stay until the next rebuild.
	/// </summary>
	private void Clear()
	{
		LogManager.Clear();
	}

	public static void ShowUI()
	{
        WindowControl.ShowWindowWithCheckCoExistDelay(GameUIDefine.LOG_WINDOW, true, true, true);
	}
}
/// <summary>
/// 日志前后缀.
/// </summary>
public class LogPreSuffix : MonoBehaviour
{
	public LogStackTip stackTip;
	public string clipboardData;

	private string _stack;
	/// <summary>
	/// Write-only; the text is read only when the row is clicked.
	/// </summary>
	public string stack { set {_stack = value;}}

	/// <summary>
	/// The tip is filled before it is activated, so it never appears with an earlier row's text.
	/// </summary>
	void OnMouseUp()
	{
		stackTip.SetStack(_stack);
		stackTip.gameObject.SetActive(true);
	}
}

public class LogStackTip : MonoBehaviour
{
	public UILabel label;
	public UIDraggablePanel dragPanel;

	void Start()
	{

	}
	
	/// <summary>
	/// After each new text, the scroll view is reset to a fixed offset and clip size, but only when
	/// the drag panel has a panel.
	/// </summary>
	public void SetStack(string stack)
	{
		label.text = stack;

		if (dragPanel.panel)
		{
			dragPanel.ResetPos();

			// 移动可拖容器坐标.
			dragPanel.transform.localPosition = new Vector3(-243.31F, 221.18F, -1);

			// 调整可拖区域的大小.
			dragPanel.panel.clipRange = new Vector4(289.21F, -171.3F, 580, 360);
		}
	}
	
	private void Close()
	{
		gameObject.SetActive(false);
	}
}
[ExecuteInEditMode]
public class UIGridLog : MonoBehaviour
{
	public enum Arrangement
	{
		Horizontal,
		Vertical,
	}
	public Arrangement arrangement;
	public int maxPerLine = 0;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool repositionNow = false;
	public bool hideInactive = true;
	public bool sorted = false;
	public float gap = 0;

	/// <summary>
	/// Set in Start; until then, Reposition only flags repositionNow.
	/// </summary>
	bool mStarted = false;
	
	void Start ()
	{
		mStarted = true;
		Reposition();
	}
	
	/// <summary>
	/// ExecuteInEditMode makes this run in the editor too, so layout requests are applied there as
	/// well.
	/// </summary>
	void Update ()
	{
		if (repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}

	public static int SortByName (Transform a, Transform b) { return string.Compare(a.name, b.name); }

	/// <summary>
	/// Lays out children as cells; a maxPerLine of 0 means no wrapping, so x keeps growing and y
	/// stays 0.
	/// </summary>
	public void Reposition ()
	{
		if (!mStarted)
		{
			repositionNow = true;
			return;
		}
		
		Transform myTrans = transform;
		
		int x = 0;
		int y = 0;
		float position = 0;

        if (sorted)
        {
            // Sorted list -- useful for folders
            List<Transform> list = new List<Transform>();

            for (int i = 0; i < myTrans.childCount; ++i)
            {
                Transform t = myTrans.GetChild(i);

                if (t)
                {
					if (!hideInactive || NGUITools.GetActive(t.gameObject))
                    list.Add(t);
                }
            }

            list.Sort(SortByName);

            for (int i = 0, imax = list.Count; i < imax; ++i)
            {
                Transform t = list[i];

				if (!NGUITools.GetActive(t.gameObject) && hideInactive) continue;

                // Save the current Z
                float depth = t.localPosition.z;

                // Vertical swaps the roles: the running index moves down a column, and y steps to
                // the next column on the right.
                t.localPosition = (int)arrangement == 0 ?
                    new Vector3(cellWidth * x, -cellHeight * y, depth) :
                    new Vector3(cellWidth * y, -cellHeight * x, depth);

                if (++x >= maxPerLine && maxPerLine > 0)
                {
                    x = 0;
                    ++y;
                }
            }
        }
        else
        {
            for (int i = 0; i < myTrans.childCount; ++i)
            {
                Transform t = myTrans.GetChild(i);

                if (!NGUITools.GetActive(t.gameObject) && hideInactive) continue;
				
				// The unsorted vertical case ignores cellHeight and stacks each child below the
				// last by its measured height plus gap. Example: heights 26 and 40 with gap 2
				// place three children at y 0, -28 and -70, each keeping its own x.
				Vector3 tSize = NGUIMath.CalculateRelativeWidgetBounds(t.parent, t).size;
				
                // Save the current Z
                float depth = t.localPosition.z;
				
                if ((int)arrangement == 0)
                {
                    t.localPosition = new Vector3(cellWidth * x, -cellHeight * y, depth);
                }
                else
                {
                   //位置应该以Y值连续叠加
					t.localPosition = new Vector3(t.localPosition.x,  position, depth);
                }

                if (++x >= maxPerLine && maxPerLine > 0)
                {
                    x = 0;
                    ++y;
                }
				position -= tSize.y + gap;

            }
        }

        // Refreshes the scrollbars of any parent drag panel after the content has moved.
        UIDraggablePanel drag = NGUITools.FindInParents<UIDraggablePanel>(gameObject);

        if (drag != null)
            drag.UpdateScrollbars(true);
    }
}
