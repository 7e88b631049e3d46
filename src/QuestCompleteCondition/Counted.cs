/*
 * Shared base for conditions that count up to a target for one compared id. It also holds helpers
 * that read config parameters and raise the count.
 */
using System;

namespace QuestCompleteCondition
{
	abstract class Counted : Quest.Base
	{
		public readonly int CompareId;
		public readonly int RequireCount;
		private int alreadyCount_;

		protected Counted(int comparedId, int requireCount)
		{
			CompareId = comparedId;
			RequireCount = requireCount;
		}

		/// <summary>
		/// Data slots 0, 1 and 2 of the protocol condition hold the id, the required count and the
		/// current count.
		/// </summary>
		protected Counted(IntPtr obj)
		{
			CompareId = Proto.Quest.Condition.get_data(obj, 0);
			RequireCount = Proto.Quest.Condition.get_data(obj, 1);
			alreadyCount_ = Proto.Quest.Condition.get_data(obj, 2);
		}

		protected Counted(Counted other)
		{
			CompareId = other.CompareId;
			RequireCount = other.RequireCount;
			alreadyCount_ = other.alreadyCount_;
		}

		public int AlreadyCount
		{
			get{return alreadyCount_;}
			set{alreadyCount_ = value;}
		}

		protected static bool GetParamsFromConfig(QuestConditionCfg qcc, int funcId, out int p1, out int p2, out string p3)
		{
			// On a function id mismatch or a failed parse, both ints are 0 and p3 is null.
			if (qcc.FunId == funcId && int.TryParse(qcc.param1, out p1) && int.TryParse(qcc.param2, out p2))
			{
				p3 = qcc.param3;
				return true;
			}
			else
			{
				p1 = p2 = 0;
				p3 = null;
				return false;
			}
		}

		protected bool IncAlreadCountIfNeed(int compareId)
		{
			// A negative id matches any id, and the count stops at RequireCount; for example, 2 of
			// 3 becomes 3, and the next call returns false.
			if (alreadyCount_ < RequireCount)
			{
				if (compareId < 0 || compareId == CompareId)
				{
					++alreadyCount_;
					return true;
				}
			}
			return false;
		}

		public override Quest.Status CheckStatus(MainPlayer player)
		{
			return alreadyCount_ >= RequireCount ? Quest.Status.Completed : Quest.Status.Unknown;
		}
	}
}
