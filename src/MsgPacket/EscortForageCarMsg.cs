/*
 * Wraps one Activity-command message. The constructor fetches the provender handle once and stores
 * it in subPtr, and every request method reuses it. Each method asks C2SActivity.Provender for a
 * further request handle from subPtr. Methods that take arguments then fill that handle's fields;
 * the others only make the accessor call.
 */
using System;
using static Proto;
using UnityEngine;

namespace MsgPacket
{
	#region snow

	class EscortForageCarMsg : Base
	{
		protected IntPtr subPtr;
		public EscortForageCarMsg()
			: base( (int)Command.Activity )
		{ 
			subPtr=C2SActivity.get_provender(Ptr);
		}

		public void get_choose_req()	//请求押运马车数据
		{ 
			C2SActivity.Provender.get_choose_req( subPtr );
		}

		public void get_escort_req()	//请求押镖马车
		{ 
			IntPtr Ptr=C2SActivity.Provender.get_escort_req( subPtr);
		}

		/// <summary>
		/// sn and n go into the AddInfo fields of the append handle, as player_sn and count.
		/// </summary>
		public void get_append_req(int sn,int n)	//使用押镖符
		{
			IntPtr Ptr = C2SActivity.Provender.get_append_req( subPtr );
			C2SActivity.Provender.AddInfo.set_player_sn( Ptr, sn );
			C2SActivity.Provender.AddInfo.set_count( Ptr, n );
		}

		public void get_refresh_req()	//刷新品质
		{ 
			IntPtr Ptr=C2SActivity.Provender.get_refresh_req( subPtr);
		}

		/// <summary>
		/// The sn is written through the shared Proto.Index setter, which get_query_player also
		/// uses for its query handle.
		/// </summary>
		public void get_intercept_req(int sn)	//请求拦截列表
		{ 
			IntPtr Ptr=C2SActivity.Provender.get_intercept_req( subPtr );
			Proto.Index.set_index( Ptr, sn );
		}

		public void get_immediately_req()		//立即完成押运
		{ 
			C2SActivity.Provender.get_immediately_req( subPtr );
		}

		public void get_query_player(int sn)		//查询马车信息
		{ 
			IntPtr Ptr=C2SActivity.Provender.get_query_req( subPtr );
			Proto.Index.set_index( Ptr, sn );
		}
	}
	#endregion
}
