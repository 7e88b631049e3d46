/*
 * Runs one TCP connection through the socket's Begin/End asynchronous calls, with two ring buffers
 * sitting between the socket callbacks and the owner's thread. ReceiveCallback copies incoming
 * bytes into the receive ring, and the owner drains that ring through GetRecvBuffer. Send copies
 * outgoing bytes into the send ring and, if no send is running, starts a PostSend/SendCallback
 * chain that keeps draining the ring through a fixed cache. Callbacks only record outcomes in the
 * state field under a lock. CheckState, polled by the owner, reports each state change to
 * registered listeners and releases the socket after a failure. FzStreamBuffer is the ring: its
 * read and write positions are ever-growing unsigned counters, reduced modulo the buffer size when
 * indexing.
 */
using System;
using UnityEngine;
using System.Net.Sockets;

namespace FzCore
{
    /// <summary>
    /// Async state handed to each BeginReceive. It pairs the socket with a fresh 4096-byte buffer
    /// that ReceiveCallback copies from.
    /// </summary>
    class StateObjectForRecvData
    {
        public const int BufferSize = 4096;

        public Socket socket = null;
        public byte[] buffer = new byte[BufferSize];
    }

    class FzNet
    {
        public delegate void DNetStateCallBack(ENetworkState eState);

        private Socket m_kSocket;
        
        /// <summary>
        /// Last state given to listeners. CheckState compares it with m_eNetState so that each
        /// change is reported once.
        /// </summary>
        ENetworkState m_eLastNetState;
        /// <summary>
        /// Written from socket callback threads through OnConnected and OnDisconnect, and read or
        /// written on the owner's thread. Those two methods, UnnormalState and CheckState access it
        /// under m_kStateLock.
        /// </summary>
        ENetworkState m_eNetState;
        readonly object m_kStateLock = new object();
        /// <summary>
        /// Guards the check-and-set of m_bSending in Send and the clearing of it in PostSend, so at
        /// most one send chain is started at a time.
        /// </summary>
        readonly object m_kSendLock = new object();
        /// <summary>
        /// Handles of pending connect, receive and send operations. ReleaseSocket closes their wait
        /// handles, and ConnectCallback and SendCallback clear their own handle.
        /// </summary>
        IAsyncResult m_kARConnect;
        IAsyncResult m_kARRecv;
        IAsyncResult m_kARSend;

        FzNet.DNetStateCallBack m_dStateCallBack;

        FzStreamBuffer m_kRecvBuf;
        FzStreamBuffer m_kSendBuf;

        /// <summary>
        /// Staging array given to BeginSend. It is the same size as the send ring, so one BeginSend
        /// can carry everything queued.
        /// </summary>
        byte[] m_kSendCache;

        /// <summary>
        /// True while a PostSend/SendCallback chain is in flight. Send only posts when it flips
        /// this from false to true.
        /// </summary>
        volatile bool m_bSending;
        /// <summary>
        /// Counts Send calls whose bytes were queued, not bytes put on the wire. Connect and
        /// Reconnect reset it to zero.
        /// </summary>
        volatile uint m_iSendCount;

        public uint GetSendCount()
        {
            return m_iSendCount;
        }
        /// <summary>
        /// Used only in the OnDisconnect log line.
        /// </summary>
        int id;
        public FzNet(int id)
        {
            this.id = id;
            // The receive ring is 64 KB and the send ring 16 KB. Both are powers of two, which
            // keeps FzStreamBuffer's modulo indexing continuous when its counters overflow.
            m_kRecvBuf = new FzStreamBuffer(64 * 1024);
            m_kSendBuf = new FzStreamBuffer(16 * 1024);
            m_bSending = false;
            m_iSendCount = 0;

            m_kSendCache = new byte[16 * 1024];
        }

