// Stand-in for NGUI 3's UIAtlas: the list of sprites an atlas holds (names and sizes); no texture.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	public List<UISpriteData> spriteList = new List<UISpriteData>();

	public UISpriteData GetSprite(string name)
	{
		foreach (UISpriteData sprite in spriteList)
		{
			if (sprite.name == name)
				return sprite;
		}
		return null;
	}

	/// <summary>
	/// The names of all sprites in the atlas, in the atlas's order.
	/// </summary>
	public BetterList<string> GetListOfSprites()
	{
		BetterList<string> list = new BetterList<string>();
		foreach (UISpriteData sprite in spriteList)
			list.Add(sprite.name);
		return list;
	}
}
