/// <summary>
/// Wire ids of the server messages that ResetPlayerInfo and BattleAnnouncement wait for.
/// </summary>
public enum ePROTOCAL
{
    PROTOBUF_SC_RESET_BASIC_INFO_RESPONSE = (int)NetMessage.sc_reset_basic_info_response.messageID.value,
    PROTOBUF_SC_CHALLENGE_NOTICE = (int)NetMessage.sc_challenge_notice.messageID.value,
}
