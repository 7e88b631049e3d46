/*
 * Builds the seven-day sign-in panel from the sign config and marks each day as received,
 * claimable or locked from the player's sign-in bitmask. InitList clones itemObj_ once per
 * configured day in Awake, and both InitItem and the sign-in event set every status through
 * setAllState, which matches rows by list position. OnBtSignIn only calls MainPlayer.OnSignInSet;
 * statuses change only on enable or through SignInChangedEvent.
 */
using UnityEngine;
using System.Collections;
using Network;

public class SignInUI : MonoBehaviour 
{	
	public SignOrLevelGiftItem	itemObj_;
	public UIGrid				itemGrid_;
	private const int A_WEEK_DAYS = 7;
	public ArrayList			itemObjList_ = new ArrayList(A_WEEK_DAYS);
	
	public enum ACTIVITYDAY
	{
		One = 0,
		Two,
		Three,
		Four,
		Five,
		Six,
		Seven
	}
	
	private void Awake ()
	{
		InitList();
	}
	private void OnEnable ()
	{
		MainPlayer.SignInChangedEvent += OnSignInEvent;
		InitItem ();
	}
	
	private void OnDisable ()
	{
		MainPlayer.SignInChangedEvent -= OnSignInEvent;
		SignInTips.ClearTips();
	}
	
	private void Close ()
	{
		gameObject.SetActive(false);
	}

	private void InitList	()
	{
		SignManager conf = Global.config.sign_manager;
		SignItemInfo[] infos = null;
		
		for (int i = 0; i < A_WEEK_DAYS; i++)
		{
			infos = conf.sign_setting[i].items;
			// A day with no item list gets no row, so later days shift down one position in
			// itemObjList_.
			if (infos != null)
			{
				SignOrLevelGiftItem go = GameObject.Instantiate(itemObj_) as SignOrLevelGiftItem;
				go.transform.parent = itemObj_.transform.parent;
				go.transform.localScale = itemObj_.transform.localScale;
				go.transform.localPosition = itemObj_.transform.localPosition;				
				go.gameObject.SetActive(true);
				
				// The first six days get a numbered day label and the seventh the fixed
				// consecutive sign-in label.
				if (i < 6)
				{
					go.SetItem(string.Format("第{0}天", i+1), infos);
				}
				else
				{
					go.SetItem("连续签到礼", infos);
				}
				
				itemObjList_.Add(go);
			}
		}
		
		itemGrid_.repositionNow = true;
	}
	
	private string	intToChinese (int day)
	{
		switch (day)
		{
		case 1:	return "一";
		case 2: return "二";
		case 3: return "三";
		case 4: return "四";
		case 5: return "五";
		case 6: return "六";
		case 7: return "七";
		default: return null;
		}
	}
	
	private void InitItem ()
	{
		// isday is bit 0 of signCount, and count is the number of set bits among the low seven,
		// plus one when bit 0 is clear. For example 0b101 gives isday true and count 2, while
		// 0b110 gives isday false and count 3.
		bool isday = ((MainPlayer.Instance.signIn_.signCount & 1) > 0) ? true : false;
		int count = 0;
		int v = 1;
		for (int i = 0; i < A_WEEK_DAYS; i++)
		{		
			if ((MainPlayer.Instance.signIn_.signCount & v) > 0)
				count++;
			v <<= 1;
		}
		if (!isday)
			++count;
		
		setAllState (isday, count);
	}
	
	private void OnSignInEvent (bool isday, int count)
	{
		setAllState(isday, count);
		ActivitySignUI.UpdateNumber ();
	}
	
	private void setAllState (bool isday, int count)
	{		
		int i = 0;
		// s is the zero-based current day: earlier rows are received, row s is received or
		// claimable by isday, later rows are locked. With count 3 and isday false, rows 0 and 1
		// are received and row 2 is claimable.
		int s = count - 1;
		
		foreach (SignOrLevelGiftItem item in itemObjList_)
		{
			if (i == s)	// 今日签到
			{
				if (isday)
					item.SetStatus(SignOrLevelGiftItem.RECEIVED);
				else
					item.SetStatus(SignOrLevelGiftItem.CAN_RECEIVE);
			}
			else if (i < s)		// 之前的签到日期
			{
				item.SetStatus(SignOrLevelGiftItem.RECEIVED);
			}
			else	// 之后的签到日期
			{
				item.SetStatus(SignOrLevelGiftItem.CANT_RECEIVE);
			}
			i++;
		}
	}
	
	private void OnBtSignIn ()
	{
		MainPlayer.Instance.OnSignInSet();
	}
		
	private void OnClear ()
	{
		SignInTips.ClearTips();
	}
	
	private void ShowGetThingPrompt( int day )
	{
		SignManager conf = Global.config.sign_manager;
		// day is one-based, so day 1 reads sign_setting[0].
		SignItemInfo[] infos = conf.sign_setting[day-1].items;
		foreach (SignItemInfo info in infos)
		{
			ItemReference itemRef = Global.item_mgr.GetReference(info.id);
			GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_REWARD)+": {0}", itemRef.Name), false);
		}
	}
	
	public static void ShowUI ()
	{
		WindowControl.ShowWindowWithCheckCoExist (100,true, true,true);
	}
}
