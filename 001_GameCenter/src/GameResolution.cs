/*
 * Lists three screen resolution settings, numbered from zero by position.
 */
using UnityEngine;

public enum GameResolution
{
	Res960,
	Res1024,
	Res1136,
}
