/*
 * BorrowArrow fetches the boat_arrow handle from an Activity-command message. Each subclass then
 * narrows subPtr_ to one BoatArrow request handle in its own constructor.
 */
using System;
using static Proto;
using UnityEngine;
namespace MsgPacket
{
	#region borrow arrow
	class BorrowArrow:Base
	{
		protected IntPtr subPtr_;
		public BorrowArrow()
			: base( (int)Command.Activity )
		{
			subPtr_ = C2SActivity.get_boat_arrow( Ptr );
		}
	}

	/// <summary>
	/// The base constructor runs first, so subPtr_ already holds the boat_arrow handle when it is
	/// replaced here by the enter_req handle.
	/// </summary>
	class BorroArrowEnter : BorrowArrow
	{
		public BorroArrowEnter()
			: base()

		{ 
			subPtr_= C2SActivity.BoatArrow.get_enter_req(subPtr_);
		}
	}

	class BorroArrowStart : BorrowArrow
	{
		public BorroArrowStart()
			: base()
		{ 
			subPtr_=C2SActivity.BoatArrow.get_begin_req( subPtr_ );
		}
	}

	class BorrowArrowExchange : BorrowArrow
	{ 
		public BorrowArrowExchange()
		{
			subPtr_ = C2SActivity.BoatArrow.get_score_money_req( subPtr_ );
		}
		/// <summary>
		/// SetType and SetIntegral both write into the score_money_req handle set by the
		/// constructor, not into the outer boat_arrow handle.
		/// </summary>
		public void SetType( C2SActivity.BoatArrow.ScoreToMoney.Type type )
		{
			C2SActivity.BoatArrow.ScoreToMoney.set_type( subPtr_, type );
		}
		public void SetIntegral( int integral )
		{
			C2SActivity.BoatArrow.ScoreToMoney.set_score( subPtr_, integral );
		}
	}
	#endregion
}
