// Stand-in for NGUI 3's UITweener, the base of the Tween* components, with the members the game
// added to it (isdone). Plain: an enabled Once tween reaches its end state on its next Update and
// then runs its onFinished delegates; other tweens ping-pong until something disables them.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Style
	{
		Once,
		Loop,
		PingPong,
	}

	public Style style = Style.Once;
	public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
	public bool ignoreTimeScale = true;
	public float delay = 0f;
	public float duration = 1f;

	/// <summary>
	/// UIPlayTween and the screens' ResetTweens pick the tweens of one group by this number.
	/// </summary>
	public int tweenGroup = 0;

	public List<EventDelegate> onFinished = new List<EventDelegate>();

	/// <summary>
	/// True once a Once tween has reached its end; Play and ResetToBeginning clear it.
	/// </summary>
	public bool isdone = false;

	bool mForward = true;
	float mFactor = 0f;

	/// <summary>
	/// Where the tween stands: 0 is its start (from), 1 its end (to).
	/// </summary>
	public float tweenFactor
	{
		get { return mFactor; }
		set { mFactor = Mathf.Clamp01(value); }
	}

	void Update()
	{
		if (style == Style.Once)
		{
			mFactor = mForward ? 1f : 0f;
			Sample(mFactor, true);
			isdone = true;
			// Disabled before the delegates run, so a delegate may play it again.
			enabled = false;
			EventDelegate.Execute(onFinished);
			return;
		}

		float step = duration > 0f ? Time.deltaTime / duration : 1f;
		mFactor += mForward ? step : -step;

		// PingPong turns round at either end.
		if (mFactor > 1f)
		{
			mFactor = Mathf.Clamp01(2f - mFactor);
			mForward = false;
		}
		else if (mFactor < 0f)
		{
			mFactor = Mathf.Clamp01(-mFactor);
			mForward = true;
		}
		Sample(mFactor, false);
	}

	/// <summary>
	/// Puts the tweened value where the factor says (0 from, 1 to).
	/// </summary>
	public void Sample(float factor, bool isFinished)
	{
		OnUpdate(Mathf.Clamp01(factor), isFinished);
	}

	/// <summary>
	/// Plays toward the end (forward) or back toward the start; the tween goes on from where it stands.
	/// </summary>
	public void Play(bool forward)
	{
		mForward = forward;
		isdone = false;
		enabled = true;
	}

	/// <summary>
	/// Puts the tween back at the start of its current direction.
	/// </summary>
	public void ResetToBeginning()
	{
		mFactor = mForward ? 0f : 1f;
		isdone = false;
		Sample(mFactor, false);
	}

	protected abstract void OnUpdate(float factor, bool isFinished);
}
