/*
 * Declares a horizontal move direction, Left as zero and Right as one.
 */
using UnityEngine;
		
public enum MoveDirection
{
	Left = 0,
	Right,
}
