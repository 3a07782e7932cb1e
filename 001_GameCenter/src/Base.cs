/*
 * Declares the kinds of game action and the screens the game center menu can be in.
 */
using UnityEngine;

public enum GameActionType
{
	Normal = 0,
	Challenge = 1,
	AcceptChallenge = 2,
	Replay = 3,
	Abandon = 4,
	Exam = 5,
}

public enum eGamecenterState
{
	MainMenu = 0,
	ChooseFirstClass,
	ChooseSecondClass,
	ChooseRank,
	PlayerRank,
	BattleAnnoucement,
	ChooseExam,
}
