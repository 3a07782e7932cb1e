// Stand-in for NGUI 3's EventDelegate: a callback kept in a list (a tween's onFinished, a button's
// inspector list) and run with Execute. Written from the game's callers; the AnimationOrTween enums
// that share its file name in the tree (001_GameCenter/src/AnimationOrTween/EventDelegate.cs) are used as they are.
using System;
using System.Collections.Generic;

[Serializable]
public class EventDelegate
{
	public delegate void Callback();

	/// <summary>
	/// A one-shot delegate is removed from its list after it has run once.
	/// </summary>
	public bool oneShot = false;

	Callback mCallback;

	public EventDelegate() { }

	public EventDelegate(Callback call)
	{
		mCallback = call;
	}

	/// <summary>
	/// Runs the callback; false when there is nothing to run.
	/// </summary>
	public bool Execute()
	{
		if (mCallback == null)
			return false;
		mCallback();
		return true;
	}

	/// <summary>
	/// Runs every delegate of the list in order and drops the one-shot ones that ran.
	/// </summary>
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null)
			return;

		// Delegates added while the list runs wait for the next Execute; one removed by an earlier
		// callback does not run. A one-shot delegate leaves the list before it runs, so its
		// callback may add itself again.
		EventDelegate[] current = list.ToArray();
		foreach (EventDelegate del in current)
		{
			if (del == null || !list.Contains(del))
				continue;
			if (del.oneShot)
				list.Remove(del);
			del.Execute();
		}
	}

	/// <summary>
	/// Adds the callback to the list unless it is already there; returns the list's entry.
	/// </summary>
	public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
	{
		if (list == null)
			return null;

		foreach (EventDelegate del in list)
		{
			if (del != null && del.mCallback == callback)
				return del;
		}

		EventDelegate added = new EventDelegate(callback);
		added.oneShot = oneShot;
		list.Add(added);
		return added;
	}
}
