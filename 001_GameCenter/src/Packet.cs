namespace NetMessage
{
    /// <summary>
    /// Wire ids of the login replies under their message names, as LoginModule registers them.
    /// </summary>
    public static class Packet
    {
        public enum propMsgIDEnum
        {
            sc_login = (int)global::NetMessage.sc_login.messageID.value,
            sc_character_info_ready = (int)global::NetMessage.sc_character_info_ready.messageID.value,
            sc_character_info = (int)global::NetMessage.sc_character_info.messageID.value,
            sc_notice_init = (int)global::NetMessage.sc_notice_init.messageID.value,
        }
    }
}
