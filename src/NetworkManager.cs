/*
 * Static front end over one current FzNet, plus the one it replaced during a reconnect. It turns
 * state changes into events and queues outgoing bytes. In Breath, called regularly on the main
 * thread, it cuts packets out of the receive ring, decodes each through the native ProtoPool and
 * dispatches it to a handler registered for its protocol id. A packet is a two-byte little-endian
 * total length, a two-byte check value compared with BuildDogFlag(0, 8888), a two-byte id and the
 * body. Breath ends with CheckState, so timeouts, auto-reconnect and connection events only happen
 * while Breath runs.
 */
using System;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using UnityEngine;
using FzCore;

public class NetworkManager
{
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
    public static extern ushort BuildDogFlag(uint count, uint mask);

    public delegate void TCPEvent();

    /// <summary>
    /// Set by ConnectToServer and refreshed for each packet Breath consumes. FzNet.CheckState
    /// compares it with the clock for its 90-second timeout.
    /// </summary>
    public static long last_recv_ping = 0;
    /// <summary>
    /// Counts reconnects since the last ConnectToServer. CheckState only reconnects automatically
    /// while this is zero, so each fresh connect gets one automatic attempt.
    /// </summary>
    public static int reconnected = 0;
    public static event TCPEvent OnConnecting;
    public static event TCPEvent OnReconnecting;
    public static event TCPEvent OnConnected;
    public static event TCPEvent OnConnectFail;
    public static event TCPEvent OnDisconnected;

    /// <summary>
    /// Indexed by protocol id. With 220 slots it covers every id that GetPB accepts, 1 through 219.
    /// </summary>
    private static readonly Action<IntPtr>[] protocolHandle_ = new Action<IntPtr>[220];
    /// <summary>
    /// The connection displaced by a reconnect. Its listener is removed at once, and it is
    /// destroyed on the next connect, reconnect or disconnect.
    /// </summary>
    private static FzCore.FzNet m_kLastNet;
    private static FzCore.FzNet m_kNet;
    private static string m_strServerIP = string.Empty;
    private static ushort m_uPort = 0;
    /// <summary>
    /// While true, Breath returns at once, so no packets are handled and CheckState does not run.
    /// </summary>
    private static bool m_bHold = false;
    private static int net_count = 0;

    public static bool IsConnected()
    {
        return (m_kNet != null) && m_kNet.IsConnected();
    }

    /// <summary>
    /// Pins ms_kBuf for the life of the process and points ms_kBufPtr six bytes in, so the native
    /// decoder sees only the body after the header. Field initializers run before this body, so the
    /// buffer already exists.
    /// </summary>
    static NetworkManager()
    {
        if (NetworkManager.ms_kBufPtr == IntPtr.Zero)
        {
            NetworkManager.ms_kBufHandle = GCHandle.Alloc(NetworkManager.ms_kBuf, GCHandleType.Pinned);
            NetworkManager.ms_kBufPtr = Marshal.UnsafeAddrOfPinnedArrayElement(NetworkManager.ms_kBuf, 6);
        }
    }

   public static readonly ProtoPool ms_kProtoPool = new ProtoPool(2);

    public static void RegisterProtocol(int protocol, Action<IntPtr> handle)
    {
        // A later registration replaces an earlier one. An id outside 0 to 219 throws
        // IndexOutOfRangeException.
        protocolHandle_[protocol] = handle;
    }

    /// <summary>
    /// Anything ordered after E_NWS_CONNECTED, including timeouts and receive or send failures,
    /// raises OnDisconnected.
    /// </summary>
    static void OnNetworkStateChange(ENetworkState eState)
    {
        if (eState == ENetworkState.E_NWS_CONNECTING)
        {
            if (OnConnecting != null)
            {
                OnConnecting();
            }
        }
        else if (eState == ENetworkState.E_NWS_RECONNECTING)
        {
            if (OnReconnecting != null)
            {
                OnReconnecting();
            }
        }
        else if (eState == ENetworkState.E_NWS_CONNECTED_FAILED)
        {
            if (OnConnectFail != null)
            {
                OnConnectFail();
            }
        }
        else if (eState == ENetworkState.E_NWS_CONNECTED)
        {
            if (OnConnected != null)
            {
                OnConnected();
            }
        }
        else if (eState > ENetworkState.E_NWS_CONNECTED)
        {
            if (OnDisconnected != null)
            {
                OnDisconnected();
            }
        }
    }

