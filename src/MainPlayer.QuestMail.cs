/*
 * Handles quest and mail messages from the server for the main player and holds the caches and
 * helper types they use. ProtoProcessor_Quest.Execute reads the action, error and quest id from a
 * native message and dispatches to the player's quest handlers. ProtoProcessor_Mail.Execute keeps
 * the mailbox digest cache, the mail content cache and the unread count in step with server
 * replies, then raises the static mail events so UI code can react. The file also holds comparers
 * for sorting bag items and group requests, compensation records with their cache, and the quest
 * event arguments.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using static Proto;

/// <summary>
/// 集中管理一级数据模型的类
/// </summary>
partial class MainPlayer : ClientRole
{
	/// <summary>
	/// Runs when the server answers a cancel request. On success it drops the quest from the
	/// current list, updates its completion count according to the quest's rules, and then,
	/// whatever the result, shows a prompt and raises the cancel event.
	/// </summary>
	private void OnServerNotifyQuestCancel(CancelQuestResult cqr, int questId)
	{
		if (CancelQuestResult.OK == cqr)
		{
			// The quest may already be gone from the current list, so QuestCancel runs only when a
			// quest was actually removed.
			PlayerCurrentQuest quest = CurrentQuestList_Remove(questId);
			if (quest != null)
			{
				quest.QuestCancel();
			}
			QuestReference questRef = Global.quest_mgr.GetReference(questId);
			if (questRef != null)
			{
				// Holiday type 3 and LuoLanShouHuZhe quests always pass 1 to UpdateCompleteCount,
				// whatever their CleanType.
				if (questRef.HolidayType == 3
					|| questRef.TaskType == (int)Quest.Type.LuoLanShouHuZhe)
				{
					completedQuestList_.UpdateCompleteCount(questRef, 1);
				}
				else
				{
					// CleanType 1 passes 1; CleanType 2 passes the rest of the quest's repeat
					// allowance; any other CleanType leaves the count alone.
					switch (questRef.CleanType)
					{
						case 1://Cleanup/break count
							completedQuestList_.UpdateCompleteCount(questRef, 1);
							break;
						case 2://Leave a count
							{
								// With RepeatCount 5 and 2 completions the call passes 3; with 5
								// completions or more nothing is passed.
								int repeatCount = questRef.RepeatCount;
								int completeCount = GetQuestCompleteCount(questRef);
								if (repeatCount > completeCount)
								{
									completedQuestList_.UpdateCompleteCount(questRef, repeatCount - completeCount);
								}
							}
							break;
					}
				}
			}
		}

		// The prompt is looked up from the result code, so failed cancels show their reason as
		// well; a questId of 0 or less shows nothing.
		if (questId > 0)
		{
			var msg = EnumDescribe<CancelQuestResult>.Get(cqr);
			if (msg != null)
				GameMessgeUI.ShowPrompt(msg.Name, false, 0, maxlevelGift, 1.5f);
		}

		// The event has no NPC, so it carries Common.INVALID_SN as the NPC serial number.
		RaiseQuestEvent(OnQuestCancelEvent, questId, (short)cqr, Common.INVALID_SN);
	}

	/// <summary>
	/// Returns true as soon as any current quest needs the item; false when the list is empty.
	/// </summary>
	public bool IsCurrentQuestNeedItem(int id)
	{
		foreach(var q in currentQuestList_)
		{
			if (q.IsQuestNeedItem(id))
				return true;
		}
		return false;
	} 

	/// <summary>
	/// Returns true as soon as any current quest needs this map object to complete; false when the
	/// list is empty.
	/// </summary>
	public bool IsMapObject_InCurrentQuestCompleteCondition(int mapObjRefId)
	{
		foreach (var q in currentQuestList_)
		{
			if (q.IsMapObjectCompleteNeed(mapObjRefId))
				return true;
		}
		return false;
	}

	/// <summary>
	/// Orders items by time left, least first; among equal times bound items come before unbound
	/// ones.
	/// </summary>
	class IndexAndItemComparer_ByExpire : IComparer<IndexAndItem>
	{
		public int Compare(IndexAndItem x, IndexAndItem y) {
			uint t1 = x.Item.TimeLeft();
			uint t2 = y.Item.TimeLeft();
			
			if(t1 < t2)
				return -1;
			
			if(t1 > t2)
				return 1;
			
			bool isBinded1 = x.Item.IsBinded();
			bool isBinded2 = y.Item.IsBinded();
			
			if(isBinded1 != isBinded2)
			{
				if(isBinded1)
					return -1;
				else
					return 1;
			}
			
			return 0;
		}
	}

	/// <summary>
	/// Sends a trace request for one quest; the server's QuestTrace reply is ignored by
	/// ProtoProcessor_Quest.
	/// </summary>
	public void RequestQuestTrace(int questId,int TraceIndex)
	{
		LOG.Debug("RequestQuestTrace");
		// The using block disposes the packet after Send.
		using (MsgPacket.Quest msg = new MsgPacket.Quest(Proto.C2SQuest.Action.QuestTrace))
		{
			msg.SetQuestId(questId);
			msg.SetParam1(TraceIndex);
			msg.Send();
			LOG.Debug("End REquestQuestTrace");
		}
	}

	/// <summary>
	/// Adds the p1 of every config whose FuncID is 1 and which passes pred to container, each with
	/// count 1; a null list adds nothing.
	/// </summary>
	private static void AddConditionAward(int questId, IEnumerable<AwardCfg> cfgList,Predicate<AwardCfg> pred, QuestAwardList container)
	{
		if(cfgList != null)
		{
			foreach(var cfg in cfgList)
			{
				if (cfg.FuncID == 1 && pred(cfg))
					container.Add(questId, cfg.p1, 1);
			}
		}
	}
	
	/// <summary>
	/// Collects the award items of every current quest with the given holiday type. It returns null
	/// when there are no current quests or no awards match, because the list is only created for
	/// the first matching item.
	/// </summary>
	public QuestAwardList GetIBAcquireQuestAward(int holidayType)
	{
		// The static Instance is used here, not this.
		var player = Instance;
		
		if (player.currentQuestList_.Count == 0)
			return null;
		
		QuestAwardList ibQuestList = null;
		
		foreach (var q in player.currentQuestList_)
		{
			QuestReference qRef = q.Ref;
			if (qRef.HolidayType == holidayType)
			{
				if (q.AwardItems != null)
				{
					foreach (ItemList.Entry e in q.AwardItems)
					{
						if (ibQuestList == null)
							ibQuestList = new QuestAwardList();
						
						ibQuestList.Add(q.questId_, e.ItemId, e.Count);
					}
				}
			}
		}
		return ibQuestList;
	}
	
	/// <summary>
	/// Maps each current quest id to the status CheckStatus reports for this player; returns null,
	/// not an empty map, when there are no current quests.
	/// </summary>
	public Dictionary<int, Quest.Status> GetCurrentQuestStatus()
	{
		if (currentQuestList_.Count == 0)
			return null;
		
		var result = new Dictionary<int, Quest.Status>(currentQuestList_.Count);
		foreach (var q in currentQuestList_)
		{
			Quest.Status s = q.CheckStatus(this);
			// Dictionary.Add throws if two current quests share a QuestId.
			result.Add(q.QuestId, s);
		}
		return result;
	}

	/// <summary>
	/// Pairs an item with its slot index in the bag so the index survives sorting.
	/// </summary>
	private struct IndexAndItem
	{
		public readonly int IndexOfBag;
		public readonly ClientItem Item;
		
		public IndexAndItem(int indexOfBag, ClientItem ci) {
			IndexOfBag = indexOfBag;
			Item = ci;
		}
	}

	/// <summary>
	/// Sort order for bag items. Null items go last; then IK1 ascending, then quality, IK2, IK3,
	/// reference level, stars and reference ID, each descending.
	/// </summary>
	private class CollationComparer : IComparer<IndexAndItem>
	{
		public int Compare(IndexAndItem item1, IndexAndItem item2)
		{
			var t1 = item1.Item;
			var t2 = item2.Item;
			
			if(t1 == null)
				return t2 == null ? 0 : 1;
			
			if(t2 == null)
				return -1;
			
			// For example, with equal IK1, quality 4 sorts before quality 2, whatever the IK2
			// values.
			if(t1.reference.IK1 < t2.reference.IK1)
				return -1;
			if(t1.reference.IK1 > t2.reference.IK1)
				return 1;
			
			if(t1.quality > t2.quality)
				return -1;
			if(t1.quality < t2.quality)
				return 1;
			
			if(t1.reference.IK2 > t2.reference.IK2)
				return -1;
			if(t1.reference.IK2 < t2.reference.IK2)
				return 1;
			
			if(t1.reference.IK3 > t2.reference.IK3)
				return -1;
			if(t1.reference.IK3 < t2.reference.IK3)
				return 1;
			
			if(t1.reference.level > t2.reference.level)
				return -1;
			if(t1.reference.level < t2.reference.level)
				return 1;
			
			if(t1.stars > t2.stars)
				return -1;
			if(t1.stars < t2.stars)
				return 1;
			
			if(t1.reference.ID > t2.reference.ID)
				return -1;
			if(t1.reference.ID < t2.reference.ID)
				return 1;
			
			return 0;
		}
	}


	/// <summary>
	/// A compensation entry: id, text, expiry, money, amount, and parallel lists of item reference
	/// ids and counts matched by index.
	/// </summary>
	public class CompensateData
	{
		public readonly string id;
		public readonly string comment;
		public readonly long expire_time;
		public readonly int money;
		public readonly int amount;
		public readonly List<int> item_ref_list = new List<int>();
		public readonly List<int> item_cnt_list = new List<int>();

		public CompensateData(System.IntPtr p)
		{
			id = Proto.Compensate.get_id(p);
			comment = Proto.Compensate.get_comment(p);
			expire_time = Proto.Compensate.get_expire_time(p);
			money = Proto.Compensate.get_money(p);
			amount = Proto.Compensate.get_amount(p);

			Debug.Log("MainPlayer.CompensateData.CompensateData item_ref_size=" + Proto.Compensate.item_ref_size(p));

			// The two lists are filled from separate size calls, so their lengths follow the
			// message and are not checked against each other.
			for (int i = 0; i < Proto.Compensate.item_ref_size(p); ++i)
			{
				item_ref_list.Add(Proto.Compensate.get_item_ref(p, i));
			}

			Debug.Log("MainPlayer.CompensateData.CompensateData item_cnt_size=" + Proto.Compensate.item_cnt_size(p));
			for (int i = 0; i < Proto.Compensate.item_cnt_size(p); ++i)
			{
				item_cnt_list.Add(Proto.Compensate.get_item_cnt(p, i));
			}
		}

		/// <summary>
		/// This constructor takes no items from a message and fills both lists with the values 0
		/// through 4.
		/// </summary>
		public CompensateData(string id, string comment, long expire_time, int money, int amount)
		{
			this.id = id;
			this.comment = comment;
			this.expire_time = expire_time;
			this.money = money;
			this.amount = amount;

			for (int i = 0; i < 5; ++i)
			{
				item_ref_list.Add(i);
				item_cnt_list.Add(i);
			}
		}
	}
	/// <summary>
	/// Ordered list of compensation entries looked up by their string id.
	/// </summary>
	public class CompensateCacheList
	{
		readonly List<CompensateData> compensateCache_ = new List<CompensateData>();
		public CompensateCacheList() { }

		public int Count { get { return compensateCache_.Count; } }
		public void Clear()
		{
			compensateCache_.Clear();
		}

		public void Add(CompensateData item)
		{
			compensateCache_.Add(item);
		}

		public void Remove(string id)
		{
			for (int i = 0; i < compensateCache_.Count; ++i)
			{
				var t = compensateCache_[i];

				if (t.id == id)
				{
					compensateCache_.RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// Returns the first entry with a matching id, or null when none matches.
		/// </summary>
		public CompensateData Get(string id)
		{
			for (int i = 0; i < compensateCache_.Count; ++i)
			{
				var t = compensateCache_[i];

				if (t.id == id)
				{
					return t;
				}
			}
			return null;
		}

		/// <summary>
		/// List indexing throws when index is outside 0 to Count - 1.
		/// </summary>
		public CompensateData GetByIndex(int index)
		{
			return compensateCache_[index];
		}
	}

	public delegate void ResponseCompensateResultEventHandler(string id);
	#region mail
	/// <summary>
	/// Signatures of the static mail events raised from ProtoProcessor_Mail.Execute.
	/// </summary>
	public delegate void MailCountResultEventHandler(Mail.ErrorCode ec, int total, int readed);
	public delegate void MailDigestListResultEventHandler(Mail.ErrorCode ec, int total);
	public delegate void MailContentResultEventHandler(Mail.ErrorCode ec, long mailSN, string text, Mail.AttachmentList_S2C attach);
	public delegate void MailDropResultEventHandler(Mail.ErrorCode ec, int dropCount);
	public delegate void MailTakeAttachResultEventHandler(Mail.ErrorCode ec, long mailSN);
	public delegate void MailReceiveResultEventHandler();
	public delegate void MailReceiveHavenoReadHandler(int number);
	#endregion

	public static class ProtoProcessor_Quest
	{
		/// <summary>
		/// Quest messages arriving before the main player exists are dropped.
		/// </summary>
		public static void Execute(IntPtr msg)
		{
			MainPlayer player = MainPlayer.Instance;

			if (player == null)
			{
				return;
			}

			C2SQuest.Action action = (C2SQuest.Action)C2SQuest.get_action(msg);
			int errorCode = C2SQuest.get_error(msg);
			int questId = C2SQuest.get_quest_id(msg);

			switch (action)
			{
			case C2SQuest.Action.Accept:
				{
					// A quest object is built only when the accept succeeded; on failure the
					// handler receives null with the error code.
					PlayerCurrentQuest quest = (errorCode == (int)AcceptQuestResult.OK) ?
						PlayerCurrentQuest.Create(player, C2SQuest.get_pcq(msg)) : null;
					player.OnServerNotifyQuestAccept(C2SQuest.get_npc_sn(msg), questId, C2SQuest.get_param1(msg), (AcceptQuestResult)errorCode, quest);
				}
				break;
			case C2SQuest.Action.Change:
				player.OnServerNotifyQuestChange(PlayerCurrentQuest.Create(player, C2SQuest.get_pcq(msg)));
				break;
			case C2SQuest.Action.Cancel:
				player.OnServerNotifyQuestCancel((CancelQuestResult)errorCode, questId);
				break;
			case C2SQuest.Action.Submit:
				player.OnServerNotifyQuestSubmitToNpc(C2SQuest.get_npc_sn(msg), questId, (SubmitQuestResult)errorCode);
				break;
			case C2SQuest.Action.QuestQuestion:
				player.OnServerNotifyQuestQuestion(msg);
				break;
			case C2SQuest.Action.GotoCompleted:
				player.OnServerNotifyQuestGotoCompleted(questId);
				break;
			case C2SQuest.Action.MonsterKilled:
				player.OnServerNotifyQuestMonsterKilled(questId, C2SQuest.get_param1(msg));
				break;
			case C2SQuest.Action.MonsterKilledLevelRange:
				player.OnServerNotifyQuestMonsterKilledLevelRange(questId, C2SQuest.get_param1(msg));
				break;
			case C2SQuest.Action.ItemUsed:
				player.OnServerNotifyQuestItemUsed(questId, C2SQuest.get_param1(msg));
				break;
			case C2SQuest.Action.MapobjTriggered:
				player.OnServerNotifyQuestMapobjTriggered(questId, C2SQuest.get_param1(msg));
				break;
			case C2SQuest.Action.QuestFailed:
				player.OnServerNotifyQuestFailed(questId, (QuestFailReason)C2SQuest.get_param1(msg));
				break;
			case C2SQuest.Action.RemoveQuest:
				player.OnServerNotifyRemoveQuest(questId);
				break;
			case C2SQuest.Action.QuestSetCompleted:
				player.OnServerNotifySetQuestCompleted(questId);
				break;
			case C2SQuest.Action.Ai:
				player.OnServerNotifyQuestAI(questId, C2SQuest.get_param1(msg));
				break;
			case C2SQuest.Action.DoActioin:
				player.OnServerNotifyQuestAction(questId, C2SQuest.get_param1(msg));
				break;
			// Trace replies need no client action.
			case C2SQuest.Action.QuestTrace:
				break;
			case C2SQuest.Action.DungeonFinished:
				player.OnServerNotifyQuestDungeonFinished(questId, C2SQuest.get_param1(msg));
				break;
			case C2SQuest.Action.JoinActivity:
				player.OnServerNotifyJoinActivity(questId, C2SQuest.get_param1(msg));
				break;
			// Any other action goes to the generic overload with both parameters.
			default:
				player.OnServerNotifyQuestAction(questId, action, C2SQuest.get_param1(msg),C2SQuest.get_param2(msg));
				break;
			}

		}//end proc
	}

	#region 邮件类
	public static class ProtoProcessor_Mail
	{ 
		/// <summary>
		/// Returns the first mail serial number in the message, or 0 when the message carries none.
		/// </summary>
		static long GetMailSN(IntPtr msg)
		{
			if(Proto.Mail.mail_sn_size(msg) < 1)
			{
				return 0L;
			}
			return Proto.Mail.get_mail_sn(msg, 0);
		}
	
		/// <summary>
		/// Mail messages arriving before the main player exists are dropped.
		/// </summary>
		public static void Execute(IntPtr msg)
		{
			MainPlayer player = MainPlayer.Instance;
			
			if (player == null)
			{
				return;
			}

			Proto.Mail.Action action = (Proto.Mail.Action)Proto.Mail.get_action(msg);
			Mail.ErrorCode errorCode = (Mail.ErrorCode)Proto.Mail.get_error(msg);

			switch(action)
			{
				// Passes the server's total and read counts to the listener without storing them.
				case Proto.Mail.Action.Count:
					{
						int total = Proto.Mail.get_mail_count(msg);
						int readlogout = Proto.Mail.get_readed_count(msg);


						if (MailCountResultEvent != null)
						{
							MailCountResultEvent(errorCode, total, readlogout);
						}
					}
					break;
				case Proto.Mail.Action.DigestList:
					{
						int mail_count = 0;
						// The digest cache is cleared before the result is checked, so a failed
						// reply leaves it empty and reports a count of 0.
						instance_.mailBoxCache_.Clear();

						if (Mail.ErrorCode.OK == errorCode)
						{
							mail_count =  Proto.Mail.get_mail_count(msg);
							int count = Proto.Mail.digest_size(msg);
							if (count > 0)
							{
								Mail.Digest item = null;
								for (int i = 0; i < count; ++i)
								{
									IntPtr digestItem = Proto.Mail.get_digest(msg, i);
									item = new Mail.Digest(digestItem);
									// Entries are keyed by serial number, so a repeated SN keeps
									// the later digest.
									instance_.mailBoxCache_.Add(item.SN, item);
								}
							}
						}

						if (MailDigestListResultEvent != null)
						{
							MailDigestListResultEvent(errorCode, mail_count);
						}
					}
					break;
				// A successful reply caches the text and attachments by serial number; a failed
				// reply only raises the event with 0 and nulls.
				case Proto.Mail.Action.Content:
					{
						if (Mail.ErrorCode.OK == errorCode)
						{
							long mailSN = GetMailSN(msg);
							string content = Proto.Mail.get_content(msg);
							Mail.AttachmentList_S2C attachList = null;

							int count = Proto.Mail.item_size(msg);
							if (count > 0)
							{
								List<ClientItem> itemList = new List<ClientItem>(count);
								for (int i = 0; i < count; ++i)
								{
									ClientItem item = ClientItem.Create(Proto.Mail.get_item(msg, i));
									// Items that ClientItem.Create returns as null are skipped, so
									// the attachment list can be shorter than the item count.
									if (item != null)
									{
										itemList.Add(item);
									}
								}
								attachList = new Mail.AttachmentList_S2C(itemList);
							}
							
							MailCacheItem mailObj = new MailCacheItem(content, attachList);
							instance_.MailCache.Add(mailSN, mailObj);

							// A mail read for the first time leaves one unread mail fewer on the HUD.
							Mail.Digest digest;
							if (instance_.mailBoxCache.Get(mailSN, out digest) && !digest.Readed && instance_.mail_unreadcount > 0)
							{
								instance_.mail_unreadcount--;
								if (MailHavenoReadMailEvent != null)
								{
									MailHavenoReadMailEvent(instance_.mail_unreadcount);
								}
							}

							if (MailContentResultEvent != null)
							{
								MailContentResultEvent(errorCode, mailSN, content, attachList);
							}
						}
						else
						{
							if (MailContentResultEvent != null)
							{
								MailContentResultEvent(errorCode, 0L, null, null);
							}
						}
					}
					break;
				case Proto.Mail.Action.Drop:
					{
						if (Mail.ErrorCode.OK == errorCode)
						{
							int count = Proto.Mail.mail_sn_size(msg);
							for (int i = 0; i < count; ++i)
							{
								// Each dropped serial number is removed from both the digest cache
								// and the content cache.
								instance_.mailBoxCache.Remove(Proto.Mail.get_mail_sn(msg, i));
								instance_.MailCache.Remove(Proto.Mail.get_mail_sn(msg, i));
							}

							// The success trace and event run only when at least one serial number
							// came back.
							if (count > 0)
							{
								LOG.Trace (ErrorCodes.GetText (ErrorCodes.MAIL_DELETE_OK));
								if (MailDropResultEvent != null)
								{
									MailDropResultEvent(errorCode, count);
								}
							}
						}
						else
						{
							GameMessgeUI.ShowPrompt(Mail.ErrorCodeToString.Execute(errorCode), false, 0, 40, 1.5f);
						}
					}
					break;
				// Each serial number listed has its digest marked read and its attachments
				// cleared, and its cached content loses its attachment.
				case Proto.Mail.Action.TakeAttachment:
					{
						if (Mail.ErrorCode.OK == errorCode)
						{
							int count = Proto.Mail.mail_sn_size(msg);
							for (int i = 0; i < count; ++i)
							{
								long mailSN = Proto.Mail.get_mail_sn(msg, i);
								MainPlayer.Instance.mailBoxCache.ClearAttack(mailSN);
								MainPlayer.Instance.MailCache.TakeAttach(mailSN);
							}
							LOG.Trace(ErrorCodes.GetText (ErrorCodes.MAIL_ATTACK_GOT_SUCCESS));
							GameMessgeUI.ShowPrompt(string.Format (ErrorCodes.GetText(ErrorCodes.MAIL_ATTACK_GOT_SUCCESS)), false, 0, 40, 1.5f);
						}
						else
						{
							LOG.Trace(ErrorCodes.GetText(ErrorCodes.MAIL_ATTACK_GET_FAILED));
							GameMessgeUI.ShowPrompt(string.Format (ErrorCodes.GetText(ErrorCodes.MAIL_ATTACK_GET_FAILED) + ": {0}", Mail.ErrorCodeToString.Execute(errorCode)), false, 0, 40, 1.5f);
						}

						// The event runs on success and failure alike and always reports mail
						// serial 0.
						if (MailTakeAttachResultEvent != null)
						{
							MailTakeAttachResultEvent(errorCode, 0);
						}
					}
					break;
				case Proto.Mail.Action.HasUnread:
					{
                        string sender = Proto.Mail.get_sender_name(msg);
						int count = Proto.Mail.get_mail_count(msg);
                        LOG.Debug(" sender = {0} --- Mail count = {1}",sender,count);

						int preMailCount = MainPlayer.Instance.mail_unreadcount;
						// A count of -1 means one new mail arrived: a prompt names the sender if
						// there is one and the unread count goes up by one. Any other count
						// replaces the unread count outright.
						if (count == -1)
						{
                            if (string.IsNullOrEmpty(sender))
                            {
								GameMessgeUI.ShowPrompt(ErrorCodes.MAIL_HAVE_NOT_READ_MAIL, false, 0, 40, 1.5f);
                            }
                            else
                            {
								GameMessgeUI.ShowPrompt(string.Format (ErrorCodes.GetText(ErrorCodes.MAIL_WHO_SEND_MAIL_TO_YOU), sender), false, 0, 40, 1.5f);
                            }
							MainPlayer.Instance.mail_unreadcount++;
						}
						else
						{
						    MainPlayer.Instance.mail_unreadcount = count;
						}

						// When the unread count grows, for example from 2 to 3, isRequestedDglist
						// is set to true.
						if(MainPlayer.Instance.mail_unreadcount>preMailCount) MainPlayer.Instance.isRequestedDglist = true;

						if (MailReceiveResultEvent != null)
						{
							MailReceiveResultEvent();
						}

                        if (MailHavenoReadMailEvent != null)
                        {
                            MailHavenoReadMailEvent(MainPlayer.Instance.mail_unreadcount);
                        }
					}
					break;
				default:
					break;
			}//end switch
		}//end public
	}

	/// <summary>
	/// Digest cache for the mailbox, keyed by mail serial number; Add overwrites an existing entry.
	/// </summary>
	public class MailBoxCacheList
	{
		Dictionary<long, Mail.Digest> mailBoxCache_ = new Dictionary<long, Mail.Digest>();

		public void Add(long mailSN, Mail.Digest item)
		{
			mailBoxCache_[mailSN] = item;
		}
		public bool Get(long mailSN, out Mail.Digest item)
		{
			return mailBoxCache_.TryGetValue(mailSN, out item);

		}
		/// <summary>
		/// Returns a new list in dictionary enumeration order, which is not sorted by serial
		/// number.
		/// </summary>
		public List<Mail.Digest> GetMailList()
		{
			List<Mail.Digest> mails = new List<Mail.Digest>();
			foreach(long key in mailBoxCache_.Keys)
			{
				mails.Add(mailBoxCache_[key]);
			}
			return mails;
		}
		public void Clear()
		{
			mailBoxCache_.Clear();
		}

		/// <summary>
		/// Keys are gathered first and removed afterwards because removing from a Dictionary while
		/// enumerating its Keys throws.
		/// </summary>
		public void Remove(Predicate<long> pred)
		{
			List<long> toBeRemove = new List<long>(mailBoxCache_.Count);
			foreach (long key in mailBoxCache_.Keys)
			{
				if (pred(key))
				{
					toBeRemove.Add(key);
				}
			}

			foreach (long mailSN in toBeRemove)
			{
				mailBoxCache_.Remove(mailSN);
			}
		}

		public void Remove(long mailSN)
		{
			mailBoxCache_.Remove(mailSN);
		}
		/// <summary>
		/// Only a property of the stored digest changes, not the dictionary, so setting it during
		/// enumeration is allowed.
		/// </summary>
		public void SetReadFlag(long mailSn)
		{
			foreach (long key in mailBoxCache_.Keys)
			{
				if (key == mailSn)
				{
					mailBoxCache_[key].Readed = true;
				}
			}
		}
		/// <summary>
		/// Taking attachments also marks the mail as read.
		/// </summary>
		public void ClearAttack(long mailSn)
		{
			foreach(long key in mailBoxCache_.Keys)
			{
				if(key == mailSn)
				{
					mailBoxCache_[key].Readed = true;
					mailBoxCache_[key].ClearAttach();
				}
			}
		}


	}


	/// <summary>
	/// Cached content of one opened mail: its text and its attachment list, which is null when
	/// there is none.
	/// </summary>
	public struct MailCacheItem
	{
		public readonly static MailCacheItem Empty = new MailCacheItem(null, null);
		public readonly string Text;
		public readonly Mail.AttachmentList_S2C Attach;
		public MailCacheItem(string text, Mail.AttachmentList_S2C attach)
		{
			Text = text;
			Attach = attach;
		}
	}

	public class MailCacheList
	{
		/// <summary>
		/// The dictionary is static, so every MailCacheList instance shares the same entries.
		/// </summary>
		private static Dictionary<long, MailCacheItem> cache_ = new Dictionary<long, MailCacheItem>();

		public void Add(long mailSN, MailCacheItem item)
		{
			cache_[mailSN] = item;
		}

		public bool Get(long mailSN, out MailCacheItem item)
		{
			return cache_.TryGetValue(mailSN, out item);
		}

		public void Clear()
		{
			cache_.Clear();
		}

		public void Remove(Predicate<long> pred)
		{
			List<long> toBeRemove = new List<long>(cache_.Count);
			foreach (long key in cache_.Keys)
			{
				if (pred(key))
				{
					toBeRemove.Add(key);
				}
			}

			foreach (long mailSN in toBeRemove)
			{
				cache_.Remove(mailSN);
			}
		}
		public void Remove(long mailSN)
		{
			cache_.Remove(mailSN);
		}

		/// <summary>
		/// MailCacheItem is an immutable struct, so the entry is replaced by one with the same text
		/// and no attachment; an unknown serial number is ignored.
		/// </summary>
		public void TakeAttach(long mailSN)
		{
			MailCacheItem item;
			if (cache_.TryGetValue(mailSN, out item))
			{
				cache_[mailSN] = new MailCacheItem(item.Text, null);
			}
		}
	}
	#endregion
	/// <summary>
	/// Arguments for quest events: quest id, the server result code as an int, and the NPC serial
	/// number.
	/// </summary>
	public class QuestEventArgs : EventArgs
	{
		public readonly int QuestId;
		public readonly int ServerResult;
		public readonly int NpcSN;
		
		public QuestEventArgs(int questId, int serverResult, int npcSN)
		{
			QuestId = questId;
			ServerResult = serverResult;
			NpcSN = npcSN;
		}
	}
	/// <summary>
	/// Sorts join requests newest first by RequestTime; a null request sorts after a non-null one.
	/// </summary>
	private class RequestInfoComparer : IComparer<GroupRequestData> {
		public RequestInfoComparer() {
		}
		
		public int Compare(GroupRequestData x, GroupRequestData y) {
			if(x == null)
				return 1;
			if(y == null)
				return -1;
			
			if(x.RequestTime < y.RequestTime)
				return 1;
			if(x.RequestTime > y.RequestTime)
				return -1;
			
			return 0;
		}
	}
}
