/*
 * Warlords stores the warlords handle of an Activity-command message. Each subclass calls one
 * Warlords request accessor on it, and WarlordsEnter and WarlordsRank replace subPtr with the
 * returned handle.
 */
using UnityEngine;
using static Proto;
using System;
namespace MsgPacket
{
	#region warlords
	class Warlords : Base
	{
		protected IntPtr subPtr;
		public Warlords()
			: base( (int)Command.Activity )
		{
			subPtr = C2SActivity.get_warlords( Ptr );
		}
	}
	class WarlordsData : Warlords
	{
		public WarlordsData()
			: base()
		{
			C2SActivity.Warlords.get_open_act_req( subPtr );
		}
	}
	class WarlordsEnter : Warlords
	{
		public WarlordsEnter()
			: base()
		{
			subPtr = C2SActivity.Warlords.get_enter_req( subPtr );
		}

		/// <summary>
		/// The dungeon id goes in as refid on the enter_req handle.
		/// </summary>
		public void SetDungeonId( int dungeon )
		{
			RefID.set_refid( subPtr, dungeon );
		}
	}
	class WarlordsRank : Warlords
	{
		public WarlordsRank()
			: base()
		{
			subPtr = C2SActivity.Warlords.get_query_rank_req( subPtr );
		}
	}
	#endregion
}
