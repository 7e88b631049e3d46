/*
 * Outgoing request types. Each constructor picks a sub-message of the base object's Ptr through a
 * Proto getter and keeps the returned pointer, which setters or the constructor then fill. Types
 * derived from Base pass Command.Activity to the base constructor, and the MiscBase types store
 * their sub-message in subPtr_.
 */
using System;

namespace MsgPacket
{
	/// <summary>
	/// Type and count are fixed at construction.
	/// </summary>
	class QueryRankDigest : MiscBase
	{
		public QueryRankDigest(Proto.RankInfo.Type type, int count)
		{
			subPtr_ = Proto.Misc.get_query_rank_digest(Ptr);
			Proto.Misc.QueryRankInfo.set_type(subPtr_, type);
			Proto.Misc.QueryRankInfo.set_count(subPtr_, count);
		}
	}
	
    /// <summary>
    /// Selecting the limit_time_levelrank sub-message is the whole request, and its result is not
    /// stored.
    /// </summary>
    class TLevelRankMsg : Base
    {
        public TLevelRankMsg()
            : base((int)Command.Activity)
        {
            Proto.C2SActivity.get_limit_time_levelrank(Ptr);
        }
    }

	/// <summary>
	/// The amount is filled in later through SetAmount.
	/// </summary>
	class RequestOrder : MiscBase
	{
		public RequestOrder()
		{
			subPtr_ = Proto.Misc.get_order_start(Ptr);
		}

		public void SetAmount(int amount)
		{
			Proto.Amount.set_amount(subPtr_, amount);
		}
    };

	class RequestOrderVerify : MiscBase
	{
		public RequestOrderVerify()
		{
			subPtr_ = Proto.Misc.get_order_verify(Ptr);
		}

		/// <summary>
		/// Sets the order id to 0 and passes the receipt to add_tokens.
		/// </summary>
		public void SetReceipt(string receipt)
		{
			Proto.Order.set_id(subPtr_, 0);
			Proto.Order.add_tokens(subPtr_, receipt);
		}
    };

    class ChargeAwardMsg : Base
    {
		IntPtr indexPtr;
		
        public ChargeAwardMsg()
            : base((int)Command.Activity)
        {
			// Keeps the pay_amount pointer so that SetAmount can write the amount as that
			// message's index.
			indexPtr = Proto.C2SActivity.get_pay_amount(Ptr);
        }
		
		public void SetAmount(int amount)
		{
			Proto.Index.set_index(indexPtr, amount);
		}
    }

    class FirstPayMsg : Base
    {
		IntPtr indexPtr;
		
        public FirstPayMsg()
            : base((int)Command.Activity)
        {
			// Selecting the first_pay sub-message is all the constructor does; the stored pointer
			// is not written here.
			indexPtr = Proto.C2SActivity.get_first_pay(Ptr);
        }
    }

    class VipTLAward : Base
    {
		IntPtr tlVipLvUpAwardPtr;
		public VipTLAward()
            : base((int)Command.Activity)
        {
			tlVipLvUpAwardPtr = Proto.C2SActivity.get_tl_vip_lvup(Ptr);
        }
		
		/// <summary>
		/// Looks up the nested award message from the stored pointer on each call, then writes the
		/// level as its index.
		/// </summary>
		public void SetLevel(int level)
        {
            IntPtr ptr = Proto.C2SActivity.TLVipLvUpAward.get_get_award(tlVipLvUpAwardPtr);
            Proto.Index.set_index(ptr, level);
        }
    }
	
    class ConsumeAwardMsg : Base
    {
		IntPtr indexPtr;
		
        public ConsumeAwardMsg()
            : base((int)Command.Activity)
        {
			// Two steps: the outer cost_amount message, then its nested award message. The field
			// ends up on the nested one, which SetIndex writes.
			indexPtr = Proto.C2SActivity.get_cost_amount(Ptr);
			indexPtr = Proto.C2SActivity.CostAmount.get_get_award(indexPtr);
        }
		
		public void SetIndex(int index)
		{
			Proto.Index.set_index(indexPtr, index);
		}
    }

    class ConsumeIngotAwardMsg : Base
    {
		IntPtr indexPtr;
		
        public ConsumeIngotAwardMsg()
            : base((int)Command.Activity)
        {
			// Same two-step pattern as ConsumeAwardMsg, on the tl_pay_amount message.
			indexPtr = Proto.C2SActivity.get_tl_pay_amount(Ptr);
			indexPtr = Proto.C2SActivity.TLPayAmount.get_get_award(indexPtr);
        }
		
		public void SetIndex(int index)
		{
			Proto.Index.set_index(indexPtr, index);
		}
    }
	
	class LuckyPackageMsg : Base
	{
		IntPtr indexPtr;
		
        public LuckyPackageMsg()
            : base((int)Command.Activity)
        {
			indexPtr = Proto.C2SActivity.get_lucklybag(Ptr);
        }
    }

	class OnlineGiftAwardMsg : Base
	{
		IntPtr indexPtr;
        /// <summary>
        /// The index is given at construction, unlike the setter-based types above.
        /// </summary>
        public OnlineGiftAwardMsg(int index)
            : base((int)Command.Activity)
        {
			indexPtr = Proto.C2SActivity.get_online_gift(Ptr);
			Proto.Index.set_index(indexPtr, index);
        }
    }
	class SoulLevelUpAwardMsg : Base
	{
		IntPtr indexPtr;
        public SoulLevelUpAwardMsg()
            : base((int)Command.Activity)
        {
			// Selects soul_levelup and its nested award message; no index is set on it.
			indexPtr = Proto.C2SActivity.get_soul_levelup(Ptr);
			Proto.C2SActivity.SoulLevelUp.get_get_award(indexPtr);
        }
    }
}
