/*
 * Counts triggers of one map-object kind, taking its id, required count and done count from
 * Counted. Each trigger the server reports goes to the base counter with the object's id.
 * GetCompleteDesc builds the progress text, and when the quest allows auto-move and the object's
 * position is known, it attaches the map and position.
 */
using System;

namespace QuestCompleteCondition
{
	/// <summary>
	/// Trigger a map object (gather, open) RequireCount times; the server reports each trigger
	/// (C2SQuest MapobjTriggered).
	/// </summary>
	class TriggerMapObject : Counted
	{
		public TriggerMapObject(IntPtr obj)
			: base(obj)
		{
		}

		private TriggerMapObject(TriggerMapObject other)
			: base(other)
		{
		}

		public override Base Clone()
		{
			return new TriggerMapObject(this);
		}

		public override void OnServerNotifyQuestMapobjTriggered(int questId, int mapObjRefId)
		{
			IncAlreadCountIfNeed(mapObjRefId);
		}

		public override bool IsMapObjectCompleteNeed(int mapObjectId)
		{
			// Example: at 3 of 3 this is false, so that object is no longer marked as needed.
			return mapObjectId == CompareId && AlreadyCount < RequireCount;
		}

		public override CompleteDescInfo GetCompleteDesc(QuestReference qr)
		{
			bool bCompleted = AlreadyCount >= RequireCount;
			if (qr.HideCondition)
			{
				return new CompleteDescInfo(this, bCompleted,
					string.Format(ErrorCodes.GetText(ErrorCodes.TASK_DONT_KNOW_TARGET) + "({0}/{1})", AlreadyCount, RequireCount));
			}
			MapObjectReference mor = Global.mapobj_r_mgr.GetReference(CompareId);
			string name = qr.CompleteDesc;
			if (name.Length == 0)
			{
				name = mor == null ? string.Format(ErrorCodes.GetText(ErrorCodes.TASK_DONT_KNOW_TARGET) + "{0}", CompareId) : mor.Name;
			}
			string text = string.Format("{0}({1}/{2})", name, AlreadyCount, RequireCount);
			int mapId;
			PositionTable.Pos pos;
			// Without a known position, or with auto-move off, only the text is returned.
			if (qr.IsAutoMoveEnable_Condition && MapObjPositionTable.GetPosition(CompareId, out mapId, out pos))
			{
				return CompleteDescInfo.CreateWithCollect(this, bCompleted, text, mapId, pos.X, pos.Z, CompareId);
			}
			return new CompleteDescInfo(this, bCompleted, text);
		}
	}
}
