/*
 * Checks that Proto messages round-trip through the native bindings: serialized to bytes, then
 * parsed back through ProtoPool by message id. Serialize is called once with no buffer to get the
 * size, then again into a pinned array of that size. Receive pins the bytes only for the Alloc
 * call. Objects made with Create go back through Free, and pool objects go back through pool.Free
 * under the id they were allocated with.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

// A message built through the client's own Proto bindings crosses the wire (libproto) and is read
// back the way NetworkManager.Breath reads a packet body: through ProtoPool.
public class ProtoWireTests
{
    /// <summary>
    /// The first call only measures. The second must write exactly that many bytes. Pinning keeps
    /// the garbage collector from moving the array while native code writes to it, and the finally
    /// block unpins even when the assert throws.
    /// </summary>
    static byte[] Serialize(Func<IntPtr, IntPtr, int, int> serialize, IntPtr obj)
    {
        int size = serialize(obj, IntPtr.Zero, 0);
        byte[] body = new byte[size];
        GCHandle h = GCHandle.Alloc(body, GCHandleType.Pinned);
        try { Assert.Equal(size, serialize(obj, h.AddrOfPinnedObject(), size)); }
        finally { h.Free(); }
        return body;
    }

    /// <summary>
    /// The handle is freed as soon as Alloc returns, so the parsed object must not depend on the
    /// caller's buffer. On a bad body or an unknown id, Alloc returns IntPtr.Zero.
    /// </summary>
    static IntPtr Receive(ProtoPool pool, int pid, byte[] body)
    {
        GCHandle h = GCHandle.Alloc(body, GCHandleType.Pinned);
        try { return pool.Alloc(pid, h.AddrOfPinnedObject(), body.Length); }
        finally { h.Free(); }
    }

    [Fact]
    public void A_team_message_survives_serialize_and_parse_through_the_pool()
    {
        // Covers a nested part, a repeated part of three entries and an enum inside a part.
        IntPtr team = Proto.Team.Create();
        Proto.Team.set_subid(team, 7);
        IntPtr info = Proto.Team.get_team_info(team);
        Proto.Team.TeamInfo.set_teamid(info, 42);
        for (int i = 0; i < 3; i++)
        {
            IntPtr m = Proto.Team.TeamInfo.add_online_member(info);
            Proto.Team.MemberInfo.set_sn(m, 100 + i);
            // Names mix CJK, a symbol and an emoji, which is a surrogate pair in UTF-16, so string
            // marshalling is checked both ways.
            Proto.Team.MemberInfo.set_name(m, "张飞" + i + " ⚔😀");
            Proto.Team.MemberInfo.set_x(m, 12.5f * i);
            // hp gives 0, -1, -2, so negative ints survive the round trip.
            Proto.Team.MemberInfo.set_hp(m, -i);
        }
        Proto.Team.Leave.set_type(Proto.Team.get_leave_result(team), Proto.Team.LeaveType.Kickoff);
        Proto.Team.get_dismiss(team);                       // an empty part is still present
        byte[] body = Serialize(Proto.Team.Serialize, team);
        // Freed before parsing, so everything read below comes from the bytes.
        Proto.Team.Free(team);

        var pool = new ProtoPool(2);
        IntPtr got = Receive(pool, 14, body);
        Assert.NotEqual(IntPtr.Zero, got);
        Assert.Equal(7, Proto.Team.get_subid(got));
        Assert.True(Proto.Team.has_dismiss(got));
        // add_member was never touched, so it stays absent after parsing.
        Assert.False(Proto.Team.has_add_member(got));
        Assert.Equal(Proto.Team.LeaveType.Kickoff, Proto.Team.Leave.get_type(Proto.Team.get_leave_result(got)));
        info = Proto.Team.get_team_info(got);
        Assert.Equal(42, Proto.Team.TeamInfo.get_teamid(info));
        Assert.Equal(3, Proto.Team.TeamInfo.online_member_size(info));
        for (int i = 0; i < 3; i++)
        {
            IntPtr m = Proto.Team.TeamInfo.get_online_member(info, i);
            Assert.Equal(100 + i, Proto.Team.MemberInfo.get_sn(m));
            Assert.Equal("张飞" + i + " ⚔😀", Proto.Team.MemberInfo.get_name(m));
            Assert.Equal(12.5f * i, Proto.Team.MemberInfo.get_x(m));
            Assert.Equal(-i, Proto.Team.MemberInfo.get_hp(m));
        }
        pool.Free(14, got);

        // The freed object comes back cleared for the next packet of the id.
        IntPtr again = pool.Alloc(14);
        Assert.False(Proto.Team.has_subid(again));
        pool.Free(14, again);
    }

    [Fact]
    public void Sixty_four_bit_and_unsigned_values_keep_every_bit()
    {
        IntPtr o = Proto.RidingAloneData.Create();
        // A large negative 64-bit value, which needs all 64 bits.
        Proto.RidingAloneData.set_start_time(o, -1234567890123456789L);
        byte[] body = Serialize(Proto.RidingAloneData.Serialize, o);
        // Parse goes into the same cleared object; a return of 1 means success.
        Proto.RidingAloneData.Clear(o);
        Assert.False(Proto.RidingAloneData.has_start_time(o));
        GCHandle h = GCHandle.Alloc(body, GCHandleType.Pinned);
        try { Assert.Equal(1, Proto.RidingAloneData.Parse(o, h.AddrOfPinnedObject(), body.Length)); }
        finally { h.Free(); }
        Assert.Equal(-1234567890123456789L, Proto.RidingAloneData.get_start_time(o));
        Proto.RidingAloneData.Free(o);

        IntPtr chat = Proto.PlayerChat.Create();
        // 4000000000 is above int.MaxValue (2147483647), so it only survives if it stays unsigned
        // throughout.
        Proto.PlayerChat.ServerChatResult.set_remain_cd_time(Proto.PlayerChat.get_server_chat_result(chat), 4000000000u);
        IntPtr copy = Proto.PlayerChat.Create();
        Proto.PlayerChat.CopyFrom(copy, chat);
        // The original is freed before reading, so the copy must own its nested part.
        Proto.PlayerChat.Free(chat);
        Assert.Equal(4000000000u, Proto.PlayerChat.ServerChatResult.get_remain_cd_time(Proto.PlayerChat.get_server_chat_result(copy)));
        Proto.PlayerChat.Free(copy);
    }

    [Fact]
    public void The_pool_refuses_a_broken_body_and_an_id_without_a_message_class()
    {
        var pool = new ProtoPool(2);
        Assert.Equal(IntPtr.Zero, Receive(pool, 14, new byte[] { 0x08, 0x96 }));   // varint cut short
        Assert.Equal(IntPtr.Zero, Receive(pool, 14, new byte[] { 0x12, 0x05, 0x01 })); // length past the end
        // Id 219 has no message class, so even an empty body gets Zero.
        Assert.Equal(IntPtr.Zero, Receive(pool, 219, new byte[0]));
        // An empty body is valid for a known id: the message comes back with every field absent.
        IntPtr empty = Receive(pool, 21, new byte[0]);
        Assert.NotEqual(IntPtr.Zero, empty);
        pool.Free(21, empty);
    }
}
