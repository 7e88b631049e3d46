/*
 * Lists level gifts from the misc reference with id 9, one cloned row per gift not yet taken, and
 * on each enable refreshes row statuses and removes rows whose gift has since been taken. items
 * stays index-aligned with misc_conf, holding null for taken gifts, so UpdateState pairs config
 * entry i with row i.
 */
using System.Collections.Generic;
using UnityEngine;

public class SignOrLevelGiftUI : MonoBehaviour 
{
	public GameObject			lblAllRcvd;
	public UIGrid				itemGrid;
	public SignOrLevelGiftItem	itemTemplate;
	public UIDraggablePanel     dragPanel;
	private List<SignOrLevelGiftItem>	items = new List<SignOrLevelGiftItem>();
	
	private void Awake ()
	{
		InitItem();
	}
	
	private void OnEnable ()
	{
		UpdateState();
	}
	
	private void Close ()
	{
		gameObject.SetActive(false);
	}
	
	private void InitItem ()
	{
		MiscReference miscRef = Global.misc_mgr.GetMiscReference(9);
		if (miscRef == null || miscRef.misc_conf == null || miscRef.misc_conf.Length == 0 || !itemTemplate)
		{
			return;
		}
		
		 int itemCount = miscRef.misc_conf.Length;
		
		itemTemplate.gameObject.SetActive(false);
		for (int i=0; i<itemCount; ++i)
		{
			if (!MainPlayer.Instance.HasLevelGift (miscRef.misc_conf[i].p1))
			{
				GameObject item = NGUITools.AddChild(itemGrid.gameObject, itemTemplate.gameObject) ;
				item.SetActive(true);
				// Zero-padded names such as "0002" and "0010" keep name order equal to config
				// order.
				item.name = i.ToString("0000");
				
				items.Add(item.GetComponent<SignOrLevelGiftItem>());
				
				// Each iteration adds exactly one entry, so items[i] is the row just added.
				items[i].SetItem(miscRef.misc_conf[i]);	
			}
			else
			{
				items.Add(null);
				
				continue;
			}
		}
		
		itemGrid.Reposition();
	}
	
	private void UpdateState ()
	{
		MiscReference miscRef = Global.misc_mgr.GetMiscReference(9);
		if (miscRef == null || miscRef.misc_conf == null || miscRef.misc_conf.Length == 0 )
		{
			return;
		}
		
		int isrcv = 0;
		int notrcv = 0;
		int sttus = 0;
		for (int i=0; i<miscRef.misc_conf.Length && i<items.Count; ++i)
		{
			if (MainPlayer.Instance.HasLevelGift (miscRef.misc_conf[i].p1))
			{
				sttus = SignOrLevelGiftItem.RECEIVED;
			}
			else if (MainPlayer.Instance.Level >= miscRef.misc_conf[i].p1)
			{
				sttus = SignOrLevelGiftItem.CAN_RECEIVE;
				// notrcv counts gifts not yet taken, whether claimable now or still above the
				// player's level.
				notrcv++;
			}
			else
			{
				sttus = SignOrLevelGiftItem.CANT_RECEIVE;
				notrcv++;
			}
			
			if (sttus == SignOrLevelGiftItem.RECEIVED)
			{
				if (items[i])
				{
					items[i].gameObject.SetActive(false);
					Destroy(items[i].gameObject);
					items[i] = null;
				}
			}
			else
			{
				if (items[i])
				{
					items[i].SetStatus(sttus);
				}
			}
			
		}
		
		itemGrid.repositionNow = true;
		
		// The all-received label shows only when no gift is left; dragging turns on only above
		// MaxGoods, so 7 remaining gifts enable it and 6 do not.
		lblAllRcvd.SetActive( notrcv == 0 );
		
		dragPanel.enabled = (notrcv > SignOrLevelGiftItem.MaxGoods )?  true : false;
	}
	
	public static void ShowUI ()
	{
		WindowControl.ShowWindowWithCheckCoExist (101,true, true, true);
	}
}
