/*
 * Declares an answer state, NotAnswer as zero, then Win and Lose.
 */
using UnityEngine;

public enum eAnswerState
{
	NotAnswer = 0,
	Win,
	Lose,
}
