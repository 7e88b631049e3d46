/*
 * Builds an Activity-command message and keeps the handle that C2SActivity.get_bloody_battle
 * returns for its Ptr in subPtr_.
 */
using System;
using static Proto;
using UnityEngine;
namespace MsgPacket
{
	#region  BloodyBattel
	class BloodyBattle:Base
	{
		protected IntPtr subPtr_;
		public BloodyBattle()
			: base( (int)Command.Activity )
		{
			subPtr_ = C2SActivity.get_bloody_battle( Ptr );
		}
	}
	#endregion
}
