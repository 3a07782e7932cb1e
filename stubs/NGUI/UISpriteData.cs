// Stand-in for NGUI 3's UISpriteData: one sprite of an atlas, by name and pixel size.
using System;

[Serializable]
public class UISpriteData
{
	public string name = "Sprite";
	public int width = 0;
	public int height = 0;
}
