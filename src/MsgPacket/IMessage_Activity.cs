/*
 * Request messages for dungeons, arenas and other activities, each a Base subclass built with the
 * World or Activity command. Constructors fetch a sub-message handle from Ptr and often go one
 * level deeper at once, as with offline_arena followed by request_fight. Classes without setters
 * finish all their work in the constructor. In the RidingAlone and GroupTerritory families, the
 * base constructor stores the outer handle before the subclass constructor replaces it or derives
 * from it.
 */
using System;
using static Proto;
using UnityEngine;

namespace MsgPacket
{
	/// <summary>
	/// DungeonTurnCard, DungeonGetCostBox and ExitDungeon use the World command rather than
	/// Activity.
	/// </summary>
	class DungeonTurnCard : Base
	{
		private IntPtr subPtr_;
		public DungeonTurnCard ()
			: base( (int)Command.World )
		{
			subPtr_ = World.get_dungeon_turn_card( Ptr );
		}
		/// <summary>
		/// vip is written as vip_card on the turn-card handle.
		/// </summary>
		public void SetIsVip( bool vip )
		{
			World.TurnCard.set_vip_card( subPtr_, vip );
		}
	}
	class DungeonGetCostBox : Base
	{
		public DungeonGetCostBox()
			:base( (int)Command.World )
		{
			World.get_open_reward_box( Ptr );
		}
	}
	class ExitDungeon : Base
	{
		public ExitDungeon ()
			: base( (int)Command.World )
		{ 
			World.get_exit_dungeon( Ptr );
		}
	}

	/// <summary>
	/// Starting and cancelling a match are separate classes, and each only calls its accessor in
	/// the constructor.
	/// </summary>
	class BattleFieldMatch : Base
	{
		public BattleFieldMatch ()
			: base( (int)Command.Activity )
		{
			C2SActivity.get_online_arena_start_match( Ptr );
		}

	}
	class BattleFieldMatchCancel : Base
	{
		public BattleFieldMatchCancel()
			: base( (int)Command.Activity )
		{ 
			C2SActivity.get_online_arena_cancel_match( Ptr );
		}
	}
	/// <summary>
	/// OfflineArenaInfo, OfflineArenaRank and OfflineArenaGetAward each fetch offline_arena and
	/// then one request accessor. They keep neither handle because nothing further is set.
	/// </summary>
	class OfflineArenaInfo:Base
	{
		public OfflineArenaInfo()
			: base( (int)Command.Activity )
		{
			IntPtr subPtr=C2SActivity.get_offline_arena( Ptr );
			C2SActivity.OfflineArenaMsg.get_request_info( subPtr );
		}
	}
	class OfflineArenaRank:Base
	{
		public OfflineArenaRank()
			: base( (int)Command.Activity )
		{
			IntPtr subptr = C2SActivity.get_offline_arena( Ptr );
			C2SActivity.OfflineArenaMsg.get_request_top_rank( subptr );
		}
	}
	/// <summary>
	/// Unlike its siblings, this class keeps the request_fight handle so that SetTargetSn and
	/// setTargetRank can fill it after construction.
	/// </summary>
	class OfflineArenaFight:Base
	{
		IntPtr subPtr_;
		public OfflineArenaFight()
			: base( (int)Command.Activity )
		{
			IntPtr subptr = C2SActivity.get_offline_arena( Ptr );
			subPtr_=C2SActivity.OfflineArenaMsg.get_request_fight( subptr );
		}

		public void SetTargetSn( int sn )
		{
			C2SActivity.OfflineArenaMsg.RequestFight.set_sn( subPtr_,sn );
		}
		public void setTargetRank( int rank)
		{
			C2SActivity.OfflineArenaMsg.RequestFight.set_rank( subPtr_, rank );
		}
	}
	class OfflineArenaGetAward:Base
	{
		public OfflineArenaGetAward()
			: base( (int)Command.Activity )
		{
			IntPtr subptr = C2SActivity.get_offline_arena( Ptr );
			C2SActivity.OfflineArenaMsg.get_request_reward( subptr );
		}
	}
	class BuyAndUseItemInKingDefence:Base
	{
		protected IntPtr subPtr_;
		public BuyAndUseItemInKingDefence()
			: base( (int)Command.Activity )
		{
			// subPtr_ is assigned twice: first the king_defence handle, then the use_item handle
			// derived from it, which SetItemIndex later fills.
			subPtr_ = C2SActivity.get_king_defence( Ptr );
			subPtr_ = C2SActivity.KingDefence.get_use_item( subPtr_ );
		}

		public void SetItemIndex( int index )
		{
			C2SActivity.KingDefence.BuyAndUseItem.set_index( subPtr_, index );
		}
	}

	#region worldboss
	class  WorldBoss:Base
	{
		protected IntPtr subPtr_;
		public WorldBoss()
			: base( (int)Command.Activity )
		{
			subPtr_ = C2SActivity.get_world_boss( Ptr );
		}

