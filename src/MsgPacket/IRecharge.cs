/*
 * RequestCompensateBase sets the Misc subid to request_compensate before fetching that handle, and
 * setID then writes a string id into it. BreakTrap only stores the break_trap handle.
 */
using System;
using static Proto;

namespace MsgPacket
{
    class RequestCompensateBase : Base
    {
        IntPtr subPtr;

        public RequestCompensateBase()
            : base((int)Command.Misc)
        {
            Misc.set_subid(Ptr, Misc.request_compensate);
            subPtr = Misc.get_request_compensate(Ptr);
        }

        public void setID(string id)
        {
            Compensate.set_id(subPtr, id);
        }
    }
    class BreakTrap : MiscBase
    {
        public BreakTrap()
            :base()
        {
            subPtr_ = Proto.Misc.get_break_trap(Ptr);
        }
    }
}
