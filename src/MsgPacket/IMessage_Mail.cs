/*
 * Mail builds a Mail-command message whose action is set at construction from a Proto.Mail.Action
 * cast to int. Its methods then add mail serial numbers or the one_key flag directly on Ptr,
 * without a sub-handle.
 */
using System;
using static Proto;
using UnityEngine;

namespace MsgPacket
{
	#region mail
	class MailBase : Base
	{
		public MailBase()
			:base((int)Command.Mail)
		{

		}
	}
	class Mail:MailBase
	{
		public Mail( Proto.Mail.Action action )
		{
			Proto.Mail.set_action( Ptr, (int)action );
		}
		public void setContent( long msgSn)
		{ 
			Proto.Mail.add_mail_sn(Ptr, msgSn);
		}
		public void addMsgSn( long msgSn)
		{
			Proto.Mail.add_mail_sn( Ptr, msgSn );
		}
		/// <summary>
		/// one_key is only ever set to true here; the method takes no argument.
		/// </summary>
		public void SetOneKey()
		{
			Proto.Mail.set_one_key( Ptr, true );
		}
	}
	#endregion
}
