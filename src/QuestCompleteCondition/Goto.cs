using System;

namespace QuestCompleteCondition
{
	/// <summary>
	/// Reach a place. Data slots: 0 map id, 1 x, 2 z, 3 non-zero once reached. While the player
	/// stands within Radius of the place, the move checker asks the server to confirm
	/// (C2SQuest CheckGoto), and the server's GotoCompleted marks the condition done.
	/// </summary>
	class Goto : Quest.Base
	{
		const float Radius = 5f;

		public readonly int MapId;
		public readonly int X;
		public readonly int Z;
		private bool completed_;

		public Goto(IntPtr obj)
		{
			MapId = Proto.Quest.Condition.get_data(obj, 0);
			X = Proto.Quest.Condition.get_data(obj, 1);
			Z = Proto.Quest.Condition.get_data(obj, 2);
			completed_ = Proto.Quest.Condition.get_data(obj, 3) != 0;
		}

		private Goto(Goto other)
		{
			MapId = other.MapId;
			X = other.X;
			Z = other.Z;
			completed_ = other.completed_;
		}

		public override QuestCompleteCondition.Base Clone()
		{
			return new Goto(this);
		}

		public override Quest.Status CheckStatus(MainPlayer player)
		{
			return completed_ ? Quest.Status.Completed : Quest.Status.Unknown;
		}

		public override void SendCheckRequestGoto(int questIndex)
		{
			MainPlayer player = MainPlayer.Instance;
			if (completed_ || player == null || World.currentMapRefid != MapId)
				return;
			float dx = player.X - X;
			float dz = player.Z - Z;
			if (dx * dx + dz * dz > Radius * Radius)
				return;
			using (MsgPacket.Quest msg = new MsgPacket.Quest(Proto.C2SQuest.Action.CheckGoto))
			{
				msg.SetParam1(questIndex);
				msg.Send();
			}
		}

		public override void OnServerNotifyQuestGotoCompleted()
		{
			completed_ = true;
		}

		public override CompleteDescInfo GetCompleteDesc(QuestReference qr)
		{
			string text = qr.CompleteDesc;
			if (text.Length == 0)
			{
				MapReference mr = Global.mapr_mgr.GetReference(MapId);
				text = string.Format("前往{0}", mr == null ? MapId.ToString() : mr.Name);
			}
			if (qr.IsAutoMoveEnable_Condition)
				return new CompleteDescInfo(this, completed_, text, MapId, X, Z);
			return new CompleteDescInfo(this, completed_, text);
		}
	}
}
