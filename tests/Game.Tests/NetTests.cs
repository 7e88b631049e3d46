/*
 * Tests NetworkManager against a bare TcpListener on loopback, bound to port 0 so the system picks
 * a free port. Connect starts the listener, has the client connect, accepts the peer, then polls
 * IsConnected for at most 200 × 10 ms. The first test reads frames back and parses the body with
 * the native Proto.Login calls. The second builds a frame by hand and writes it to the client,
 * pumping Breath until the handler runs. Each test then disconnects the static NetworkManager and
 * stops its listener.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

// The client's protocol layer on a loopback socket, as the game server stand-in sees it: requests
// leave framed [u16 len][u16 guard][u16 pid][body]; server messages reach the handler DataHandler
// registered for their id.
public class NetTests
{
    static TcpClient Connect(TcpListener listener)
    {
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        Assert.True(NetworkManager.ConnectToServer("127.0.0.1", (ushort)port));
        TcpClient peer = listener.AcceptTcpClient();
        for (int i = 0; i < 200 && !NetworkManager.IsConnected(); i++)
            Thread.Sleep(10);
        Assert.True(NetworkManager.IsConnected());
        // With a 5 s timeout, a frame that never comes makes Read throw instead of hanging the
        // test.
        peer.ReceiveTimeout = 5000;
        return peer;
    }

    /// <summary>
    /// A stream Read may return fewer bytes than asked, so this loops until n have arrived; a 0
    /// return means the peer closed, and the assertion fails.
    /// </summary>
    static byte[] ReadExactly(NetworkStream s, int n)
    {
        byte[] b = new byte[n];
        for (int got = 0; got < n; )
        {
            int r = s.Read(b, got, n - got);
            Assert.True(r > 0);
            got += r;
        }
        return b;
    }

    [Fact]
    public void A_create_role_request_goes_out_framed_with_the_login_id_and_its_fields()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        using (TcpClient peer = Connect(listener))
        {
            NetworkStream s = peer.GetStream();
            // Two sends, so the guard is checked with the first argument 0 and then 1.
            for (int n = 0; n < 2; n++)
            {
                using (var packet = new MsgPacket.CreateRole())
                {
                    packet.SetName("关羽" + n);
                    packet.SetOccupation(2);
                    packet.Send();
                }

                byte[] head = ReadExactly(s, 6);
                // The length is little-endian and counts the 6-byte header too: head[0]=0x20 and
                // head[1]=0 give 32, so 26 body bytes follow.
                int len = head[0] | head[1] << 8;
                Assert.Equal(NetworkManager.BuildDogFlag((uint)n, 8888), (ushort)(head[2] | head[3] << 8));
                Assert.Equal(1, head[4] | head[5] << 8);
                byte[] body = ReadExactly(s, len - 6);

                IntPtr login = Proto.Login.Create();
                // The body is pinned so the native parser gets a fixed address, and the handle is
                // freed even if Parse fails.
                GCHandle h = GCHandle.Alloc(body, GCHandleType.Pinned);
                try { Assert.Equal(1, Proto.Login.Parse(login, h.AddrOfPinnedObject(), body.Length)); }
                finally { h.Free(); }
                Assert.Equal(Proto.Login.create, Proto.Login.get_subid(login));
                IntPtr create = Proto.Login.get_create(login);
                Assert.Equal("关羽" + n, Proto.Login.CreateRole.get_name(create));
                Assert.Equal(2, Proto.Login.CreateRole.get_occupation(create));
                Assert.False(Proto.Login.has_select(login));
                Proto.Login.Free(login);
            }
        }
        NetworkManager.Disconnect();
        listener.Stop();
    }

    [Fact]
    public void A_chat_reply_reaches_the_handler_DataHandler_registered_for_its_id()
    {
        DataHandler.Init();
        int remain = -1;
        Action<int> onResult = t => remain = t;
        Chat.OnServerChatResult += onResult;

        IntPtr msg = Proto.PlayerChat.Create();
        Proto.PlayerChat.set_subid(msg, Proto.PlayerChat.e_Mside_ServerChatResult);
        Proto.PlayerChat.ServerChatResult.set_remain_cd_time(Proto.PlayerChat.get_server_chat_result(msg), 7);
        // The first call, with no buffer, returns the size needed; the second writes the body just
        // after the 6-byte header.
        int size = Proto.PlayerChat.Serialize(msg, IntPtr.Zero, 0);
        byte[] packet = new byte[size + 6];
        GCHandle h = GCHandle.Alloc(packet, GCHandleType.Pinned);
        try { Proto.PlayerChat.Serialize(msg, h.AddrOfPinnedObject() + 6, size); }
        finally { h.Free(); }
        Proto.PlayerChat.Free(msg);
        ushort guard = NetworkManager.BuildDogFlag(0, 8888);
        // The length includes the header, low byte first; the high byte of the pid is written as
        // 0.
        packet[0] = (byte)packet.Length; packet[1] = (byte)(packet.Length >> 8);
        packet[2] = (byte)guard; packet[3] = (byte)(guard >> 8);
        packet[4] = (byte)Command.PlayerChat; packet[5] = 0;

        var listener = new TcpListener(IPAddress.Loopback, 0);
        using (TcpClient peer = Connect(listener))
        {
            peer.GetStream().Write(packet, 0, packet.Length);
            // Breath hands received data to the registered handlers on this thread; the loop stops
            // once remain is set, or after about 2 s.
            for (int i = 0; i < 200 && remain < 0; i++)
            {
                Thread.Sleep(10);
                NetworkManager.Breath();
            }
        }
        // The handler is removed and the connection closed before the assertion, so a failure
        // still leaves no subscriber or open link behind.
        Chat.OnServerChatResult -= onResult;
        NetworkManager.Disconnect();
        listener.Stop();
        Assert.Equal(7, remain);
    }
}
