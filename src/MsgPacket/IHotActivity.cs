/*
 * Each class builds an Activity-command message and keeps the handle of one C2SActivity
 * sub-message in subPtr. ShakeMoneyTree and TLevelUpGiftMsg write their single int through
 * Proto.Index.set_index on that handle. HotActivityTGift and TRankGiftMsg set no fields.
 */
using System;

using static Proto;
using UnityEngine;
namespace MsgPacket
{
	#region ShakeMoneyTreeMsg
	class ShakeMoneyTree : Base
	{
		protected IntPtr subPtr;
		public ShakeMoneyTree()
			: base( (int)Command.Activity )
		{
			subPtr = C2SActivity.get_money_tree( Ptr );
		}
		public void SetCurTreeCount( int cur_tree_count )
		{
			Proto.Index.set_index( subPtr, cur_tree_count );
		}
	}
	#endregion
	#region HotActivity_TimeLimited_Gift
	class HotActivityTGift : Base
	{
		protected IntPtr subPtr;
		public HotActivityTGift()
			: base( (int)Command.Activity )
		{
			subPtr = C2SActivity.get_limit_time_gift( Ptr );
		}

	}
	#endregion
	#region TimeLimitedGift
	class TLevelUpGiftMsg : Base
	{
		protected IntPtr subPtr;
		public TLevelUpGiftMsg()
			: base( (int)Command.Activity )
		{
			subPtr = C2SActivity.get_limit_time_levelup( Ptr );
		}
		/// <summary>
		/// The level is stored as an index; for example, ReceiveGift(30) sets index 30 on the
		/// limit_time_levelup handle.
		/// </summary>
		public void ReceiveGift( int level )
		{
			Proto.Index.set_index( subPtr, level );
		}
	}
	class TRankGiftMsg : Base
	{
		protected IntPtr subPtr;
		public TRankGiftMsg()
			: base( (int)Command.Activity )
		{
			subPtr = C2SActivity.get_limit_time_fightval( Ptr );
		}
	}
	#endregion
}