        /// <summary>
        /// Returns false if a socket already exists, so a new attempt needs Disconnect or a failure
        /// release first. A true result only means the connect was started. Its outcome lands in
        /// ConnectCallback and reaches listeners on a later CheckState. Name resolution blocks the
        /// calling thread. Any exception during setup is logged and gives false.
        /// </summary>
        public bool Connect(string strIP, ushort uPort)
        {
            if (m_kSocket != null)
            {
                return false;
            }

            try
            {
                m_kSocket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);

                System.Net.IPAddress kIP;
                if (!System.Net.IPAddress.TryParse(strIP, out kIP))
                {
                    System.Net.IPHostEntry kIPHostEntry = System.Net.Dns.GetHostEntry(strIP);
                    // A string that is not a literal address is resolved as a host name, and only
                    // the first address is tried. An empty address list throws here and ends in
                    // the catch, which returns false.
                    kIP = kIPHostEntry.AddressList[0];
                }

                // Set before the connect is begun, because OnDisconnect ignores failures while the
                // state is connecting.
                m_eNetState = ENetworkState.E_NWS_CONNECTING;

                m_bSending = false;
                m_iSendCount = 0;
                // The socket is passed as async state, so ConnectCallback ends the connect on this
                // exact socket.
                m_kARConnect = m_kSocket.BeginConnect(kIP, uPort, new AsyncCallback(this.ConnectCallback), m_kSocket);
                return true;
            }
            catch (Exception exception)
            {
                Debug.Log(exception.ToString());
                return false;
            }
        }

