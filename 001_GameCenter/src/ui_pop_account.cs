/*
 * Declares popup kinds and player input errors, which share their first three names and values,
 * plus button kinds for province, city, sex and icon.
 */
using UnityEngine;

public enum ePopSystemType
{
	NickNameNull = 0,
	NickNameOverRange,
	NickNameContainsKeyWord,
	SexIsNull,
	AreaIsNull,
	IconIsNull,
}

public enum PlayerInformationWrongEnum
{
	NickNameNull = 0,
	NickNameOverRange,
	NickNameContainsKeyWord,
	NickNameIegal,
	SexIsNull,
	AreaIsNull,
	IconIsNull,
	PlayerInputInformationIsLegal,
}

public enum buttonType
{
	Province = 0,
	City,
	Sex,
	Icon,
}

public delegate void ePopSystemCallBack();
