// Stand-in for NGUI 3's TweenVolume: tweens the volume of the AudioSource on its object.
using UnityEngine;

public class TweenVolume : UITweener
{
	public float from = 1f;
	public float to = 1f;

	float mVolume = 1f;

	/// <summary>
	/// The audio source's volume; without one the tween keeps the value itself.
	/// </summary>
	public float value
	{
		get
		{
			AudioSource source = GetComponent<AudioSource>();
			return source != null ? source.volume : mVolume;
		}
		set
		{
			mVolume = value;
			AudioSource source = GetComponent<AudioSource>();
			if (source != null)
				source.volume = value;
		}
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = from + (to - from) * factor;
	}
}
