// Stand-in for NGUI 3's UIPlayTween, with OnClick callable by the game: plays the tweens of one
// group on its target (and under it, with includeChildren) and, once every one of them has
// finished, disables the target if disableWhenFinished says so and runs onFinished. The
// AnimationOrTween enums are the tree's own (001_GameCenter/src/AnimationOrTween/EventDelegate.cs).
using System.Collections.Generic;
using AnimationOrTween;
using UnityEngine;

public class UIPlayTween : MonoBehaviour
{
	/// <summary>
	/// The object whose tweens play; this object when not set.
	/// </summary>
	public GameObject tweenTarget;
	public int tweenGroup = 0;
	public Trigger trigger = Trigger.OnClick;
	public Direction playDirection = Direction.Forward;
	public bool resetOnPlay = false;
	public bool includeChildren = false;
	public EnableCondition ifDisabledOnPlay = EnableCondition.DoNothing;
	public DisableCondition disableWhenFinished = DisableCondition.DoNotDisable;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	int mActive = 0;
	int mPlayedSign = 0;

	/// <summary>
	/// What a click on the object does: plays forward when the trigger is OnClick.
	/// </summary>
	public void OnClick()
	{
		if (trigger == Trigger.OnClick)
			Play(true);
	}

	/// <summary>
	/// Plays the group's tweens in playDirection (forward) or against it; Toggle sends each tween
	/// back if it has left its start, else forward.
	/// </summary>
	public void Play(bool forward)
	{
		GameObject go = tweenTarget != null ? tweenTarget : gameObject;
		if (!go.activeInHierarchy)
		{
			if (ifDisabledOnPlay != EnableCondition.EnableThenPlay)
				return;
			go.SetActive(true);
		}

		UITweener[] tweens = includeChildren ? go.GetComponentsInChildren<UITweener>() : go.GetComponents<UITweener>();
		int sign = forward ? (int)playDirection : -(int)playDirection;
		mActive = 0;
		foreach (UITweener tween in tweens)
		{
			if (tween.tweenGroup != tweenGroup)
				continue;

			bool tweenForward = sign == 0 ? tween.tweenFactor <= 0f : sign > 0;
			mPlayedSign = tweenForward ? 1 : -1;
			tween.Play(tweenForward);
			if (resetOnPlay)
				tween.ResetToBeginning();
			EventDelegate.Add(tween.onFinished, OnTweenFinished, true);
			++mActive;
		}
	}

	void OnTweenFinished()
	{
		if (--mActive > 0)
			return;

		GameObject go = tweenTarget != null ? tweenTarget : gameObject;
		if (disableWhenFinished != DisableCondition.DoNotDisable && (int)disableWhenFinished == mPlayedSign)
			go.SetActive(false);
		EventDelegate.Execute(onFinished);
	}
}
