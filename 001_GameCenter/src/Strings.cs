/*
 * Declares two sex enums, each numbered from zero by position.
 */
using UnityEngine;

public enum sexType
{
	Male = 0,
	Female,
	Indifference,
	Null,
}

public enum eSex
{
	any = 0,
	male,
	female,
	common,
	max,
}
