/*
 * Declares PvP attack shapes, camps, check and reward errors, and server rank ids.
 */
using System;

public enum PvPAttackType
{
	None,
	Single,
	Col,
	Row,
	Cross,
	All,
	Max,
}

public enum PvPCampType
{
	None,
	Challenger,
	Defender,
}

public enum PvPCheckError
{
	Success,
	NoToken,
	NoLocalWarrior,
	NoOtherWarrior,
	Max,
}

public enum PvPGetRewardError
{
	Success,
	NoPoint,
	ItemFull,
	Unknown,
	Max,
}

/// <summary>
/// WeeklyRank and VictoryRank follow TotalLvRank, so they are 301 and 302.
/// </summary>
public enum ServerRankIDType
{
	TotalLvRank = 300,
	WeeklyRank,
	VictoryRank,
}
