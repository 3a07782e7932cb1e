// Stand-in for NGUI 3's UICamera: the UI event camera, reduced to the input switches the game
// flips. eventHandler is the first enabled UICamera.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	static List<UICamera> mList = new List<UICamera>();

	public bool useMouse = true;
	public bool useTouch = true;

	public static UICamera eventHandler
	{
		get { return mList.Count > 0 ? mList[0] : null; }
	}

	void OnEnable()
	{
		mList.Add(this);
	}

	void OnDisable()
	{
		mList.Remove(this);
	}
}
