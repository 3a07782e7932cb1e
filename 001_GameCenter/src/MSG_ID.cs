/// <summary>
/// Wire ids by the name of the request that waits for them: SendModule.start registers its reply
/// handler on the id it is given, so each request's name carries the id of its reply. The rest
/// are the ids GameCenterNet handles as they arrive.
/// </summary>
public enum MSG_ID
{
    ID_cs_summary = (int)NetMessage.sc_summary_response.messageID.value,
    ID_cs_exam_summary = (int)NetMessage.sc_exam_summary.messageID.value,
    ID_cs_challenge_challenger_summary = (int)NetMessage.sc_challenge_challenger_summary.messageID.value,
    ID_cs_challenge_respondent_summary = (int)NetMessage.sc_challenge_respondent_summary.messageID.value,
    ID_cs_start_answer_request = (int)NetMessage.sc_start_answer_response.messageID.value,
    ID_cs_exam_request = (int)NetMessage.sc_exam_response.messageID.value,
    ID_cs_challenge_request = (int)NetMessage.sc_challenge_response.messageID.value,
    ID_cs_accept_challenge_request = (int)NetMessage.sc_accept_challenge_response.messageID.value,
    ID_cs_abandon_challenge_request = (int)NetMessage.sc_abandon_challenge_response.messageID.value,
    ID_sc_error = (int)NetMessage.sc_game_error.messageID.value,
    /// <summary>
    /// The server echoes the heartbeat request itself, and HeartBeatHandler reads it as one.
    /// </summary>
    ID_cs_heartbeat = (int)NetMessage.cs_heartbeat.messageID.value,
    ID_sc_buy_item_response = (int)NetMessage.sc_buy_item_response.messageID.value,
    ID_sc_announcement = (int)NetMessage.sc_announcement.messageID.value,
}
