/*
 * Three Activity-command message classes, each fetching its own activity handle from Ptr in the
 * constructor. GroupGodFeteMsg derives a fresh fete request handle on each call and writes an
 * index into it where one is given. GroupPrayMsg and GroupTreeMsg instead set fields directly on
 * their stored handle.
 */
using System;

using static Proto;
using UnityEngine;


namespace MsgPacket
{
	#region groupgodfete
	class GroupGodFeteMsg : Base
	{
		IntPtr groupFetePtr;
		public GroupGodFeteMsg()
			: base( (int)Command.Activity )
		{
			groupFetePtr = C2SActivity.get_group_fete( Ptr );
		}
		public void OpenFete()
		{
			C2SActivity.GroupFete.get_click_fete_req( groupFetePtr );
		}
		/// <summary>
		/// GetBlessing and BeginFete share the Index layout and differ only in which GroupFete
		/// request handle receives the index.
		/// </summary>
		public void GetBlessing( int index )
		{
			IntPtr subPtr = C2SActivity.GroupFete.get_wish_req( groupFetePtr );
			Proto.Index.set_index( subPtr, index );
		}

		public void BeginFete( int index )
		{
			IntPtr subPtr = C2SActivity.GroupFete.get_begin_fete_req( groupFetePtr );
			Proto.Index.set_index( subPtr, index );
		}
	}
	#endregion

	#region GroupPray
	class GroupPrayMsg : Base
	{
		protected IntPtr subPtr_;
		public GroupPrayMsg()
			: base( (int)Command.Activity )
		{
			subPtr_ = C2SActivity.get_group_pray( Ptr );
		}
		/// <summary>
		/// PrayRequest sets both the index and type pray, while GetRequest sets only type getaward
		/// and leaves the index untouched.
		/// </summary>
		public void PrayRequest( int index )
		{
			C2SActivity.GroupPray.set_index( subPtr_, index );
			C2SActivity.GroupPray.set_type( subPtr_, C2SActivity.GroupPray.Type.pray );
		}

		public void GetRequest()
		{
			C2SActivity.GroupPray.set_type( subPtr_, C2SActivity.GroupPray.Type.getaward );
		}
	}
	#endregion
	#region GroupTree
	class GroupTreeMsg : Base
	{
		protected IntPtr subPtr_;
		public GroupTreeMsg()
			: base( (int)Command.Activity )
		{
			subPtr_ = C2SActivity.get_group_tree( Ptr );
		}
		/// <summary>
		/// The three tree methods differ only in the GroupTree constant passed to set_subid on the
		/// stored handle.
		/// </summary>
		public void WaterTree()
		{
			C2SActivity.GroupTree.set_subid( subPtr_, C2SActivity.GroupTree.water_tree );
		}
		public void Harvest()
		{
			C2SActivity.GroupTree.set_subid( subPtr_, C2SActivity.GroupTree.get_award );
		}
		public void AmountHarvest()
		{
			C2SActivity.GroupTree.set_subid( subPtr_, C2SActivity.GroupTree.get_amount_award ); 
		}
	}
	#endregion
}
