/// <summary>
/// Connection state of a FzNet. The order matters: every state after E_NWS_CONNECTED is a
/// failure or disconnect (FzNet.UnnormalState, NetworkManager.OnNetworkStateChange), and
/// E_NWS_UNAVAILABLE, the state of a released socket, comes before all of them.
/// </summary>
public enum ENetworkState
{
    E_NWS_UNAVAILABLE = 0,
    E_NWS_CONNECTING,
    E_NWS_RECONNECTING,
    E_NWS_CONNECTED_FAILED,
    E_NWS_CONNECTED,
    E_NWS_DISCONNECT_SEND_0,
    E_NWS_DISCONNECT_SEND_1,
    E_NWS_DISCONNECT_RECV_0,
    E_NWS_DISCONNECT_RECV_1,
    E_NWS_DISCONNECT_TIMEOUT,
}
