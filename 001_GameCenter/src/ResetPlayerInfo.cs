/*
 * Sends the local player's new icon, sex and location to the server and applies them once the
 * server accepts. SendToServer stores the data in m_player_data, which both the response callback
 * and the retry read. On a positive response the local player is updated and three UI events
 * notify the views. On a network failure a pop-up offers a retry that resends the same stored
 * data.
 */
using UnityEngine;

using Common;
using Net;
using NetMessage;

public class ResetPlayerData
{
        public int icon_id;
        public int sex_id;
        public int location_id;
       
        public ResetPlayerData(int _icon_id, int _sex_id, int _location_id)
        {
            icon_id = _icon_id;
            sex_id = _sex_id;
            location_id = _location_id;
        }
}
public class ResetPlayerInfo : Singleton<ResetPlayerInfo>
{
    private ResetPlayerData m_player_data;

    public ResetPlayerInfo()
    {

    }

    /// <summary>
    /// A rejected result (result false) returns early, so the local player is left unchanged and no
    /// event fires.
    /// </summary>
    private void OnSendPlayerInfoCallback(bool bSuccess, object msg_obj, NetError error)
    {
        sc_reset_basic_info_response reset_res;

        Debug.Log("----------- ResetPlayerInfo - OnSendPlayerInfoCallback: result = " + bSuccess
            + ", error = " + error);

        if (bSuccess)
        {
            reset_res = (sc_reset_basic_info_response)msg_obj;
            if (reset_res.result == false)
            {
                return;
            }

            // Applied only after the server accepts, then the icon, sex and location events fire
            // so the views redraw from the new values.
            LocalPlayer.Instance.reset_character_info(m_player_data);
            Singleton<UIEventMgr>.Instance.EventPool.Fire(
                UIEventType.LocalPlayerIconChanged);
            Singleton<UIEventMgr>.Instance.EventPool.Fire(
                UIEventType.LocalPlayerSexChanged);
            Singleton<UIEventMgr>.Instance.EventPool.Fire(
                UIEventType.LocalPlayerLocationChanged);
        }
        else
        {
            // The pop-up's click handler is ReSend, which sends m_player_data again.
            Singleton<UIEventMgr>.Instance.EventPool.Fire<PopSystemInfoArgs>(
                UIEventType.PopSystemInfo,
                new PopSystemInfoArgs(
                    eSystemInformation.NetError,
                    new Click(ReSend)));
        }
    }

     private void ReSend()
    {
        SendToServer(m_player_data);
    }
    public void SendToServer(ResetPlayerData player_data)
    {
        // Stored for the callback and the retry; a second call before the response overwrites it,
        // so the callback applies the latest data.
        m_player_data = player_data;

        cs_reset_basic_info_request msg = new cs_reset_basic_info_request();
        msg.icon_id = m_player_data.icon_id;
        msg.sex = m_player_data.sex_id;
        msg.area = m_player_data.location_id;

        // The request is registered under the response protocol id, and OnSendPlayerInfoCallback
        // receives that response or the error.
        SendModule.Instance.start(
            (int)ePROTOCAL.PROTOBUF_SC_RESET_BASIC_INFO_RESPONSE,
            msg,
            OnSendPlayerInfoCallback);
    }
}
