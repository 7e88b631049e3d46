/*
 * Fills one reward row, either a level gift from a MiscConfig entry or a sign-in day from a
 * SignItemInfo array, and colours it by one of three status codes. A level-gift row keeps its
 * config and level so that OnReceiveLevelGift can check bag space, mark the row received, update
 * the tab number, send the claim through MainPlayer and refresh ClientReWardIcon. Both SetItem and
 * OnReceiveLevelGift read the same six (id, count) pairs.
 */
using System.Collections.Generic;
using UnityEngine;
using Network;

/// <summary>
/// One item id and amount of a gift, passed in a list for the bag-space check.
/// </summary>
public struct ItemCheck
{
	public	int		itemRef;
	public int		itemCnt;	
}

public class SignOrLevelGiftItem : MonoBehaviour 
{	
	public const int RECEIVED = 1;
	public const int CAN_RECEIVE = 2;
	public const int CANT_RECEIVE = 3;
	/// <summary>
	/// Row count above which SignOrLevelGiftUI turns on dragging.
	/// </summary>
	public const int MaxGoods = 6;
	
	public 	UILabel 		lblCondition;
	public	ThingItem[]		items;
	public	UILabel 		lblStatus;
	public	UIImageButton	btnStatus;
	public	GameObject 		spriteRcvd;
	
	public	UITabCheckbox	tabRefresh;
	
	private static Color	ColorGray = new Color(193.0f/255, 193.0f/255, 193.0f/255);
	private static Color	ColorGreen = new Color(75.0f/255, 180.0f/255, 16.0f/255);
	private static Color	ColorRed = new Color(255.0f/255, 0.0f, 0.0f);
	private static Color ColorYellow = new Color(213.0f/255,213.0f,155.0f);
	
	private int	levelLimit;
	private MiscConfig giftConf;
	
	public void SetItem( MiscConfig giftConf)
	{
		// Needs at least six item slots, one per reward pair; otherwise the row is left untouched.
		if (lblCondition == null || items==null || items.Length < 6)
		{
			return;
		}
		
		this.giftConf = giftConf;
		// p1 is the required level, shown with the 级 suffix and kept in levelLimit for the claim;
		// pairs p2/p3 through p10/p11 are item id and count, and an id of zero or less clears that
		// slot.
		lblCondition.text = giftConf.p1+"级";
		levelLimit = giftConf.p1;
		if (giftConf.p2 > 0)
		{
			items[0].SetItemInfor(Global.item_mgr.GetReference(giftConf.p2), giftConf.p3, true);
		}
		else
		{
			items[0].Clear();
		}
		
		if (giftConf.p4 > 0)
		{
			items[1].SetItemInfor(Global.item_mgr.GetReference(giftConf.p4), giftConf.p5, true);
		}
		else
		{
			items[1].Clear();
		}
		
		if (giftConf.p6 > 0)
		{
			items[2].SetItemInfor(Global.item_mgr.GetReference(giftConf.p6), giftConf.p7, true);
		}
		else
		{
			items[2].Clear();
		}

		if (giftConf.p8 > 0)
		{
			items[3].SetItemInfor(Global.item_mgr.GetReference(giftConf.p8), giftConf.p9, true);
		}
		else
		{
			items[3].Clear();
		}
		
		if (giftConf.p10 > 0)
		{
			items[4].SetItemInfor(Global.item_mgr.GetReference(giftConf.p10), giftConf.p11, true);
		}
		else
		{
			items[4].Clear();
		}
		
		// The sixth pair is held as strings and parsed; int.Parse throws a FormatException when
		// the text is not an integer.
		if (int.Parse(giftConf.p12) > 0)
		{
			items[5].SetItemInfor(Global.item_mgr.GetReference(int.Parse(giftConf.p12)), int.Parse(giftConf.p13), true);
		}
		else
		{
			items[5].Clear();
		}
	}
	
