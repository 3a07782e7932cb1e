/// <summary>
/// Rank request names, each carrying the wire id of the reply SendModule waits for.
/// </summary>
public enum INT_PROTOCOL
{
    CS_RANK_REFRESH = (int)NetMessage.sc_rank_refresh.messageID.value,
    CS_REFRESH_RANK_PLAYER_DETAIL_REQUEST = (int)NetMessage.sc_refresh_rank_player_detail_response.messageID.value,
}
