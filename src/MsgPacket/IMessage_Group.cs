/*
 * GroupMessage builds a Group-command message. Each subclass picks one Proto.Group request in its
 * constructor and stores the handle in subPtr_ when setters follow. Setter methods write into that
 * stored handle. Classes with no setters call the accessor on Ptr and keep nothing. Some requests
 * reuse shared layouts, such as Proto.SN for kick_member and Proto.Index for open_act.
 */
using System;
using static Proto;
using UnityEngine;

namespace MsgPacket
{
	class GroupMessage : Base
	{
		protected IntPtr subPtr_;
		public GroupMessage()
			:base((int)Command.Group)
		{ 
			
		}
	}
	class GroupListRequest : GroupMessage
	{
		public GroupListRequest()
		{ 
			subPtr_ = Proto.Group.get_list_join( Ptr );
		}

		/// <summary>
		/// page_index and can_join_only are separate fields of the same list_join handle, set by
		/// separate calls.
		/// </summary>
		public void setPageIndex( int index )
		{ 
			Proto.Group.GroupListJoin.set_page_index( subPtr_, index );
		}

		public void setIsOnlyCanJoin(bool ret)
		{
			Proto.Group.GroupListJoin.set_can_join_only( subPtr_, ret );
		}
	}

	class CreateGroupMsg : GroupMessage
	{
		public CreateGroupMsg()
		{
			subPtr_ = Proto.Group.get_create_group( Ptr );
		}
		/// <summary>
		/// setName and setNoice fill the name and notice fields of the create_group handle
		/// independently.
		/// </summary>
		public void setName( string name )
		{
			Proto.Group.CreateGroupMsg.set_name( subPtr_, name );
		}
		public void setNoice( string noice )
		{
			Proto.Group.CreateGroupMsg.set_notice( subPtr_, noice );
		}
	}

	class GroupRequestListMsg : GroupMessage
	{
		public GroupRequestListMsg()
		{ 
			Proto.Group.get_request_list( Ptr );
		}
	}

	class JoinGroup : GroupMessage
	{
		public JoinGroup()
		{ 
			subPtr_=Proto.Group.get_join( Ptr);
		}

		public void setGroupSn( int sn )
		{
			Proto.Group.Join.set_group_sn( subPtr_,sn );
		}
	}

	class UpgradeGroup : GroupMessage
	{
		public UpgradeGroup()
		{
			Proto.Group.get_levelup( Ptr );
		}
	}

	class GroupRequestProcess : GroupMessage
	{
		public GroupRequestProcess()
		{ 
			subPtr_ = Proto.Group.get_request_result( Ptr );
		}

		/// <summary>
		/// setPlayerSn and setFlag fill sn and result_flag on the request_result handle through the
		/// GroupRequestReulst setters.
		/// </summary>
		public void setPlayerSn(int sn )
		{
			Proto.Group.GroupRequestReulst.set_sn( subPtr_, sn );
		}
		public void setFlag(bool ret)
		{
			Proto.Group.GroupRequestReulst.set_result_flag( subPtr_, ret );
		}
	}

	class GroupContribution : GroupMessage
	{
		public GroupContribution()
		{
			subPtr_ = Proto.Group.get_contribution_value( Ptr );
		}
		/// <summary>
		/// The contribution type is a Proto.Group.GroupContribution.Type enum, while the amount is
		/// a plain int set as money.
		/// </summary>
		public void setType(Proto.Group.GroupContribution.Type type)
		{
			Proto.Group.GroupContribution.set_type( subPtr_, type );
		}
		public void setMoney(int value)
		{
			Proto.Group.GroupContribution.set_money( subPtr_, value);
		}
	}

	class ExitGroupMessage : GroupMessage
	{
		public ExitGroupMessage()
		{
			Proto.Group.get_member_exit( Ptr );
		}
	}

	class GroupKickMember : GroupMessage
	{
		public GroupKickMember()
		{ 
			subPtr_=Proto.Group.get_kick_member( Ptr );
		}

		/// <summary>
		/// The kicked member's sn goes through the shared Proto.SN layout rather than a
		/// Group-specific setter.
		/// </summary>
		public void setSn( int sn )
		{
			Proto.SN.set_sn( subPtr_, sn );
		}
	}

	class GroupChangeNoice : GroupMessage
	{
		public GroupChangeNoice()
		{
			subPtr_ = Proto.Group.get_set_group_notice( Ptr );
		}
		public void SetNoice( string noice )
		{
			Proto.Group.SetNotice.set_notice( subPtr_, noice );
		}
	}
	/// <summary>
	/// setSn and setType fill player_sn and type on the set_member_type handle; type is passed as a
	/// plain int, unlike GroupContribution's enum.
	/// </summary>
	class GroupAppointment : GroupMessage
	{
		public GroupAppointment()
		{
			subPtr_ = Proto.Group.get_set_member_type( Ptr );
		}
		public void setSn( int sn )
		{
			Proto.Group.SetType.set_player_sn( subPtr_, sn );

		}
		public void setType( int type )
		{
			Proto.Group.SetType.set_type( subPtr_, type );
		}
	}
	class GroupWalfare : GroupMessage
	{
		public GroupWalfare()
		{
			Proto.Group.get_group_weal( Ptr );
		}
	}

	class OpenGroupActivity : GroupMessage
	{
		public OpenGroupActivity()
		{
			subPtr_ = Proto.Group.get_open_act( Ptr );
		}

		/// <summary>
		/// id goes into the shared Index field of the open_act handle.
		/// </summary>
		public void SetID( int id )
		{
			Proto.Index.set_index( subPtr_, id );
		}
	}
}
