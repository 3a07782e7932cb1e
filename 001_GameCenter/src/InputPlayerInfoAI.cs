/*
 * Handles the step where a player enters a basic profile. OnEnter asks the UI to start input, or
 * reports the step done to the state machine at once if the local player already has a name.
 * CommitData stores the entered values and sends them to the server. On success the callback
 * updates the local player and advances the state machine. It shows a message for server-side
 * error codes and offers a retry dialog that resends the same stored data when the send fails.
 * OnExit clears the stored data and the singleton instance.
 */
using System;
using Common;
using UnityEngine;
using NetMessage;

/// <summary>
/// Plain holder for the values the input screen collects. Each field is copied one-to-one into the
/// request.
/// </summary>
public class PlayerInfoData
{
    public int icon_id;
    public string name;
    public int sex_id;
    public int location_id;

    public PlayerInfoData(int icon_id, string player_name, int sexid, int locationid)
    {
        this.icon_id = icon_id;
        this.name = player_name;
        this.sex_id = sexid;
        this.location_id = locationid;
    }
}

public class InputPlayerInfoAI : Singleton<InputPlayerInfoAI>
{
    // 玩家的昵称和名字
    private PlayerInfoData data = null;

    public InputPlayerInfoAI()
    {
    }

    public void OnEnter()
    {
        if (string.IsNullOrEmpty(LocalPlayer.Instance.Name))
            UIEventMgr.Instance.EventPool.Fire(EventID.SCInputPlayerInfoStart, new System.EventArgs());
        else
            GameCenterAI.Instance.PushEvent(GameCenter.Hfsm.eHFSMEvents.e_InputPlayerInfoDone);
    }

    public void CommitData(PlayerInfoData data)
    {
        // Kept so that ReSendData and the success path can use the same values after the
        // asynchronous callback. OnExit clears it.
        this.data = data;
        SendData();
    }

    private void SendData()
    {
        cs_set_basic_info_request msg = new cs_set_basic_info_request();
        msg.icon_id = data.icon_id;
        msg.nickname = data.name;
        msg.sex = data.sex_id;
        msg.area = data.location_id;

        // 向服务器提交玩家填写的基本信息
        SendModule.Instance.start(12317, msg, new SendModuleCallback(OnSendPlayerInfoCallback));
    }

    private void OnSendPlayerInfoCallback(bool bSuccess, object msg_obj, NetError error)
    {
        Debug.Log("----------- InputPlayerInfoAI - OnSendPlayerInfoCallback: result = " + bSuccess + ", error = " + error);
        if (bSuccess)
        {
            if (error == NetError.success)
            {
                sc_set_basic_info_response msg = (sc_set_basic_info_response)msg_obj;
                if (msg.error_id == sc_set_basic_info_response.error_no.success)
                {
                    // On success the UI is told first, then the local player takes the submitted
                    // values, then the state machine moves on.
                    UIEventMgr.Instance.EventPool.Fire(EventID.SCInputPlayerInfoDone, new System.EventArgs());
                    LocalPlayer.Instance.update_character_info_by_input(this.data);
                    GameCenterAI.Instance.PushEvent(GameCenter.Hfsm.eHFSMEvents.e_InputPlayerInfoDone);
                }
                else if (msg.error_id == sc_set_basic_info_response.error_no.nickname_repeated)
                {
                    // A repeated nickname shows a message and also fires InputPlayerInfoStop. The
                    // table-data and unknown error codes only show a message, and any other
                    // error_id value does nothing.
                    UIEventMgr.Instance.EventPool.Fire(EventID.PopText, new PopTextInfoArgs(eTextInformation.InputNicknameRepeatedError));
                    UIEventMgr.Instance.EventPool.Fire(EventID.InputPlayerInfoStop);   // 用于停止暂停游戏
                }
                else if (msg.error_id == sc_set_basic_info_response.error_no.table_data_error)
                {
                    Debug.LogError("Input Player Info Error From Server: " + msg.error_id.ToString());
                    UIEventMgr.Instance.EventPool.Fire(EventID.PopText, new PopTextInfoArgs(eTextInformation.WrongData));
                }
                else if (msg.error_id == sc_set_basic_info_response.error_no.unknown)
                {
                    Debug.LogError("Input Player Info Error From Server: " + msg.error_id.ToString());
                    UIEventMgr.Instance.EventPool.Fire(EventID.PopText, new PopTextInfoArgs(eTextInformation.UnKnownError));
                }
            }
            else
            {
                // A non-success NetError and a failed send both show the same dialog, whose click
                // handler resends the stored data.
                UIEventMgr.Instance.EventPool.Fire(EventID.PopSystemInfo, new PopSystemInfoArgs(eSystemInformation.SendPlayerInfoFail, new Click(ReSendData)));
            }
        }
        else
        {
            UIEventMgr.Instance.EventPool.Fire(EventID.PopSystemInfo, new PopSystemInfoArgs(eSystemInformation.SendPlayerInfoFail, new Click(ReSendData)));
        }
    }

    private void ReSendData()
    {
        SendData();
    }

    public void OnExit()
    {
        // Drops the shared instance and clears data on this object as well.
        m_instance = null;
        data = null;
    }
}
