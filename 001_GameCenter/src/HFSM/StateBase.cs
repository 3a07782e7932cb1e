/*
 * Declares a bool-returning event handler type for the state machine and its history modes.
 */
using System;

namespace HFSM
{
	public delegate bool HfsmEventHandler(object sender, EventArgs e);

	public enum eHistoryType
	{
		None,
		Shallow,
		Deep,
	}
}
