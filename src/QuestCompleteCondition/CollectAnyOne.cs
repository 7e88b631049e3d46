/*
 * A quest condition met once the bag holds at least one of up to eight item ids. The constructor
 * reads ids from data slot 0 up, stopping at the first zero or negative id, so slots 1001, 1002,
 * 0, 1003 yield only 1001 and 1002. CheckStatus asks the bag each time. completed_ caches the
 * answer from bag-change events and drives IsQuestNeedItem and the tracker text.
 */
using System;
using System.Collections.Generic;

namespace QuestCompleteCondition
{
	/// <summary>
	/// Hold any one of several items. The item ids fill the data slots from 0 up to the first 0;
	/// the condition is met as soon as the bag has one of them.
	/// </summary>
	class CollectAnyOne : Quest.Base
	{
		const int MaxItems = 8;
		private readonly List<int> items_ = new List<int>();
		private bool completed_;

		public CollectAnyOne(IntPtr obj)
		{
			for (int i = 0; i < MaxItems; ++i)
			{
				int id = Proto.Quest.Condition.get_data(obj, i);
				if (id <= 0)
					break;
				items_.Add(id);
			}
		}

		private CollectAnyOne(CollectAnyOne other)
		{
			items_.AddRange(other.items_);
			completed_ = other.completed_;
		}

		public override QuestCompleteCondition.Base Clone()
		{
			return new CollectAnyOne(this);
		}

		private static bool HasAny(MainPlayer player, List<int> items)
		{
			foreach (int id in items)
			{
				// Any positive count means the item is held.
				if (player.FindItem(id) > 0)
					return true;
			}
			return false;
		}

		public override Quest.Status CheckStatus(MainPlayer player)
		{
			return HasAny(player, items_) ? Quest.Status.Completed : Quest.Status.Unknown;
		}

		public override bool CanCollect(MainPlayer player, int itemTypeId)
		{
			// Every listed item stops being collectible once any one of them is held.
			return items_.Contains(itemTypeId) && !HasAny(player, items_);
		}

		protected override bool OnBagItemChanged(int questId, bool onLogin)
		{
			bool now = HasAny(MainPlayer.Instance, items_);
			// Reports a change only when the held state flips, so the tracker refreshes once per
			// flip.
			if (now == completed_)
				return false;
			completed_ = now;
			return true;
		}

		public override bool IsQuestNeedItem(int id)
		{
			return !completed_ && items_.Contains(id);
		}

		public override bool IsItemQuestCompleteNeed(int itemId)
		{
			return items_.Contains(itemId);
		}

		public override CompleteDescInfo GetCompleteDesc(QuestReference qr)
		{
			string text = qr.CompleteDesc;
			if (text.Length == 0)
			{
				var names = new List<string>();
				foreach (int id in items_)
				{
					ItemReference ir = Global.item_mgr.GetReference(id);
					names.Add(ir == null ? id.ToString() : ir.Name);
				}
				text = string.Join("/", names.ToArray());
			}
			// Progress is always shown out of 1, since one item of the set is enough.
			text = string.Format("{0}({1}/1)", text, completed_ ? 1 : 0);
			return new CompleteDescInfo(this, completed_, text);
		}
	}
}
