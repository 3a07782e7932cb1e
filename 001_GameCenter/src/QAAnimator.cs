/*
 * Plays a list of tween steps one after another, front to back or back to front, and reports the
 * end to an optional callback. StartPlay stores the direction and callback and starts the step at
 * current_idx. A step with a tweener advances when the tweener's onFinished fires. A step without
 * one waits duration plus delay by Invoke. Both paths reach onFinishedDelegate, which ends the
 * step and starts the next. StopPlay snaps the remaining steps to their end values without calling
 * the callback. The static helpers drive one UITweener on its own.
 */
using UnityEngine;
using System.Collections.Generic;

public class QAAnimator : MonoBehaviour
{
	public delegate void OnActionOver( QAAnimator animator );

	[System.Serializable]
	public class ActionDefine
	{
		public UITweener tweener;
		public UITweener.Style style;

		public float delay;
		/// <summary>
		/// The default curve runs from value 0 at time 0 to value 1 at time 1.
		/// </summary>
		public AnimationCurve	curve = new AnimationCurve(
			new Keyframe( 0f, 0f, 0f, 1f ),
			new Keyframe( 1f, 1f, 1f, 0f ) );
		public float	 		duration = 1f;	
	};

    public string desc;

	public List<ActionDefine> actions = null;
	public List<ActionDefine> Actions
	{
		set 
		{
			actions = value;
        }
		get
		{
			return actions;
		}
	}

	/// <summary>
	/// -1 means no step is playing; every step method returns early when the index is outside the
	/// list.
	/// </summary>
	int current_idx = -1;
	bool forward;
	OnActionOver over_call_back;

	void Awake()
	{
		current_idx = -1;
    }
    void OnGUI()
    {
        // The test buttons are drawn only in the scene named "BuildUI".
        if (Application.loadedLevelName != "BuildUI")
        {
            return; 
        }
        Rect rect = new Rect(Screen.width - 120, 0, 160, 50);
        if (GUI.Button(rect, "Test Play"))
            StartPlay(true, null);
        rect.y += rect.height + 5;
        if (GUI.Button(rect, "Test Reverse Play"))
            StartPlay(false, null);
        rect.y += rect.height + 5;
        if (GUI.Button(rect, "Test Stop"))
            StopPlay();
    }

	[ContextMenu( "克隆Actions[0]的配置到其它")]
	void CloneActions()
	{
		for( int i = 0; i < actions.Count; ++i )
		{
			if( i == 0 )
				continue;
			actions[i].style = actions[0].style;
			// A new curve is built from step 0's keys, so the steps do not share one curve object.
			actions[i].curve = new AnimationCurve( actions[0].curve.keys );
			actions[i].duration = actions[0].duration;
			actions[i].delay = actions[0].delay;
		}
	}	

	[ContextMenu( "将设置初始化到所有Tweener")]
	void UpdateSettingToTweener()
	{
		foreach( ActionDefine def in actions )
		{
			if( null != def.tweener )
			{
				def.tweener.style = def.style;
				def.tweener.animationCurve = def.curve;
				def.tweener.duration = def.duration;
				def.tweener.delay = def.delay;
				def.tweener.ignoreTimeScale = false;
				def.tweener.enabled = false;
			}
		}
	}

	/// <summary>
	/// Returns the same total as GetLength; for example, steps of (duration 1, delay 0.5) and (2,
	/// 0) give 3.5. Every tweener is disabled first, so none keeps running from an earlier play.
	/// </summary>
	public float StartPlay( bool forward = true, OnActionOver over_call_back = null )
	{
		float time = 0;
		foreach( ActionDefine def in actions )
		{	
			time += def.duration + def.delay;
			if( null != def.tweener )
			{
				def.tweener.enabled = false;
			}
		}

		// A wait still pending from an earlier run must not advance this one.
		CancelInvoke( "onFinishedDelegate" );
		// With an empty list the index is 0 or -1, which PlayCurrentAnim rejects, so nothing plays
		// and the callback is never called.
		current_idx = forward ? 0 : (actions.Count - 1);
		this.forward = forward;
		this.over_call_back = over_call_back;
		PlayCurrentAnim();
		return time;
	}

	public float GetLength()
	{
		float time = 0;
		foreach( ActionDefine def in actions )
		{
			time += def.duration + def.delay;
		}
		return time;
	}

	public void StopPlay()
	{
		StopPlay( true );
	}

