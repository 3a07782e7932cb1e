// Stand-in for NGUI 3's UIImageButton: a button that shows one of its sprite names on its target
// sprite; disabling it shows disabledSprite, enabling it normalSprite.
using UnityEngine;

public class UIImageButton : MonoBehaviour
{
	public UISprite target;
	public string normalSprite = "";
	public string hoverSprite = "";
	public string pressedSprite = "";
	public string disabledSprite = "";

	[SerializeField] bool mEnabled = true;

	public bool isEnabled
	{
		get { return mEnabled; }
		set
		{
			mEnabled = value;
			if (target != null)
				target.spriteName = mEnabled ? normalSprite : disabledSprite;
		}
	}
}
