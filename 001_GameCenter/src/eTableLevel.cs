/*
 * Declares three table levels numbered 1 to 3, with no zero member.
 */
using UnityEngine;

public enum eTableLevel
{
	level1 = 1,
	level2 = 2,
	level3 = 3,
}
