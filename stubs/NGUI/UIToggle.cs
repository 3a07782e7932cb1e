// Stand-in for NGUI 3's UIToggle: a checkbox keeping its value; toggles sharing a non-zero group
// act as radio buttons, so turning one on turns the others off.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	static List<UIToggle> mList = new List<UIToggle>();

	public int group = 0;

	[SerializeField] bool mValue = false;

	public bool value
	{
		get { return mValue; }
		set
		{
			mValue = value;
			if (!value || group == 0)
				return;
			foreach (UIToggle other in mList)
			{
				if (other != this && other.group == group)
					other.mValue = false;
			}
		}
	}

	void Awake()
	{
		mList.Add(this);
	}

	void OnDestroy()
	{
		mList.Remove(this);
	}
}
