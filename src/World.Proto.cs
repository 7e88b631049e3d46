using System;

/// <summary>
/// The World request builders (MsgPacket, namespace MsgPacket) name the World message as World,
/// which binds to this class; these members hand on to the Proto.World bindings.
/// </summary>
public static partial class World
{
    public static IntPtr get_dungeon_turn_card(IntPtr obj) { return Proto.World.get_dungeon_turn_card(obj); }
    public static IntPtr get_open_reward_box(IntPtr obj) { return Proto.World.get_open_reward_box(obj); }
    public static IntPtr get_exit_dungeon(IntPtr obj) { return Proto.World.get_exit_dungeon(obj); }

    public static class TurnCard
    {
        public static void set_vip_card(IntPtr obj, bool val) { Proto.World.TurnCard.set_vip_card(obj, val); }
    }
}