	void StopPlay( bool run_to_end  )
	{
		if( null == actions  )
			return ;
		if( actions.Count <= current_idx || current_idx < 0 )
			return;

		// Without run_to_end, the bounds let the loop run once, stopping only the current step
		// where it stands. With run_to_end, each step left in the play direction is snapped to its
		// end; for example, forward with 4 steps at index 1 stops steps 1, 2 and 3.
		int i = current_idx - 1;
		int j = current_idx + 1;
		if( run_to_end )
		{
			i = forward ? (current_idx - 1) : -1;
			j = forward ? actions.Count : (current_idx + 1);
		}
		
		for( ; i < current_idx && current_idx < j; )
		{
			StopCurrentAnim( run_to_end );

			current_idx += forward ? 1 : -1;
		}
		current_idx = -1;
	}

	void PlayCurrentAnim()
	{
		if( actions.Count <= current_idx || current_idx < 0 )
			return;
		ActionDefine def = actions[current_idx];

		// With no tweener the step is a pause; a total of 0 or less advances at once, in the same
		// call.
		if( null == def.tweener )//加上个延迟动作（Invoke）
		{
			if( 0 >= def.duration + def.delay )
			{
				onFinishedDelegate();
			}
			else
			{ 
				enabled = true;
				Invoke( "onFinishedDelegate", def.duration + def.delay );
			}
			return;
		}
		
		def.tweener.gameObject.SetActive( true );
		UITweener tweener = def.tweener;
		tweener.animationCurve = def.curve;
		tweener.style = def.style;
		tweener.duration = def.duration;
		tweener.delay = def.delay;
		tweener.ignoreTimeScale = false;
		// Ensure the correct starting value, in case the tween has already been played
		EventDelegate.Add( tweener.onFinished, onFinishedDelegate, true );
		tweener.enabled = false;
		// The factor is set and sampled at the start of the play direction before Play, so a tween
		// that has run before restarts from its beginning.
		tweener.tweenFactor = forward ? 0.0f : 1.0f;
		tweener.Sample(
			forward ? 0.0f : 1.0f,
			false );
		tweener.Play( forward );
	}

	void onFinishedDelegate()
	{
		
		// Once playback is stopped the index is -1, so a late callback does nothing.
		if( actions.Count <= current_idx || current_idx < 0 )
			return;
		
		//移动到下一个动作
		StopCurrentAnim( true );

		current_idx += forward ? 1 : -1;
		if( current_idx >= 0 && current_idx < actions.Count )
		{
			PlayCurrentAnim();
		}
		else
		{
			current_idx = -1;
			if( null != over_call_back )
			{ 
				over_call_back( this );
			}
		}
	}

	void StopCurrentAnim( bool set_to_end)
	{
		if( actions.Count <= current_idx || current_idx < 0 )
			return;

		ActionDefine def = actions[current_idx];
		if( null == def.tweener )
		{
			// A pause step has no tweener to stop, so its pending Invoke is cancelled instead.
			CancelInvoke( "onFinishedDelegate" );
			return;
		}

		UITweener tweener = def.tweener;
		if( set_to_end )
		{
			tweener.gameObject.SetActive( true );
			tweener.Sample( forward ? 1 : 0, false );
		}
		tweener.enabled = false;
	}

	public static void RunTweener( 
		UITweener tweener,
		bool forward = true, 
		bool reset = true, 
		UITweener.Style style = UITweener.Style.Once )
	{
		if( null == tweener )
			return ;
		tweener.gameObject.SetActive( true );
		if( reset )
		{
			tweener.enabled = false;
			tweener.tweenFactor = forward ? 0.0f : 1.0f;
			// Reset puts the tweener at 0 for forward or 1 for reverse, so it plays from the start
			// of that direction.
			tweener.Sample( forward ? 0 : 1, false );
		}
		
		tweener.style = style;
		tweener.Play( forward );
	}

	public static void StepTweenerToBeginOrEnd( 
		UITweener tweener, 
		bool forward = true, 
		bool set_begin = true )
	{
		if( null == tweener )
			return ;

		// Forward begins at 0 and ends at 1; reverse is the other way round.
		if( set_begin )
		{
			tweener.tweenFactor = forward ? 0.0f : 1.0f;
			tweener.Sample( forward ? 0 : 1, false );
		}
		else
		{
			tweener.tweenFactor = forward ? 1.0f : 0.0f;
			tweener.Sample( forward ? 1 : 0, false );
		}
	}

	public static void StopTweener( 
		UITweener tweener,
		bool forward = true, 
		bool set_end = true )
	{
		if( null == tweener )
			return ;
		
		if( set_end )
			tweener.Sample( forward ? 1 : 0, false );
		tweener.enabled = false;
	}

}
