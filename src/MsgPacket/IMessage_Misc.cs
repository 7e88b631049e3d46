/*
 * Builds Misc-, OfflineExp- and NPCChat-command messages. The five soul classes share one pattern:
 * the constructor fetches the soul_operation handle and fixes its action, and setters then add the
 * index, prop or ref that the action uses. MiscBase subclasses assign their sub-message handle to
 * the inherited subPtr_ and fill it through the matching Misc setter. NPCChat_Chat relies on
 * NPCChat_Client's constructor running first, so subPtr_ already holds the client_message handle
 * when the Chat type is written.
 */
using System;
using static Proto;
using UnityEngine;

namespace MsgPacket
{
	#region soulmessage
	/// <summary>
	/// TurnSoul keeps no handle because only the action is set.
	/// </summary>
	class TurnSoul : Base
	{
		public TurnSoul()
			: base( (int)Command.Misc )
		{
			IntPtr subPtr = Misc.get_soul_operation( Ptr );
			Misc.SoulOperation.set_action( subPtr, Misc.SoulOperation.Action.TurnSoul );
		}
	}
	class UpgradeSoul : Base
	{
		IntPtr subPtr;
		public UpgradeSoul()
			: base( (int)Command.Misc )
		{
			subPtr = Misc.get_soul_operation( Ptr );
			Misc.SoulOperation.set_action( subPtr, Misc.SoulOperation.Action.Upgrade );
		}
		public void SetSoulIndex( int index )
		{
			Misc.SoulOperation.set_soul_index( subPtr, index );
		}
		/// <summary>
		/// Upgrade is the only soul action here that takes a soul_prop besides the index.
		/// </summary>
		public void SetSoulProp( int prop )
		{
			Misc.SoulOperation.set_soul_prop( subPtr, prop );
		}
	}
	class RiseSoul : Base
	{
		IntPtr subPtr;
		public RiseSoul()
			: base( (int)Command.Misc )
		{
			subPtr = Misc.get_soul_operation( Ptr );
			Misc.SoulOperation.set_action( subPtr, Misc.SoulOperation.Action.Rise );
		}

		public void SetSoulIndex( int index )
		{
			Misc.SoulOperation.set_soul_index( subPtr, index );
		}
	}
	class SealSoul : Base
	{
		IntPtr subPtr;
		public SealSoul()
			: base( (int)Command.Misc )
		{
			subPtr = Misc.get_soul_operation( Ptr );
			Misc.SoulOperation.set_action( subPtr, Misc.SoulOperation.Action.Seal );
		}
		public void SetSoulIndex( int index )
		{
			Misc.SoulOperation.set_soul_index( subPtr, index );
		}
	}
	class ObtainSoul : Base
	{
		IntPtr subPtr;
		public ObtainSoul()
			: base( (int)Command.Misc )
		{
			subPtr = Misc.get_soul_operation( Ptr );
			Misc.SoulOperation.set_action( subPtr, Misc.SoulOperation.Action.Obtain );
		}
		/// <summary>
		/// Obtain identifies the soul by soul_ref instead of an index.
		/// </summary>
		public void SetSoulRef( int soul_ref )
		{
			Misc.SoulOperation.set_soul_ref( subPtr, soul_ref );
		}
	}

	#endregion
	#region chooseCamp
	/// <summary>
	/// ChooseCamp stores its handle in its own subPtr field rather than in the inherited subPtr_.
	/// </summary>
	class ChooseCamp : MiscBase
	{
		IntPtr subPtr;
		public ChooseCamp()
		{
			subPtr = Misc.get_choose_camp( Ptr );
		}
		public void SetCamp( int camp )
		{
			Misc.ChooseCamp.set_camp( subPtr, camp );
		}
	}
	#endregion

	#region UseHpBottle

	class UseHpBottle : MiscBase
	{
		public UseHpBottle()
		{ 
			subPtr_ = Misc.get_use_hp_bottle( Ptr );
		}
	}
	#endregion

	#region BuyHpBottle

	class BuyHpBottle : MiscBase
	{
		public BuyHpBottle()
		{
			subPtr_ = Misc.get_buy_hp_bottle( Ptr );
		}
		public void SetSuil( int suit )
		{
			Misc.BuyHpBottle.set_suit( subPtr_, suit );
		}
	}
	#endregion
	#region QueryPlayerInfo

	class QueryPlayerInfo : MiscBase
	{
		public QueryPlayerInfo()
		{ 
			subPtr_ = Misc.get_query_player_info( Ptr );
		}

		public void setSn(int Sn)
		{
			SN.set_sn( subPtr_, Sn );
		}
	}
	#endregion

