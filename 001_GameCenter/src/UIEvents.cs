using UnityEngine;

/// <summary>
/// Events reach the pool as (uint) casts of these members, which are numbered by position.
/// Inserting a member shifts every later id.
/// The other id sets (EventID, eUIEvents, UIEventType, ...) name these same members.
/// </summary>
public enum UIEvents
{
	/// <summary>
	/// Closes all screens.
	/// </summary>
	CloseAll = 0,						// 关闭所有界面
	ShowPopAcceptInfo,
	ShowPopSystemInfo,
	ShowPopTextInfo,

	ShowMainMenu,
	HideMainMenu,
	RefreshMainMenu,
	ShowMainMenuTool,
	HideMainMenuTool,
	PlayMenuToolQuestionAnim,			// 播放猫腚延时回调
	PlayMenuToolExamAnim,				// 播放猫腚延时回调

	Refresh_Favorites,
	Refresh_TiLi,
	/// <summary>
	/// Its payload is Refresh_TiLi_CutDown_Args, which carries the countdown text.
	/// </summary>
	Refresh_TiLi_CutDown,
	Refresh_Weekly_Score,
	Refresh_Medal,

	openLoadingBar,
	updateLoadingBar,
	loadingBarSuccess,
	closeLoadingBar,

	openGameLoadingBar,
	updateGameLoadingBar,
	closeGameLoadingBar,

	openAnswerSummary,
	openAnswerSummaryAnim,
	closeAnswerSummary,

	open_ui_share,
	close_ui_share,

    open_exam_ui_share,
    close_exam_ui_share,

	share_return_summary,
	open_ui_summary,
	close_ui_summary,

    open_exam_ui_summary,

	openExamLoadingBar,
	updateExamLoadingBar,
	closeExamLoadingBar,

	openLoadingFailPopup,
	closeLoadingFailPopup,

	moveShareItem,
	openSelectedIcon,
	closeSelectedIcon,
	showPlayerSelectedIcon,
	openCountDown,
	closeCountDown,
	openItemAnimation,
	showTextInformationInSummary,
	showAnswerInforInSummary,

	openPlayerMainMenu,
	closePlayerMainMenu,
	showSexText,
	showAreaText,
	InputPlayerWrong,
	OpenSystemPopUp,

	openWinAnim,
    openExamWinAnim,
	closeWinAnim,
    closeExamWinAnim,
	openLevelUpAnimation,
	closeLevelUpAnimation,
	openLoseAnim,
	closeLoseAnim,
	openProvinceSexUI,
	closeProvinceSexUI,

	openCityUI,
	closeCityUI,
	openPlayerMainMenuAgain,
	ShowChooseExam,
	HideChooseExam,
	ReturnChooseExam,
	ShowExamAnim,

	ShowFirstClass,
	HideFirstClass,
	ShowSecondClass,
	ReturnSecondClass,
	HideSecondClass,
	ShowFavoriteClass,

	ShowChooseRank,
	HideChooseRank,

	ShowPlayerRank,
	HidePlayerRank,
	ReturnPlayerRank,
	RefreshPlayerRank,
	ShowPlayerInfo,
	HidePlayerInfo,
	ShowLocalPlayerInfo,
	openModefiyPlayerMainMenu,
    TransQuestionType,

    ShowBattleNotice,
    HideBattleNotice,
    ShowChallengeDesc,
    HideChallengeDesc,
    ShowChallengeResult,
    HideChallengeResult,
    /// <summary>
    /// Starts or leaves answering and handles the background image.
    /// </summary>
    StartQA,			// 开始/退出答题，处理背景图片
    ShowChallengeAccept,
	ExamLevelDataChanged,
	ExamLevelUnlocked,
	ExamLevelPassed,

	/// <summary>
	/// Fired by UITiLi.AddTili to open the shop.
	/// </summary>
	OpenUIShop,
	PromptShoppingResult,

	OpenUIExchange,
	MedalItemChanged,
	PromptExchangeResult,

	/// <summary>
	/// UITest subscribes to this event.
	/// </summary>
	test,

	/// <summary>
	/// Its payload is openCountDownArgs, which says whether the loading bar comes with it.
	/// </summary>
	playCountDown,
	closePopAcceptInfo,
	ShowMainMenuExamItem,
	LoadingIndicationBegin,
	LocalPlayerIconChanged,
	LocalPlayerSexChanged,
	LocalPlayerLocationChanged,
}
