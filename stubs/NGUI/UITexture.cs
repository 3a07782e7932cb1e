// Stand-in for NGUI 3's UITexture: a widget that shows (keeps) a texture and the part of it in use.
using UnityEngine;

public class UITexture : UIWidget
{
	public Texture mainTexture;
	public Rect uvRect = new Rect(0f, 0f, 1f, 1f);
}
