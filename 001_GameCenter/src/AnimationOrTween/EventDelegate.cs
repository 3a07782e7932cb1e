/*
 * Declares serializable enums for tween playback: which input triggers a play, which direction it
 * runs, and whether the target is enabled before playing or disabled after it finishes.
 */
using UnityEngine;
using System;

namespace AnimationOrTween
{
	[Serializable]
	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,	
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
	[Serializable]
	public enum Direction
	{			
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
	[Serializable]
	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}
	[Serializable]
	public enum DisableCondition
	{	
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
