/// <summary>
/// Ids of the local messages NetManager queues when the link comes up or goes down.
/// </summary>
public enum SYS_EVENT
{
    EVENT_NETWORK_CONNECTED = (int)NetMessage.NetConnect.messageID.value,
    EVENT_NETWORK_DISCONNECTED = (int)NetMessage.NetDisconnect.messageID.value,
}
