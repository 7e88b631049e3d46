using System;

namespace QuestCompleteCondition
{
	/// <summary>
	/// Hold none of an item (data slot 0), e.g. after handing it over; read from the bag.
	/// </summary>
	class NoItem : Quest.Base
	{
		public readonly int ItemId;
		private bool completed_;

		public NoItem(IntPtr obj)
		{
			ItemId = Proto.Quest.Condition.get_data(obj, 0);
		}

		private NoItem(NoItem other)
		{
			ItemId = other.ItemId;
			completed_ = other.completed_;
		}

		public override QuestCompleteCondition.Base Clone()
		{
			return new NoItem(this);
		}

		public override Quest.Status CheckStatus(MainPlayer player)
		{
			return player.FindItem(ItemId) <= 0 ? Quest.Status.Completed : Quest.Status.Unknown;
		}

		/// <summary>
		/// True only when the state flips, so the tracker refreshes once.
		/// </summary>
		protected override bool OnBagItemChanged(int questId, bool onLogin)
		{
			bool now = MainPlayer.Instance.FindItem(ItemId) <= 0;
			if (now == completed_)
				return false;
			completed_ = now;
			return true;
		}

		public override bool IsItemQuestCompleteNeed(int itemId)
		{
			return itemId == ItemId;
		}

		public override CompleteDescInfo GetCompleteDesc(QuestReference qr)
		{
			bool done = CheckStatus(MainPlayer.Instance) == Quest.Status.Completed;
			string text = qr.CompleteDesc;
			if (text.Length == 0)
			{
				ItemReference ir = Global.item_mgr.GetReference(ItemId);
				text = string.Format("交出{0}", ir == null ? ItemId.ToString() : ir.Name);
			}
			return new CompleteDescInfo(this, done, text);
		}
	}
}
