// Stand-in for NGUI 3's UISprite: a widget showing one sprite of an atlas, by name, with the
// member the game added to NGUI (scaleSprite). Keeps its state; draws nothing.
using UnityEngine;

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName = "";

	[SerializeField] float mFillAmount = 1f;

	/// <summary>
	/// The filled part of the sprite, kept within 0 to 1.
	/// </summary>
	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp01(value); }
	}

	UISpriteData GetAtlasSprite()
	{
		return atlas != null ? atlas.GetSprite(spriteName) : null;
	}

	/// <summary>
	/// Sizes the widget to its sprite's pixel size in the atlas.
	/// </summary>
	public void MakePixelPerfect()
	{
		scaleSprite(1f);
	}

	/// <summary>
	/// Sizes the widget to its sprite's pixel size times the scale, e.g. a 200x50 sprite at 0.8
	/// gives 160x40. A sprite the atlas lacks leaves the size as it is.
	/// </summary>
	public void scaleSprite(float scale)
	{
		UISpriteData sprite = GetAtlasSprite();
		if (sprite == null)
			return;
		width = Mathf.RoundToInt(sprite.width * scale);
		height = Mathf.RoundToInt(sprite.height * scale);
	}
}
