/*
 * Decides whether the player may accept a quest, tracks the quests the player holds and has
 * completed, and runs two short-lived visual effects. Each acceptance condition checks one rule
 * against MainPlayer and reports a priority, a failure message and whether a quest failing it
 * stays listed. QuestRequestConditionList keeps one condition per type, sorted by priority, and
 * stops at the first failure. PlayerCurrentQuest is built from a native protocol handle and works
 * out its status on demand from a timer, a deadline and its complete-condition list.
 * PlayerCompletedQuestList records completions, using a bitset for single quests and a count
 * dictionary for repeatable ones. DestoryByTime and DetonatorHeatwave are MonoBehaviours that
 * count down with frame time and destroy objects when their timers run out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// Requires the player's occupation to equal Occupation exactly. A quest that fails this check is
/// hidden from the task list.
/// </summary>
internal class QuestRequestConditionOccupation : QuestRequestCondition
{
	public readonly int Occupation;

	private QuestRequestConditionOccupation(int occupation)
	{
		Occupation = occupation;
	}

	public string QccupationName
	{
		get
		{
			return RoleOccupation.ToString(Occupation);
		}
	}

	public override string FailMessage
	{
		get
		{
			return string.Format(ErrorCodes.GetText(ErrorCodes.TASK_OCCP_ACCEPT_IT), RoleOccupation.ToString(Occupation));
		}
	}

	public override bool VisibleIfCheckFail
	{
		get
		{
			return false;
		}
	}

	public override ConditionPriority Priority
	{
		get
		{
			return ConditionPriority.High;
		}
	}

	/// <summary>
	/// An occupation of 100 yields null, which QuestRequestConditionList.Add ignores, so no
	/// occupation check is added; every other value builds a condition.
	/// </summary>
	public static QuestRequestConditionOccupation Create(int occupation)
	{
		if (occupation == 100)
		{
			return null;
		}
		return new QuestRequestConditionOccupation(occupation);
	}

	public override AcceptQuestResult Check(MainPlayer player)
	{
		return (player.Occupation != Occupation) ? AcceptQuestResult.IncorrectOccupation : AcceptQuestResult.Ok;
	}
}
internal class QuestRequestCondition_Camp : QuestRequestCondition
{
	public readonly int Camp;

	private QuestRequestCondition_Camp(int camp)
	{
		Camp = camp;
	}

	public override bool VisibleIfCheckFail
	{
		get
		{
			return false;
		}
	}

	public override ConditionPriority Priority
	{
		get
		{
			return ConditionPriority.High;
		}
	}

	public override string FailMessage
	{
		get
		{
			return string.Format(ErrorCodes.GetText(ErrorCodes.TASK_CAMP_ACCEPT_IT), CampType.GetCampName(Camp));
		}
	}

	public static QuestRequestCondition_Camp Create(int camp)
	{
		// Only camps 0, 1 and 2 produce a condition; any other value returns null and adds no camp
		// check.
		if (camp < 0 || camp >= 3)
		{
			return null;
		}
		return new QuestRequestCondition_Camp(camp);
	}

	public override AcceptQuestResult Check(MainPlayer player)
	{
		return (player.Camp != Camp) ? AcceptQuestResult.IncorrectCamp : AcceptQuestResult.Ok;
	}
}
internal class QuestRequestConditionItem : QuestRequestCondition
{
	public readonly short ItemTypeId;

	public readonly short RequireCount;

	private QuestRequestConditionItem(short itemTypeId, short requireCount)
	{
		ItemTypeId = itemTypeId;
		RequireCount = requireCount;
	}

	public override ConditionPriority Priority
	{
		get
		{
			return ConditionPriority.Middle;
		}
	}

	public override bool VisibleIfCheckFail
	{
		get
		{
			return true;
		}
	}

	public override string FailMessage
	{
		get
		{
			// When the item table has no entry, the message shows the raw ID so the text still
			// renders.
			ItemReference reference = Global.item_mgr.GetReference(ItemTypeId);
			return string.Format(ErrorCodes.GetText(ErrorCodes.TASK_COLLECT_THING), RequireCount, (reference != null) ? reference.Name : string.Format("(ID={0})", ItemTypeId));
		}
	}

	/// <summary>
	/// A negative type ID or a count of zero or less yields null. Example: Create(5, 0) returns
	/// null, while Create(5, 3) requires at least three items.
	/// </summary>
	public static QuestRequestConditionItem Create(short itemTypeId, short requireCount)
	{
		if (itemTypeId >= 0 && requireCount > 0)
		{
			return new QuestRequestConditionItem(itemTypeId, requireCount);
		}
		return null;
	}

	public override AcceptQuestResult Check(MainPlayer player)
	{
		// The player's total for the type is compared with RequireCount, so holding 3 of a
		// required 3 passes.
		int itemCount = player.FindItem(ItemTypeId);
		return (itemCount >= RequireCount) ? AcceptQuestResult.Ok : AcceptQuestResult.IncorrectItem;
	}
}
internal class QuestRequestConditionBeforeQuest : QuestRequestCondition
{
	public readonly int BeforeQuestId;

	private QuestRequestConditionBeforeQuest(int beforeQuestId)
	{
		BeforeQuestId = beforeQuestId;
	}

	public override ConditionPriority Priority
	{
		get
		{
			return ConditionPriority.Middle;
		}
	}

	public override bool VisibleIfCheckFail
	{
		get
		{
			return false;
		}
	}

	public override string FailMessage
	{
		get
		{
			return string.Format(ErrorCodes.GetText(ErrorCodes.TASK_MUST_COMPLETE_TASK), BeforeQuestName);
		}
	}

	public string BeforeQuestName
	{
		get
		{
			// An unknown quest ID gives a bracketed generic "unknown" text instead of a name.
			QuestReference reference = Global.quest_mgr.GetReference(BeforeQuestId);
			return (reference != null) ? reference.Name : string.Format("({0})", ErrorCodes.GetText(ErrorCodes.COMMON_UNKNOWN));
		}
	}

	public static QuestRequestConditionBeforeQuest Create(int beforeQuestId)
	{
		if (beforeQuestId <= 0)
		{
			return null;
		}
		return new QuestRequestConditionBeforeQuest(beforeQuestId);
	}

	public override AcceptQuestResult Check(MainPlayer player)
	{
		// Passes once the prerequisite has been completed at least once, as reported by the
		// player's completed-quest data for the looked-up reference.
		int questCompleteCount = player.GetQuestCompleteCount(Global.quest_mgr.GetReference(BeforeQuestId));
		return (questCompleteCount <= 0) ? AcceptQuestResult.RequireBeforeQuest : AcceptQuestResult.Ok;
	}

	/// <summary>
	/// A non-positive ID is a wildcard that matches any before-quest condition; otherwise it must
	/// equal BeforeQuestId.
	/// </summary>
	public override bool HasBeforeQuest(int beforeQuestId)
	{
		return beforeQuestId <= 0 || beforeQuestId == BeforeQuestId;
	}
}
internal class QuestRequestConditionMultiBeforeQuest : QuestRequestCondition
{
	/// <summary>
	/// The caller's sequence is kept by reference and enumerated again on every Check and
	/// HasBeforeQuest call.
	/// </summary>
	private readonly IEnumerable<int> beforeQuestIdList_;

	private QuestRequestConditionMultiBeforeQuest(IEnumerable<int> beforeQuestIdList)
	{
		beforeQuestIdList_ = beforeQuestIdList;
	}

	public override ConditionPriority Priority
	{
		get
		{
			return ConditionPriority.Middle;
		}
	}

	public override bool VisibleIfCheckFail
	{
		get
		{
			return false;
		}
	}

	public override string FailMessage
	{
		get
		{
			return ErrorCodes.GetText(ErrorCodes.TASK_PERVIOUS_NOT_COMPLETE);
		}
	}

	public static QuestRequestConditionMultiBeforeQuest Create(IEnumerable<int> beforeQuestIdList)
	{
		return (beforeQuestIdList != null) ? new QuestRequestConditionMultiBeforeQuest(beforeQuestIdList) : null;
	}

	/// <summary>
	/// Any single completed prerequisite is enough. An empty sequence makes every check return
	/// RequireBeforeQuest.
	/// </summary>
	public override AcceptQuestResult Check(MainPlayer player)
	{
		foreach (int item in beforeQuestIdList_)
		{
			int questCompleteCount = player.GetQuestCompleteCount(Global.quest_mgr.GetReference(item));
			if (questCompleteCount > 0)
			{
				return AcceptQuestResult.Ok;
			}
		}
		return AcceptQuestResult.RequireBeforeQuest;
	}

	public override bool HasBeforeQuest(int beforeQuestId)
	{
		// As in the single-quest condition, a non-positive ID matches any list.
		if (beforeQuestId <= 0)
		{
			return true;
		}
		foreach (int item in beforeQuestIdList_)
		{
			if (beforeQuestId == item)
			{
				return true;
			}
		}
		return false;
	}
}
/// <summary>
/// Holds at most one condition per concrete runtime type, sorted by descending Priority value, and
/// evaluates them in that order.
/// </summary>
internal class QuestRequestConditionList : IEnumerable, IEnumerable<QuestRequestCondition>
{
	private class QuestRequestConditionComparer : IComparer<QuestRequestCondition>
	{
		private static readonly QuestRequestConditionComparer instance_ = new QuestRequestConditionComparer();

		public static QuestRequestConditionComparer Instance
		{
			get
			{
				return instance_;
			}
		}

		/// <summary>
		/// The comparison is reversed: a higher Priority returns -1, so BinarySearch and Insert
		/// keep higher priorities at the front.
		/// </summary>
		public int Compare(QuestRequestCondition a, QuestRequestCondition b)
		{
			if (a.Priority < b.Priority)
			{
				return 1;
			}
			if (a.Priority > b.Priority)
			{
				return -1;
			}
			return 0;
		}
	}

	private readonly List<QuestRequestCondition> list_ = new List<QuestRequestCondition>();

	IEnumerator IEnumerable.GetEnumerator()
	{
		return list_.GetEnumerator();
	}

	public IEnumerator<QuestRequestCondition> GetEnumerator()
	{
		return list_.GetEnumerator();
	}

	public void Clear()
	{
		list_.Clear();
	}

	/// <summary>
	/// Returns false for null and for any item whose exact runtime type is already present, so the
	/// first condition of each type wins.
	/// </summary>
	public bool Add(QuestRequestCondition item)
	{
		if (item != null)
		{
			foreach (QuestRequestCondition existing in this)
			{
				if ((object)existing.GetType() == item.GetType())
				{
					return false;
				}
			}
			// If an equal-priority element exists, BinarySearch returns the index of one such
			// element and the new item goes in front of it. Otherwise the complement of the
			// negative result is the insertion point. Example: with priorities [High, Middle],
			// adding another Middle inserts at index 1.
			int index = list_.BinarySearch(item, QuestRequestConditionComparer.Instance);
			if (index < 0)
			{
				index = ~index;
			}
			list_.Insert(index, item);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns the first non-Ok result in list order, so the reported message comes from the
	/// highest-priority failure. errorMsg is empty on success.
	/// </summary>
	public AcceptQuestResult Check(MainPlayer player, out string errorMsg)
	{
		foreach (QuestRequestCondition item in list_)
		{
			AcceptQuestResult acceptQuestResult = item.Check(player);
			if (acceptQuestResult != AcceptQuestResult.Ok)
			{
				errorMsg = item.FailMessage;
				return acceptQuestResult;
			}
		}
		errorMsg = string.Empty;
		return AcceptQuestResult.Ok;
	}

	/// <summary>
	/// A failing condition hides the quest when hideIfCannotNow is set or when the condition is not
	/// visible on failure. When hideIfCannotNow is false, only failures of conditions with
	/// VisibleIfCheckFail true keep the quest listed.
	/// </summary>
	public bool IsVisibleInTaskList(MainPlayer player, bool hideIfCannotNow)
	{
		foreach (QuestRequestCondition item in list_)
		{
			if (item.Check(player) != AcceptQuestResult.Ok && (hideIfCannotNow || !item.VisibleIfCheckFail))
			{
				return false;
			}
		}
		return true;
	}
}
internal class QuestRequestConditionMoneyTree : QuestRequestCondition
{
	public override string FailMessage
	{
		get
		{
			return "军团摇钱树尚未成熟";
		}
	}

	public override ConditionPriority Priority
	{
		get
		{
			return ConditionPriority.High;
		}
	}

	public override bool VisibleIfCheckFail
	{
		get
		{
			return false;
		}
	}

	/// <summary>
	/// Returns GroupSourceMoney on every call, so a list that contains this condition stops at it
	/// with this condition's message.
	/// </summary>
	public override AcceptQuestResult Check(MainPlayer player)
	{
		return AcceptQuestResult.GroupSourceMoney;
	}
}
/// <summary>
/// One quest the player holds, read from a native protocol object. Status is kept in status_ and
/// recomputed lazily by CheckStatus.
/// </summary>
internal class PlayerCurrentQuest : IComparable<PlayerCurrentQuest>
{
	/// <summary>
	/// Thrown inside the constructor to abort construction. It logs its message when created, and
	/// Create catches it.
	/// </summary>
	private class EPlayerCurrentQuestReader : Exception
	{
		public EPlayerCurrentQuestReader(int questId, string msg)
			: base(string.Format("PlayerCurrentQuest (id={0}) Read From Stream Failed: {1}", questId, msg))
		{
			LOG.Debug(base.Message);
		}
	}

	/// <summary>
	/// Remembers the last remaining-minutes value so that a prompt appears only when the rounded
	/// minute count changes.
	/// </summary>
	private class TimeoutInfo
	{
		private long remainMinutes_ = long.MaxValue;

		public long RemainMinutes
		{
			get
			{
				return remainMinutes_;
			}
		}

		public bool Check(PlayerCurrentQuest pcq)
		{
			// Timeout is widened to long before the subtraction so that a passed deadline gives a
			// negative value instead of wrapping around.
			long remainSeconds = (long)(uint)pcq.Timeout - Global.TimeTick;
			if (remainSeconds <= 0)
			{
				remainMinutes_ = 0L;
				return true;
			}
			// When the quest's UI is hidden, no prompt is computed, but an expired deadline has
			// already been reported above.
			if (!TaskVisible.IsTaskUIVisible(pcq.Ref))
			{
				return false;
			}
			// After the value drops to 1 or 0, no more prompts are computed. Minutes round up and
			// are capped at the reference's Time. Example: 125 seconds gives (125+59)/60 = 3, or 2
			// if Time is 2.
			if (remainMinutes_ > 1)
			{
				long remainMinutes = Math.Min((remainSeconds + 59) / 60, (long)pcq.Reference.Time);
				if (remainMinutes != remainMinutes_)
				{
					remainMinutes_ = remainMinutes;
					if (remainMinutes > 0)
					{
						GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.TASK_REST_SOME_TIMES), pcq.QuestName, remainMinutes), false, 0, 40, 1.5f);
					}
				}
			}
			return false;
		}
	}

	public readonly int AwardExp;

	public readonly int AwardReputation;

	public readonly QuestReference Ref;

	public readonly float TimeDown;

	public readonly uint Timeout;

	private readonly ItemList awardList_;

	/// <summary>
	/// Rewritten by CheckStatus. Failed is never left by any method here.
	/// </summary>
	private Quest.Status status_;

	private readonly QuestCompleteCondition.List completeConditionList_;

	private readonly TimeoutInfo timeoutInfo_ = new TimeoutInfo();

	public readonly int questId_;

	public Quest.Status Status
	{
		get
		{
			return status_;
		}
	}

	public IEnumerable<ItemList.Entry> AwardItems
	{
		get
		{
			return awardList_;
		}
	}

	public int AwardItemCount
	{
		get
		{
			return (awardList_ != null) ? awardList_.Count : 0;
		}
	}

	public int TraceIndex
	{
		get;
		set;
	}

	public bool WasCompleted
	{
		get
		{
			// Calls CheckStatus with the main player, so reading this property can change status_
			// and trigger timeout handling.
			return CheckStatus(MainPlayer.Instance) == Quest.Status.Completed;
		}
	}

	public long TimeoutRemainMinutes
	{
		get
		{
			return timeoutInfo_.RemainMinutes;
		}
	}

	public int QuestId
	{
		get
		{
			return questId_;
		}
	}

	public string QuestName
	{
		get
		{
			QuestReference reference = Ref;
			return (reference != null) ? reference.Name : string.Format(ErrorCodes.GetText(ErrorCodes.TASK_DONT_KNOW_TASK), questId_);
		}
	}

	public QuestReference Reference
	{
		get
		{
			return Ref;
		}
	}

	public int QuestKind
	{
		get
		{
			QuestReference reference = Ref;
			return (reference == null) ? (-1) : reference.QuestKind;
		}
	}

	/// <summary>
	/// Throws when the quest ID has no local reference or when its holiday type differs from the
	/// reference; Create turns either case into null.
	/// </summary>
	private PlayerCurrentQuest(MainPlayer mainPlayer, IntPtr obj)
	{
		questId_ = Proto.Quest.get_questid(obj);
		Ref = Global.quest_mgr.GetReference(questId_);
		if (Ref == null)
		{
			throw new EPlayerCurrentQuestReader(questId_, "Quest Not Found");
		}
		short holidayType = (short)Proto.Quest.get_holiday_type(obj);
		if (Ref.HolidayType != holidayType)
		{
			throw new EPlayerCurrentQuestReader(questId_, "HolidayType Not Equal");
		}
		status_ = (Quest.Status)Proto.Quest.get_status(obj);
		TraceIndex = Proto.Quest.get_trace_index(obj);
		Timeout = (uint)Proto.Quest.get_timeout(obj);
		// Adds the relative delay to Time.time, giving an absolute game-time deadline that
		// CheckStatus compares against.
		TimeDown = (float)Proto.Quest.get_timedown(obj) + Time.time;
		completeConditionList_ = new QuestCompleteCondition.List(obj, Ref);
		AwardExp = Proto.Quest.get_exp(obj);
		AwardReputation = Proto.Quest.get_reputation(obj);
		int awardCount = Proto.Quest.itemcount_size(obj);
		if (awardCount > 0)
		{
			awardList_ = new ItemList(awardCount);
			for (int i = 0; i < awardCount; i++)
			{
				int ItemRefId = Proto.Quest.get_itemref(obj, i);
				int itemCount = Proto.Quest.get_itemcount(obj, i);
				awardList_.Add(ItemRefId, itemCount);
			}
		}
		// Holiday type 3 quests get an extra Question condition and start as Unknown, overriding
		// the status read above.
		if (holidayType == 3)
		{
			completeConditionList_.Add(new QuestCompleteCondition.Question());
			status_ = Quest.Status.Unknown;
		}
	}

	/// <summary>
	/// Never throws: any construction failure is logged and returns null.
	/// </summary>
	public static PlayerCurrentQuest Create(MainPlayer mainPlayer, IntPtr obj)
	{
		try
		{
			PlayerCurrentQuest playerCurrentQuest = new PlayerCurrentQuest(mainPlayer, obj);
			return (playerCurrentQuest.Ref != null) ? playerCurrentQuest : null;
		}
		catch (Exception ex)
		{
			LOG.Output("Create PCQ Error: {0}", ex.Message);
			return null;
		}
	}

	/// <summary>
	/// Completed quests sort first (rank 0), then quests sort by ascending QuestGroup. Example: a
	/// completed quest in group 5 comes before an uncompleted one in group 1. Each comparison goes
	/// through WasCompleted, so sorting can update status.
	/// </summary>
	public int CompareTo(PlayerCurrentQuest other)
	{
		int rank = WasCompleted ? 0 : 1;
		int otherRank = other.WasCompleted ? 0 : 1;
		int result = rank - otherRank;
		if (result == 0)
		{
			result = Ref.QuestGroup - other.Ref.QuestGroup;
		}
		return result;
	}

	/// <summary>
	/// Fills money and exp from the reference and adds the four fixed rewards, plus the one
	/// optional reward that matches the main player's occupation 0, 1 or 2. Other occupations get
	/// no optional item.
	/// </summary>
	public static void GetAwardFromQuestReference(QuestReference qr, ItemList itemList, out int money, out int exp)
	{
		money = qr.AwardMoney;
		exp = qr.AwardExp;
		itemList.Add(qr.AwardFixedItemTypeId1, qr.AwardFixedItemCount1);
		itemList.Add(qr.AwardFixedItemTypeId2, qr.AwardFixedItemCount2);
		itemList.Add(qr.AwardFixedItemTypeId3, qr.AwardFixedItemCount3);
		itemList.Add(qr.AwardFixedItemTypeId4, qr.AwardFixedItemCount4);
		if (MainPlayer.Instance.Occupation == 0)
		{
			itemList.Add(qr.AwardOptionItemTypeId1, qr.AwardOptionItemCount1);
		}
		if (MainPlayer.Instance.Occupation == 1)
		{
			itemList.Add(qr.AwardOptionItemTypeId2, qr.AwardOptionItemCount2);
		}
		if (MainPlayer.Instance.Occupation == 2)
		{
			itemList.Add(qr.AwardOptionItemTypeId3, qr.AwardOptionItemCount3);
		}
	}

	public void QuestFail()
	{
		status_ = Quest.Status.Failed;
	}

	public void QuestCancel()
	{
		status_ = Quest.Status.Failed;
	}

	/// <summary>
	/// Failed is final here. A Time status holds until TimeDown passes, then drops to Unknown and
	/// is evaluated again. CheckTimeout may set Failed; otherwise the complete-condition list
	/// decides.
	/// </summary>
	public Quest.Status CheckStatus(MainPlayer player)
	{
		if (status_ != Quest.Status.Failed)
		{
			if (status_ == Quest.Status.Time)
			{
				if (Time.time >= TimeDown)
				{
					status_ = Quest.Status.Unknown;
				}
				else
				{
					return status_;
				}
			}
			CheckTimeout(player);
			if (status_ != Quest.Status.Failed && status_ != Quest.Status.Time)
			{
				status_ = completeConditionList_.CheckStatus(player);
			}
		}
		return status_;
	}

	public bool CanCollectItem(MainPlayer player, short itemTypeId)
	{
		foreach (QuestCompleteCondition.Base item in completeConditionList_)
		{
			if (item.CanCollect(player, itemTypeId))
			{
				return true;
			}
		}
		return false;
	}

	public List<QuestCompleteCondition.Base.CompleteDescInfo> GetCompleteDesc()
	{
		return completeConditionList_.GetCompleteDesc(Ref);
	}

	public QuestCompleteCondition.Base.CompleteDescInfo GetNextUnCompleteDesc()
	{
		return completeConditionList_.GetUnCompleteDesc(Ref);
	}

	public void SendCheckRequestGoto(int questIndex)
	{
		completeConditionList_.SendCheckRequestGoto(questIndex);
	}

	/// <summary>
	/// Updates the conditions first, then shows a prompt using Ref.Name.
	/// </summary>
	public void OnServerNotifyQuestGotoCompleted()
	{
		completeConditionList_.OnServerNotifyQuestGotoCompleted();
		GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.TASK_GO_TO_SPECIAL_COMPLETE), Ref.Name), false, 0, 40, 1.5f);
	}

	public void OnServerNotifyQuestMonsterKilled(int monsterTypeId)
	{
		completeConditionList_.OnServerNotifyQuestMonsterKilled(questId_, monsterTypeId);
	}

	public void OnServerNotifyQuestMonsterKilledLevelRange(int monsterLevel)
	{
		completeConditionList_.OnServerNotifyQuestMonsterKilledLevelRange(questId_, monsterLevel);
	}

	public void OnServerNotifyQuestItemUsed(int itemId)
	{
		completeConditionList_.OnServerNotifyQuestItemUsed(questId_, itemId);
	}

	public void OnServerNotifyQuestMapobjTriggered(int mapObjRefId)
	{
		completeConditionList_.OnServerNotifyQuestMapobjTriggered(questId_, mapObjRefId);
	}

	public bool OnPlayerPropertyChanged(Quest.PlayerProperty pp, bool onLogin)
	{
		return completeConditionList_.OnPlayerPropertyChanged(questId_, pp, onLogin);
	}

	/// <summary>
	/// These handlers take questId from the caller instead of questId_, unlike the monster, item
	/// and map-object handlers above.
	/// </summary>
	public bool OnServerNotifyQuestAI(int questId, int count)
	{
		return completeConditionList_.OnServerNotifyQuestAI(questId, count);
	}

	public bool OnServerNotifyQuestAction(int questId, int actionId)
	{
		return completeConditionList_.OnServerNotifyQuestAction(questId, actionId);
	}

	public bool OnServerNotifyQuestAction(int questId, Proto.C2SQuest.Action action, int param1, int param2)
	{
		return completeConditionList_.OnServerNotifyQuestAction(questId, action, param1, param2);
	}

	public void OnServerNotifyQuestDungeonFinished(int questId, int dungeonId)
	{
		completeConditionList_.OnServerNotifyQuestDungeonFinished(questId, dungeonId);
	}

	public void OnServerNotifyJoinActivity(int questId, int act_type)
	{
		completeConditionList_.OnServerNotifyJoinActivity(questId, act_type);
	}

	public bool IsQuestNeedItem(int id)
	{
		// The need-item and need-object queries answer only while the status is Unknown; in any
		// other status they return false.
		if (status_ == Quest.Status.Unknown)
		{
			return completeConditionList_.IsQuestNeedItem(id);
		}
		return false;
	}

	public bool IsItemQuestCompleteNeed(int itemId)
	{
		if (status_ == Quest.Status.Unknown)
		{
			return completeConditionList_.IsItemQuestCompleteNeed(itemId);
		}
		return false;
	}

	public bool IsMapObjectCompleteNeed(int mapObjectId)
	{
		if (status_ == Quest.Status.Unknown)
		{
			return completeConditionList_.IsMapObjectCompleteNeed(mapObjectId);
		}
		return false;
	}

	/// <summary>
	/// A Timeout of 0 skips the deadline check. On expiry the quest becomes Failed and
	/// MainPlayer.Instance is notified, not the player argument.
	/// </summary>
	public void CheckTimeout(MainPlayer player)
	{
		if (Timeout > 0 && status_ != Quest.Status.Failed && timeoutInfo_.Check(this))
		{
			status_ = Quest.Status.Failed;
			MainPlayer.Instance.OnQuestTimeout(questId_);
		}
	}
}
/// <summary>
/// Destroys its GameObject once time, reduced by the frame delta, reaches zero or less. A value
/// already at or below zero destroys it on the first Update.
/// </summary>
public class DestoryByTime : MonoBehaviour
{
	public float time;

	private void Update()
	{
		time -= Time.deltaTime;
		if (time <= 0f)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
/// <summary>
/// Quests with RepeatCount above 1 are counted in a dictionary; all other quests are one bit in a
/// fixed bitset.
/// </summary>
internal class PlayerCompletedQuestList
{
	private class OnlyOneList
	{
		/// <summary>
		/// 1250 bytes hold 1250 * 8 = 10000 bits, which matches the ID range 0..9999 accepted by
		/// GetIndexAndMask.
		/// </summary>
		private readonly byte[] list_ = new byte[1250];

		public void ReadFromProto(IntPtr obj)
		{
			int maskLength = 0;
			// Unmanaged buffer for the native call, which writes maskLength bytes. Bytes past
			// maskLength are zeroed below so stale bits from an earlier read cannot survive.
			IntPtr maskBuffer = Marshal.AllocHGlobal(list_.Length);
			Proto.QuestData.get_mask(obj, maskBuffer, ref maskLength);
			Marshal.Copy(maskBuffer, list_, 0, maskLength);
			Marshal.FreeHGlobal(maskBuffer);
			for (int i = maskLength; i < list_.Length; i++)
			{
				list_[i] = 0;
			}
		}

		public void Set(short questId)
		{
			int index;
			uint mask;
			if (GetIndexAndMask(questId, out index, out mask))
			{
				list_[index] |= (byte)mask;
			}
		}

		public void Clear()
		{
			for (int i = 0; i < list_.Length; i++)
			{
				list_[i] = 0;
			}
		}

		public void Clear(int questId)
		{
			int index;
			uint mask;
			if (GetIndexAndMask(questId, out index, out mask))
			{
				list_[index] &= (byte)(~mask);
			}
		}

		/// <summary>
		/// Example: quest 19 gives index 19 &gt;&gt; 3 = 2 and mask 1 &lt;&lt; (19 &amp; 7) = 8.
		/// IDs outside 0..9999 are rejected, so Set, Clear and Has do nothing for them.
		/// </summary>
		private bool GetIndexAndMask(int questId, out int index, out uint mask)
		{
			if (questId < 0 || questId >= 10000)
			{
				index = -1;
				mask = 0u;
				return false;
			}
			index = questId >> 3;
			mask = (uint)(1 << (questId & 7));
			return true;
		}

		public bool Has(short questId)
		{
			int index;
			uint mask;
			if (GetIndexAndMask(questId, out index, out mask))
			{
				return (list_[index] & mask) != 0;
			}
			return false;
		}
	}

	private class MultiCountList : IEnumerable, IEnumerable<KeyValuePair<int, int>>
	{
		private readonly Dictionary<int, int> dict_ = new Dictionary<int, int>();

		IEnumerator IEnumerable.GetEnumerator()
		{
			return dict_.GetEnumerator();
		}

		public IEnumerator<KeyValuePair<int, int>> GetEnumerator()
		{
			return dict_.GetEnumerator();
		}

		public void Clear()
		{
			dict_.Clear();
		}

		public void Remove(int questId)
		{
			dict_.Remove(questId);
		}

		/// <summary>
		/// A zero delta is ignored. A total of zero or below removes the entry, and a negative
		/// delta for an absent quest is dropped. Example: count 2 with delta -3 removes the key.
		/// </summary>
		public void UpdateCompleteCount(int questId, int delta)
		{
			if (delta == 0)
			{
				return;
			}
			int count;
			if (dict_.TryGetValue(questId, out count))
			{
				int total = count + delta;
				if (total <= 0)
				{
					dict_.Remove(questId);
				}
				else
				{
					dict_[questId] = total;
				}
			}
			else if (delta > 0)
			{
				dict_.Add(questId, delta);
			}
		}

		public int GetCompleteCount(int questId)
		{
			int count;
			return (!dict_.TryGetValue(questId, out count)) ? 0 : count;
		}

		/// <summary>
		/// The same index i pairs each quest ID with its repeat count. Entries with a non-positive
		/// ID or count are skipped.
		/// </summary>
		public void ReadFromProto(IntPtr obj)
		{
			dict_.Clear();
			int questCount = Proto.QuestData.complete_questid_size(obj);
			for (int i = 0; i < questCount; i++)
			{
				int questId = Proto.QuestData.get_complete_questid(obj, i);
				if (questId > 0)
				{
					int repeatCount = Proto.QuestData.get_quest_repeat_count(obj, i);
					if (repeatCount > 0)
					{
						dict_[questId] = repeatCount;
					}
				}
			}
		}
	}

	private readonly MultiCountList multiCountList_ = new MultiCountList();

	private readonly OnlyOneList onlyOneList_ = new OnlyOneList();

	private static bool MaybeRepeatMulti(QuestReference qr)
	{
		return qr.RepeatCount > 1;
	}

	public void ReadFromProto(IntPtr obj)
	{
		onlyOneList_.Clear();
		multiCountList_.Clear();
		onlyOneList_.ReadFromProto(obj);
		multiCountList_.ReadFromProto(obj);
	}

	/// <summary>
	/// For a repeatable holiday type 3 quest, acceptance is refused while any holiday-type-3 quest
	/// in the count dictionary, this one included, has fewer completions than its RepeatCount.
	/// Otherwise a repeatable quest is acceptable below its RepeatCount, and a single quest is
	/// acceptable until its bit is set.
	/// </summary>
	public bool CanAccept(QuestReference qr)
	{
		if (MaybeRepeatMulti(qr))
		{
			if (qr.HolidayType == 3)
			{
				foreach (KeyValuePair<int, int> item in multiCountList_)
				{
					QuestReference reference = Global.quest_mgr.GetReference(item.Key);
					if (reference != null && reference.HolidayType == 3 && reference.RepeatCount > item.Value)
					{
						return false;
					}
				}
			}
			return multiCountList_.GetCompleteCount(qr.ID) < qr.RepeatCount;
		}
		return !onlyOneList_.Has(qr.ID);
	}

	public void UpdateCompleteCount(int questId, int delta)
	{
		QuestReference reference = Global.quest_mgr.GetReference(questId);
		if (reference != null)
		{
			UpdateCompleteCount(reference, delta);
		}
	}

	/// <summary>
	/// A positive Mutex applies the delta to each quest ID that GetByMutex returns, instead of to
	/// qr itself. With no mutex, or no group found, qr alone is updated.
	/// </summary>
	public void UpdateCompleteCount(QuestReference qr, int delta)
	{
		if (delta != 0 && qr != null)
		{
			if (qr.Mutex > 0)
			{
				IEnumerable<short> byMutex = Global.quest_mgr.GetByMutex(qr.Mutex);
				if (byMutex != null)
				{
					foreach (short item in byMutex)
					{
						UpdateCompleteCount_Single(Global.quest_mgr.GetReference(item), delta);
					}
					return;
				}
			}
			UpdateCompleteCount_Single(qr, delta);
		}
	}

	/// <summary>
	/// Single quests ignore the size of the delta: a positive delta sets the bit and a negative one
	/// clears it.
	/// </summary>
	private void UpdateCompleteCount_Single(QuestReference qr, int delta)
	{
		if (qr != null)
		{
			if (MaybeRepeatMulti(qr))
			{
				multiCountList_.UpdateCompleteCount(qr.ID, delta);
			}
			else if (delta > 0)
			{
				onlyOneList_.Set(qr.ID);
			}
			else
			{
				onlyOneList_.Clear(qr.ID);
			}
		}
	}

	public int GetCompleteCount(QuestReference qr)
	{
		if (MaybeRepeatMulti(qr))
		{
			return multiCountList_.GetCompleteCount(qr.ID);
		}
		// Single quests report 0 or 1.
		return onlyOneList_.Has(qr.ID) ? 1 : 0;
	}

	public void Clear()
	{
		multiCountList_.Clear();
		onlyOneList_.Clear();
	}

	/// <summary>
	/// Clears the quest from both stores, because only an ID is given and not whether the quest
	/// repeats.
	/// </summary>
	public void Remove(int questId)
	{
		multiCountList_.Remove(questId);
		onlyOneList_.Clear(questId);
	}
}
/// <summary>
/// Adds a child mesh with a heat-distortion material, either at once or after starTime. Over
/// duration seconds it fades the distortion and interpolates scale, position and rotation, and it
/// destroys the host after destroyTime. Nothing is spawned without image-effect support.
/// </summary>
public class DetonatorHeatwave : MonoBehaviour
{
	private GameObject _heatwave;

	private bool _delayedExplosionStarted;

	private float _explodeDelay;

	private float _elapsedTime;

	private float _normalizedTime;

	private Material _material;

	public float starTime;

	public Material heatwaveMaterial;

	public Mesh HeatwaveMesh;

	public float distortion = 64f;

	public float duration = 0.25f;

	public float detail = 1f;

	public Texture Heatwavetex;

	public Texture MainTex;

	public Vector3 startPos = Vector3.zero;

	public Vector3 targetPos = Vector3.zero;

	public Vector3 startSize = Vector3.zero;

	public Vector3 targetSize = Vector3.one;

	public Vector3 startEulerAngles = Vector3.zero;

	public Vector3 targetEulerAngles = Vector3.zero;

	public float destroyTime = 7f;

	/// <summary>
	/// Explode runs on creation, so each instance starts either its effect or its delay right away.
	/// </summary>
	private void Awake()
	{
		if (!heatwaveMaterial)
		{
			heatwaveMaterial = DefaultHeatwaveMaterial();
		}
		Explode();
	}

	/// <summary>
	/// Builds the default material only when none is assigned. Returns null when image effects are
	/// unsupported.
	/// </summary>
	public Material DefaultHeatwaveMaterial()
	{
		if (SystemInfo.supportsImageEffects)
		{
			if (!(heatwaveMaterial != null))
			{
				heatwaveMaterial = new Material(Shader.Find("HeatDistort"));
				heatwaveMaterial.name = "Heatwave-Default";
				if ((bool)Heatwavetex)
				{
					heatwaveMaterial.SetTexture("_BumpMap", Heatwavetex);
				}
				if ((bool)MainTex)
				{
					heatwaveMaterial.SetTexture("_MainTex", MainTex);
				}
			}
			return heatwaveMaterial;
		}
		return null;
	}

	private void Update()
	{
		if (_delayedExplosionStarted)
		{
			// Counts down the delay that Explode armed; when it expires, Explode runs again and
			// builds the child.
			_explodeDelay -= Time.deltaTime;
			if (_explodeDelay <= 0f)
			{
				Explode();
			}
		}
		if ((bool)_heatwave)
		{
			_elapsedTime += Time.deltaTime;
			// Example: with duration 0.25 and 0.1 s elapsed, t = 0.4, so _BumpAmt is 0.6 * 64 =
			// 38.4 at the default distortion.
			_normalizedTime = Mathf.Clamp01(_elapsedTime / duration);
			_heatwave.renderer.material.SetFloat("_BumpAmt", (1f - _normalizedTime) * distortion);
			_heatwave.gameObject.transform.localScale = Vector3.Lerp(startSize, targetSize, _normalizedTime);
			_heatwave.transform.localPosition = Vector3.Lerp(startPos, targetPos, _normalizedTime);
			_heatwave.transform.localEulerAngles = Vector3.Lerp(startEulerAngles, targetEulerAngles, _normalizedTime);
			// Only the child is destroyed at t = 1. destroyTime keeps counting and removes the
			// host later.
			if (_normalizedTime >= 1f)
			{
				UnityEngine.Object.Destroy(_heatwave);
			}
		}
		destroyTime -= Time.deltaTime;
		if (destroyTime <= 0f)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	/// <summary>
	/// The first call copies starTime into the delay. A positive delay only sets the flag. While
	/// the flag is set, the delay is not reloaded, so the call from Update after the countdown
	/// builds the child.
	/// </summary>
	public void Explode()
	{
		if (SystemInfo.supportsImageEffects)
		{
			if (!_delayedExplosionStarted)
			{
				_explodeDelay = starTime;
			}
			if (_explodeDelay <= 0f)
			{
				_material = new Material(Shader.Find("HeatDistort"));
				if (!heatwaveMaterial)
				{
					DefaultHeatwaveMaterial();
				}
				// A new material gets the template's properties, so the per-frame _BumpAmt changes
				// in Update leave heatwaveMaterial untouched.
				_material.CopyPropertiesFromMaterial(heatwaveMaterial);
				_heatwave = new GameObject("Heatwave");
				MeshRenderer meshRenderer = _heatwave.AddComponent<MeshRenderer>();
				meshRenderer.material = _material;
				MeshFilter meshFilter = _heatwave.AddComponent<MeshFilter>();
				meshFilter.mesh = HeatwaveMesh;
				_heatwave.transform.parent = base.transform;
				_heatwave.transform.localPosition = startPos;
				_heatwave.transform.localEulerAngles = startEulerAngles;
				_heatwave.transform.localScale = startSize;
				// Clearing the flag and the delay stops Update from calling Explode again.
				_delayedExplosionStarted = false;
				_explodeDelay = 0f;
			}
			else
			{
				_delayedExplosionStarted = true;
			}
		}
	}
}
