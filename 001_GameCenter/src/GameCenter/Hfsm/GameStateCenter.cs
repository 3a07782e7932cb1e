/*
 * Names the events that drive the game's hierarchical state machine, from loading and login
 * through a battle and back to the game center, and the reasons a network session can end.
 */
namespace GameCenter.Hfsm
{
	public enum eHFSMEvents
	{
		/// <summary>
		/// e_LoadFirstSceneDone is pinned to 0 and the rest are numbered by position, so inserting
		/// a member shifts every later value.
		/// </summary>
		e_LoadFirstSceneDone = 0,

		e_UpdateDownloadSuccess,
		e_UpdateDownloadFail,
		e_LoadLoadOnceDone,
		e_InitGloabDataDone,
		e_DataError,
		e_ServerDataErrorProcessDone,
		e_LoadGameCenterDone,
		e_Login,
		e_NoNeedToLogin,
		e_InputPlayerInfoDone,
		e_RetryInputPlayerInfo,
		e_LoginSuccess,
		e_LoginFail,
		e_InitGameCenterDone,

		e_BattleBegin,
		e_BattleInitDone,
		e_RequestQuestionSuccess,
		e_RequestQuestionFail,
		e_DownloadQuestionDataSuccess,
		e_DownloadQuestionDataFail,
		e_BattleCountDownFinish,
		e_BattleFinish,
		e_SendBattleResultSuccess,
		e_SendBattleResultFail,
		e_ReSendBattleResult,
		e_BattleEnd,
		e_ReturnToGameCenter,
	}

	public enum eNetDisconnectReason
	{
		web_login_no_connection,
		web_login_fail,
		web_login_error_no_user,
		web_login_error_password,
		server_login_fail,
		server_connect_fail,
		user_reject,
		server_maintain,
		account_is_in_use,
		account_no_available,
		has_no_nick_name,
		IMEI_No_Use,
		reload,
	}
}
