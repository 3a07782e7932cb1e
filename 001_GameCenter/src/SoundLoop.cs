/*
 * Plays a SoundManager effect tied to this GameObject and keeps its index for stop.
 */
using UnityEngine;

public class SoundLoop : MonoBehaviour {

	private int soundIndex;
	
	public void init (int seID) {
		soundIndex = SoundManager.Instance.PlaySEMusic(seID, gameObject);
		return;
	}
	
	/// <summary>
	/// Needs init first; before that, soundIndex is still zero.
	/// </summary>
	public void stop() {
		SoundManager.Instance.StopSeMusic(soundIndex);
	}
}