		/// <summary>
		/// Enter and RequetRanklist both derive a request from the same world_boss handle, and
		/// neither sets a field on the result.
		/// </summary>
		public void Enter()
		{
			C2SActivity.WorldBoss.get_enter( subPtr_ );
		}

		public void RequetRanklist()
		{
			C2SActivity.WorldBoss.get_query_rank( subPtr_ );
		}
	}
	#endregion
	#region mazefind
	class MazeFindGemMsgPack:Base
	{
		protected IntPtr subPtr_;
		public MazeFindGemMsgPack()
			: base( (int)Command.Activity )
		{
			subPtr_ = C2SActivity.get_mazefindgem( Ptr );
		}
		public void takeGriddle()
		{
			subPtr_ = C2SActivity.MazeFindGem.get_request( subPtr_ );
		}
	}
	#endregion
	#region PalaceTreasure
	class PalaceTreasureMsg:Base
	{
		protected IntPtr subPtr_;
		public PalaceTreasureMsg()
			:base((int)Command.Activity)
		{
			subPtr_ = C2SActivity.get_palace_treasure( Ptr );
		}
		/// <summary>
		/// RequestDungeon only fetches enter_dungeon. SetIndex fetches select_award and writes
		/// index into it as select_index.
		/// </summary>
		public void RequestDungeon()
		{
			C2SActivity.PalaceTreasure.get_enter_dungeon( subPtr_ );
		}
		public void SetIndex( int index )
		{
			IntPtr selectPtr=C2SActivity.PalaceTreasure.get_select_award( subPtr_ );
			C2SActivity.PalaceTreasure.SelectAwardInfo.set_select_index( selectPtr, index );
		}
	}

	#endregion
	#region GroupDungeon
	class GroupDungeon:Base
	{
		public GroupDungeon()
			:base((int)Command.Activity)
		{
			IntPtr subPtr=C2SActivity.get_group_dungeon( Ptr );
			C2SActivity.GroupDungeon.get_enter( subPtr );
		}
	}
	#endregion
	#region RidingAlone
	class RidingAlone : Base
	{
		protected IntPtr subPtr_;
		public RidingAlone()
			: base( (int)Command.Activity )
		{
			subPtr_ = C2SActivity.get_riding_alone( Ptr );
			
		}
	}
	/// <summary>
	/// Here the query_self handle replaces subPtr_, so setType writes QueryRankInfo.type onto it.
	/// RidngAloneRankList instead keeps the outer handle and stores its query handle in queryPtr_.
	/// </summary>
	class RidngAloneSelfRank : RidingAlone
	{
		public RidngAloneSelfRank()
			: base( )
		{
			subPtr_ = C2SActivity.RidingAlone.get_query_self( subPtr_ );
		}
		public void setType( int type )
		{
			C2SActivity.RidingAlone.QueryRankInfo.set_type( subPtr_, type );
		}
	}
	class RidngAloneRankList : RidingAlone
	{
		IntPtr queryPtr_;
		public RidngAloneRankList()
			: base( )
		{
			queryPtr_ = C2SActivity.RidingAlone.get_query( subPtr_ );
		}
		public void setType( int type )
		{
			C2SActivity.RidingAlone.QueryRankInfo.set_type( queryPtr_, type );
		}
	}
	#endregion
	#region OnlineHook
	class OnlineHook : Base
	{
		public OnlineHook()
			: base( (int)Command.Activity )
		{
			C2SActivity.get_online_hook( Ptr );
		}
	}
	#endregion
	#region GroupTerritory
	/// <summary>
	/// Subptr holds the group_territory handle. Subclasses either call a request accessor on it or
	/// replace it with that request's handle.
	/// </summary>
	class GroupTerritory : Base
	{
		protected IntPtr Subptr;
		public GroupTerritory ()
			: base(  (int)Command.Activity )
		{
			Subptr = C2SActivity.get_group_territory( Ptr );
		}
	}
	class GroupTerritoryInfo : GroupTerritory
	{
		public GroupTerritoryInfo()
		{ 
			C2SActivity.GroupTerritory.get_terrs_info_req( Subptr );
		}
	}
	class GroupTerritoryAward : GroupTerritory
	{ 
		public GroupTerritoryAward()
		{
			C2SActivity.GroupTerritory.get_award_req( Subptr );
		}
	}
	/// <summary>
	/// After construction Subptr points at the enter_req handle, and SetId writes the refid there.
	/// </summary>
	class EnterGroupTerritory : GroupTerritory
	{ 
		public EnterGroupTerritory()
		{
			Subptr = C2SActivity.GroupTerritory.get_enter_req( Subptr );
		}

		public void SetId( int id )
		{
			RefID.set_refid( Subptr, id );
		}
	}
	class GroupTerritoryRank : GroupTerritory
	{
		public GroupTerritoryRank()
		{
			Subptr = C2SActivity.GroupTerritory.get_query_rank_req( Subptr );
		}
	}
	#endregion
}
