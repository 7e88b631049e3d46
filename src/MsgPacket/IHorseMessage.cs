/*
 * HorseMessage builds a Horse-command message. Each subclass stores the handle of one C2SHorse
 * request in subPtr_, chosen in its constructor.
 */
using System;
using static Proto;

namespace MsgPacket
{
	class HorseMessage : Base
	{
		protected IntPtr subPtr_;
		public HorseMessage()
			: base( (int)Command.Horse )
		{ }

	}
	class LaunchHorseRquest : HorseMessage
	{
		public LaunchHorseRquest()
			: base()
		{ 
			subPtr_ = C2SHorse.get_launch_horse(Ptr);
		}
	}
	class DismountHorseRequest : HorseMessage
	{
		public DismountHorseRequest()
			: base()
		{ 
			subPtr_= C2SHorse.get_dismount_horse(Ptr);
		}
	}
	class TrainHorseRquest : HorseMessage
	{
		public TrainHorseRquest()
			:base()
		{ 
			subPtr_=C2SHorse.get_train_request( Ptr );
		}
	}
	class TrainHorseAdvanceRequest : HorseMessage
	{
		public TrainHorseAdvanceRequest()
			: base()
		{ 
			subPtr_=C2SHorse.get_advance_request(Ptr);
		}
	}
	class TrainHorseEquipRequest : HorseMessage
	{
		/// <summary>
		/// equipIndex is written as equip_id on the EquipEnchanceRequest handle right after that
		/// handle is fetched, so the index must be known at construction.
		/// </summary>
		public TrainHorseEquipRequest(int equipIndex)
			: base()
		{ 
			subPtr_=C2SHorse.get_equip_request(Ptr);
			C2SHorse.EquipEnchanceRequest.set_equip_id( subPtr_,equipIndex);
		}
	}
}
