/*
 * Declares an audio callback type and the state and kind of a battle notice.
 */
using UnityEngine;

public delegate void AudioCallback();

public enum BattleNoticeState
{
	Normal,
	Expire,
	Abandon,
	Done,
}

public enum BattleNoticeType
{
	Challenge = 1,
	ChallengeResult = 2,
}
