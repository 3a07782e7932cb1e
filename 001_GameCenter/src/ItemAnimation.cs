/*
 * Displays one buff in its slot by setting the icon sprite name and the duration label.
 */
using UnityEngine;


public class ItemAnimation : MonoBehaviour {
	
	public UISprite m_item_icon;
	public UILabel m_label_text;
	
	public void show_item(Buff buffer)
	{
		m_item_icon.spriteName = buffer.icon_id();
        m_label_text.text = buffer.duration_string(); 
    }
	
	
}
