/*
 * Keeps the soul_temple handle of an Activity-command message. RequestPlayerMsg fetches the click
 * request, while ExtractSoul fetches the obtain request and writes the index into it.
 */
using System;

using static Proto;
using UnityEngine;

namespace MsgPacket
{
	#region soultemple
	class SoulTempleMsg : Base
	{
		IntPtr SoulTemplePtr;
		public SoulTempleMsg()
			: base( (int)Command.Activity )
		{
			SoulTemplePtr = C2SActivity.get_soul_temple( Ptr );
		}
		public void RequestPlayerMsg()
		{
			C2SActivity.SoulTemple.get_click_req( SoulTemplePtr );
		}
		public void ExtractSoul( int index )
		{
			IntPtr subPtr = C2SActivity.SoulTemple.get_obtain_req( SoulTemplePtr );
			Proto.Index.set_index( subPtr, index );
		}
	}
	#endregion
}