	#region SetSignIn

	class SetSignIn : MiscBase
	{
		public SetSignIn()
		{
			subPtr_ = Misc.get_sign( Ptr );
		}
	}
	#endregion

	#region QueryRankInfo

	class QueryRankInfo : MiscBase
	{
		/// <summary>
		/// The rank type is written in the constructor, so each instance queries the one type it
		/// was built with.
		/// </summary>
		public QueryRankInfo( RankInfo.Type type )
		{
			subPtr_ = Misc.get_query_rank_info( Ptr );
			Misc.QueryRankInfo.set_type( subPtr_, type );
		}
	}
	#endregion
	#region RequestActiveRequest

	class RequestActiveRequest : MiscBase
	{
		public RequestActiveRequest()
		{
			subPtr_ = Misc.get_request_active_reward( Ptr );
		}
	}

	#endregion

	#region offlineexp

	class OfflineExpBase : Base
	{
		public OfflineExpBase()
			:base( (int)Command.OfflineExp )
		{ 
			
		}
	}
	class OfflineExp : OfflineExpBase
	{
		/// <summary>
		/// action is cast to int before set_action, and rate goes to doublerate; both are set
		/// directly on Ptr.
		/// </summary>
		public OfflineExp( Proto.OfflineExp.Action action, int rate )
		{
			Proto.OfflineExp.set_action( Ptr, (int)action );
			Proto.OfflineExp.set_doublerate( Ptr, rate );
		}
	}
	#endregion
	#region npcchat

	class NPCChat : Base
	{
		public NPCChat()
			: base( (int)Command.NPCChat )
		{

		}

	}

	class NPCChat_Client : NPCChat
	{
		protected IntPtr subPtr_;
		public NPCChat_Client()
		{
			subPtr_ = Proto.NPCChat.get_client_message( Ptr );
		}

		/// <summary>
		/// SetNpcSn, SetIndex and SetCount each fill one field of the client_message handle, and
		/// any may be left unset.
		/// </summary>
		public void SetNpcSn( int sn )
		{ 
			Proto.NPCChat.ClientMessage.set_npc_sn( subPtr_, sn );
		}
		public void SetIndex( int index )
		{ 
			Proto.NPCChat.ClientMessage.set_index( subPtr_,index);
		}

		public void SetCount( int count )
		{ 
			Proto.NPCChat.ClientMessage.set_count( subPtr_, count );
		}
	}

	class NPCChat_Chat : NPCChat_Client
	{
		public NPCChat_Chat()
		{ 
			Proto.NPCChat.ClientMessage.set_type( subPtr_, 
				Proto.NPCChat.ClientMessageType.Chat );
		}
	}
	#endregion
	#region OpenMapBox

	class OpenMapBox : MiscBase
	{
		public OpenMapBox()
		{
			subPtr_ = Misc.get_open_map_box( Ptr );
		}
		/// <summary>
		/// Four independent setters fill item_index, quest_index, sn and tool_index on the
		/// open_map_box handle.
		/// </summary>
		public void SetItemIndex( int index )
		{ 
			Misc.OpenMapBox.set_item_index( subPtr_, index );
		}
		public void SetQuestIndex( int index )
		{
			Misc.OpenMapBox.set_quest_index( subPtr_, index );
		}
		public void SetSn( int sn )
		{
			Misc.OpenMapBox.set_sn( subPtr_, sn );
		}
		public void SetToolIndex( int index )
		{
			Misc.OpenMapBox.set_tool_index( subPtr_, index );
		}
	}
	#endregion
	#region clientaction

	class ClientAction:MiscBase
	{ 
		public ClientAction()
		{ 
			subPtr_ = Misc.get_client_action( Ptr );
		}

		/// <summary>
		/// sn and action are always written. Each of p1 to p3 is written only when it is non-zero,
		/// so a zero value is never passed to the param setters. For example, SetAction(5, a, 0, 7)
		/// sets param2 to 7 and leaves param1 and param3 unset.
		/// </summary>
		public void SetAction(int sn,Log.ClientAction.Action action, int p1 = 0, int p2 = 0, int p3 = 0)
		{ 
			Log.ClientAction.set_player_sn( subPtr_, sn );
			Log.ClientAction.set_action( subPtr_, action );

			if ( p1 != 0 )
				Log.ClientAction.set_param1( subPtr_, p1 );
			if ( p2 != 0 )
				Log.ClientAction.set_param2( subPtr_, p2 );
			if ( p3 != 0 )
				Log.ClientAction.set_param3( subPtr_, p3 );
		}
	}
	#endregion
}
