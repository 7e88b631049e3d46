using System;

namespace MsgPacket
{
	#region world
	/// <summary>
	/// Tells the server the map has loaded, so it shows the player to the others (World, 8).
	/// </summary>
	public class WorldLoadDoneShowPlayer : Base
	{
		public WorldLoadDoneShowPlayer()
			: base((int)Command.World)
		{
			Proto.World.set_subid(Ptr, Proto.World.show_player);
			Proto.World.get_show_player(Ptr);
		}
	}

	/// <summary>
	/// A move step: where the player is, where it heads, its speed and the packed direction
	/// (ControlState.MakeMoveData). Positions are map x and z.
	/// </summary>
	public class Move : Base
	{
		public Move()
			: base((int)Command.Move)
		{
			Proto.Move.set_type(Ptr, Proto.Move.Type.Run);
		}
		public void SetCurPosition(float x, float z)
		{
			Proto.Move.set_cur_x(Ptr, x);
			Proto.Move.set_cur_y(Ptr, z);
		}
		public void SetDestPosition(float x, float z)
		{
			Proto.Move.set_x(Ptr, x);
			Proto.Move.set_y(Ptr, z);
		}
		public void SetSpeed(float speed) { Proto.Move.set_speed(Ptr, speed); }
		public void SetMoveData(int data) { Proto.Move.set_data(Ptr, data); }
	}

	/// <summary>
	/// Story dungeon requests (Dungeon): enter, sweep over time, or finish a sweep at once.
	/// </summary>
	public class DungeonBase : Base
	{
		public DungeonBase(Proto.Dungeon.OpType type)
			: base((int)Command.Dungeon)
		{
			Proto.Dungeon.set_type(Ptr, type);
		}
		public void SetDungeon(int dungeonRef) { Proto.Dungeon.set_dungeon_ref(Ptr, dungeonRef); }
	}

	public class EnterDungeon : DungeonBase
	{
		public EnterDungeon() : base(Proto.Dungeon.OpType.Enter) { }
		public void SetNpcSn(int sn) { Proto.Dungeon.set_npc_sn(Ptr, sn); }
	}

	public class WipeDungeon : DungeonBase
	{
		public WipeDungeon() : base(Proto.Dungeon.OpType.TimeWipe) { }
		public void SetWipeCount(int count) { Proto.Dungeon.set_wipe_count(Ptr, count); }
	}

	public class ImmediateWipeDungeon : DungeonBase
	{
		public ImmediateWipeDungeon() : base(Proto.Dungeon.OpType.ImmediateWipe) { }
	}

	/// <summary>
	/// Elite (team) dungeon room requests; the type says which.
	/// </summary>
	public class TeamDungeon : Base
	{
		protected IntPtr subPtr_;

		public TeamDungeon(Proto.TeamDungeon.ClientMessageType type)
			: base((int)Command.TeamDungeon)
		{
			subPtr_ = Proto.TeamDungeon.get_client_message(Ptr);
			Proto.TeamDungeon.ClientMessage.set_type(subPtr_, type);
		}
		public void SetDungeonRef(int dungeonRef) { Proto.TeamDungeon.ClientMessage.set_dungeon_ref(subPtr_, dungeonRef); }
		public void SetTargetSn(int sn) { Proto.TeamDungeon.ClientMessage.set_target_sn(subPtr_, sn); }
		public void SetIndex(int index) { Proto.TeamDungeon.ClientMessage.set_index(subPtr_, index); }
		public void SetNpcSn(int sn) { Proto.TeamDungeon.ClientMessage.set_npc_sn(subPtr_, sn); }
		public void SetPassword(string password) { Proto.TeamDungeon.ClientMessage.set_password(subPtr_, password ?? string.Empty); }
		public void SetReady(bool ready) { Proto.TeamDungeon.ClientMessage.set_ready(subPtr_, ready); }
	}

	/// <summary>
	/// Declines a room invitation (the server's invite part, TeamDungeon.invite): a Refuse room request
	/// naming the inviting room's owner.
	/// </summary>
	public class RefuseInvite : TeamDungeon
	{
		public RefuseInvite()
			: base(Proto.TeamDungeon.ClientMessageType.Refuse)
		{
		}
		public void SetOwnerSn(int sn) { SetTargetSn(sn); }
	}

	/// <summary>
	/// Relive with the item in bag slot index; -1 relives in town.
	/// </summary>
	public class Relive : MiscBase
	{
		public Relive()
		{
			subPtr_ = Proto.Misc.get_relive(Ptr);
		}
		public void SetItemIndex(int index) { Proto.Index.set_index(subPtr_, index); }
	}

	/// <summary>
	/// The answer to another player's offer to revive this one.
	/// </summary>
	public class EchoOtherReliveInvite : MiscBase
	{
		public EchoOtherReliveInvite()
		{
			subPtr_ = Proto.Misc.get_echo_relive_invite(Ptr);
		}
		public void SetAccept(bool accept) { Proto.Boolean.set_value(subPtr_, accept); }
	}
	#endregion
}