    /// <summary>
    /// Destroys both connections, resets the reconnect count and creates a new FzNet with the next
    /// id. It restarts the ping clock so the timeout counts from now, and remembers the address for
    /// ReConnectToServer. It returns whether the connect was started.
    /// </summary>
    public static bool ConnectToServer(string strIP, ushort uPort)
    {
        SafeDestroy(ref m_kLastNet);
        SafeDestroy(ref m_kNet);

        NetworkManager.reconnected = 0;
        m_kNet = new FzNet(net_count += 1);
        m_kNet.RegisterNetStateLister(OnNetworkStateChange);
        NetworkManager.last_recv_ping = XYTime.ClientUtcSeconds;

        m_strServerIP = strIP;
        m_uPort = uPort;
        return m_kNet.Connect(strIP, uPort);
    }

    /// <summary>
    /// Keeps the old connection alive but silent, with its listener removed, instead of closing it
    /// now. It reconnects to the stored address.
    /// </summary>
    public static bool ReConnectToServer()
    {
        SafeDestroy(ref m_kLastNet);
        if (m_kNet != null)
        {
            m_kNet.UnRegisterNetStateLister(OnNetworkStateChange);

            m_kLastNet = m_kNet;
            m_kNet = null;
        }

        NetworkManager.reconnected++;
        m_kNet = new FzNet(net_count += 1);
        m_kNet.RegisterNetStateLister(OnNetworkStateChange);
        return m_kNet.Reconnect(m_strServerIP, m_uPort);
    }

    public static void Disconnect()
    {
        SafeDestroy(ref m_kLastNet);
        SafeDestroy(ref m_kNet);
    }

    /// <summary>
    /// The listener is removed before Disconnect so that the teardown is never reported. The
    /// caller's field is cleared through the ref.
    /// </summary>
    static void SafeDestroy(ref FzNet net)
    {
        if (net != null)
        {
            net.UnRegisterNetStateLister(OnNetworkStateChange);
            net.Disconnect();
            net = null;
        }
    }

    public static void SendProto(byte[] buffer, int size)
    {
        if ((size <= 0) || (m_kNet == null))
        {
            return;
        }

        // Always sends from offset 0. Send's result is ignored, so a full send ring only shows up
        // later as a disconnect state.
        m_kNet.Send(buffer, 0, size);
    }

    public static uint GetSendCount()
    {
        if (m_kNet != null)
            return m_kNet.GetSendCount();
        return 0;
    }

    public static void SetHolding(bool hold)
    {
        m_bHold = hold;
    }

    /// <summary>
    /// Large enough for any length a two-byte field can hold, so a whole packet always fits.
    /// </summary>
    static byte[] ms_kBuf = new byte[0xFFFF + 1];			// Packet 长度只有两个字节
	static System.Runtime.InteropServices.GCHandle ms_kBufHandle;
    static IntPtr ms_kBufPtr = IntPtr.Zero;


    static int last_netid = 0;
    static int netid = 0;
    static int lastPid_ = 0;
    /// <summary>
    /// Stores the new id and returns the one it replaces.
    /// </summary>
    public static int SetNetId(int new_netid)
    {
        last_netid = netid;
        netid = new_netid;
        return last_netid;
    }


