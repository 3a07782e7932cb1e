// Stand-in for NGUI 3's UISpriteAnimation with the members the game added to it
// (playAnimationAtSatrt, animoverfun, playAnimation, get_animation_play_time): steps the UISprite
// on its object through the atlas sprites whose names start with namePrefix, at framesPerSecond,
// by the engine's frame time; when a non-looping run reaches its last frame it calls animoverfun.
using System.Collections.Generic;
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
	public delegate void AnimOverFun();

	public int framesPerSecond = 30;
	public string namePrefix = "";
	public bool loop = false;

	/// <summary>
	/// Whether the animation plays when it starts; if false it shows its first frame and waits
	/// for playAnimation.
	/// </summary>
	public bool playAnimationAtSatrt = true;

	/// <summary>
	/// Called once when a run reaches its last frame.
	/// </summary>
	public AnimOverFun animoverfun;

	List<string> mSpriteNames = new List<string>();
	bool mPlaying = false;
	float mTime = 0f;

	void Start()
	{
		if (playAnimationAtSatrt)
		{
			Reset();
		}
		else if (!mPlaying)
		{
			RebuildSpriteList();
			ShowFrame(0);
		}
	}

	void Update()
	{
		if (!mPlaying)
			return;

		int count = mSpriteNames.Count;
		mTime += Time.deltaTime;
		int frame = framesPerSecond > 0 ? (int)(mTime * framesPerSecond) : count;

		if (frame >= count)
		{
			if (loop && count > 0)
			{
				frame %= count;
			}
			else
			{
				ShowFrame(count - 1);
				mPlaying = false;
				if (animoverfun != null)
					animoverfun();
				return;
			}
		}
		ShowFrame(frame);
	}

	void RebuildSpriteList()
	{
		mSpriteNames.Clear();
		UISprite sprite = GetComponent<UISprite>();
		if (sprite == null || sprite.atlas == null)
			return;

		foreach (UISpriteData data in sprite.atlas.spriteList)
		{
			if (data.name.StartsWith(namePrefix, System.StringComparison.Ordinal))
				mSpriteNames.Add(data.name);
		}
		mSpriteNames.Sort(System.StringComparer.Ordinal);
	}

	void ShowFrame(int frame)
	{
		if (frame < 0 || frame >= mSpriteNames.Count)
			return;
		UISprite sprite = GetComponent<UISprite>();
		if (sprite != null)
			sprite.spriteName = mSpriteNames[frame];
	}

	/// <summary>
	/// Plays the animation from its first frame.
	/// </summary>
	public void playAnimation()
	{
		Reset();
	}

	/// <summary>
	/// Goes back to the first frame and plays from there.
	/// </summary>
	public void Reset()
	{
		RebuildSpriteList();
		mTime = 0f;
		mPlaying = true;
		ShowFrame(0);
	}

	/// <summary>
	/// How long one run takes: the frame count over framesPerSecond, e.g. 15 frames at 30 give 0.5s.
	/// </summary>
	public float get_animation_play_time()
	{
		RebuildSpriteList();
		return framesPerSecond > 0 ? (float)mSpriteNames.Count / framesPerSecond : 0f;
	}
}
