/*
 * Stores the level_giftbag handle of a MiscBase message in subPtr_, and ReceiveLevelGift writes
 * the level into it.
 */
using static Proto;
using UnityEngine;

namespace MsgPacket
{
	#region LevelUpGift
	class LevelGiftMsg : MiscBase
	{
		public LevelGiftMsg()
		{ 
			subPtr_=Misc.get_level_giftbag( Ptr );
		}
		public void ReceiveLevelGift(int level)
		{ 
			Misc.LevelGiftBag.set_level( subPtr_,level );
		}
	}
	#endregion
}
