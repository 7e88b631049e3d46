/*
 * Keeps the handle that Misc.get_card returns for the inherited Ptr in subPtr_, and ChangeGift
 * writes a CDKey string into it.
 */
using static Proto;
using UnityEngine;

namespace MsgPacket
{
	#region card
	class CardMsg : MiscBase
	{
		public CardMsg()
		{
			subPtr_ = Misc.get_card( Ptr );
		}
		public void ChangeGift( string CDKey )
		{
			Misc.Card.set_card( subPtr_, CDKey );
		}
	}
	#endregion
}