	public void SetItem (string condition, SignItemInfo[] signItem)
	{
		ItemReference itemRef = null;
		if (items == null)
		{
			return;
		}
		
		lblCondition.text = condition;
		for (int i = 0; i < items.Length; i++)
		{
			// Slots past the end of signItem are not touched and keep what they showed before.
			if (i < signItem.Length)
			{
				if (signItem[i] != null)
				{
					itemRef = Global.item_mgr.GetReference(signItem[i].id);
					items[i].SetItemInfor(itemRef, signItem[i].count, true);
				}
				else
				{
					items[i].Clear();
				}
			}
		}
	}
	
	public void SetStatus(int status)
	{
		// A missing widget makes the call do nothing.
		if (!lblCondition || !lblStatus || !btnStatus || !spriteRcvd)
			return;

		if (status == RECEIVED)
		{
			lblCondition.color = ColorGreen;
			lblStatus.text = ErrorCodes.GetText(ErrorCodes.COMMON_RECEIVED);
			btnStatus.gameObject.SetActive(false);
			spriteRcvd.SetActive(true);
		}
		else if (status == CAN_RECEIVE)
		{		
			lblCondition.color = ColorGreen;
			lblStatus.color = ColorYellow;
			btnStatus.gameObject.SetActive(true);
			spriteRcvd.SetActive(false);
		}
		else
		{
			// Any status other than RECEIVED and CAN_RECEIVE, CANT_RECEIVE included, is shown as
			// locked.
			lblCondition.color = ColorRed;
			lblStatus.color = ColorGray;
			btnStatus.gameObject.SetActive(false);
			spriteRcvd.SetActive(false);
		}
	}
	
	private void OnReceiveLevelGift ()
	{
		List<ItemCheck>		listItem = new List<ItemCheck>();
		// ItemCheck is a struct, so each Add copies its current fields and reusing the one
		// variable leaves earlier entries unchanged.
		ItemCheck 	itemCheck;
		
		if (giftConf.p2 > 0){
			itemCheck.itemRef = giftConf.p2;
			itemCheck.itemCnt = giftConf.p3;
			listItem.Add(itemCheck);
		}
			
		if (giftConf.p4 > 0){
			itemCheck.itemRef = giftConf.p4;
			itemCheck.itemCnt = giftConf.p5;
			listItem.Add(itemCheck);
		}
		
		if (giftConf.p6 > 0){
			itemCheck.itemRef = giftConf.p6;
			itemCheck.itemCnt = giftConf.p7;
			listItem.Add(itemCheck);
		}
		
		if (giftConf.p8 > 0){
			itemCheck.itemRef = giftConf.p8;
			itemCheck.itemCnt = giftConf.p9;
			listItem.Add(itemCheck);
		}
		
		if (giftConf.p10 > 0){
			itemCheck.itemRef = giftConf.p10;
			itemCheck.itemCnt = giftConf.p11;
			listItem.Add(itemCheck);
		}
		
		if (int.Parse(giftConf.p12) > 0){
			itemCheck.itemRef = int.Parse(giftConf.p12);
			itemCheck.itemCnt = int.Parse(giftConf.p13);
			listItem.Add(itemCheck);
		}
		
		for (int i = 0; i < listItem.Count; i++)
		{
			LOG.Trace("领奖物品:{0} ,个数:{1}",Global.item_mgr.GetReference(listItem[i].itemRef).Name, listItem[i].itemCnt);
		}
		
		// A full bag stops the claim before any status, tab number or request changes.
		if (!MainPlayer.Instance.HasEmptyPosInBag(listItem))
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_BAG_SPACE, false);
			return;
		}
		
		SetStatus(RECEIVED);
		// The tab number is one less than the claimable count read here, before
		// MainPlayer.OnReceiveLevelGift is called.
		if (tabRefresh)
			tabRefresh.SetNumber(MainPlayer.Instance.GetLevelGiftCanRcvCount()-1);
		MainPlayer.Instance.OnReceiveLevelGift (levelLimit);
		
		if (ClientReWardIcon.instance_)
		{
			ClientReWardIcon.instance_.PushActivitySign();
		}
    }
}