    /// <summary>
    /// Handles queued packets on the main thread, then lets the connection check its state.
    /// </summary>
    public static void Breath()
    {
        if (m_bHold)
        {
            return;
        }

        if (m_kNet == null)
        {
            return;
        }
        
        int loop_count = 20;				// 估算合适的循环数边界

        FzStreamBuffer kRecvBuf = m_kNet.GetRecvBuffer();
        while (2 <= kRecvBuf.ReadAvailable())
        {
            // Peeks the length bytes without consuming them, so an incomplete packet stays queued
            // for the next call.
            if (!kRecvBuf.TryRead(ms_kBuf, 0, 2))
            {
                break;
            }

            // Little-endian. For example, bytes 0x2C, 0x01 give 0x012C, which is 300, and this
            // counts the whole packet including the header.
            int len = (ms_kBuf[1] << 8) + ms_kBuf[0];			// Packet 长度只有两个字节
            // Less than 6 cannot hold the header. Breaking leaves the bytes queued, so every later
            // call stops at the same place.
            if (len < 6)
            {
                Debug.Log(string.Format("Invalid packet length:{0}", len));
                break;
            }

            // The packet has not fully arrived, so Breath waits for more.
            if (len > kRecvBuf.ReadAvailable())
            {
                break;
            }

            // Copies the whole packet, header included, into ms_kBuf, so the body starts at offset
            // 6, where ms_kBufPtr points.
            if (!kRecvBuf.TryRead(ms_kBuf, 0, len))
            {
                break;
            }
            // A mismatch also breaks without consuming, leaving the packet in the ring.
            ushort dogFlag = (ushort)((ms_kBuf[3] << 8) + ms_kBuf[2]);
            if (dogFlag != NetworkManager.BuildDogFlag(0, 8888))
            {
                Debug.Log(string.Format("CheckDogFlag failed, flag:{0}", dogFlag));
                break;
            }

            int id = (ms_kBuf[5] << 8) + ms_kBuf[4];

            try
            {
                // The body size is the total minus the 6 header bytes; for example, 300 gives 294.
                // An id outside 1 to 219 makes GetPB throw, which lands in the catch below.
                IntPtr obj = GetPB(id, ms_kBufPtr, len - 4 - 2);
                if (obj != IntPtr.Zero)
                {
                    if (protocolHandle_[id] != null)
                    {
                        protocolHandle_[id](obj);

                    }
                    else
                    {
                        LOG.TraceRed("UnHandler ProtoMsg, ProtoID {0}", id);
                    }

                    FreePB(id, obj);
                }
                else
                {
                    Debug.Log(string.Format("ProtoID:{0} 读取失败 上一次协议ID:{1},{2},{3}", id, lastPid_, obj, len));
                }
            }
            catch (System.Exception e)
            {

                // On the Windows player and editor, the stack trace is also shown in a message
                // box. On every platform it is logged.
                if (Application.platform == RuntimePlatform.WindowsPlayer ||
                    Application.platform == RuntimePlatform.WindowsEditor)
                {
                    CommonMsgBoxUI.CreateCommonMsgBox(null, ErrorCodes.GetText(ErrorCodes.COMMON_PROMPT), e.StackTrace,
                        ErrorCodes.GetText(ErrorCodes.COMMON_OK), null, 0, UIWidget.Pivot.Center);
                }

                Debug.Log(string.Format("pid {0} exception {1}", id, e.Message));

                Debug.Log(string.Format(e.StackTrace));

                LogManager.Log(string.Format("pid {0} exception {1}", id, e.Message), e.StackTrace, LogType.Exception, true);
            }

            // Consumed whether decoding or the handler succeeded or not, so one bad packet does
            // not stall the stream.
            kRecvBuf.ShiftRead(len);
            lastPid_ = id;
            NetworkManager.last_recv_ping = XYTime.ClientUtcSeconds;
            // At most 20 packets per call. The rest wait for the next Breath, and CheckState still
            // runs.
            if (--loop_count == 0)
            {
                break;
            }
        }

        m_kNet.CheckState();
    }

    /// <summary>
    /// Allocates from the pool with no input bytes and no id check.
    /// </summary>
    public static IntPtr GetPB(int pid)
    {
        IntPtr pProto = ms_kProtoPool.Alloc(pid);
        return pProto;
    }

    /// <summary>
    /// Rejects ids outside 1 to 219 before decoding size bytes at buf into a pooled object.
    /// </summary>
    public static IntPtr GetPB(int pid, IntPtr buf, int size)
    {
        if (pid <= 0 || pid >= 220)
        {
            throw new IndexOutOfRangeException(string.Format("GetPB: invalid PID {0}", pid));
        }

        IntPtr pProto =ms_kProtoPool.Alloc(pid, buf, size);
        return pProto;
    }

    public static void FreePB(int pid, IntPtr obj)
    {
        ms_kProtoPool.Free(pid, obj);
    }
}
