/*
 * CountryMessage builds a Country-command message and sets no fields of its own. VoteKing and
 * CountryOperate add methods that each fetch a C2SCountry request handle from the same Ptr and
 * fill it. GetOfficials and GetVoters share the RangData layout of begin_index and length.
 * DetachOfficial and FindVoter write only a name through Proto.Name.
 */
using System;
using static Proto;
using UnityEngine;

namespace MsgPacket
{
	class CountryMessage:Base
	{ 
		public CountryMessage()
			:base((int)Command.Country)
		{ 
			
		}
	}
	class VoteKing:CountryMessage
	{
		public VoteKing():
			base()
		{ }

		/// <summary>
		/// Only the vote_req accessor is called; no field is set.
		/// </summary>
		public void SetRequestList()
		{
			C2SCountry.get_vote_req( Ptr );
		}

		/// <summary>
		/// Unlike the CountryOperate requests, the vote type here is a typed ClientVote.Type enum.
		/// </summary>
		public void SetClientVote( string name, C2SCountry.ClientVote.Type type )
		{
			IntPtr subPtr = C2SCountry.get_player_vote_req( Ptr );
			C2SCountry.ClientVote.set_name( subPtr, name );
			C2SCountry.ClientVote.set_type( subPtr, type );
		}
	}

	class CountryOperate : CountryMessage
	{
		public CountryOperate()
			:base()
		{
		}

		public void GetPowerOfficials()
		{
			C2SCountry.get_get_ops_req( Ptr );
		}

		/// <summary>
		/// offset goes to begin_index and count to length. For example, GetOfficials(20, 10) sets
		/// begin_index 20 and length 10 on the get_all_ops_req handle.
		/// </summary>
		public void GetOfficials(int offset, int count)
		{
			IntPtr subPtr = C2SCountry.get_get_all_ops_req( Ptr );
			C2SCountry.RangData.set_begin_index( subPtr, offset );
			C2SCountry.RangData.set_length( subPtr, count );
		}

		public void GetVoters(int offset, int count)
		{
			IntPtr subPtr = C2SCountry.get_voters_req( Ptr );
			C2SCountry.RangData.set_begin_index( subPtr, offset );
			C2SCountry.RangData.set_length( subPtr, count );
		}

		public void GetAward()
		{
			C2SCountry.get_get_pay_req( Ptr );
		}

		public void PublishNotic( string msg)
		{
			IntPtr subPtr = C2SCountry.get_set_notice_req( Ptr );
			Notice.set_notice( subPtr, msg );
		}

		/// <summary>
		/// officialType is passed as a plain int to SetOfficialPosition.set_type, unlike
		/// ClientVote's enum.
		/// </summary>
		public void SetOfficial( string name, int officialType )
		{
			IntPtr subPtr = C2SCountry.get_set_op_req( Ptr );
			C2SCountry.SetOfficialPosition.set_name( subPtr, name );
			C2SCountry.SetOfficialPosition.set_type( subPtr, officialType );
		}

		public void DetachOfficial( string name )
		{
			IntPtr subPtr = C2SCountry.get_remove_op_req( Ptr );
			Proto.Name.set_name( subPtr, name );
		}

		public void FindVoter( string PlayerName)
		{
			IntPtr subPtr = C2SCountry.get_king_find_voter_req( Ptr );
			Proto.Name.set_name( subPtr, PlayerName );
		}
	}
}
