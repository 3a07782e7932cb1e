// Stand-in for NGUI 3's UIProgressBar: keeps a value between 0 and 1 (scroll bars and sliders).
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	[SerializeField] float mValue = 1f;

	public float value
	{
		get { return mValue; }
		set { mValue = Mathf.Clamp01(value); }
	}
}
