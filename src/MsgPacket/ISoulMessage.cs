/*
 * Both classes fetch a Misc deploy handle and fill it through Misc.SetDeploy. DeploySoul sets the
 * position and bound soul, and SpiritDeploy sets only the position.
 */
using static Proto;

namespace MsgPacket
{
	class DeploySoul : MiscBase
	{
		public DeploySoul()
		{
			subPtr_ = Misc.get_deploy_soul( Ptr );
		}
		public void SetDeploy( int dpos, int bind_soul )
		{
			Misc.SetDeploy.set_pos( subPtr_, dpos );
			Misc.SetDeploy.set_bind_soul( subPtr_, bind_soul );
		}
	}
	class SpiritDeploy : MiscBase
	{
		public SpiritDeploy()
		{
			subPtr_ = Misc.get_spirit_deploy( Ptr );
		}
		public void SetDeploy( int dpos )
		{
			Misc.SetDeploy.set_pos( subPtr_, dpos );
		}
	}
}
