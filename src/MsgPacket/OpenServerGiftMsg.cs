/*
 * Builds an Activity-command message and stores its open_server_gift handle without setting any
 * fields.
 */
using System;

using static Proto;
using UnityEngine;

namespace MsgPacket
{
	#region OpenServerGift
	class OpenServerGiftMsg : Base
	{
		IntPtr OpenServerGiftPtr;
		public OpenServerGiftMsg()
			: base( (int)Command.Activity )
		{
			OpenServerGiftPtr = C2SActivity.get_open_server_gift( Ptr );
		}
	}
	#endregion
}
