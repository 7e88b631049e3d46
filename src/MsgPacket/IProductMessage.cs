/*
 * CompoundMessage fetches the item_compound handle of a Product-command message. SetCompoundData
 * writes the refid as id and the compound type to that handle.
 */
using System;
using static Proto;
using UnityEngine;

namespace MsgPacket
{
	class ProductMessage : Base
	{
		protected IntPtr subPtr_;
		public ProductMessage()
			:base((int)Command.Product)
		{ 
			
		}
	}
	class CompoundMessage : ProductMessage
	{
		public CompoundMessage()
		{
			subPtr_=Product.get_item_compound( Ptr );
		}
		public void SetCompoundData(Product.ItemCompound.Type type,int refid)
		{
			Product.ItemCompound.set_id( subPtr_ ,refid);
			Product.ItemCompound.set_type( subPtr_, type );
		}
	}
}
