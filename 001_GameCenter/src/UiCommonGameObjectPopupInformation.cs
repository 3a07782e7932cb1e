/*
 * Lists the text and system popup messages; in each, None is zero, the first message is one, and
 * Max closes the list.
 */
using UnityEngine;

public enum eTextInformation
{
	None = 0,
	DownloadQuestionDataError = 1,
	InputNicknameRepeatedError,
	UnKnownError,
	WrongData,
	DisConnect,
	test,
	SocietyClose,

	Max,
}

public enum eSystemInformation
{
	None = 0,
	UpdateDownloadError = 1,
	LoginFail,
	DownloadQuestionDataError,
	ServerMaintain,
	ClientVersionError,
	SendBattleResultFail,
	SendPlayerInfoFail,
	ShopBuyFail,
	NetError,
	ShopTimeOut,
	MedalExchageFail,
	NotEnoughMedal,
    NotEnoughTiLi,
    test,
    text,
    Max,
}