        /// <summary>
        /// Same steps as Connect, but it marks the state as reconnecting so that listeners get the
        /// reconnecting event instead of the connecting one.
        /// </summary>
        public bool Reconnect(string strIP, ushort uPort)
        {
            if (m_kSocket != null)
            {
                return false;
            }
            Debug.Log("**** Start Reconnecting");
            try
            {
                m_kSocket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);

                System.Net.IPAddress kIP;
                if (!System.Net.IPAddress.TryParse(strIP, out kIP))
                {
                    System.Net.IPHostEntry kIPHostEntry = System.Net.Dns.GetHostEntry(strIP);
                    kIP = kIPHostEntry.AddressList[0];
                }

                m_eNetState = ENetworkState.E_NWS_RECONNECTING;

                m_bSending = false;
                m_iSendCount = 0;
                m_kARConnect = m_kSocket.BeginConnect(kIP, uPort, new AsyncCallback(this.ConnectCallback), m_kSocket);
                return true;
            }
            catch (Exception exception)
            {
                Debug.Log(exception.ToString());
                return false;
            }
        }

        /// <summary>
        /// Socket.Connected reflects the last completed operation, so a silently dropped peer can
        /// still read as connected until a send or receive fails.
        /// </summary>
        public bool IsConnected()
        {
            return (m_kSocket != null) && m_kSocket.Connected;
        }

        /// <summary>
        /// Tears the connection down at once on the caller's thread and drops any buffered bytes.
        /// It always returns true.
        /// </summary>
        public bool Disconnect()
        {
            ReleaseSocket();
            return true;
        }

        /// <summary>
        /// The caller reads this ring directly and is its only consumer. Breath peeks with TryRead
        /// and then consumes with ShiftRead.
        /// </summary>
        public FzStreamBuffer GetRecvBuffer()
        {
            return m_kRecvBuf;
        }

        public FzStreamBuffer GetSendBuffer()
        {
            return m_kSendBuf;
        }

        /// <summary>
        /// Does nothing without a socket. A value of 1 turns Nagle's algorithm off.
        /// </summary>
        public void SetSocketSendNoDelay(bool nodelay)
        {
            if (m_kSocket != null)
            {
                m_kSocket.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.NoDelay, nodelay ? 1 : 0);
            }
        }

        /// <summary>
        /// Relies on enum order: every state ordered after E_NWS_CONNECTED counts as a failure, the
        /// same test CheckState and NetworkManager use.
        /// </summary>
        public bool UnnormalState()
        {
            lock (m_kStateLock)
            {
                ENetworkState eState = m_eNetState;
                return eState > ENetworkState.E_NWS_CONNECTED;
            }
        }

        /// <summary>
        /// Polled on the owner's thread at the end of Breath. While connected, it turns a long
        /// silence into a timeout state. After a receive failure, if no reconnect has happened yet
        /// and the game is running, it starts a reconnect. Otherwise it reports any change of state
        /// once, and releases the socket when the new state is a failure. It returns true on every
        /// path.
        /// </summary>
        public bool CheckState()
        {
            lock (m_kStateLock)
            {
                if (m_eNetState == ENetworkState.E_NWS_CONNECTED)
                {
                    // last_recv_ping is refreshed for each packet Breath consumes. For example,
                    // with last_recv_ping 1000 and now 1091, 91 > 90 gives a timeout, which the
                    // block below reports in this same call.
                    if (XYTime.ClientUtcSeconds - NetworkManager.last_recv_ping > 90)
                    {
                        Debug.Log("***** network check ping time out");
                        OnDisconnect(ENetworkState.E_NWS_DISCONNECT_TIMEOUT);
                    }
                }
                else if (m_eNetState == ENetworkState.E_NWS_DISCONNECT_RECV_1
                    && NetworkManager.reconnected == 0
                    && GameManager.isInGame)
                {
                    // ReConnectToServer unregisters this object's listener and parks it as
                    // NetworkManager's previous connection. The early return skips the reporting
                    // block, so this failure is never told to listeners from here.
                    NetworkManager.ReConnectToServer();
                    return true;
                }
                if (m_eLastNetState != m_eNetState)
                {
                    m_eLastNetState = m_eNetState;
                    // Listeners run while m_kStateLock is held, so a callback thread calling
                    // OnConnected or OnDisconnect waits until they finish.
                    CallBackNetState(m_eNetState);

                    if (m_eNetState > ENetworkState.E_NWS_CONNECTED)
                    {
                        // ReleaseSocket sets the state to E_NWS_UNAVAILABLE while m_eLastNetState
                        // keeps the failure. The next CheckState therefore sees a further change
                        // to E_NWS_UNAVAILABLE and reports that as well.
                        ReleaseSocket();
                    }
                }
            }

            return true;
        }

        public void RegisterNetStateLister(FzNet.DNetStateCallBack callback)
        {
            // Multicast delegate: registering the same method twice makes it run twice, and each
            // -= removes one copy.
            m_dStateCallBack += callback;
        }

        public void UnRegisterNetStateLister(FzNet.DNetStateCallBack callback)
        {
            m_dStateCallBack -= callback;
        }

        void CallBackNetState(ENetworkState eState)
        {
            if (m_dStateCallBack != null)
            {
                m_dStateCallBack(eState);
            }
        }

        /// <summary>
        /// Closes the wait handles of pending operations. It shuts down and closes the socket if it
        /// is connected, otherwise it just drops the reference. It then marks the state unavailable
        /// and empties both rings, so unsent and unread bytes are lost.
        /// </summary>
        void ReleaseSocket()
        {
            if (m_kARConnect != null)
            {
                m_kARConnect.AsyncWaitHandle.Close();
            }

            if (m_kARRecv != null)
            {
                m_kARRecv.AsyncWaitHandle.Close();
            }

            if (m_kARSend != null)
            {
                m_kARSend.AsyncWaitHandle.Close();
            }

            if (m_kSocket != null)
            {
                if (m_kSocket.Connected)
                {
                    try
                    {
                        m_kSocket.Shutdown(SocketShutdown.Both);
                    }
                    catch (Exception exception)
                    {
                        Debug.Log(exception.ToString());
                    }
                    finally
                    {
                        // Runs in finally, so the socket is closed and cleared even when Shutdown
                        // throws.
                        m_kSocket.Close();
                        m_kSocket = null;

                        Debug.Log("**** close socket");
                    }
                }
                else
                {
                    m_kSocket = null;
                }
            }

            m_eNetState = ENetworkState.E_NWS_UNAVAILABLE;
            m_kRecvBuf.Reset();
            m_kSendBuf.Reset();
            Debug.Log("ReleaseSocket");
        }

        /// <summary>
        /// Queues the whole message on the caller's thread or fails. There is no partial write and
        /// no waiting. True means queued, not sent.
        /// </summary>
        public bool Send(byte[] kBuf, int iOffset, int iSize)
        {
            if (!IsConnected())
            {
                return false;
            }

            // A full send ring is treated as a send failure. For example, with 16000 of 16384
            // bytes still unsent, 384 are free, so a 400-byte message sets
            // E_NWS_DISCONNECT_SEND_0.
            if (m_kSendBuf.WriteAvailable() < iSize)
            {
                Debug.Log("***** send buffer is full");
                OnDisconnect(ENetworkState.E_NWS_DISCONNECT_SEND_0);
                return false;
            }

            m_kSendBuf.Write(kBuf, iOffset, iSize);
            bool bPost;
            lock (m_kSendLock)
            {
                // Only the caller that flips the flag from false to true posts. While a chain
                // runs, it picks up these bytes itself, because SendCallback calls PostSend again.
                bPost = !m_bSending;
                m_bSending = true;
            }
            if (bPost)
            {
                PostSend();
            }
            m_iSendCount++;
            return true;
        }

        /// <summary>
        /// Each receive gets its own state object and buffer, so a callback never copies from a
        /// buffer that a later receive is filling. A socket error marks E_NWS_DISCONNECT_RECV_1. A
        /// disposed socket, left behind by ReleaseSocket, stops the loop silently.
        /// </summary>
        void PostReceive()
        {
            try
            {
                StateObjectForRecvData kData = new StateObjectForRecvData();
                kData.socket = m_kSocket;
                // The main thread may have released the socket while this receive finished.
                if (kData.socket == null)
                {
                    return;
                }
                m_kARRecv = kData.socket.BeginReceive(kData.buffer, 0, kData.buffer.Length, SocketFlags.None, new AsyncCallback(this.ReceiveCallback), kData);
            }
            catch (SocketException e)
            {
                Debug.Log(string.Format("***** network post recv error: {0}, msg: {1}", e.SocketErrorCode, e.ToString()));
                OnDisconnect(ENetworkState.E_NWS_DISCONNECT_RECV_1);
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// Copies up to a cache-full of queued bytes with TryRead, which does not consume them, and
        /// begins sending. SendCallback later consumes exactly the count the socket accepted. When
        /// nothing is sent, it clears m_bSending under the lock, unless new bytes appeared in
        /// between.
        /// </summary>
        void PostSend()
        {
            int iReadAvail = m_kSendBuf.ReadAvailable();
            if (iReadAvail > 0)
            {
                // Caps the chunk at the cache length. For example, 20000 queued bytes would be
                // sent 16384 at a time, though with a 16 KB ring the whole ring always fits.
                iReadAvail = iReadAvail <= m_kSendCache.Length ? iReadAvail : m_kSendCache.Length;

                if (m_kSendBuf.TryRead(m_kSendCache, 0, iReadAvail))
                {
                    try
                    {
                        m_bSending = true;
                        m_kARSend = m_kSocket.BeginSend(m_kSendCache, 0, iReadAvail, SocketFlags.None, new AsyncCallback(this.SendCallback), m_kSocket);
                        return;
                    }
                    catch (SocketException)
                    {
                        OnDisconnect(ENetworkState.E_NWS_DISCONNECT_SEND_1);
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                }
            }
            bool bRetry;
            lock (m_kSendLock)
            {
                // A retry only happens when the first check found nothing and bytes arrived before
                // the lock was taken. After a failed BeginSend, iReadAvail is above zero, so the
                // flag is simply cleared.
                bRetry = iReadAvail == 0 && m_kSendBuf.ReadAvailable() > 0;
                // Cleared under the same lock Send uses. A Send that wrote earlier is seen here,
                // and a later Send finds the flag false and posts itself.
                m_bSending = bRetry;
            }
            if (bRetry)
            {
                PostSend();
            }
        }
        /// <summary>
        /// Runs on a callback thread. On success it records the connected state and then starts the
        /// receive loop. On a SocketException it records the connect failure. Listeners learn of
        /// either outcome on the next CheckState.
        /// </summary>
        void ConnectCallback(IAsyncResult ar)
        {
            try
            {
                ar.AsyncWaitHandle.Close();
                m_kARConnect = null;
                Socket kSock = (Socket)ar.AsyncState;
                kSock.EndConnect(ar);

                // The socket is made non-blocking, which is why both I/O callbacks treat
                // WouldBlock as a reason to post again rather than as a failure.
                kSock.Blocking = false;
                if (m_kSocket != null)
                {
                    // These timeouts apply to synchronous Send and Receive calls, not to the
                    // Begin/End calls used here.
                    m_kSocket.ReceiveTimeout = 3000;
                    m_kSocket.SendTimeout = 3000;
                }
                // Set before the first receive is posted, so a receive failure that arrives right
                // after can still overwrite the state. OnDisconnect ignores failures only while
                // connecting or unavailable.
                OnConnected(true);
                PostReceive();
                Debug.Log("****ConnectCallback success ");
            }
            catch (SocketException)
            {
                Debug.Log("****ConnectCallback failed ");
                OnConnected(false);
            }
        }
        /// <summary>
        /// A disposed socket ends the chain silently. WouldBlock consumes nothing, and PostSend
        /// sends the same bytes again. Other errors mark E_NWS_DISCONNECT_SEND_1, and zero bytes
        /// sent marks E_NWS_DISCONNECT_SEND_0. A positive count is consumed and the chain
        /// continues.
        /// </summary>
        void SendCallback(IAsyncResult ar)
        {
            ar.AsyncWaitHandle.Close();
            m_kARSend = null;
            int iSent = 0;
            SocketError kSockError = SocketError.Success;
            Socket kSocket = (Socket)ar.AsyncState;
            bool bWouldBlock = false;

            try
            {
                iSent = kSocket.EndSend(ar, out kSockError);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (SocketException e)
            {
                if (e.SocketErrorCode != SocketError.WouldBlock)
                {
                    OnDisconnect(ENetworkState.E_NWS_DISCONNECT_SEND_1);
                    return;
                }
                bWouldBlock = true;
            }

            if (!bWouldBlock)
            {
                if (iSent < 0)
                {
                    if (kSockError != SocketError.WouldBlock)
                    {
                        Debug.Log(string.Format("***** network send error:{0}", kSockError));
                        OnDisconnect(ENetworkState.E_NWS_DISCONNECT_SEND_1);
                        return;
                    }
                }
                else if (iSent == 0)
                {
                    Debug.Log(string.Format("***** network send error:{0}", kSockError));
                    OnDisconnect(ENetworkState.E_NWS_DISCONNECT_SEND_0);
                    return;
                }
                else
                {
                    // For example, if 1000 bytes were posted and 600 were sent, the read position
                    // advances by 600, and the next PostSend copies the remaining 400 plus any
                    // bytes queued meanwhile.
                    m_kSendBuf.ShiftRead(iSent);
                }
            }

            PostSend();
        }

        /// <summary>
        /// A disposed socket stops the loop. A socket error marks E_NWS_DISCONNECT_RECV_1, and zero
        /// bytes means the peer closed, which marks E_NWS_DISCONNECT_RECV_0. Data is appended to
        /// the receive ring and the next receive is posted. Every failure path returns without
        /// posting again.
        /// </summary>
        void ReceiveCallback(IAsyncResult ar)
        {
            ar.AsyncWaitHandle.Close();

            StateObjectForRecvData kData = (StateObjectForRecvData)ar.AsyncState;
            Socket kSocket = kData.socket;

            SocketError kSockError = SocketError.Success;
            int iReceived = 0;
            bool bWouldBlock = false;

            try
            {
                iReceived = kSocket.EndReceive(ar, out kSockError);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (SocketException e)
            {
                if (e.SocketErrorCode != SocketError.WouldBlock)
                {
                    Debug.Log(string.Format("***** network recv error:{0}, exception:{1}", e.SocketErrorCode, e.ToString()));
                    OnDisconnect(ENetworkState.E_NWS_DISCONNECT_RECV_1);

                    return;
                }
                bWouldBlock = true;
            }

            if (!bWouldBlock)
            {
                // Any error code other than Success counts here, even alongside a byte count.
                // WouldBlock falls through to post another receive.
                if (iReceived < 0 || kSockError != SocketError.Success)
                {
                    if (kSockError != SocketError.WouldBlock)
                    {
                        Debug.Log(string.Format("***** network recv error:{0}", kSockError));
                        OnDisconnect(ENetworkState.E_NWS_DISCONNECT_RECV_1);
                        return;
                    }
                }
                else if (iReceived == 0)
                {
                    Debug.Log(string.Format("***** network connection closed by peer"));
                    OnDisconnect(ENetworkState.E_NWS_DISCONNECT_RECV_0);
                    return;
                }
                else
                {
                    // The ring fills when Breath does not drain it. For example, with 62000 unread
                    // bytes in 65536, 3536 are free, so a 4096-byte read ends the connection.
                    if (m_kRecvBuf.WriteAvailable() < iReceived)
                    {
                        Debug.Log("***** network recv buffer is full");
                        OnDisconnect(ENetworkState.E_NWS_DISCONNECT_RECV_0);
                        return;
                    }
                    // Write copies first and only then publishes the new write position behind a
                    // memory barrier, so the owner's thread never sees unfilled bytes.
                    m_kRecvBuf.Write(kData.buffer, 0, iReceived);
                }
            }

            PostReceive();
        }

        void OnConnected(bool success)
        {

            lock (m_kStateLock)
            {
                if (success)
                {
                    m_eNetState = ENetworkState.E_NWS_CONNECTED;
                }
                else
                {
                    m_eNetState = ENetworkState.E_NWS_CONNECTED_FAILED;
                }
            }
        }

        /// <summary>
        /// Records the latest failure without notifying anyone; CheckState reports it. Calls are
        /// ignored while unavailable, so a late callback from a released socket cannot set a
        /// failure again. They are also ignored while still connecting.
        /// </summary>
        void OnDisconnect(ENetworkState state)
        {

            lock (m_kStateLock)
            {
                if (m_eNetState == ENetworkState.E_NWS_UNAVAILABLE
                    || m_eNetState == ENetworkState.E_NWS_CONNECTING
                    || m_eNetState == ENetworkState.E_NWS_RECONNECTING
                    )
                {
                    return;
                }
                m_eNetState = state;
                Debug.Log(string.Format("##### OnDisconnect state:{0}, id:{1}", state.ToString(), id));
            }
        }
    }

    /// <summary>
    /// Single-producer, single-consumer byte ring. The writer only moves the write counter and the
    /// reader only moves the read counter. Their unsigned difference gives the fill level even
    /// after a counter overflows.
    /// </summary>
    public class FzStreamBuffer
    {
        public const int DEFAUL_BUFSIZE = 4096;

        int m_iBufSize;
        byte[] m_kBuf;

        /// <summary>
        /// Volatile so each side sees the other's latest counter without a lock.
        /// </summary>
        volatile uint m_uReadOffset;
        volatile uint m_uWriteOffset;

        public FzStreamBuffer(int iBufSize = DEFAUL_BUFSIZE)
        {
            m_iBufSize = iBufSize;
            m_kBuf = new byte[iBufSize];

            m_uReadOffset = 0;
            m_uWriteOffset = 0;
        }

        /// <summary>
        /// Not coordinated with the other side. It is called from ReleaseSocket.
        /// </summary>
        public void Reset()
        {
            m_uReadOffset = 0;
            m_uWriteOffset = 0;
        }

        public int ReadAvailable()
        {
            return (int)(m_uWriteOffset - m_uReadOffset);
        }

        /// <summary>
        /// Copies without consuming, so the caller can look at the data first and then commit with
        /// ShiftRead. For example, with size 4096, read position 4090 and 10 bytes requested, 6
        /// come from index 4090 and 4 from index 0. It returns false, copying nothing, when fewer
        /// than iSize bytes are queued.
        /// </summary>
        public bool TryRead(byte[] kBuf, int iOffset, int iSize)
        {
            uint uReadOffset = m_uReadOffset;
            uint uWriteOffset = m_uWriteOffset;
            int iAvail = (int)(uWriteOffset - uReadOffset);
            if (iAvail < iSize)
            {
                return false;
            }

            int iLeft = iSize;
            int iReadIndex = (int)(uReadOffset % m_iBufSize);

            iAvail = m_iBufSize - iReadIndex;
            iAvail = (iAvail >= iLeft) ? iLeft : iAvail;
            Buffer.BlockCopy(m_kBuf, iReadIndex, kBuf, iOffset, iAvail);
            iLeft -= iAvail;

            if (iLeft > 0)
            {
                Buffer.BlockCopy(m_kBuf, 0, kBuf, iOffset + iAvail, iLeft);
            }
            return true;
        }

        /// <summary>
        /// Advances without a bounds check. The callers pass counts already confirmed by TryRead or
        /// by a completed send.
        /// </summary>
        public void ShiftRead(int iSize)
        {
            uint uReadOffset = m_uReadOffset;
            m_uReadOffset = uReadOffset + ((uint)iSize);
        }

        /// <summary>
        /// Copies and consumes in one step. If too few bytes are queued, it returns without
        /// copying.
        /// </summary>
        public void Read(byte[] kBuf, int iOffset, int iSize)
        {
            uint uReadOffset = m_uReadOffset;
            uint uWriteOffset = m_uWriteOffset;
            int iAvail = (int)(uWriteOffset - uReadOffset);
            if (iAvail < iSize)
            {
                return;
            }

            int iLeft = iSize;
            int iReadIndex = (int)(uReadOffset % m_iBufSize);

            iAvail = m_iBufSize - iReadIndex;
            iAvail = (iAvail >= iLeft) ? iLeft : iAvail;
            Buffer.BlockCopy(m_kBuf, iReadIndex, kBuf, iOffset, iAvail);
            iLeft -= iAvail;

            if (iLeft > 0)
            {
                Buffer.BlockCopy(m_kBuf, 0, kBuf, iOffset + iAvail, iLeft);
            }

            // The barrier keeps the copies ahead of publishing the read position, so the writer
            // cannot reuse those bytes mid-copy.
            System.Threading.Thread.MemoryBarrier();

            m_uReadOffset = uReadOffset + ((uint)iSize);
        }

        public int WriteAvailable()
        {
            return m_iBufSize - ((int)(m_uWriteOffset - m_uReadOffset));
        }

        /// <summary>
        /// Copies without publishing. ShiftWrite commits the bytes.
        /// </summary>
        public bool TryWrite(byte[] kBuf, int iOffset, int iSize)
        {
            uint uReadOffset = m_uReadOffset;
            uint uWriteOffset = m_uWriteOffset;
            int iAvail = m_iBufSize - ((int)(uWriteOffset - uReadOffset));
            if (iAvail < iSize)
            {
                return false;
            }

            int iLeft = iSize;
            // For example, with size 16384, write position 16380 and 10 bytes, 4 go at the end and
            // 6 wrap to index 0.
            int iWriteIndex = (int)(uWriteOffset % m_iBufSize);

            iAvail = m_iBufSize - iWriteIndex;
            iAvail = (iAvail >= iLeft) ? iLeft : iAvail;
            Buffer.BlockCopy(kBuf, iOffset, m_kBuf, iWriteIndex, iAvail);
            iLeft -= iAvail;

            if (iLeft > 0)
            {
                Buffer.BlockCopy(kBuf, iOffset + iAvail, m_kBuf, 0, iLeft);
            }
            return true;
        }

        public void ShiftWrite(int iSize)
        {
            uint uWriteOffset = m_uWriteOffset;
            m_uWriteOffset = uWriteOffset + ((uint)iSize);
        }

        /// <summary>
        /// Returns silently when there is no room. Send and ReceiveCallback check WriteAvailable
        /// beforehand.
        /// </summary>
        public void Write(byte[] kBuf, int iOffset, int iSize)
        {
            uint uReadOffset = m_uReadOffset;
            uint uWriteOffset = m_uWriteOffset;
            int iAvail = m_iBufSize - ((int)(uWriteOffset - uReadOffset));
            if (iAvail < iSize)
            {
                return;
            }

            int iLeft = iSize;
            int iWriteIndex = (int)(uWriteOffset % m_iBufSize);

            iAvail = m_iBufSize - iWriteIndex;
            iAvail = (iAvail >= iLeft) ? iLeft : iAvail;
            Buffer.BlockCopy(kBuf, iOffset, m_kBuf, iWriteIndex, iAvail);
            iLeft -= iAvail;

            if (iLeft > 0)
            {
                Buffer.BlockCopy(kBuf, iOffset + iAvail, m_kBuf, 0, iLeft);
            }

            // The barrier keeps the copies ahead of publishing the write position, which the
            // reader relies on.
            System.Threading.Thread.MemoryBarrier();

            m_uWriteOffset = uWriteOffset + ((uint)iSize);
        }
    }
}
