// Stand-in for NGUI 3's UILabel: a text widget that keeps its text and its font.
using UnityEngine;

public class UILabel : UIWidget
{
	public Font trueTypeFont;

	[SerializeField] string mText = "";

	public string text
	{
		get { return mText; }
		set { mText = value ?? ""; }
	}
}
